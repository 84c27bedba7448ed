using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Select School: lists tbl_school and makes the chosen one the current school (SchoolInfo._schoolId).
    /// </summary>
    public partial class frmSelectSchool : XtraForm
    {
        public frmSelectSchool()
        {
            InitializeComponent();
        }

        private void frmSelectSchool_Load(object sender, EventArgs e)
        {
            cmbSchool.DataSource = new SchoolSP().SchoolViewAll();
            cmbSchool.DisplayMember = "School Name";
            cmbSchool.ValueMember = "School ID";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (cmbSchool.SelectedValue == null)
                return;
            SchoolInfo._schoolId = cmbSchool.SelectedValue.ToString();
            MDITalviRioTimeTable.MDIObj.Text = "BRILARO TalviRio Time Table - " + cmbSchool.Text;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
