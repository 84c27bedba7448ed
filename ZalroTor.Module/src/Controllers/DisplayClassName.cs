/*
 * Restricts list views of objects implementing IClassNameDependent to the classes the logged-on
 * user may see. On activation the controller enables its action and runs it at once. The handler
 * finds the user by Captions.GlobalUserName, then finds that user's department right whose
 * department has DepartmentType 4, and picks one of three sources of class names. The chosen names
 * become an InOperator on ClassName.ClassName, stored under a named entry of the list's
 * CollectionSource.Criteria. Detail views get no filter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Utils;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Controllers
{
    public class DisplayClassName : ViewController
    {
        /// <summary>
        /// Created in the constructor and run only from OnActivated; it carries the filtering logic
        /// rather than serving as a button the user presses.
        /// </summary>
        private SimpleAction ClassAction;
        private System.ComponentModel.IContainer components = null;
        
        public DisplayClassName()
        {
            InitializeComponent();
            base.RegisterActions(components);
            // Limits activation to views whose object type implements IClassNameDependent, the
            // views the ClassName.ClassName criterion below is built for.
            base.TargetObjectType = typeof(ZalroTor.Module.Utils.IClassNameDependent);

            ClassAction = new SimpleAction();
            ClassAction.Execute += new SimpleActionExecuteEventHandler(ClassAction_Execute);
        }

        protected override void OnActivated()
        {
                base.OnActivated();
            
            ClassAction.Enabled.SetItemValue("EditMode", true);
            // DoExecute raises Execute directly, so the filter is in place as the view activates,
            // with no user action.
            ClassAction.DoExecute();
        }

        private void ClassAction_Execute(Object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            // The cast needs an XPO object space, because the raw Session is what the XPQuery LINQ
            // sources below are built on.
            Session sn = ((DevExpress.ExpressApp.Xpo.XPObjectSpace)(os)).Session;

            BusinessObjects.Master.UserAccess User = os.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));

            CriteriaOperator inClass;
            // Only a department right with DepartmentType 4 turns filtering on; if the user has
            // none, Dept is null and the view stays unfiltered.
            BusinessObjects.Master.UserRightDept Dept = os.FindObject<BusinessObjects.Master.UserRightDept>(CriteriaOperator.Parse("UserAccess = ? and Department.DepartmentType = 4", User));

            // Three branches follow. Staff in charge of categories see the classes of their staff
            // category. Otherwise the classes listed on the department right are used, and when
            // that list is empty the classes the staff member handles are used.
            if ((Dept != null) && (User.StaffName != null))
                if (User.StaffName.CategoriesIncharge)
                {
                    XPQuery<BusinessObjects.Master.SectionSubject> subjects = new XPQuery<BusinessObjects.Master.SectionSubject>(sn);

                    if (subjects != null)
                    {
                        // Every section subject whose class shares the user's staff category adds
                        // its class name, so a class with several subjects appears several times;
                        // repeats do not change the IN result.
                        var sectionClasses = from S in subjects where (S.SectionName.ClassID.StaffCategories == User.StaffName.StaffCategories) orderby S.SubjectName select S.SectionName.ClassID.ClassName;
                        inClass = new InOperator("ClassName.ClassName", sectionClasses);
                        // Any view whose runtime type name is not exactly DetailView
                        // (case-sensitive compare) is cast to ListView and filtered.
                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0) 
                            ((ListView)View).CollectionSource.Criteria["FilterBySubject"] = inClass;
                    }
                }
                else
                {
                    // A row with no class yields a null name, so a department right with two rows,
                    // one of them without a class, still gives Count 2 and takes this branch.
                    string[] classes = Dept.UserDeptAcademic.AsEnumerable().Select(row => row.ClassName?.ClassName).ToArray();
                    if (classes.Count() > 0)
                    {
                        inClass = new InOperator("ClassName.ClassName", classes);
                        if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                        {
                            ((ListView)View).CollectionSource.Criteria["FilterByClass"] = inClass;
                        }
                    }
                    else if (User.StaffName != null)
                    {
                        // Fallback: the classes assigned to this staff member in
                        // StaffClassSubjectHandling, ordered by class name.
                        XPQuery<BusinessObjects.StaffInfo.StaffClassSubjectHandling> staffs = new XPQuery<BusinessObjects.StaffInfo.StaffClassSubjectHandling>(sn);

                        if (staffs != null)
                        {
                            var staffClasses = from C in staffs where C.StaffName == User.StaffName orderby C.ClassName.ClassName select C.ClassName.ClassName;
                            inClass = new InOperator("ClassName.ClassName", staffClasses);
                            if (string.Compare(View.GetType().Name, "DetailView", false) != 0) 
                                ((ListView)View).CollectionSource.Criteria["FilterByClass"] = inClass;
                        }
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
