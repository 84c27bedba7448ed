/*
 * Lets a user assign sections to StudentSection records that have none, through a list-view
 * toolbar action. On activation the action is shown only when at least one StudentSection with an
 * empty SectionName exists. Executing it opens a ShowSectionAlloted dialog. On OK it walks the
 * dialog's grid rows and, for each row, applies the first checked section column that resolves to
 * an active SectionMaster of the chosen class, writing that section and a status constant onto
 * both the StudentSection and its StudentMaster. All changes are committed once and the view is
 * refreshed.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Win.Controllers;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using System.Windows.Forms;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid.Columns;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

namespace ZalroTor.Module.Win.Controllers.Section
{
    public class SectionAlloted : ViewController
    {
        protected int intGridTrueValueCount;
        public static GridView myGridView;
        private SimpleAction Section_Alloted;

        private IContainer components = null;

        public SectionAlloted()
        {
            InitializeComponent();
            RegisterActions(components);
            // These two settings limit the controller to list views of StudentSection, so the
            // Activated handler runs only there.
            this.TargetViewType = ViewType.ListView;
            this.TargetObjectType = typeof(StudentSection);
          
        }
        private void SectionAlloted_Activated(object sender, EventArgs e)
        {
            // In the lookup list view the handler returns before it sets the action's "ObjectType"
            // activation item.
            if (View.Id == "StudentSection_LookupListView") return;

            if (View.ObjectTypeInfo.Type == typeof(StudentSection))
            {
                // Only the count of unassigned records matters. Because TargetObjectType already
                // limits this handler to StudentSection views, the expression passed to
                // SetItemValue is true whenever it is reached. The action is therefore active
                // exactly when at least one record has no section.
                IList<StudentSection> objStu1 = ObjectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("SectionName is null"));
                if (objStu1 == null) return;
                if (objStu1.Count > 0)
                    Section_Alloted.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentSection));
                else
                    Section_Alloted.Active.SetItemValue("ObjectType", false); // Disable the action by default
            }
        }

        /// <summary>
        /// Applies the same visibility rule as the activation handler, but stops at the first
        /// StudentSection without a section. For any other object type it turns the action off.
        /// </summary>
        private void UpdateView()
        {
            if (View.ObjectTypeInfo.Type == typeof(StudentSection))
            {
               StudentSection objStu = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SectionName = null"));
               if (objStu != null)
                   Section_Alloted.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(StudentSection));
               else
                   Section_Alloted.Active.SetItemValue("ObjectType", false); // Disable the action by default
            }
            else
                Section_Alloted.Active.SetItemValue("ObjectType", false); // Disable the action by default
        }

        private void Section_Alloted_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ShowSectionAlloted frm = new ShowSectionAlloted();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                try
                {

                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

                    SectionMaster objSec;

                    // The class is found by the name shown in the dialog's combo box, limited to
                    // the current user's school by the CurrentUserSchoolId() criteria function.
                    // The status object is the ConstantInfo with constantName 34 and ShortDesc
                    // "A", and it is shared by every record updated below.
                    ClassMaster objClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName =? and SchoolId = CurrentUserSchoolId()", frm.comboBoxEdit1.Text));
                    ConstantInfo objConst = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc=?", "A"));

                    for (int i = 0; i < frm.gvStud.RowCount-1; i++)
                    {
                        // Columns from index 5 onward are read as one checkbox column per section,
                        // and their FieldName carries the section name.
                        for (int j = 5; j < frm.gvStud.Columns.Count; j++)
                        {

                            string old1 = frm.gvStud.Columns[j].FieldName;

                            // When the class uses section groups, the section name is the
                            // FieldName text before the first "(". For example, the column "B
                            // (Science)" gives "B". Otherwise the whole FieldName is matched. Only
                            // sections with DeActive false under this class are found.
                            int bw = old1.IndexOf("(");
                            
                            if (objClass.IsSectionGroupAvailable == true)
                                objSec = ObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=? and SectionName = ?", objClass, old1.Substring(0, bw)));
                            else
                                objSec = ObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=? and SectionName = ?", objClass, old1));


                            object obj = frm.gvStud.GetListSourceRowCellValue(i, old1);

                            // The row's "Oid" cell identifies the StudentSection, and it is
                            // reloaded through this controller's ObjectSpace so the edits are
                            // tracked by the commit below.
                            StudentSection objStu = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("Oid=?", frm.gvStud.GetListSourceRowCellValue(i, "Oid")));

                            // The break after a match stops the scan of further columns for this
                            // row, so each student gets at most one section per run.
                            if ((objSec != null) && (bool)obj == true && objStu != null)
                            {
                                objStu.SectionName = objSec;
                                objStu.Status = objConst;
                                objStu.Save();

                                // The StudentMaster is found by an Oid equal to
                                // objStu.StudentName. SectionJoined is filled only while it is
                                // empty, so the first section joined is kept, while Status is
                                // overwritten every time.
                                StudentMaster objStu1 = ObjectSpace.FindObject<StudentMaster>(CriteriaOperator.Parse("Oid=?", objStu.StudentName));

                                if (objStu1 != null)
                                {
                                    if (objStu1.SectionJoined == null)
                                        objStu1.SectionJoined = objSec;

                                    objStu1.Status = objConst;
                                    objStu1.Save();
                                }
                                break;
                            }
                        }
                    }
                    // The commit runs once after all rows, so an exception inside the loop skips
                    // it and only shows the message. The finally block closes the wait form in
                    // both cases.
                    ObjectSpace.CommitChanges();
                    View.ObjectSpace.Refresh();
                    Messaging.DefaultMessaging.Show("Sucess", "New Student Section Alloted Sucessfully Generated...!");
                }
                catch (Exception ex)
                {
                    Messaging.DefaultMessaging.Show("Information", ex.Message);
                }
                finally
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }

            }

        }
  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the action inside components so Dispose releases it, and wires both Execute and
        /// Activated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Section_Alloted = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // Section_Alloted
            // 
            this.Section_Alloted.Caption = "Section Alloted";
            this.Section_Alloted.Category = "RecordEdit";
            this.Section_Alloted.ConfirmationMessage = null;
            this.Section_Alloted.Id = "SectionAlloted";
            this.Section_Alloted.ImageName = "Action_Paste";
            this.Section_Alloted.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.Section_Alloted.ToolTip = null;
            this.Section_Alloted.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.Section_Alloted_Execute);
            this.Activated += new System.EventHandler(this.SectionAlloted_Activated);
        }
    }
}
