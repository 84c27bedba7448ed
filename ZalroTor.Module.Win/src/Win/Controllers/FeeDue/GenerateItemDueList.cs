/*
 * Adds a "Generate ItemDue" action to ItemDueGenerate detail views. The action fills in a
 * StudentItemMaster for each eligible student of the chosen class. The academic year, school and
 * data-input location are looked up once. The action then loops over StudentSection rows and, for
 * each student, picks the ClassItems that match the student's section group, house group, optional
 * subject and gender. It finds or creates that student's master for the year, clears its detail
 * rows and adds one StudentItemDetail per matching item. A wait form is shown during the loop, and
 * the detail view is refreshed when it ends.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Core;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Master;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraSplashScreen;

namespace ZalroTor.Module.Win.Controllers.FeeDue
{
    public partial class GenerateItemDueList : ViewController
    {
        public GenerateItemDueList()
        {
            InitializeComponent();
            RegisterActions(components);
            // Limiting the controller to detail views is what makes the DetailView cast in the
            // Activated handler hold.
            TargetViewType = ViewType.DetailView;
        }


        protected int intGridTrueValueCount;
        private DetailView dv;
        private ListView lv;
        
        private void GenerateItemDueList_Activated(object sender, EventArgs e)
        {

            // The action is active only when the detail view shows an ItemDueGenerate; any other
            // object type switches it off under the "ObjectType" key.
            dv = (DetailView)View;
            if (dv.ObjectTypeInfo.Type == typeof(ItemDueGenerate)) 
                GenerateItemDue.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(ItemDueGenerate));
            else
                GenerateItemDue.Active.SetItemValue("ObjectType", false);
            
        }

        /// <summary>
        /// For each student in the class with status N, A or T in the current academic year, this
        /// rebuilds the student's item dues from the matching ClassItems. Each student is committed
        /// separately. Any exception skips only that student, and its message is shown.
        /// </summary>
        private void GenerateItemDueList_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ItemDueGenerate current = (ItemDueGenerate)e.CurrentObject;
            
            // These three lookups go through the custom criteria functions
            // CurrentAcademicYearId(), CurrentUserSchoolId() and CurrentDataInput(), and their
            // results are copied onto every new master.
            AcademicYearMaster CurrentAcedemicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            School school = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            ZalroTor.Module.BusinessObjects.Settings.DataLocation dataInput = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.DataLocation>(CriteriaOperator.Parse("oid = CurrentDataInput()"));            
            IList<ClassItems> iface1 = ObjectSpace.GetObjects<ClassItems>(CriteriaOperator.Parse("Class = ? ", current.ClassName));
            if (iface1==null)
                return;
            // When the class has no ClassItems at all, the action stops here, before the wait form
            // is shown and before any data is changed.
            if (iface1.Count == 0)
            {
                Messaging.DefaultMessaging.Show("Null", "Class Item Entry Not Found...");
                return;
            }

            ConstantInfo gender = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 34 And ShortDesc = 'A'")));
            // Bind Student With Class And Section
            XPCollection<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection> cols = new XPCollection<ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection>(current.Session, CriteriaOperator.Parse("ClassName = ? and Status.ShortDesc In ('N','A','T')  and AcademicYearId = CurrentAcademicYearId()",current.ClassName));
            if (cols == null)
                return;

            // The wait form stays open for the whole loop and is closed after the refresh below.
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            bool failed = false;
            foreach (ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection stu in cols)
            {
                try
                {
                    // A Gender ShortDesc of "M" maps to "B" and every other value maps to "G". For
                    // example, "F" gives "G". If Gender is null, this line throws and only this
                    // student is skipped.
                    string CurrentGender = stu.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "B" : "G";
                    gender = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc in ('A','{0}')", CurrentGender)));


                    // Null SectionGroup, HouseGroup or OptionalSubject on an item means the item
                    // applies to all students. Items whose ItemName.GenderGroup equals the
                    // constant found above are excluded.
                    XPCollection<ClassItems> CurrentClassItems = new XPCollection<ClassItems>(current.Session, CriteriaOperator.Parse(" Class = ?  And (SectionGroup is null Or SectionGroup=?)  And Not(ItemName.GenderGroup In(?))  And (HouseGroup Is Null Or HouseGroup = ?)  And (OptionalSubject Is Null Or OptionalSubject = ?) And AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId()",
                        stu.ClassName, stu.SectionGroup, gender, stu.HouseGroup, stu.StudentName.OptionalSubject));
                    // If the gender filter leaves nothing, the query is run again without the
                    // GenderGroup condition, so gender-specific items are then included.
                    if (CurrentClassItems.Count == 0)
                    {
                        gender = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", CurrentGender)));
                        CurrentClassItems = new XPCollection<ClassItems>(current.Session, CriteriaOperator.Parse(" Class = ?  And (SectionGroup is null Or SectionGroup=?)  And (HouseGroup Is Null Or HouseGroup = ?)  And (OptionalSubject Is Null Or OptionalSubject = ?) And AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId()",
                        stu.ClassName, stu.SectionGroup, stu.HouseGroup, stu.StudentName.OptionalSubject));
                    }

            // At most one master is used per student and academic year. An existing master is
            // reused, and a new one is linked to the current ItemDueGenerate.
            StudentItemMaster Master = ObjectSpace.FindObject<StudentItemMaster>(CriteriaOperator.Parse("StudentName = ? and AcademicYearId=? ", stu, CurrentAcedemicYear));
           if (Master == null)
           {
               Master = ObjectSpace.CreateObject<StudentItemMaster>();          
               Master.ItemDueGenerate = current;
               Master.StudentName = stu;
               Master.EntryDate = current.Date;                      
               Master.AcademicYearId = CurrentAcedemicYear;
               Master.SchoolId = school;
               Master.DataInput = dataInput;
               Master.UpdateGrossTotal(false);
               current.StudentItemMasters.Add(Master);
           }
           if (Master.StudentItemDetail.Count > 0)
           {
               // Each pass deletes the first detail row. The counter is reset to 0 when one row
               // remains or when it reaches the count, so old rows are cleared before the items
               // are re-added.
               for (int i = 0; i <= Master.StudentItemDetail.Count; i++)
                {
                   Master.StudentItemDetail[0].Delete();
                    if (Master.StudentItemDetail.Count == 1 || i >= Master.StudentItemDetail.Count)
                        i = 0;
                }
            }
           foreach (ClassItems iface in CurrentClassItems)
            {
                // Passing true makes FindObject also see objects changed but not yet committed in
                // the object space, so a row is added only if no detail for this item and student
                // is found.
                StudentItemDetail item = ObjectSpace.FindObject<StudentItemDetail>(CriteriaOperator.Parse("ItemName = ?  And StudentItemMaster.StudentName = ? And StudentItemMaster.AcademicYearId = CurrentAcademicYearId() And StudentItemMaster.SchoolId = CurrentUserSchoolId() ", iface, stu), true);
                    if (item == null)
                    {
                        ERPMaster store = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));
                        StudentItemDetail items = ObjectSpace.CreateObject<StudentItemDetail>();
                        items.ItemName = iface;
                        items.Quantity = iface.Quantity;
                        items.Rate = iface.SalesRate;
                        Master.StudentItemDetail.Add(items);
                    }
            }
           // Committing inside the loop makes each student's changes permanent on their own, so a
           // later student's exception does not undo students already processed.
           current.Session.Save(Master);
             ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                // The failure is recorded and the loop moves on to the next student.
                failed = true;
                Messaging.DefaultMessaging.Show("Error", stu.StudentName + " : " + ex.Message);
            }
       }
            // The refresh reloads the view's object space so the detail view shows the masters
            // committed in the loop.
            View.ObjectSpace.Refresh();
            SplashScreenManager.CloseForm();
            // The success message is shown only when no student was skipped.
            if (!failed)
                Messaging.DefaultMessaging.Show("Sucess", "Student List Sucessfully Generated...!");
        }
    }
}
