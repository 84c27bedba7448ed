/*
 * Controls a Receipt action on SalesBill list views that settles bills by recording their unpaid
 * balance. Selection changes and SalesBill edits recompute whether the action is enabled, and it
 * is disabled for paid or cancelled bills. Executing it creates a SalesReceipt for each selected
 * bill's outstanding amount, marks the bill Paid and commits each bill separately.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraSplashScreen;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Win.Controllers.Sales
{
    public partial class GenerateSalesReceipt : ViewController
    {
        private DetailView dv;
        private ListView lv;
        public GenerateSalesReceipt()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
        }

        protected override void OnActivated()
        {
            // The handlers are attached only for SalesBill views, so the enablement logic never
            // runs for other types.
            if (View.ObjectTypeInfo.Type == typeof(SalesBill))
            {
                Generate_SalesReceipt.Active.SetItemValue("ObjectType", true);
                ObjectSpace.ObjectChanged += new EventHandler<ObjectChangedEventArgs>(ObjectSpace_ObjectChanged);
                View.SelectionChanged += new EventHandler(View_SelectionChanged);
                UpdateView();
            }
            else
            {
                Generate_SalesReceipt.Active.SetItemValue("ObjectType", false);
            }
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is SalesBill)
            {
                UpdateView();
            }
        }

        private void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void UpdateView()
        {
            // The action is enabled only when there is a current SalesBill that is neither Paid
            // nor cancelled.
            if (View.ObjectTypeInfo.Type == typeof(SalesBill) && View.CurrentObject != null)
            {
                SalesBill currentBill = (SalesBill)View.CurrentObject;
                if (currentBill.Status == eSalesBillStatus.Paid || currentBill.Cancel)
                    Generate_SalesReceipt.Enabled.SetItemValue("ObjectType", false);
                else
                    Generate_SalesReceipt.Enabled.SetItemValue("ObjectType", true);
            }
            else
                Generate_SalesReceipt.Enabled.SetItemValue("ObjectType", false);
        }

        private void GenerateSalesReceipt_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            SalesBill currentBill = (SalesBill)e.CurrentObject;
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            try
            {
            FinanceYearMaster cFYMaster = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            AcademicYearMaster cAYMaster = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School cSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            DataLocation cDataLocation = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("oid = CurrentDataInput()"));
            Session newSession = ((XPObjectSpace)ObjectSpace).Session;
            // Each selected bill is handled in turn. Reaching a cancelled bill ends the run with
            // no message, and bills already committed stay saved.
            foreach (SalesBill bill in e.SelectedObjects)
            {
                if (bill.Cancel)
                {
                    SplashScreenManager.CloseForm();
                    return;
                }
                object receivedAmount = newSession.Evaluate<SalesReceipt>(CriteriaOperator.Parse("Sum(ReceiptAmount)"), CriteriaOperator.Parse("SalesBillNo = ? and Cancel = 0", bill));
                // For example, a bill of 1000 with 600 already received gets a receipt of 400. A
                // bill that is already fully received gets no receipt but is still marked Paid.
                if (Convert.ToDouble(receivedAmount) != bill.BillAmount)
                {
                    double balanceAmount = bill.BillAmount - Convert.ToDouble(receivedAmount);
                    SalesReceipt receipt = ObjectSpace.CreateObject<SalesReceipt>();
                    receipt.SalesBillNo = bill;
                    receipt.SchoolId = cSchool;
                    receipt.FinanceYearId = cFYMaster;
                    receipt.ReceiptAmount = balanceAmount;
                    receipt.BillDate = System.DateTime.Today.Date;
                    receipt.Department = bill.Department;
                    receipt.StudentName = bill.IssuedStudent;
                    receipt.DataInput = cDataLocation;
                }
                bill.Status = eSalesBillStatus.Paid;
                // Committing inside the loop makes each bill's receipt and status permanent before
                // the next bill is processed.
                ObjectSpace.CommitChanges();
            }
            }
            catch
            {
                // The wait form is closed before the exception is rethrown, so a failure does not
                // leave it on screen.
                SplashScreenManager.CloseForm();
                throw;
            }
            SplashScreenManager.CloseForm();
            Messaging.DefaultMessaging.Show("Sucess", "Sales Receipt Sucessfully Generated...!");
        }
    }
}
