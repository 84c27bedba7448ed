using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.HostelStudent
{
    public partial class HostelCautionFee_frm : DevExpress.XtraEditors.XtraForm
    {
        public HostelCautionFee_frm()
        {
            InitializeComponent();
        }

        private void HostelCautionFee_frm_Load(object sender, EventArgs e)
        {
            // Expenses types are ERPMaster rows with MasterName 79, as the caller looks them up.
            foreach (ERPMaster objExpenses in Captions.myObjectSpace.GetObjects<ERPMaster>(CriteriaOperator.Parse("MasterName=79")))
                cboExpensesType.Properties.Items.Add(objExpenses.Description);
            dctDate.DateTime = DateTime.Today;
        }
    }
}
