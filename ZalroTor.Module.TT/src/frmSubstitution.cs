using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Substitution: for a date, a teacher on leave is replaced in one division and period by a free
    /// teacher; the day's substitutions are listed below.
    /// </summary>
    public partial class frmSubstitution : XtraForm
    {
        SubstitutionSP substitutionsp = new SubstitutionSP();
        string strSubstitutionId = "";

        public frmSubstitution()
        {
            InitializeComponent();
        }

        private void frmSubstitution_Load(object sender, EventArgs e)
        {
            cmbLeaveTeacher.DataSource = new TeacherSP().TeacherViewAll();
            cmbLeaveTeacher.DisplayMember = "Teacher Name";
            cmbLeaveTeacher.ValueMember = "Teacher ID";
            cmbAssignTeacher.DataSource = new TeacherSP().TeacherViewAll();
            cmbAssignTeacher.DisplayMember = "Teacher Name";
            cmbAssignTeacher.ValueMember = "Teacher ID";
            cmbDivision.DataSource = new DivisionSP().DivisionViewAll();
            cmbDivision.DisplayMember = "Division Name";
            cmbDivision.ValueMember = "Division ID";
            ClearSubstitution();
        }

        public void ClearSubstitution()
        {
            strSubstitutionId = "";
            cmbLeaveTeacher.SelectedIndex = -1;
            cmbAssignTeacher.SelectedIndex = -1;
            cmbDivision.SelectedIndex = -1;
            nudPeriodNo.Value = 1;
            txtDescription.Text = "";
            FillSubstitutionGrid();
        }

        public void FillSubstitutionGrid()
        {
            dgvSubstitution.DataSource = substitutionsp.ViewByDate(dtpDate.Value.Date);
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            FillSubstitutionGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbLeaveTeacher.SelectedValue == null || cmbAssignTeacher.SelectedValue == null || cmbDivision.SelectedValue == null)
            {
                XtraMessageBox.Show("Select leave teacher, substitute teacher and class", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SubstitutionInfo substitutioninfo = new SubstitutionInfo();
            substitutioninfo.LeaveTeacherId = cmbLeaveTeacher.SelectedValue.ToString();
            substitutioninfo.AssignTeacherId = cmbAssignTeacher.SelectedValue.ToString();
            substitutioninfo.DivisionId = cmbDivision.SelectedValue.ToString();
            substitutioninfo.PeriodNo = (int)nudPeriodNo.Value;
            substitutioninfo.SubstitutionDate = dtpDate.Value.Date;
            substitutioninfo.Description = txtDescription.Text;
            if (strSubstitutionId == "")
            {
                substitutioninfo.SubstitutionId = substitutionsp.MaxOfSubstitutionId();
                substitutionsp.SubstitutionAdd(substitutioninfo);
            }
            else
            {
                substitutioninfo.SubstitutionId = strSubstitutionId;
                substitutionsp.SubstitutionEdit(substitutioninfo);
            }
            ClearSubstitution();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (strSubstitutionId != "" && XtraMessageBox.Show("Do you want to delete?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                substitutionsp.SubstitutionDelete(strSubstitutionId);
                ClearSubstitution();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearSubstitution();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvSubstitution_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            SubstitutionInfo substitutioninfo = substitutionsp.SubstitutionView(dgvSubstitution.Rows[e.RowIndex].Cells[0].Value.ToString());
            strSubstitutionId = substitutioninfo.SubstitutionId;
            cmbLeaveTeacher.SelectedValue = substitutioninfo.LeaveTeacherId;
            cmbAssignTeacher.SelectedValue = substitutioninfo.AssignTeacherId;
            cmbDivision.SelectedValue = substitutioninfo.DivisionId;
            nudPeriodNo.Value = substitutioninfo.PeriodNo;
            txtDescription.Text = substitutioninfo.Description;
        }
    }
}
