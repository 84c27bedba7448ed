using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.XtraEditors;
using Xunit;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.BusinessObjects.QuestionPaper;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Win.Controllers.Payroll;
using ZalroTor.Module.Win.Editors;
using ListView = DevExpress.ExpressApp.ListView;

namespace ZalroTor.Tests
{
    public class HostTests
    {

        // The main window's list of a class with the row of the given object opened, as a click on the row and Open do.
        static DetailView Open(XafApplication app, Window main, string listId, Func<object, bool> row)
        {
            ProgramTests.ShowNavigationItem(main, listId);
            var list = (ListView)main.View;
            list.CurrentObject = list.CollectionSource.List.Cast<object>().Single(row);
            main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
            return (DetailView)app.Windows.Last().View;
        }

        // The DA head (paid by formula) opened from the Allowance / Deduction list: its grade rows are a nested list with the
        // view controllers made for it. New there adds a row to DA in DA's object space and opens it in a nested detail view,
        // where the grade is picked; the row's ExpressionEditor (a controller of grade-row lists) enters its formula; DA's Save
        // stores the row. Delete in the nested list takes the row out, and the next Save deletes it.
        [Fact]
        public void GradeRowAddedInTheHeadsNestedListIsSavedWithTheHead()
        {
            ProgramTests.RunInOwnDomain(AddGradeRow, "admin");
        }
        static void AddGradeRow()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    var grade = setup.CreateObject<IEMPGrade>();
                    grade.SchoolId = school; grade.Name = "Teaching"; grade.Level = "1"; grade.BasicSalary = 10000;
                    var head = setup.CreateObject<IAllowanceDeduction>();
                    head.SchoolId = school; head.Name = "Dearness Allowance"; head.ShortName = "DA"; head.Type = eAllowDeductType.Earning; head.CalculateOn = eCalculateOn.Formula;
                    setup.CommitChanges();

                    Window main = app.ShowMainWindow();
                    DetailView da = Open(app, main, "IAllowanceDeduction_ListView", o => ((IAllowanceDeduction)o).ShortName == "DA");
                    Window daWindow = (Window)da.Frame;
                    var rows = (ListPropertyEditor)da.FindItem("AllowanceDeductionGradeDetails");
                    Frame nested = rows.Frame;
                    var list = (ListView)nested.View;
                    Assert.False(list.IsRoot);
                    Assert.Same(da.ObjectSpace, list.ObjectSpace);
                    Assert.IsType<NestedFrameTemplate>(rows.Control);
                    var formulaEditor = nested.GetController<WinShowFormulaEditor>().Actions["ExpressionEditor"];
                    Assert.False(formulaEditor.Active);

                    var newAction = nested.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var row = (DetailView)app.Windows.Last().View;
                    Assert.False(row.IsRoot);
                    Assert.Same(da.ObjectSpace, row.ObjectSpace);
                    Assert.Same(row.CurrentObject, list.CurrentObject);
                    ((LookupEdit)row.FindItem("Grade").Control).ItemIndex = 0;
                    ((Window)row.Frame).Close();

