/*
 * Adds two buttons to list views. Stock, on ItemMaster lists, reloads the object space while
 * Captions.ShowQty is true. Posted, on PurchaseInWardMaster lists, recalculates the invoice
 * amount, paid, pending-approval and balance fields. Posted is active only for administrators or
 * when Captions.ShowSupplierCredit is set. The recalculation either covers the selected invoices,
 * taking amounts from BalanceAmt sums over payment approval details, or sweeps the current finance
 * year's invoices whose amounts are missing. Every path shows a wait form, reports errors in a
 * message box and closes the form in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using ZalroTor.Module.BusinessObjects;

using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Stock.Payment;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.BusinessObjects.Master;


namespace ZalroTor.Module.Controllers.Inven
{
    public class StockQty : ViewController
    {
        private SimpleAction actionExecuteStoreProcedureForCompare;
        private SimpleAction actionInvAmount;
        private System.ComponentModel.IContainer components = null;

        public StockQty()
        {

            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;

            // The controller sets only the view type, so this action limits itself to ItemMaster
            // views through its own TargetObjectType.
            actionExecuteStoreProcedureForCompare = new SimpleAction(this, "ViewQty1", DevExpress.Persistent.Base.PredefinedCategory.View);
            actionExecuteStoreProcedureForCompare.Caption = "Stock";
            actionExecuteStoreProcedureForCompare.TargetObjectType = typeof(ItemMaster);
            actionExecuteStoreProcedureForCompare.ImageName = "Action_Reload";
            actionExecuteStoreProcedureForCompare.Execute += new SimpleActionExecuteEventHandler(actionExecuteStoreProcedureForCompare_Execute);

            // Limited to PurchaseInWardMaster views through its own TargetObjectType, like the
            // Stock action.
            actionInvAmount = new DevExpress.ExpressApp.Actions.SimpleAction(this, "Update2", DevExpress.Persistent.Base.PredefinedCategory.View);
            actionInvAmount.Caption = "Posted";
            actionInvAmount.TargetObjectType = typeof(PurchaseInWardMaster);
            actionInvAmount.ImageName = "Action_Reload";
            actionInvAmount.Execute += new SimpleActionExecuteEventHandler(actionInvAmount_Execute);


        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // ShowQty is reset on each activation, so outside the Stock action's refresh it is
            // false.
            Captions.ShowQty = false;
            actionExecuteStoreProcedureForCompare.Active.SetItemValue("ObjectType", true);

            // Visibility of Posted depends only on these two flags as they stand when the
            // controller activates.
            if (Captions.IsAdministrator || Captions.ShowSupplierCredit)
                actionInvAmount.Active.SetItemValue("ObjectType", true);
            else
                actionInvAmount.Active.SetItemValue("ObjectType", false);

        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();



        }

        protected override void OnDeactivated()
        {

            base.OnDeactivated();


        }

        private void actionExecuteStoreProcedureForCompare_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                XPObjectSpace os = (XPObjectSpace)View.ObjectSpace;
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                // ShowQty is true only around the Refresh, so anything that reads it while objects
                // reload sees true. If Refresh throws, the flag stays true until the next
                // activation resets it.
                Captions.ShowQty = true;
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");
                os.Refresh();
                Captions.ShowQty = false;
            }
            catch (Exception err)
            { MessageBox.Show(err.Message.ToString()); }
            finally { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false); }
        }

        private void actionInvAmount_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                // Yes recalculates the selected invoices; No updates every invoice of the current
                // finance year whose InvAmount or InvoicePaid is null.
                DialogResult Result = MessageBox.Show("Current Selected Invoice (Yes) / Current Year Invoice", "Re-Update", MessageBoxButtons.YesNo);
                if (Result == DialogResult.Yes)
                {
                    XPObjectSpace os = (XPObjectSpace)View.ObjectSpace;
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");
                 
                    ArrayList invoices = new ArrayList();
                    if (e.SelectedObjects.Count > 0)
                    {
                        foreach (object currentObject in e.SelectedObjects)
                        {
                            // Each selected object is fetched through the controller's object
                            // space before it is changed.
                            invoices.Add((PurchaseInWardMaster)this.ObjectSpace.GetObject(currentObject));
                        }
                    }
                    else
                        invoices = (ArrayList)e.SelectedObjects;

                    foreach (PurchaseInWardMaster current in invoices)
                    {
                        // InvoiceAmount must be set first because BalanceAmt with type 3 starts
                        // from it. For example, a NetAmount of 1000 with paid detail rows of (200,
                        // 0) and (100, 50) gives an InvoicePaid of 350 and an InvoiceBalance of
                        // 650.
                        current.InvoiceAmount = current.NetAmount;
                        current.InvoicePaid = BalanceAmt(current, 1);
                        current.PaymentApproval = BalanceAmt(current, 2);
                        current.InvoiceBalance = BalanceAmt(current, 3);
                        current.Save();
                        // Committing inside the loop saves each invoice on its own, so an error
                        // stops the run with the earlier invoices already saved.
                        this.ObjectSpace.CommitChanges();

                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Update Processing Data ...");

                    }
                }
                else if (Result == DialogResult.No)
                {


                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");
                    // This path does not call BalanceAmt; the balance uses the InvoicePaid value
                    // already stored on each invoice.
                    IList<PurchaseInWardMaster> Purchase = this.ObjectSpace.GetObjects<PurchaseInWardMaster>(CriteriaOperator.Parse("(InvAmount Is null or InvoicePaid is null) and FinanceYearId = CurrentFinanceYearId()", null));
                    int i = 0;
                    foreach (PurchaseInWardMaster current in Purchase)
                    {
                        // An exception for one invoice is ignored and the loop moves on to the
                        // next invoice.
                        try
                        {
                            current.InvoiceAmount = current.NetAmount;
                            current.InvoiceBalance = current.NetAmount - current.InvoicePaid;
                            current.Save();
                            this.ObjectSpace.CommitChanges();
                        }
                        catch { }


                        // The counter is shown before it is incremented, so the caption runs from
                        // 0 up to one less than the count.
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Update Data ... " + i.ToString() + " / " + Purchase.Count);
                        i++;
                    }

                }


                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");



            }
            catch (Exception err)
            { MessageBox.Show(err.Message.ToString()); }
            finally { DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false); }





        }

        /// <summary>
        /// For type 1, returns the sum of PayableAmount plus PreClosingAmount over this invoice's
        /// detail rows whose approval is neither cancelled nor unpaid. Type 2 gives the same sum
        /// over approvals not yet paid, and type 3 gives InvoiceAmount minus the type 1 sum. Any
        /// other type returns 0.
        /// </summary>
        private double BalanceAmt(PurchaseInWardMaster item, int Type)
        {
            Double amt = 0;
            Session session = ((XPObjectSpace)View.ObjectSpace).Session;

            if (Type == 1)
            {
                object totalPurchases = session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount+PreClosingAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 1", item));
                // With no matching detail rows the evaluated sum is null, so amt keeps its
                // starting value.
                if (totalPurchases != null)
                    amt = Convert.ToDouble(totalPurchases);
            }
            else if (Type == 2)
            {
                amt = 0;
                object totalPurchases = session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount+PreClosingAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 0", item));
                if (totalPurchases != null)
                    amt = Convert.ToDouble(totalPurchases);
            }
            else if (Type == 3)
            {
                amt = item.InvoiceAmount;
                object totalPurchases = session.Evaluate<PaymentApprovalDetails>(CriteriaOperator.Parse("Sum(PayableAmount+PreClosingAmount)"), CriteriaOperator.Parse("InwardNo=? and PaymentApprovalId.Cancel = 0 and PaymentApprovalId.Paid = 1", item));
                if (totalPurchases != null)
                    amt -= Convert.ToDouble(totalPurchases);
            }

            return amt;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
