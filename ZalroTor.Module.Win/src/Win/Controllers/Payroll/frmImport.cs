using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
    public partial class frmImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Whether the staff group choice is offered.</summary>
        public bool showstaffgroup;
        public frmImport()
        {
            InitializeComponent();
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            // Months in calendar order: the caller takes SelectedIndex + 1 as the month.
            for (int i = 0; i < 12; i++)
                cboMonth.Properties.Items.Add(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.MonthNames[i]);
            cboMonth.SelectedIndex = DateTime.Today.Month - 1;
            for (int i = DateTime.Today.Year - 1; i <= DateTime.Today.Year + 1; i++)
                cboYear.Properties.Items.Add(i.ToString());
            cboYear.Text = DateTime.Today.Year.ToString();
            cboStaffGroup.Enabled = showstaffgroup;
            // The caller finds the chosen group by its name.
            if (showstaffgroup)
                foreach (IStaffGroup group in Captions.myObjectSpace.GetObjects<IStaffGroup>())
                    cboStaffGroup.Properties.Items.Add(group.GroupName);
        }
    }
}
