/*
 * Adds a Reset action to LedgerBook list views. The action renumbers the current school's ledger
 * entries for the current finance year and realigns the stored next sequence number. The handler
 * shows a wait form and resolves the school, academic year and finance year through criteria
 * functions. It then passes two SQL statements to Func.ExecuteQuery and refreshes the object space
 * so the list shows the new numbers. Any exception is shown in a message box.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel; 
using DevExpress.Data.Filtering; 
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;


namespace ZalroTor.Module.Controllers
{
    public class Reset : ViewController 
    {
        IContainer components = null;

        SimpleAction actionExecuteStoreProcedureForCompare; 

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
        public Reset()
        {
            InitializeComponent();
            RegisterActions(components);

            // The action appears only in list views whose object type is LedgerBook or derives
            // from it.
            TargetObjectType = typeof(LedgerBook);
            TargetViewType = ViewType.ListView;

            actionExecuteStoreProcedureForCompare = new SimpleAction(this, "Reset", DevExpress.Persistent.Base.PredefinedCategory.ObjectsCreation);
            actionExecuteStoreProcedureForCompare.ImageName = "Action_Reload";

            actionExecuteStoreProcedureForCompare.Execute += new SimpleActionExecuteEventHandler(actionExecuteStoreProcedureForCompare_Execute);

        }
        protected override void OnActivated()
        {
            base.OnActivated();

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
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Initializing Data Inputs ...");

                XPObjectSpace objOS = (XPObjectSpace)View.ObjectSpace;
                Session Xpo = ((XPObjectSpace)View.ObjectSpace).Session;


                // These lookups use criteria functions for the current user's school and the
                // current academic and finance years; only the school and finance year feed the
                // queries.
                School School = View.ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster AcademicYearMaster = View.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                FinanceYearMaster FinanceYearMaster = View.ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));



                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Data Reseting  ...");


                // All LedgerBook rows are renumbered from 1, ordered by voucher date with Oid
                // breaking ties. For example, vouchers dated the 1st, 1st and 2nd get 1, 2 and 3,
                // with the same-day pair ordered by Oid. The numbering covers only this school's
                // and year's entries.
                string Query = "UPDATE D SET SequentialNumber = RowId FROM ( SELECT ROW_NUMBER() OVER (ORDER BY VoucherDate,Oid) AS RowId ,SequentialNumber    FROM LedgerBook where SchoolId ='" + School.Oid + "' and FinanceYearId ='" + FinanceYearMaster.Oid + "' ) D";
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(Query);


                // Runs after the renumbering so Max reads the new numbers: three renumbered
                // entries set NextSequence to 4 on the LedgerBook sequence row for the same school
                // and year. The Sequence table is filtered on a column named FinanceYear, not
                // FinanceYearId.
                Query = "update Sequence set NextSequence = (select Max(SequentialNumber)+1 from LedgerBook where SchoolId ='" + School.Oid + "' and FinanceYearId ='" + FinanceYearMaster.Oid + "') where ModelName = 'LedgerBook' and SchoolId ='" + School.Oid + "' and FinanceYear ='" + FinanceYearMaster.Oid + "'";
                // If School or FinanceYearMaster was not found, building the renumbering query
                // throws before anything has run, and the error goes to the message box.
                ZalroTor.Module.BusinessObjects.StudentInfo.Func.ExecuteQuery(Query);


                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Refreshing Data ...");


                // The SQL changes bypass the object space, so Refresh reloads objects that still
                // hold the old SequentialNumber values.
                objOS.Refresh();

            }
            catch (System.Exception ex)
            {
                // Only the message text is shown, and the exception goes no further.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after both success and failure, so the wait form is closed whether or not
                // the queries succeed.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
        }





    }
}
