/*
 * A small modal dialog that asks for a receipt date on a month calendar and closes with OK or
 * Cancel. The caller reads the public dtReceiptDate after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.StudentInfo;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class ChallanToFeeReceipt_frm : XtraForm
    {
        protected IObjectSpace ObjectSpace { get; set; }
        private bool valid = true;

        public ChallanToFeeReceipt_frm()
        {
            InitializeComponent();
            // Replaces the fixed TodayDate set in the designer with the real current date.
            dtReceiptDate.TodayDate = DateTime.Today;        
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is reset before each check, so an earlier failed click does not block a
                // later one.
                valid = true;
                validation();
                // Setting DialogResult on a modal form closes it. Any exception from validation is
                // swallowed and the form stays open.
                if (valid)
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {

            }
        }
        private void validation()
        {
            // This tests the control reference, not whether a date has been picked.
            if (dtReceiptDate == null)
            {
                Messaging.DefaultMessaging.Show("pls Select Receipt Date", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any close that did not come from OK ends with Cancel, so callers only need to test for
        /// OK.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            { }
            else
                this.DialogResult = DialogResult.Cancel;
        } 
    }
}
