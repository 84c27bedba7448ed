using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Create School: saves a new tbl_school row through SchoolSP, its id taken from MaxOfSchoolId.
    /// </summary>
    public partial class frmSchoolInfo : XtraForm
    {
        public frmSchoolInfo()
        {
            InitializeComponent();
        }

        private void frmSchoolInfo_Load(object sender, EventArgs e)
        {
            txtSchoolName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtSchoolName.Text.Trim() == "" || txtAcademicYear.Text.Trim() == "")
            {
                XtraMessageBox.Show("Enter school name and academic year", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SchoolSP schoolsp = new SchoolSP();
            SchoolInfo schoolinfo = new SchoolInfo();
            schoolinfo.SchoolId = schoolsp.MaxOfSchoolId();
            schoolinfo.SchoolName = txtSchoolName.Text.Trim();
            schoolinfo.Address = txtAddress.Text;
            schoolinfo.PhoneNo = txtPhoneNo.Text;
            schoolinfo.HeadmasterName = txtHeadmasterName.Text;
            schoolinfo.EmailId = txtEmailId.Text;
            schoolinfo.AcademicYear = txtAcademicYear.Text.Trim();
            schoolinfo.MorningPeriods = (int)nudMorningPeriods.Value;
            schoolinfo.WebsiteAddress = txtWebsiteAddress.Text;
            schoolinfo.Description = txtDescription.Text;
            schoolsp.SchoolAdd(schoolinfo);
            XtraMessageBox.Show("Saved Successfully", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
