/*
 * Adds an Import toolbar action to list views of SchoolRequisitionMaster that copies one
 * requisition and its item lines from another branch's SQL Server database into the current object
 * space. When the user confirms the dialog, the handler connects to the branch database chosen
 * there and reads the master row for the entered code. It maps the row's from and to branches to
 * local SchoolBranch objects by LinkId, then finds or creates a local master keyed by ImportCode
 * and both branches. It then reads the detail rows, matches items by ItemCode, and adds a local
 * detail for each item not yet on that master. UpdateView controls whether the action is shown and
 * runs on activation and on selection change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using ListView = DevExpress.ExpressApp.ListView;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.Xpo;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Win.Controllers
{
    public class SchoolReqImport : ViewController
    {
        private SimpleAction SA_Admission;
        private System.ComponentModel.IContainer components = null;

        public SchoolReqImport()
        {
            // InitializeComponent has to run first: it creates the container that RegisterActions
            // receives.
            InitializeComponent();
            RegisterActions(components);

            // This limits the controller to list views; UpdateView narrows it further by object
            // type.
            TargetViewType = ViewType.ListView;
            this.SA_Admission = new SimpleAction(this, "Import SchoolReq", PredefinedCategory.Edit);
            this.SA_Admission.Caption = "Import";
            this.SA_Admission.ImageName = "BO_Category";
            this.SA_Admission.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.SA_Admission.Execute += new SimpleActionExecuteEventHandler(SA_Admission_Execute);
        }

        /// <summary>
        /// Each of these handlers only re-runs UpdateView so the action's state follows the view.
        /// </summary>
        private void SA_Admission_Activated(object sender, EventArgs e)
        {
            UpdateView();
        }

        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object is SchoolRequisitionMaster)
            {
                UpdateView();
            }
        }

        private void ListView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Subscribing here means the action state is re-evaluated whenever the selection
            // changes, and not only once at activation.
            View.SelectionChanged += View_SelectionChanged;
            UpdateView();
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void UpdateView()
        {
            // The key is first cleared to false, so the action stays hidden unless the type check
            // below passes.
            SA_Admission.Active.SetItemValue("ObjectType", false);

          
            if (View.ObjectTypeInfo.Type == typeof(SchoolRequisitionMaster))
            {
                SA_Admission.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(SchoolRequisitionMaster));
            }

        }

        private void SA_Admission_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            SqlConnection SQLDbConn = new SqlConnection();
           
            try
            {

                SchoolReqImport_frm f = new SchoolReqImport_frm();
                if (f.ShowDialog() != DialogResult.OK) return;

                Session session = ((XPObjectSpace)(this.ObjectSpace)).Session;

                // Holds the ImportCode of a newly created master; it is used only in that success
                // message.
                string imported = "";

                SplashScreenManager.ShowForm(typeof(WaitForm1));

                // These lookups give the school, academic year and data location that are stamped
                // on a newly created master; FindObject returns null when nothing matches.
                AcademicYearMaster acdyear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                School schl = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));

                UserAccess usrAcess = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

                DataLocation cfgLoc = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));

                SchoolRequisitionMaster currentObject = (SchoolRequisitionMaster)this.View.CurrentObject;
                Boolean StaffExPresent = false;
                SchoolRequisitionMaster MasterAcademicTermX = null;
                SchoolRequisitionDetail cuspurchase = null;
               
                // The connection created at the top has no connection string and is closed, so
                // this branch replaces it with one built from the server, database and password of
                // the branch selected on the form.
                if (SQLDbConn.State == ConnectionState.Closed)
                {
                    string importsql = string.Format("Data source = {0}; Initial Catalog = {1}; Persist Security Info = True; Password = {2}; User ID =sa; MultipleActiveResultSets=True", f.objSchoolBranch.ServerName, f.objSchoolBranch.DBName, f.objSchoolBranch.SaPwd);
                    SQLDbConn = new SqlConnection(importsql);
                    SQLDbConn.Open();

                }

                // Single quotes in the typed code are doubled so the SQL literal stays intact; the
                // subqueries turn the remote branch Oids into LinkId values, which are then
                // matched against local branches.
                DataView exresult = f.OpenView("select a.Oid,SequentialNumber,RequisitionDate,CMonth,RequisitionCode ,Reqfrom=(select linkid from schoolbranch where oid=a.RequisitionFrom ) ,ReqTo=(select linkid from schoolbranch where oid=a.RequisitionTo )  from schoolrequisitionmaster a  where RequisitionCode='" + f.txtStaffCode.Text.Replace("'", "''") + "'", SQLDbConn);
                if (exresult.Count > 0)
                {
                    SchoolBranch SchBrFrm = ObjectSpace.FindObject<SchoolBranch>(CriteriaOperator.Parse("LinkId=?", exresult[0].Row["Reqfrom"].ToString()));
                    SchoolBranch SchBrTo = ObjectSpace.FindObject<SchoolBranch>(CriteriaOperator.Parse("LinkId=?", exresult[0].Row["ReqTo"].ToString()));
                    // A master already imported with the same code and the same two branches is
                    // reused, so running the import again for code R1 only adds the item lines
                    // that are still missing.
                    MasterAcademicTermX = ObjectSpace.FindObject<SchoolRequisitionMaster>(CriteriaOperator.Parse("ImportCode=? and RequisitionFrom=? and RequisitionTo=?", exresult[0].Row["RequisitionCode"].ToString(),SchBrFrm,SchBrTo));
                    if (MasterAcademicTermX == null)
                    {
                        MasterAcademicTermX = ObjectSpace.CreateObject<SchoolRequisitionMaster>();
                        MasterAcademicTermX.RequisitionDate = Convert.ToDateTime(exresult[0].Row["RequisitionDate"].ToString());
                        MasterAcademicTermX.RequisitionFrom = SchBrFrm;
                        MasterAcademicTermX.RequisitionTo = SchBrTo;
                        MasterAcademicTermX.imported = true;
                        MasterAcademicTermX.ImportCode = exresult[0].Row["RequisitionCode"].ToString();
                        MasterAcademicTermX.SchoolId = schl;
                        MasterAcademicTermX.AcademicYearId = acdyear;
                        MasterAcademicTermX.DataInput = cfgLoc;
                        MasterAcademicTermX.Save();
                        imported = MasterAcademicTermX.ImportCode;
                        // Committing here persists the new master before any detail row refers to
                        // it.
                        ObjectSpace.CommitChanges();
                        XtraMessageBox.Show("( RequisitionCode : " + imported + ")  Successfully Generated...!", "Success");

                    }
                }

                // Detail rows are tied to the remote master through its Oid in ItemRequisitionNo,
                // and the join supplies each item's ItemCode for local matching.
                DataView tbEx = f.OpenView("select b.ItemCode,RequestQty  from schoolrequisitionDetail  a join itemmaster b on b.oid=a.itemName  where ItemRequisitionNo='" + exresult[0].Row["Oid"].ToString() + "'", SQLDbConn);

                DialogResult result;

                foreach (DataRowView rowEx in tbEx)  
                { 
                        ItemMaster StaffX = ObjectSpace.FindObject<ItemMaster>(CriteriaOperator.Parse("ItemCode=?", rowEx["ItemCode"].ToString()));
                        if (StaffX == null)
                        {
                            // Yes skips only this row; No ends the loop, but the success message
                            // and refresh below still run for the lines already committed.
                            result = XtraMessageBox.Show("Staff  ( ItemCode : " + rowEx["ItemCode"].ToString() + ")  Not Found...! Want to Continue", "Not Exists", MessageBoxButtons.YesNo);

                            if (result == DialogResult.Yes)
                            {
                                continue;

                            }
                            else { break; }

                        }
                        else
                        {

                        // Master plus item identifies a line, so an existing line is left as it
                        // is: if an item was imported with quantity 5 and the source now says 8,
                        // the local line keeps 5.
                        cuspurchase = ObjectSpace.FindObject<SchoolRequisitionDetail>(CriteriaOperator.Parse("ItemRequisitionNo=? and ItemName=?", MasterAcademicTermX,StaffX));
                        if (cuspurchase == null)
                        {

                            cuspurchase= ObjectSpace.CreateObject<SchoolRequisitionDetail>();
                            cuspurchase.ItemRequisitionNo = MasterAcademicTermX;
                            cuspurchase.ItemName = StaffX;
                            cuspurchase.ItemType = StaffX.ItemType;  
                            // The quantity is parsed from its string form; a value that does not
                            // convert throws and ends up in the catch block.
                            cuspurchase.RequestQty = Convert.ToDouble(rowEx["RequestQty"].ToString());
                            

                            cuspurchase.Save();

                            ObjectSpace.CommitChanges();

                        }
                    }

                }

                XtraMessageBox.Show("Successfully Generated...!", "Success");

                // Refreshing the object space makes the list show the objects that were just
                // committed.
                View.ObjectSpace.Refresh();

            }

            catch (Exception ex)
            {
                // The wait form is closed before the message box so the error does not open behind
                // it.
                if (SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.CloseForm();
                XtraMessageBox.Show(ex.Message, "Information");


            }
            finally
            {
                if (!(SplashScreenManager.Default == null))
                    SplashScreenManager.CloseForm();

     
                   // Only a connection that reached the Open state is closed and disposed here.
                   if (SQLDbConn.State == ConnectionState.Open)
                    {
                        SQLDbConn.Close();
                        SQLDbConn.Dispose();
                    }
                

            }

        }

        /// <summary>
        /// Disposes the component container created in InitializeComponent along with the
        /// controller.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }

    }
}