                    Assert.True(formulaEditor.Active);
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var form = Application.OpenForms.OfType<frmFormulaEditor>().SingleOrDefault(f => f.Visible);
                            if (form == null) return;
                            timer.Stop();
                            form.txtEditor.Text = "[BASIC] * 0.1";
                            form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        };
                        timer.Start();
                        ((NestedFrameTemplate)rows.Control).Toolbar.Controls.OfType<Button>().Single(b => b.Text == "ExpressionEditor").PerformClick();
                    }
                    daWindow.GetController<ModificationsController>().SaveAction.DoExecute();

                    IAllowanceDeductionGradeDetails saved = app.CreateObjectSpace().FindObject<IAllowanceDeduction>(CriteriaOperator.Parse("ShortName = 'DA'")).AllowanceDeductionGradeDetails.Single();
                    Assert.Equal("Teaching", saved.Grade.Name);
                    Assert.Equal("[BASIC] * 0.1", saved.Formula);
                    Assert.Equal(DateTime.Today, saved.EffectiveDate);

                    list.CurrentObject = list.CollectionSource.List[0];
                    nested.GetController<DeleteObjectsViewController>().DeleteAction.DoExecute();
                    Assert.Empty(list.CollectionSource.List);
                    daWindow.GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.Empty(app.CreateObjectSpace().GetObjects<IAllowanceDeductionGradeDetails>());
                }
            });
        }

        // Purchase Inward → New: New in its nested InWardDetails list adds a row whose Edition getter throws (a PO inward's row
        // has no PO item yet); the grid shows that cell empty and goes on, and the row opens in its own detail view.
        [Fact]
        public void NewInwardRowWhoseGetterThrowsShowsInTheNestedGrid()
        {
            ProgramTests.RunInOwnDomain(AddInwardRow, "admin");
        }
        static void AddInwardRow()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "PurchaseInWardMaster_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var inward = (DetailView)app.Windows.Last().View;
                    var rows = (ListPropertyEditor)inward.FindItem("InWardDetails");
                    var list = (ListView)rows.Frame.View;
                    var nestedNew = rows.Frame.GetController<NewObjectViewController>().NewObjectAction;
                    nestedNew.DoExecute(nestedNew.Items.Single());

                    var row = (DetailView)app.Windows.Last().View;
                    Assert.IsType<PurchaseInWardDetails>(row.CurrentObject);
                    Assert.Same(row.CurrentObject, list.CollectionSource.List.Cast<object>().Single());
                    var grid = ((GridListEditor)list.Editor).GridView;
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("", grid.GetRowCellDisplayText(0, "Edition"));
                }
            });
        }

        // Student Reference ↔ Student Section is many-to-many (StudentReferenceStudentSection, a collection at both ends): a section
        // added to a reference's StudentSections is in the section's StudentReferences too, and the link is stored with both. After
        // a restart the reference's detail view lists the section in its nested list; taken out on the section's side and saved,
        // the link is gone at both ends.
        [Fact]
        public void StudentReferenceLinkedToASectionStaysLinkedAfterARestart()
        {
            ProgramTests.RunInOwnDomain(LinkReference, "admin");
        }
        static void LinkReference()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                    var year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    var student = os.CreateObject<StudentMaster>(); student.AdmissionNo = "AD7"; student.SchoolId = school;
                    var classX = os.CreateObject<ClassMaster>(); classX.ClassName = "X"; classX.SchoolId = school;
                    var sectionA = os.CreateObject<SectionMaster>(); sectionA.ClassID = classX; sectionA.SectionName = "A";
                    var active = os.CreateObject<ConstantInfo>(); active.constantName = (ConstantInfo.ConstantName)34; active.ShortDesc = "A";
                    ((XPObjectSpace)os).Session.CommitChanges();
                    var section = os.CreateObject<StudentSection>(); section.StudentName = student; section.SchoolId = school; section.AcademicYearId = year;
                    section.ClassName = classX; section.SectionName = sectionA; section.Status = active;
                    var reference = os.CreateObject<StudentReference>(); reference.StudentName = section; reference.SchoolId = school; reference.AcademicYearId = year;
                    reference.StudentSections.Add(section);
                    Assert.Same(reference, section.StudentReferences.Single());
                    ((XPObjectSpace)os).Session.CommitChanges();
                }
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    DetailView view = Open(app, app.ShowMainWindow(), "StudentReference_ListView", o => true);
                    var sections = (ListView)((ListPropertyEditor)view.FindItem("StudentSections")).Frame.View;
                    var section = (StudentSection)sections.CollectionSource.List.Cast<object>().Single();
                    Assert.Equal("AD7", section.StudentName.AdmissionNo);
                    section.StudentReferences.Remove((StudentReference)view.CurrentObject);
                    Assert.Empty(((StudentReference)view.CurrentObject).StudentSections);
                    ((Window)view.Frame).GetController<ModificationsController>().SaveAction.DoExecute();

                    IObjectSpace os = app.CreateObjectSpace();
                    Assert.Empty(os.GetObjects<StudentReference>().Single().StudentSections);
                    Assert.Empty(os.GetObjects<StudentSection>().Single().StudentReferences);
                }
            });
        }

        // Default → Users → New: a clerk of the school (a staff record of the school's, as the staff import makes) gets the Default
        // role through Link in the user's nested Roles list (a dialog listing the roles, the Default row picked, OK) and Save. Logged
        // on, the clerk's role runs HideItemWindowController's rights loop: a role not administrative loses the Default, Settings and
        // School Master menus, which the admin keeps.
        [Fact]
        public void UserLinkedToTheDefaultRoleSeesOnlyTheMenusItsRightsAllow()
        {
            ProgramTests.RunInOwnDomain(LinkDefaultRole, "admin");
        }
        static void LinkDefaultRole()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var staff = setup.CreateObject<StaffMaster>();
                    staff.StaffCode = "ST1"; staff.SchoolId = setup.FindObject<School>(null);
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "UserAccess_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var user = (DetailView)app.Windows.Last().View;
                    ((Control)user.FindItem("UserName").Control).Text = "clerk";
                    FeesTests.Choose(user, "StaffName", (StaffMaster m) => m.StaffCode == "ST1");
                    FeesTests.Choose(user, "School", (School m) => m.Name == "Demo School");
                    var roles = (ListPropertyEditor)user.FindItem("Roles");
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var form = Application.OpenForms.OfType<HostWindowForm>().SingleOrDefault(f => f.Window.View is ListView l && l.ObjectTypeInfo.Type == typeof(PermissionPolicyRole));
                            if (form == null) return;
                            timer.Stop();
                            var grid = ((GridListEditor)((ListView)form.Window.View).Editor).GridView;
                            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(h => ((PermissionPolicyRole)grid.GetRow(h)).Name == "Default");
                            form.Toolbar.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        };
                        timer.Start();
                        ((NestedFrameTemplate)roles.Control).Toolbar.Controls.OfType<Button>().Single(b => b.Text == "Link").PerformClick();
                    }
                    Assert.Equal("Default", ((PermissionPolicyRole)((ListView)roles.Frame.View).CollectionSource.List.Cast<object>().Single()).Name);
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.True(main.GetController<ShowNavigationItemController>().ShowNavigationItemAction.Items["Default"].Active);
                }
                using (var app = new ZalroTor.Win.ZalroTorWindowsFormsApplication { ConnectionString = "XpoProvider=InMemoryDataStore;Data Source=" + AppDomain.CurrentDomain.GetData("data") })
                {
                    app.Setup();
                    var logon = (ZalroTor.Module.CustomLogonParameters)DevExpress.ExpressApp.SecuritySystem.LogonParameters;
                    logon.ObjectSpace = app.CreateObjectSpace();
                    logon.AcademicYear = logon.AvailableAcademicYear.Single();
                    logon.School = logon.AvailableSchools.Single();
                    logon.LoginAs = logon.AvailableUsers.Single(u => u.UserName == "clerk");
                    app.Logon();
                    var menus = app.ShowMainWindow().GetController<ShowNavigationItemController>().ShowNavigationItemAction.Items;
                    Assert.Equal(new[] { false, false, false, true }, new[] { "Default", "Settings", "School Master", "Library" }.Select(m => (bool)menus[m].Active));
                }
            });
        }

        // Staff Payroll → New: the employee's Category lookup has New, which opens a new category's detail view in a dialog; the
        // category typed there is saved by OK and goes into the lookup, and the employee saves with it. The logon dialog's Login As
        // (shown by the user's name) and the staff record's lookup (StaffCode) show no New: 004's DisableNewInLookupEditor hides New
        // in their lookup list views. Grade, Shift and Category (domain components naming no default property) show by Name and
        // CategoryName in the lookups and in the employee list.
        [Fact]
        public void CategoryMadeThroughTheEmployeesLookupIsPickedAndTheEmployeeSaves()
        {
            ProgramTests.RunInOwnDomain(NewCategoryInLookup, "admin");
        }
        static void NewCategoryInLookup()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    string loginAs = null;
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var form = Application.OpenForms.OfType<HostWindowForm>().SingleOrDefault(f => f.Visible);
                            if (form == null) return;
                            timer.Stop();
                            var logon = (DetailView)form.Window.View;
                            FeesTests.Choose(logon, "AcademicYear", (AcademicYearMaster y) => true);
                            FeesTests.Choose(logon, "School", (School m) => m.Name == "Demo School");
                            FeesTests.Choose(logon, "LoginAs", (UserAccess u) => u.UserName == "admin");
                            ((Control)logon.FindItem("Password").Control).Text = "admin";
                            var login = (LookupEdit)logon.FindItem("LoginAs").Control;
                            loginAs = login.Text + " " + login.NewButton.Visible;
                            form.Toolbar.Controls.OfType<Button>().Single(b => b.Text == "Log On").PerformClick();
                        };
                        timer.Start();
                        Assert.True(app.ShowLogonWindow());
                    }
                    Assert.Equal("admin False", loginAs);
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(null);
                    var staff = setup.CreateObject<StaffMaster>(); staff.StaffCode = "ST1"; staff.SchoolId = school;
                    var department = setup.CreateObject<IDepartment>(); department.Name = "Teaching"; department.code = "T";
                    var teacher = setup.CreateObject<IDesignation>(); teacher.Name = "Teacher";
                    department.Positions.Add(teacher);
                    var grade = setup.CreateObject<IEMPGrade>(); grade.SchoolId = school; grade.Name = "G1"; grade.Level = "1";
                    var shift = setup.CreateObject<IShiftMaster>(); shift.SchoolId = school; shift.Name = "Day";
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "IEmployeeMaster_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var employee = (DetailView)app.Windows.Last().View;
                    FeesTests.Choose(employee, "StaffCode", (StaffMaster m) => m.StaffCode == "ST1");
                    FeesTests.Choose(employee, "Department", (IDepartment d) => d.Name == "Teaching");
                    FeesTests.Choose(employee, "Designation", (IDesignation d) => d.Name == "Teacher");
                    FeesTests.Choose(employee, "Grade", (IEMPGrade g) => g.Name == "G1");
                    FeesTests.Choose(employee, "Shift", (IShiftMaster m) => m.Name == "Day");
                    ((Control)employee.FindItem("EmployeeCodeInDevice").Control).Text = "E1";
                    Assert.Equal(new[] { false, true }, new[] { "StaffCode", "Category" }.Select(m => ((LookupEdit)employee.FindItem(m).Control).NewButton.Visible));
                    Assert.Equal("G1 Day", ((LookupEdit)employee.FindItem("Grade").Control).Text + " " + ((LookupEdit)employee.FindItem("Shift").Control).Text);
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var form = Application.OpenForms.OfType<HostWindowForm>().SingleOrDefault(f => f.Window.View?.CurrentObject is IEmployeeCategory);
                            if (form == null) return;
                            timer.Stop();
                            var category = (DetailView)form.Window.View;
                            ((Control)category.FindItem("CategoryName").Control).Text = "Teaching Staff";
                            ((Control)category.FindItem("ShortName").Control).Text = "TS";
                            form.Toolbar.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        };
                        timer.Start();
                        ((LookupEdit)employee.FindItem("Category").Control).NewButton.PerformClick();
                    }
                    Assert.Equal("Teaching Staff", ((IEmployeeCategory)((LookupEdit)employee.FindItem("Category").Control).EditValue).CategoryName);
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();

                    IEmployeeMaster saved = app.CreateObjectSpace().GetObjects<IEmployeeMaster>().Single();
                    Assert.Equal("ST1 Teaching Staff TS", string.Join(" ", saved.StaffCode.StaffCode, saved.Category.CategoryName, saved.Category.ShortName));
                    ProgramTests.ShowNavigationItem(main, "IEmployeeMaster_ListView");
                    var grid = ((GridListEditor)((ListView)main.View).Editor).GridView;
                    Assert.Equal("G1 Day Teaching Staff", string.Join(" ", new[] { "Grade", "Shift", "Category" }.Select(c => grid.GetRowCellDisplayText(0, c))));
                }
            });
        }

        // Staff Advance/Salary → ISalary Process: a month's salary row of an employee (as the salary run makes it) shows the employee
        // by the default property that IEmployeeMaster, a domain component, names: FullName, from the staff application's names.
        [Fact]
        public void SalaryListShowsTheEmployeeByTheDefaultPropertyOfItsDomainComponent()
        {
            ProgramTests.RunInOwnDomain(ShowSalaryList, "admin");
        }
        static void ShowSalaryList()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var application = setup.CreateObject<StaffApplication>(); application.FirstName = "Anand"; application.LastName = "Kumar";
                    var staff = setup.CreateObject<StaffMaster>(); staff.StaffCode = "ST1"; staff.ApplicationNo = application;
                    var employee = setup.CreateObject<IEmployeeMaster>(); employee.StaffCode = staff;
                    var salary = setup.CreateObject<ISalaryProcess>(); salary.EmployeeName = employee; salary.Month = eMonthName.Apr; salary.Year = 2026;
                    salary.SchoolId = setup.FindObject<School>(null); salary.AcademicYearId = setup.FindObject<AcademicYearMaster>(null);
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ISalaryProcess_ListView");
                    Assert.Equal("Anand  Kumar", ((GridListEditor)((ListView)main.View).Editor).GridView.GetRowCellDisplayText(0, "EmployeeName"));
                }
            });
        }

        // Library → Student & Staff Membership → New: the class picked, the section lookup (its data source the path ClassName.Sections)
        // lists that class's sections only; the section picked fills the membership's rows with the section's students, and Save
        // stores the membership with its class and section.
        [Fact]
        public void StudentMembershipPicksASectionOfItsClassAndSaves()
        {
            ProgramTests.RunInOwnDomain(SaveMembership, "admin");
        }
        static void SaveMembership()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(null);
                    var year = setup.FindObject<AcademicYearMaster>(null);
                    var classX = setup.CreateObject<ClassMaster>(); classX.ClassName = "X"; classX.SchoolId = school;
                    var classIX = setup.CreateObject<ClassMaster>(); classIX.ClassName = "IX"; classIX.SchoolId = school;
                    foreach (var name in new[] { "A", "B" }) { var s = setup.CreateObject<SectionMaster>(); s.ClassID = classX; s.SectionName = name; }
                    var other = setup.CreateObject<SectionMaster>(); other.ClassID = classIX; other.SectionName = "C";
                    var student = setup.CreateObject<StudentMaster>(); student.AdmissionNo = "AD7"; student.SchoolId = school;
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    var section = setup.CreateObject<StudentSection>(); section.StudentName = student; section.SchoolId = school; section.AcademicYearId = year;
                    section.ClassName = classX; section.SectionName = classX.Sections.Single(s => s.SectionName == "A");
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "Membership_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var membership = (DetailView)app.Windows.Last().View;
                    FeesTests.Choose(membership, "ClassName", (ClassMaster c) => c.ClassName == "X");
                    var sections = (LookupEdit)membership.FindItem("SectionName").Control;
                    Assert.Equal(new[] { "A", "B" }, ((System.Collections.IEnumerable)sections.Properties.DataSource).Cast<SectionMaster>().Select(s => s.SectionName).OrderBy(s => s));
                    FeesTests.Choose(membership, "SectionName", (SectionMaster s) => s.SectionName == "A");
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();

                    Membership saved = app.CreateObjectSpace().GetObjects<Membership>().Single();
                    Assert.Equal("X A X/A/AD7", string.Join(" ", saved.ClassName.ClassName, saved.SectionName.SectionName, saved.StudentMembershipDetails.Single().MembershipNo));
                }
            });
        }

        // A membership's section changed from A (AD7's row filled) to B: A's rows go, B's student AD8 fills the rows, and
        // Save stores section B with AD8's row only.
        [Fact]
        public void StudentMembershipsSectionChangedRefillsItsRows()
        {
            ProgramTests.RunInOwnDomain(ChangeMembershipSection, "admin");
        }
        static void ChangeMembershipSection()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(null);
                    var classX = setup.CreateObject<ClassMaster>(); classX.ClassName = "X"; classX.SchoolId = school;
                    foreach (var name in new[] { "A", "B" }) { var s = setup.CreateObject<SectionMaster>(); s.ClassID = classX; s.SectionName = name; }
                    foreach (var (admission, name) in new[] { ("AD7", "A"), ("AD8", "B") })
                    {
                        var student = setup.CreateObject<StudentMaster>(); student.AdmissionNo = admission; student.SchoolId = school;
                        ((XPObjectSpace)setup).Session.CommitChanges();
                        var section = setup.CreateObject<StudentSection>(); section.StudentName = student; section.SchoolId = school;
                        section.AcademicYearId = setup.FindObject<AcademicYearMaster>(null); section.ClassName = classX; section.SectionName = classX.Sections.Single(s => s.SectionName == name);
                        ((XPObjectSpace)setup).Session.CommitChanges();
                    }

                    var membership = FeesTests.NewRecord(app, "Membership_ListView");
                    FeesTests.Choose(membership, "ClassName", (ClassMaster c) => c.ClassName == "X");
                    FeesTests.Choose(membership, "SectionName", (SectionMaster s) => s.SectionName == "A");
                    Assert.Single(((Membership)membership.CurrentObject).StudentMembershipDetails);
                    FeesTests.Choose(membership, "SectionName", (SectionMaster s) => s.SectionName == "B");
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();

                    Membership saved = app.CreateObjectSpace().GetObjects<Membership>().Single();
                    Assert.Equal("B X/B/AD8", saved.SectionName.SectionName + " " + string.Join(" ", saved.StudentMembershipDetails.Select(d => d.MembershipNo)));
                }
            });
        }

        // Ledger Book → New: the voucher date's DateEdit shows the empty date blank; a date typed into it as the view shows
        // dates, and the ledger picked, are stored by Save (the date is required).
        [Fact]
        public void DateTypedIntoTheLedgerBooksDetailViewIsSaved()
        {
            ProgramTests.RunInOwnDomain(TypeVoucherDate, "admin");
        }
        static void TypeVoucherDate()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var group = setup.CreateObject<AccountGroup>();
                    group.GroupName = "Cash-in-Hand";
                    var ledger = setup.CreateObject<AccountLedger>();
                    ledger.LedgerName = "Cash"; ledger.GroupName = group;
                    setup.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "LedgerBook_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    Window window = app.Windows.Last();
                    var view = (DetailView)window.View;
                    var date = (DateEdit)view.FindItem("VoucherDate").Control;
                    Assert.Equal("", date.Text);
                    Assert.Equal("dd/MM/yyyy", date.Properties.DisplayFormat.FormatString);
                    date.Text = "15/01/2027";
                    ((LookupEdit)view.FindItem("LedgerName").Control).ItemIndex = 0;
                    window.GetController<ModificationsController>().SaveAction.DoExecute();

                    LedgerBook saved = app.CreateObjectSpace().GetObjects<LedgerBook>().Single();
                    Assert.Equal(new DateTime(2027, 1, 15), saved.VoucherDate);
                    Assert.Equal("Cash", saved.LedgerName.LedgerName);
                }
            });
        }

        // Account Ledger → New: Cash in its group with an opening balance of 1000; Save posts the ledger's opening row (a
        // debit of 1000). The balance changed to 2500 in the same view and saved again updates that row.
        [Fact]
        public void OpeningBalanceChangedInTheLedgersDetailViewUpdatesItsOpeningRow()
        {
            ProgramTests.RunInOwnDomain(ChangeOpeningBalance, "admin");
        }
        static void ChangeOpeningBalance()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    setup.CreateObject<AccountGroup>().GroupName = "Cash-in-Hand";
                    setup.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "AccountLedger_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    Window window = app.Windows.Last();
                    var view = (DetailView)window.View;
                    ((Control)view.FindItem("LedgerName").Control).Text = "Cash";
                    ((LookupEdit)view.FindItem("GroupName").Control).ItemIndex = 0;
                    ((BaseEdit)view.FindItem("OpeningBalance").Control).EditValue = 1000.0;
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    Func<string> opening = () => string.Join(" ", app.CreateObjectSpace().GetObjects<LedgerBook>()
                        .Where(l => l.VoucherName == "Opening").Select(l => l.DebitAmount + "/" + l.CreditAmount));
                    Assert.Equal("1000/0", opening());

                    ((BaseEdit)view.FindItem("OpeningBalance").Control).EditValue = 2500.0;
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.Equal("2500/0", opening());
                }
            });
        }

        // Staff Att'd/Leave/Loan → LC / Permission → New: an employee, Entry Type Permission, From Time 10:00 and To Time 11:30
        // typed into their editors; Save stores the times and the Duration the module's AfterChange_ToTime makes of them, and
        // the entry's detail view shows all three after a restart.
        [Fact]
        public void TimesTypedIntoAPermissionAreSavedWithItsDuration()
        {
            ProgramTests.RunInOwnDomain(TypePermissionTimes, "admin");
        }
        static void TypePermissionTimes()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var staff = setup.CreateObject<StaffMaster>(); staff.StaffCode = "ST1";
                    setup.CreateObject<IEmployeeMaster>().StaffCode = staff;
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    DetailView view = FeesTests.NewRecord(app, "ILCPermission_ListView");
                    FeesTests.Choose(view, "EmployeeName", (IEmployeeMaster e) => true);
                    ((ComboBoxEdit)view.FindItem("EntryType").Control).EditValue = eLCPermission.Permission;
                    ((Control)view.FindItem("FromTime").Control).Text = "10:00";
                    ((Control)view.FindItem("ToTime").Control).Text = "11:30";
                    app.Windows.Last().GetController<ModificationsController>().SaveAction.DoExecute();
                }
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    DetailView view = Open(app, app.ShowMainWindow(), "ILCPermission_ListView", o => true);
                    Assert.Equal("10:00:00 11:30:00 01:30:00", string.Join(" ", new[] { "FromTime", "ToTime", "Duration" }.Select(m => ((Control)view.FindItem(m).Control).Text)));
                }
            });
        }

        // Question Paper → Question Master → New (class X, Maths, Theory, Unit 1) with three questions added through New in its
        // nested Question Details list: Save stores the master with the three (a new question's QNo getter evaluates Max(QNo)
        // over the stored questions), and after a restart its detail view lists them.
        [Fact]
        public void QuestionMasterWithThreeNewQuestionsSavesThemAll()
        {
            ProgramTests.RunInOwnDomain(SaveThreeQuestions, "admin");
        }
        static void SaveThreeQuestions()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    setup.CreateObject<ClassMaster>().ClassName = "X";
                    setup.CreateObject<SubjectMaster>().SubjectName = "Maths";
                    foreach (var m in new[] { (ERPMaster.ERPMasterName.SubjectType, "Theory"), (ERPMaster.ERPMasterName.Syllabus, "Unit 1") })
                    { var e = setup.CreateObject<ERPMaster>(); e.MasterName = m.Item1; e.Description = e.ShortName = m.Item2; }
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    DetailView master = FeesTests.NewRecord(app, "QuestionMaster_ListView");
                    foreach (var member in new[] { "ClassName", "SubjectName", "SubjectType", "SyllabusName" }) ((LookupEdit)master.FindItem(member).Control).ItemIndex = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        var row = ProgramTests.NewRow(app, master, "QuestionDetails");
                        ((BaseEdit)row.FindItem("Mark").Control).EditValue = 5.0;
                        ((Window)row.Frame).Close();
                    }
                    ((Window)master.Frame).GetController<ModificationsController>().SaveAction.DoExecute();
                }
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    DetailView view = Open(app, app.ShowMainWindow(), "QuestionMaster_ListView", o => true);
                    Assert.Equal(3, ((ListView)((ListPropertyEditor)view.FindItem("QuestionDetails")).Frame.View).CollectionSource.List.Count);
                }
            });
        }

        // Question Paper → Exam Question Paper → New with a pattern chosen (class X, Maths: three short questions of Unit 1) and
        // Generate Questions: the module's action adds three rows to the paper's collection, and the paper's nested list of
        // question rows shows them at once, before any Save.
        [Fact]
        public void GeneratedQuestionsShowInThePapersNestedListAtOnce()
        {
            ProgramTests.RunInOwnDomain(GenerateQuestions, "admin");
        }
        static void GenerateQuestions()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var x = setup.CreateObject<ClassMaster>(); x.ClassName = "X";
                    var maths = setup.CreateObject<SubjectMaster>(); maths.SubjectName = "Maths";
                    var unit = setup.CreateObject<ERPMaster>(); unit.MasterName = ERPMaster.ERPMasterName.Syllabus; unit.Description = unit.ShortName = "Unit 1";
                    var type = setup.CreateObject<ERPMaster>(); type.MasterName = (ERPMaster.ERPMasterName)23; type.Description = type.ShortName = "Short";
                    var master = setup.CreateObject<QuestionMaster>(); master.ClassName = x; master.SubjectName = maths; master.SyllabusName = unit;
                    for (int i = 0; i < 3; i++) { var q = setup.CreateObject<QuestionDetail>(); q.QuestionType = type; master.QuestionDetails.Add(q); }
                    var pattern = setup.CreateObject<QuestionPattern>(); pattern.ClassName = x; pattern.SubjectName = maths;
                    var section = setup.CreateObject<QuestionPatternDetail>(); section.QuestionPatternNo = pattern; section.QuestionType = type; section.QuestionGiven = 3;
                    var syllabus = setup.CreateObject<QuestionPatternSyllabus>(); syllabus.TitleNo = section; syllabus.Syllabus = unit;
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    DetailView paper = FeesTests.NewRecord(app, "ExamQuestionPaper_ListView");
                    FeesTests.Choose(paper, "PatternCode", (QuestionPattern p) => true);
                    ((SimpleAction)((Window)paper.Frame).GetController<ZalroTor.Module.Win.Controllers.QuestionPaper.GenerateQuestion>().Actions["GenerateQuestion"]).DoExecute();
                    var rows = (ListView)((ListPropertyEditor)paper.FindItem("ExamQuestionPaperDetail")).Frame.View;
                    Assert.Equal(3, rows.CollectionSource.List.Count);
                    Assert.Equal(3, ((GridListEditor)rows.Editor).GridView.RowCount);
                }
            });
        }
    }
}
