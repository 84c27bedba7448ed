/*
 * Keeps each purchase inward's paid, pending-approval and outstanding totals in step with payment
 * approvals. When a payment approval detail view commits, the handler walks the approval's detail
 * rows. For each inward it references, it re-sums the amounts across all non-cancelled approvals
 * and writes three totals back onto the inward. It then commits those inward changes.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Win;
using DevExpress.Xpo.DB.Exceptions;

namespace ZalroTor.Module.BusinessObjects.Stock.Payment
{
    /// <summary>
    /// Limited to PaymentApproval objects, and does its work only when the view is the
    /// PaymentApproval detail view.
    /// </summary>
    public class ReportFeeReceipt : ObjectViewController
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            TargetObjectType = typeof(PaymentApproval);
            if ((View != null && View.Id == "PaymentApproval_DetailView") || View.ObjectSpace.TypesInfo == typeof(PaymentApproval))
                View.ObjectSpace.Committed += ObjectSpace_Committed;

        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if ((View != null && View.Id == "PaymentApproval_DetailView") || View.ObjectSpace.TypesInfo == typeof(PaymentApproval))
                View.ObjectSpace.Committed -= ObjectSpace_Committed;
        }

        /// <summary>
        /// Sums are taken after the save has completed, so they include the approval just
        /// committed.
        /// </summary>
        void ObjectSpace_Committed(object sender, EventArgs e)
        {
            var os = (IObjectSpace)sender;
            var idb = ((XPObjectSpace)os).Session;
            if (View != null && View.Id == "PaymentApproval_DetailView")
            {
                var purinvdata = ((PaymentApproval)View.CurrentObject).ApprovalInvoiceDetails;
                // Unsubscribed before the CommitChanges call below, because that commit raises
                // Committed again and would otherwise re-enter this handler.
                View.ObjectSpace.Committed -= ObjectSpace_Committed;
                foreach (PaymentApprovalDetails inwardmaster in purinvdata)
                {
                    // The inward record is loaded through the controller's object space so that
                    // its edits go out with the final commit.
                    var purinwards = base.ObjectSpace.FindObject<PurchaseInWardMaster>(CriteriaOperator.Parse("Oid = ?", inwardmaster.InwardNo));
                    Double totpaidAmount = 0;
                    // A null aggregate is treated as zero throughout.
                    object tempTotalPayableAmount = idb.Evaluate<PaymentApprovalDetails>(
                        CriteriaOperator.Parse("Sum(PayableAmount)"),
                        CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel=0 and PaymentApprovalId.Paid=1", inwardmaster.InwardNo));
                    if (tempTotalPayableAmount != null)
                        totpaidAmount = Convert.ToDouble(tempTotalPayableAmount);
                    object tempPreclosingamt = idb.Evaluate<PaymentApprovalDetails>(
                       CriteriaOperator.Parse("Sum(PreClosingAmount)"),
                       CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel=0 and PaymentApprovalId.Paid=1", inwardmaster.InwardNo));
                    if (tempPreclosingamt != null)
                        totpaidAmount += Convert.ToDouble(tempPreclosingamt);
                    // InvoicePaid is the payable plus pre-closing amounts of paid approvals. For
                    // example, paid rows of 600 payable and 50 pre-closing give 650.
                    purinwards.InvoicePaid = totpaidAmount;
                    purinwards.Save();

                    totpaidAmount = 0;
                    // Same filter as above but with Paid = 0, so this sums amounts approved but
                    // not yet paid.
                    object temppayableAmount = idb.Evaluate<PaymentApprovalDetails>(
                        CriteriaOperator.Parse("Sum(PayableAmount)"),
                        CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 0", inwardmaster.InwardNo));
                    if (temppayableAmount != null)
                        totpaidAmount = Convert.ToDouble(temppayableAmount);
                    purinwards.PaymentApproval = totpaidAmount;
                    purinwards.Save();
                    // The balance starts from the invoice amount and subtracts the paid payable
                    // and pre-closing sums recomputed below. For example, 1000 - 600 - 50 = 350.
                    totpaidAmount = inwardmaster.InwardNo.InvoiceAmount;
                    object tempPaymentApprovalAmount = idb.Evaluate<PaymentApprovalDetails>(
                       CriteriaOperator.Parse("Sum(PayableAmount)"),
                       CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 1", inwardmaster.InwardNo));
                    if (tempPaymentApprovalAmount != null)
                        totpaidAmount -= Convert.ToDouble(tempPaymentApprovalAmount);
                    object tempPreclosingamt1 = idb.Evaluate<PaymentApprovalDetails>(
                      CriteriaOperator.Parse("Sum(PreClosingAmount)"),
                      CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 1", inwardmaster.InwardNo));
                    if (tempPreclosingamt1 != null)
                        totpaidAmount -= Convert.ToDouble(tempPreclosingamt1);
                    purinwards.InvoiceBalance = totpaidAmount;
                    purinwards.Save();
                }
                // Persists every inward updated in the loop with a single commit.
                base.ObjectSpace.CommitChanges();
            }
        }
    }
}
