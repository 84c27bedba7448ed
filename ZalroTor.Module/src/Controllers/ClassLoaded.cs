/*
 * Imports students of a chosen class into StudentSelf and then adds graded-subject rows for two
 * terms, from a StudentSelf list view. On activation the Import action is filled with ClassMaster
 * rows; each item carries the class Oid as its data. Executing an item asks for confirmation,
 * shows a wait form and runs three SQL inserts through Func.ExecuteQuery in a fixed order:
 * students first, then Term1 rows, then Term2 rows. The term inserts read StudentSelf, so they
 * only cover students who exist once the first insert has run.
 */
using System;
using System.Collections.Generic;

using DevExpress.Xpo;
using DevExpress.ExpressApp;

using DevExpress.Utils;

using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.XtraSplashScreen;

using System.Windows.Forms;

namespace ZalroTor.Module.Controllers
{
    public class ClassLoaded : ViewController
    {
        /// <summary>
        /// The action's id is "Import1", set in the constructor; "Import" is only the caption users
        /// see.
        /// </summary>
        private DevExpress.ExpressApp.Actions.SingleChoiceAction loadClass;
        private System.ComponentModel.IContainer components = null;
        
        public ClassLoaded()
        {
            InitializeComponent();
            
            RegisterActions(components);
            // Because of these two targets, the controller and its action are active only in list
            // views of StudentSelf.
            this.TargetViewType =  ViewType.ListView;
            this.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Scholastic.StudentSelf);

            this.loadClass = new SingleChoiceAction(this, "Import1",  DevExpress.Persistent.Base.PredefinedCategory.View);
            this.loadClass.Caption = "Import";
            this.loadClass.Execute +=loadClass_Execute;

        }
      protected override void OnActivated()
        {
            base.OnActivated();
            // The items are rebuilt on every activation, so classes added since the last one
            // appear.
            PopulateItemsCollection();                  // Add items to the action.
            // Sets the "Status" key of Active to true; the action is shown only while every key in
            // Active is true.
            loadClass.Active.SetItemValue("Status", true);
        }


      private void PopulateItemsCollection()
        {
            IObjectSpace objectSpace = View.ObjectSpace;

            // Between includes both ends, so classes with Hierarchy 4 and 13 are listed too.
            IList<ClassMaster> classList = objectSpace.GetObjects<ClassMaster>(CriteriaOperator.Parse("Hierarchy Between(4, 13)"));
            // With no matching classes this returns before Clear, so any earlier items stay in
            // place.
            if (classList.Count == 0) return;

            loadClass.Items.Clear();
            foreach (ClassMaster li in classList)
            {
                // The caption is the class name and the data is the class Oid; that Oid is later
                // placed in the SQL as the classname value.
                loadClass.Items.Add(new ChoiceActionItem(li.ClassName, li.Oid));
            }
            // The import runs here only if an item is already selected; otherwise activation only
            // fills the list.
            if (loadClass.SelectedIndex == -1) return;
            loadClass.DoExecute(loadClass.SelectedItem);
        }

      void loadClass_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            IObjectSpace objectSpace = View.ObjectSpace;


            // Nothing happens unless an item with non-null data was chosen.
            if ((e.SelectedChoiceActionItem != null) && (e.SelectedChoiceActionItem.Data != null))
            {
                
                // The prompt shows the item's caption; choosing Cancel leaves the database
                // untouched.
                if (MessageBox.Show("Class Name :" + e.SelectedChoiceActionItem.ToString(), "Import", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {

                    try
                        {
                            // The wait form opens before any query runs, and the finally block
                            // closes it.
                            SplashScreenManager.ShowForm(typeof(WaitForm1));

                            // The current year comes from the criteria function
                            // CurrentAcademicYearId(). If no row matches, year is null and reading
                            // year.Oid throws before any insert runs.
                            AcademicYearMaster year = View.ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));

                            // Each StudentSection row that passes the filter becomes one
                            // StudentSelf row with a new GUID, keeping the section's year and
                            // school.
                            var strsql = "insert into studentself (Oid,StudentName,AcademicYearId,SchoolId) select NEWID()" +
                                                       " AS Oid , StudentSection.Oid as StudentName," +
                                                        "AcademicYearId AS AcademicYearId ,schoolid  AS SchoolId from StudentSection" +
                                                        " INNER JOIN ConstantInfo ON StudentSection.Status = ConstantInfo.Oid"; 
                            // Sections already present in StudentSelf are skipped, so a repeated
                            // import adds only new ones. For example, 30 active sections with 5
                            // already imported gives 25 inserts. Only sections whose status
                            // constant has ShortDesc 'A' and that belong to the current year and
                            // the chosen class are taken.
                            strsql = strsql + " WHERE Not StudentSection.Oid in (select StudentName from StudentSelf) and ConstantInfo.ShortDesc = 'A' " +
                                        " and AcademicYearId = '" + year.Oid + "' and classname = '"+e.SelectedChoiceActionItem.Data+"'";

                            Func.ExecuteQuery(strsql);

                            ////////////Term I Update-------------------
                            ConstantInfo term1 = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = '{0}' and Description= 'Term1'", 121)));
                            // Both terms are found in constant group 121 by their description; if
                            // either is missing, reading its Oid throws and the term inserts do
                            // not run.
                            ConstantInfo term2 = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(String.Format("constantName = '{0}' and Description= 'Term2'", 121)));
                            strsql = "insert into StudentGradedSubject (Oid,GradedId,GradedSubjectName,Term) ";
                            // The CROSS JOIN pairs every StudentSelf row, not only the imported
                            // class, with every ERPMaster row of MasterName 80. For example, 30
                            // students and 8 subjects give 240 rows. A student holding any row for
                            // this term is skipped entirely; each StudentSelf row is of one year.
                            strsql = strsql + "SELECT NEWID()" +
                                     " AS Oid,StudentSelf.Oid as GradedId, ERPMaster.OId " +
                                     " as GradedSubjectName ,'" + term1.Oid + "'" +
                                     " FROM ERPMaster CROSS JOIN StudentSelf " +
                                     " WHERE (ERPMaster.MasterName = 80) and not " +
                                     " StudentSelf.Oid in (select GradedId from StudentGradedSubject where Term = '" + term1.Oid + "')";
                            // This must run after the student insert so that the newly added
                            // students receive Term1 rows.
                            Func.ExecuteQuery(strsql);
                            ////////////Term I Update-------------------


                            ////////////Term II Update-------------------
                            strsql = "insert into StudentGradedSubject (Oid,GradedId,GradedSubjectName,Term) ";
                            // This repeats the Term1 insert with term2's Oid, so each student gets
                            // a second set of rows for that term.
                            strsql = strsql + "SELECT NEWID()" +
                                     " AS Oid,StudentSelf.Oid as GradedId, ERPMaster.OId " +
                                     " as GradedSubjectName ,'" + term2.Oid + "'" +
                                     " FROM ERPMaster CROSS JOIN StudentSelf " +
                                     " WHERE (ERPMaster.MasterName = 80) and not " +
                                     " StudentSelf.Oid in (select GradedId from StudentGradedSubject where Term = '" + term2.Oid + "')";
                            Func.ExecuteQuery(strsql);
                            ////////////Term II Update-------------------
                            View.Refresh();
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // Passing false closes the wait form without waiting, whether the
                            // inserts succeeded or threw.
                            SplashScreenManager.CloseForm(false);
                        }
                    }
            }
        
       }

        /// <summary>
        /// Disposes the component container created in InitializeComponent, then the base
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

        /// <summary>
        /// Creates the container that the constructor passes to RegisterActions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
