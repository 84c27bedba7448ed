using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ListView = DevExpress.ExpressApp.ListView;
using Timer = System.Windows.Forms.Timer;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.StudentExam;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StudentInterview;
using ZalroTor.Module.Win.Controllers.CBSE;
using ZalroTor.Win;

namespace ZalroTor.Tests
{
    public class ExamTests
    {
        // The school's exam masters as its staff keeps them: class X with section A and the main subjects Maths and
        // Science, two students in the section, the written area (each subject's "Over All" rubric for class X on the
        // Marks scale), the Marks scale's grades (A from 60, F below), pass and fail, the school's settings and the FA1
        // planning of class X.
        // The objects are stored through the session, as the shipped data file holds its masters.
        static void AddExamMasters(XafApplication app)
        {
            IObjectSpace os = app.CreateObjectSpace();
            School school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            AcademicYearMaster year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            ConstantInfo fa1 = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA1'"));
            Func<int, string, string, ConstantInfo> constant = (name, shortDesc, description) =>
            {
                ConstantInfo c = os.CreateObject<ConstantInfo>();
                c.constantName = (ConstantInfo.ConstantName)name; c.ShortDesc = shortDesc; c.Description = description;
                return c;
            };
            ZalroTor.Module.BusinessObjects.Settings.Settings settings = os.CreateObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(); settings.SchoolId = school;
            ConstantInfo active = constant(34, "A", "Active");
            constant(97, "P", "Pass"); constant(97, "F", "Fail");
            ((XPObjectSpace)os).Session.CommitChanges();
            ClassMaster classX = os.CreateObject<ClassMaster>(); classX.ClassName = "X"; classX.Hierarchy = 10; classX.SchoolId = school;
            SectionMaster sectionA = os.CreateObject<SectionMaster>(); sectionA.ClassID = classX; sectionA.SectionName = "A"; sectionA.MaxStudent = 40;
            ERPMaster written = os.CreateObject<ERPMaster>();
            written.MasterName = ERPMaster.ERPMasterName.ScholasticArea; written.Description = "Written"; written.ConversionMark = 100; written.WrittenExam = true; written.Pattern = Captions.CCEPattern;
            Rubrics overAll = os.CreateObject<Rubrics>(); overAll.RubricName = "Over All"; overAll.Pattern = Captions.CCEPattern; overAll.ScholasticArea = written;
            int slNo = 0;
            foreach (string name in new[] { "Maths", "Science" })
            {
                SubjectMaster subject = os.CreateObject<SubjectMaster>(); subject.SubjectName = name; subject.SubjectCode = name.Substring(0, 3).ToUpper(); subject.ShortName = name.Substring(0, 3); subject.Hierarchy = ++slNo;
                SectionSubject sectionSubject = os.CreateObject<SectionSubject>();
                sectionSubject.SectionName = sectionA; sectionSubject.SubjectName = subject; sectionSubject.SlNo = slNo; sectionSubject.SubjectCategory = SubjectCategory.MainSubjects; sectionSubject.AcademicYearId = year;
                RubricsSubject rubricSubject = os.CreateObject<RubricsSubject>(); rubricSubject.Rubrics = overAll; rubricSubject.SubjectName = subject; rubricSubject.Scale = PointScale.Marks;
                RubricsClassDetails rubricClass = os.CreateObject<RubricsClassDetails>(); rubricClass.RubricSubject = rubricSubject; rubricClass.ClassName = classX;
            }
            foreach (var band in new[] { new { Grade = "A", From = 60.0, To = 100.0, Pass = true }, new { Grade = "F", From = 0.0, To = 59.9, Pass = false } })
            {
                GradeSetting grade = os.CreateObject<GradeSetting>();
                grade.Scale = PointScale.Marks; grade.Grade = band.Grade; grade.FromRange = band.From; grade.ToRange = band.To; grade.ExamResult = band.Pass; grade.ConversionMark = 100; grade.Pattern = Captions.CCEPattern;
            }
            foreach (var s in new[] { new { No = "101", First = "Anu", Last = "Raj", Roll = "1" }, new { No = "102", First = "Bala", Last = "Mani", Roll = "2" } })
            {
                StudentApplication application = os.CreateObject<StudentApplication>(); application.ApplicationNo = "A" + s.No; application.FirstName = s.First; application.LastName = s.Last;
                StudentMaster student = os.CreateObject<StudentMaster>(); student.AdmissionNo = s.No; student.ApplicationNo = application; student.SchoolId = school;
                StudentSection section = os.CreateObject<StudentSection>();
                section.StudentName = student; section.ClassName = classX; section.SectionName = sectionA; section.AcademicYearId = year; section.SchoolId = school; section.Status = active; section.RollNo = s.Roll;
            }
            ((XPObjectSpace)os).Session.CommitChanges();
            ExamPlanning plan = os.CreateObject<ExamPlanning>();
            plan.Participation = eParticipation.ClassExam; plan.Assessments = fa1; plan.AcademicYearId = year; plan.SchoolId = school;
            plan.AssessmentFromDate = plan.MarkEntryFromDate = DateTime.Today; plan.AssessmentToDate = plan.MarkEntryToDate = DateTime.Today.AddDays(30);
            plan.ClassName = classX;
            ((XPObjectSpace)os).Session.CommitChanges();
        }

        // Runs the action while a timer plays the user's part in the modal dialog of type T that the action opens.
        static void ExecuteWithDialog<T>(ActionBase action, Action<T> user) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                user(form);
            };
            timer.Start();
            try { ((SimpleAction)action).DoExecute(); }
            finally { timer.Dispose(); }
        }

        static ListView ShowList<T>(XafApplication app, Window main, IObjectSpace os)
        {
            ListView list = app.CreateListView(os, typeof(T), true);
            ProgramTests.Show(app, main, list);
            return list;
        }

        // "Mark Entry Setting Generate": the dialog lists class X, the assessments and the scales; class X and FA1 list
        // one row per subject and area of the section's FA1 planning; the ticked rows become the subjects' settings
        // with the maximum mark given in the row.
        [Fact]
        public void MarkEntrySettingDialogListsThePlanningsSubjectsAndCreatesTheTickedSettings()
        {
            ProgramTests.RunInOwnDomain(GenerateMarkEntrySettings, "admin");
        }
        static void GenerateMarkEntrySettings()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                AddExamMasters(app);
                Window main = app.ShowMainWindow();
                IObjectSpace os = app.CreateObjectSpace();
                ShowList<MarkEntrySetting>(app, main, os);
                string[] classes = null, scales = null; int rows = 0;
                ExecuteWithDialog<MarkEntrySetting_Frm>(main.GetController<MarkEntrySettingGen>().Actions["MarkEntrySettingGenerate"], f =>
                {
                    classes = f.cboClass.Properties.Items.Cast<object>().Select(Convert.ToString).ToArray();
                    scales = f.cboScaleType.Properties.Items.Cast<object>().Select(Convert.ToString).ToArray();
                    f.cboClass.SelectedItem = "X";
                    f.cboAssess.SelectedItem = "Formative Assessment 1";
                    f.cboScaleType.SelectedItem = "Marks";
                    rows = f.gridView1.RowCount;
                    for (int row = 0; row < f.gridView1.RowCount; row++)
                    {
                        f.gridView1.SetRowCellValue(row, "Select", true);
                        if ((string)f.gridView1.GetRowCellValue(row, "Subject") == "Maths") f.gridView1.SetRowCellValue(row, "Mark", 50.0);
                    }
                    f.AcceptButton.PerformClick();
                });
                Assert.Equal(new[] { "X" }, classes);
                Assert.Contains("Marks", scales);
                Assert.Equal(2, rows);

                IObjectSpace fresh = app.CreateObjectSpace();
                var settings = fresh.GetObjects<MarkEntrySetting>().OrderBy(m => m.SubjectName.SubjectName.SubjectName).ToList();
                Assert.Equal(new[] { "FA1 / X / A / Maths", "FA1 / X / A / Science" }, settings.Select(m => m.SubjectMarkName));
                Assert.All(settings, m => Assert.Equal(PointScale.Marks, m.SubjectScaleType));
                Assert.Equal(new[] { 50.0, 100.0 }, settings.Select(m => m.MarkEntrySettingDetail.Single().ExamMarks));
                Assert.All(settings, m => Assert.Equal("Written", m.MarkEntrySettingDetail.Single().ScholasticArea.Description));
            }
        }
        // The subjects' FA1 settings as "Mark Entry Setting Generate" leaves them: the written area out of 50 in
        // Maths and out of 100 in Science, on the Marks scale.
        static void AddMarkEntrySettings(XafApplication app)
        {
            IObjectSpace os = app.CreateObjectSpace();
            SectionExamPlanning planning = os.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName = 'FA1 / X / A'"));
            ERPMaster written = os.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = 68 and Description = 'Written'"));
            foreach (var s in new[] { new { Subject = "Maths", Max = 50.0 }, new { Subject = "Science", Max = 100.0 } })
            {
                MarkEntrySetting setting = os.CreateObject<MarkEntrySetting>();
                setting.PlanningName = planning;
                setting.SubjectName = os.FindObject<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and SubjectName.SubjectName = ?", planning.SectionName, s.Subject));
                setting.SubjectScaleType = PointScale.Marks; setting.ExamPlanDate = DateTime.Today;
                setting.AcademicYearId = planning.MasterId.AcademicYearId; setting.SchoolId = planning.MasterId.SchoolId;
                MarkEntrySettingDetail detail = os.CreateObject<MarkEntrySettingDetail>(); detail.MasterId = setting; detail.ScholasticArea = written; detail.ExamMarks = s.Max;
            }
            ((XPObjectSpace)os).Session.CommitChanges();
        }

        // A new subject marks entry in its detail view, its setting and area picked; "Exam Mark" lists the section's
        // students, the user unticks Absent and types each mark in the rubric's column, OK, then Save.
        static void EnterMarks(XafApplication app, Window main, string subject, params double[] marks)
        {
            IObjectSpace os = app.CreateObjectSpace();
            MarksEntry entry = os.CreateObject<MarksEntry>();
            DetailView view = app.CreateDetailView(os, entry);
            ProgramTests.Show(app, main, view);
            entry.SubjectMarkName = os.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("SubjectName.SubjectName.SubjectName = ?", subject));
            entry.ScholasticArea = entry.SubjectMarkName.MarkEntrySettingDetail.Single();
            ExecuteWithDialog<ShowCBSEMark>(main.GetController<CBSEMark>().Actions["CBSEMark"], f =>
            {
                for (int row = 0; row < f.gvStudMarkList.RowCount; row++)
                {
                    f.gvStudMarkList.SetRowCellValue(row, "Absent", false);
                    f.gvStudMarkList.SetRowCellValue(row, "Over All", marks[row]);
                }
                f.AcceptButton.PerformClick();
            });
            os.CommitChanges();
        }

        // Marks for two students in two subjects through "Exam Mark", both entries "Completed" from their list,
        // progress "Generate" for the FA1 planning of X / A (the dialog lists the assessments, the plannings, the
        // section's main subjects and the subject categories), then "Rank Generate" on the exam planning: each
        // subject's mark is scaled to its conversion mark, the totals, percentages and grades follow, and the
        // better total ranks first in the section and in the class.
        [Fact]
        public void MarksOfTwoStudentsInTwoSubjectsGiveTotalsGradesAndRanks()
        {
            ProgramTests.RunInOwnDomain(MarksToRanks, "admin");
        }
        static void MarksToRanks()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                AddExamMasters(app);
                AddMarkEntrySettings(app);
                Window main = app.ShowMainWindow();
                EnterMarks(app, main, "Maths", 40, 35);
                EnterMarks(app, main, "Science", 70, 90);

                IObjectSpace os = app.CreateObjectSpace();
                ListView entries = ShowList<MarksEntry>(app, main, os);
                ((DevExpress.ExpressApp.Win.Editors.GridListEditor)entries.Editor).GridView.SelectAll();
                ((SimpleAction)main.GetController<MarkEntryStatus>().Actions["MarkEntryStatus"]).DoExecute();

                ShowList<ProgressEntry>(app, main, app.CreateObjectSpace());
                string[] assessments = null, plans = null, subjects = null, categories = null;
                ExecuteWithDialog<StuProgress_Frm>(main.GetController<StudentProgress>().Actions["Generate"], f =>
                {
                    assessments = f.cboAssess.Items.Cast<object>().Select(Convert.ToString).ToArray();
                    f.cboAssess.SelectedItem = "Formative Assessment 1";
                    plans = f.cboPlan.Items.Cast<object>().Select(Convert.ToString).ToArray();
                    f.cboPlan.SelectedItem = "FA1 / X / A";
                    subjects = f.dataGridView3.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
                    categories = f.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
                    f.AcceptButton.PerformClick();
                });
                Assert.Equal(new[] { "Formative Assessment 1", "Formative Assessment 2", "Summative Assessment 1" }, assessments);
                Assert.Equal(new[] { "FA1 / X / A" }, plans);
                Assert.Equal(new[] { "Maths", "Science" }, subjects);
                Assert.Equal(Enum.GetNames(typeof(SubjectCategory)), categories);

                IObjectSpace planSpace = app.CreateObjectSpace();
                ExamPlanning plan = planSpace.GetObjects<ExamPlanning>().Single();
                ProgramTests.Show(app, main, app.CreateDetailView(planSpace, plan));
                var rank = (SimpleAction)main.GetController<GenerateClassRank>().Actions["GenRank"];
                Assert.True(rank.Active);  // both subjects completed leave the planning Completed
                rank.DoExecute();

                IObjectSpace fresh = app.CreateObjectSpace();
                ProgressEntry progress = fresh.GetObjects<ProgressEntry>().Single();
                var students = progress.ProgressEntryDetail.OrderBy(d => d.StudentName.StudentName.AdmissionNo).ToList();
                // Anu: Maths 40 of 50 = 80, Science 70 of 100 = 70, 150 of 200 = 75 %; Bala: 35 of 50 = 70 and 90, 160, 80 %.
                Assert.Equal(new[] { 150.0, 160.0 }, students.Select(d => d.TotalMarksEarned));
                Assert.Equal(new[] { 75.0, 80.0 }, students.Select(d => d.Percentage));
                Assert.Equal(new[] { "A", "A" }, students.Select(d => d.Grade.Grade));
                Assert.Equal(new[] { "P", "P" }, students.Select(d => d.Result.ShortDesc));
                Assert.Equal(new[] { 2, 1 }, students.Select(d => d.Rank));
                Assert.Equal(new[] { 2, 1 }, students.Select(d => d.ClassRank));
                var bala = progress.SubjectFinalGrade.Where(g => g.StudentName.StudentName.AdmissionNo == "102").OrderBy(g => g.SubjectName.SubjectName.SubjectName).ToList();
                Assert.Equal(new[] { 70.0, 90.0 }, bala.Select(g => g.TotalMarksEarned));
                Assert.Equal(new[] { "A", "A" }, bala.Select(g => g.Grade.Grade));
                Assert.Equal(TaskStatus.Completed, progress.InchargeStatus);
            }
        }

        // The progress entry list of a user whose academic department grants X / A and IX / B (the shipped admin, who has no
        // staff member) opens with the entries of those two sections, not those of X / B or IX / A; a row of the department
        // with no class chosen yet grants nothing and the list still opens.
        [Fact]
        public void ProgressEntryListShowsOnlyTheSectionsTheAcademicDepartmentGrants()
        {
            ProgramTests.RunInOwnDomain(ListGrantedProgressEntries, "admin");
        }
        static void ListGrantedProgressEntries()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                ERPMaster academic = os.CreateObject<ERPMaster>();
                academic.MasterName = ERPMaster.ERPMasterName.Department; academic.Description = "Academic"; academic.DepartmentType = DepartmentType.Academic;
                UserRightDept right = os.CreateObject<UserRightDept>();
                right.UserAccess = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'admin'")); right.Department = academic;
                foreach (string name in new[] { "X", "IX" })
                {
                    ClassMaster c = os.CreateObject<ClassMaster>(); c.ClassName = name;
                    foreach (string sectionName in new[] { "A", "B" })
                    {
                        SectionMaster section = os.CreateObject<SectionMaster>(); section.ClassID = c; section.SectionName = sectionName;
                        ProgressEntry entry = os.CreateObject<ProgressEntry>(); entry.ClassName = c; entry.SectionName = section;
                        entry.Assessments = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA1'"));
                        entry.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                        entry.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                        entry.DataInput = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                        if (name + sectionName == "XA" || name + sectionName == "IXB")
                        {
                            UserRightAcademic granted = os.CreateObject<UserRightAcademic>(); granted.UserRightDept = right; granted.ClassName = c; granted.SectionName = section;
                        }
                    }
                }
                os.CreateObject<UserRightAcademic>().UserRightDept = right;
                ((XPObjectSpace)os).Session.CommitChanges();

                ListView list = ShowList<ProgressEntry>(app, app.ShowMainWindow(), app.CreateObjectSpace());
                Assert.Equal(new[] { "IX B", "X A" }, list.CollectionSource.List.Cast<ProgressEntry>().Select(p => p.ClassName.ClassName + " " + p.SectionName.SectionName).OrderBy(x => x));
            }
        }

        // Logs off and on again as "clerk", a user of the school in no role, whom it adds; the clerk's main window.
        static Window LogOnAsClerk(XafApplication app, IObjectSpace os)
        {
            UserAccess user = os.CreateObject<UserAccess>();
            user.UserName = "clerk"; user.School = os.FindObject<School>(null); user.SetPassword("pw");
            ((XPObjectSpace)os).Session.CommitChanges();
            app.Logoff();
            var p = (CustomLogonParameters)SecuritySystem.LogonParameters;
            p.ObjectSpace = app.CreateObjectSpace();
            p.AcademicYear = p.AvailableAcademicYear.Single();
            p.School = p.AvailableSchools.Single();
            p.LoginAs = p.AvailableUsers.Single(u => u.UserName == "clerk");
            p.Password = "pw";
            app.Logon();
            return app.ShowMainWindow();
        }

        // Whether each item of the object's detail view, shown in the main window, is left enabled (null) or disabled.
        static bool?[] Enabled(XafApplication app, Window main, IObjectSpace os, object obj, params string[] items)
        {
            ProgramTests.Show(app, main, app.CreateDetailView(os, obj));
            var appearance = main.GetController<DevExpress.ExpressApp.ConditionalAppearance.AppearanceController>();
            return items.Select(item => appearance.GetAppearance("ViewItem", item, obj).Enabled).ToArray();
        }

        // A mark entry setting the in-charge has marked Completed is locked for a user who is not an administrator (its
        // planning, subject, document and status can no longer be changed); one still in progress is not.
        [Fact]
        public void CompletedMarkEntrySettingIsLockedForOtherUsers()
        {
            ProgramTests.RunInOwnDomain(OpenCompletedMarkEntrySetting, "admin");
        }
        static void OpenCompletedMarkEntrySetting()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    os.CreateObject<MarkEntrySetting>().InchargeStatus = TaskStatus.Completed;
                    os.CreateObject<MarkEntrySetting>().InchargeStatus = TaskStatus.InProgress;
                    Window main = LogOnAsClerk(app, os);
                    IObjectSpace clerk = app.CreateObjectSpace();
                    foreach (MarkEntrySetting setting in clerk.GetObjects<MarkEntrySetting>())
                        Assert.Equal(Enumerable.Repeat(setting.InchargeStatus == TaskStatus.Completed ? false : (bool?)null, 4),
                            Enabled(app, main, clerk, setting, "PlanningName", "SubjectName", "Document", "InchargeStatus"));
                }
            });
        }

        // A student's marks in a progress entry the in-charge has marked Completed are locked for a user who is not an
        // administrator; those of an entry still in progress are not.
        [Fact]
        public void CompletedProgressEntryLocksItsMarksForOtherUsers()
        {
            ProgramTests.RunInOwnDomain(OpenCompletedProgressEntryDetail, "admin");
        }
        static void OpenCompletedProgressEntryDetail()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    foreach (TaskStatus status in new[] { TaskStatus.Completed, TaskStatus.InProgress })
                    {
                        ProgressEntry entry = os.CreateObject<ProgressEntry>(); entry.InchargeStatus = status;
                        entry.Assessments = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA1'"));
                        os.CreateObject<ProgressEntryDetail>().ProgressEntry = entry;
                    }
                    Window main = LogOnAsClerk(app, os);
                    IObjectSpace clerk = app.CreateObjectSpace();
                    foreach (ProgressEntryDetail row in clerk.GetObjects<ProgressEntryDetail>())
                        Assert.Equal(Enumerable.Repeat(row.ProgressEntry.InchargeStatus == TaskStatus.Completed ? false : (bool?)null, 3),
                            Enabled(app, main, clerk, row, "TotalMarksEarned", "Grade", "Result"));
                }
            });
        }

        // A section's exam planning whose in-charge status is Completed, and the final grades of a progress entry marked
        // Completed, are locked for a user who is not an administrator; those still in progress are not.
        [Fact]
        public void CompletedPlanningAndFinalGradesAreLockedForOtherUsers()
        {
            ProgramTests.RunInOwnDomain(OpenCompletedPlanningAndFinalGrades, "admin");
        }
        static void OpenCompletedPlanningAndFinalGrades()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    foreach (TaskStatus status in new[] { TaskStatus.Completed, TaskStatus.InProgress })
                    {
                        os.CreateObject<SectionExamPlanning>().InchargeStatus = status;
                        ProgressEntry entry = os.CreateObject<ProgressEntry>(); entry.InchargeStatus = status;
                        entry.Assessments = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = 'FA1'"));
                        os.CreateObject<FinalGrade>().ProgressEntry = entry;
                        os.CreateObject<SubjectFinalGrade>().ProgressEntry = entry;
                    }
                    Window main = LogOnAsClerk(app, os);
                    IObjectSpace clerk = app.CreateObjectSpace();
                    Func<TaskStatus, int, bool?[]> locked = (status, n) => Enumerable.Repeat(status == TaskStatus.Completed ? false : (bool?)null, n).ToArray();
                    foreach (SectionExamPlanning planning in clerk.GetObjects<SectionExamPlanning>())
                        Assert.Equal(locked(planning.InchargeStatus, 1), Enabled(app, main, clerk, planning, "InchargeStatus"));
                    foreach (FinalGrade grade in clerk.GetObjects<FinalGrade>())
                        Assert.Equal(locked(grade.ProgressEntry.InchargeStatus, 1), Enabled(app, main, clerk, grade, "Absent"));
                    foreach (SubjectFinalGrade grade in clerk.GetObjects<SubjectFinalGrade>())
                        Assert.Equal(locked(grade.ProgressEntry.InchargeStatus, 3), Enabled(app, main, clerk, grade, "TotalMarksEarned", "Grade", "Result"));
                }
            });
        }

        // The MarksEntry list from the navigation, filtered by an assessment (its filter action): FA1 shows both subjects'
        // FA1 entries, FA2 none.
        [Fact]
        public void MarksEntryListFilteredByAnAssessmentShowsItsEntries()
        {
            ProgramTests.RunInOwnDomain(FilterMarksEntries, "admin");
        }
        static void FilterMarksEntries()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                AddExamMasters(app);
                AddMarkEntrySettings(app);
                Window main = app.ShowMainWindow();
                EnterMarks(app, main, "Maths", 40, 35);
                EnterMarks(app, main, "Science", 70, 90);

                ProgramTests.ShowNavigationItem(main, "MarksEntry_ListView");
                var filter = (SingleChoiceAction)main.GetController<ZalroTor.Module.Controllers.DisplayExamPlanning>().Actions["Ftr_MarksEntry"];
                var grid = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)((ListView)main.View).Editor).GridView;
                IObjectSpace os = app.CreateObjectSpace();
                Func<string, int> shown = assessment =>
                {
                    Guid key = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 141 and ShortDesc = ?", assessment)).Oid;
                    filter.DoExecute(filter.Items.Single(i => Equals(i.Data, key)));
                    return grid.RowCount;
                };
                Assert.Equal(2, shown("FA1"));
                Assert.Equal(0, shown("FA2"));
            }
        }

        // "Create Or Open" on a subject marks entry writes Desktop\ExamMark\<board>_<year>_<term>_<assessment>_<class>_<section>.xls:
        // sheet1 with admission no, name and roll no of each student and one Subject/MaxMark/Area column per area of the
        // planning's subjects, as the mark import reads it.
        [Fact]
        public void CreateOrOpenWritesTheExamMarkWorkbookTheImportReads()
        {
            ProgramTests.RunInOwnDomain(CreateExamMarkWorkbook, "admin");
        }
        static void CreateExamMarkWorkbook()
        {
            // The desktop of this run is a folder of its own (Mono takes the desktop from XDG_DESKTOP_DIR).
            string home = Path.Combine(Path.GetTempPath(), "zalrotor-desktop-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", home);
            try
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    AddExamMasters(app);
                    AddMarkEntrySettings(app);
                    Window main = app.ShowMainWindow();
                    IObjectSpace os = app.CreateObjectSpace();
                    MarksEntry entry = os.CreateObject<MarksEntry>();
                    entry.EntryType = EntryType.Subject;
                    ProgramTests.Show(app, main, app.CreateDetailView(os, entry));
                    entry.SubjectMarkName = os.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("SubjectName.SubjectName.SubjectName = 'Maths'"));
                    entry.ScholasticArea = entry.SubjectMarkName.MarkEntrySettingDetail.Single();
                    var create = (SimpleAction)main.GetController<CreateExcel>().Actions["Excel"];
                    Assert.True(create.Active);
                    create.DoExecute();

                    string file = Path.Combine(home, "ExamMark", "State Board_2026-2027_Term1_FA1_X_A.xls");
                    using (var stream = File.OpenRead(file))
                    {
                        var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheet("sheet1");
                        Func<int, string[]> row = r => sheet.GetRow(r).Cells.Select(c => c.ToString()).ToArray();
                        Assert.Equal(new[] { "Admission No", "Student Name", "Roll No", "Maths/50/Written", "Science/100/Written" }, row(0));
                        Assert.Equal(new[] { "101", "Anu  Raj", "1" }, row(1));
                        Assert.Equal(new[] { "102", "Bala  Mani", "2" }, row(2));
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }

        // The status toggle on the one subject's marks entry, chosen in the entries' list.
        static void Complete(XafApplication app, Window main, string subject)
        {
            var grid = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)ShowList<MarksEntry>(app, main, app.CreateObjectSpace()).Editor).GridView;
            grid.ClearSelection();
            for (int row = 0; row < grid.RowCount; row++)
                if (((MarksEntry)grid.GetRow(row)).SubjectName.SubjectName.SubjectName == subject) grid.SelectRow(row);
            ((SimpleAction)main.GetController<MarkEntryStatus>().Actions["MarkEntryStatus"]).DoExecute();
        }

        // Progress "Generate" for the FA1 planning of X / A, the messages it shows answered with OK.
        static void GenerateProgress(XafApplication app, Window main)
        {
            ShowList<ProgressEntry>(app, main, app.CreateObjectSpace());
            var messages = new Timer { Interval = 100 };
            messages.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.Close(); };
            messages.Start();
            try
            {
                ExecuteWithDialog<StuProgress_Frm>(main.GetController<StudentProgress>().Actions["Generate"], f =>
                {
                    f.cboAssess.SelectedItem = "Formative Assessment 1";
                    f.cboPlan.SelectedItem = "FA1 / X / A";
                    f.AcceptButton.PerformClick();
                });
            }
            finally { messages.Dispose(); }
        }

        // Progress generated while Science's marks are still in progress stops at that subject and stores no student's
        // totals; once both subjects are completed it stores each subject's result with the teacher who handles the
        // subject in the section.
        [Fact]
        public void ProgressWaitsForEveryCompletedSubjectAndKeepsTheSubjectsTeacher()
        {
            ProgramTests.RunInOwnDomain(ProgressOfCompletedSubjects, "admin");
        }
        static void ProgressOfCompletedSubjects()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                AddExamMasters(app);
                AddMarkEntrySettings(app);
                IObjectSpace os = app.CreateObjectSpace();
                ZalroTor.Module.BusinessObjects.StaffInfo.StaffClassSubjectHandling maths = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffClassSubjectHandling>();
                maths.StaffName = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>();
                maths.SubjectName = os.FindObject<SectionSubject>(CriteriaOperator.Parse("SubjectName.SubjectName = 'Maths'"));
                maths.ClassName = maths.SubjectName.SectionName.ClassID; maths.SectionName = maths.SubjectName.SectionName;
                maths.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                maths.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                ((XPObjectSpace)os).Session.CommitChanges();
                Window main = app.ShowMainWindow();
                EnterMarks(app, main, "Maths", 40, 35);
                EnterMarks(app, main, "Science", 70, 90);

                Complete(app, main, "Maths");
                GenerateProgress(app, main);
                Assert.Empty(app.CreateObjectSpace().GetObjects<ProgressEntry>().Single().ProgressEntryDetail);

                Complete(app, main, "Science");
                GenerateProgress(app, main);
                ProgressEntry progress = app.CreateObjectSpace().GetObjects<ProgressEntry>().Single();
                Assert.Equal(new[] { 150.0, 160.0 }, progress.ProgressEntryDetail.Select(d => d.TotalMarksEarned).OrderBy(m => m));
                var teachers = progress.SubjectFinalGrade.ToLookup(g => g.SubjectName.SubjectName.SubjectName, g => g.SubjectTeacher?.Oid);
                Assert.Equal(new Guid?[] { maths.Oid, maths.Oid }, teachers["Maths"]);
                Assert.Equal(new Guid?[] { null, null }, teachers["Science"]);
            }
        }

        // Progress Entry → New for FA1 and the FA1 planning of X / A, saved Pending; later set Completed and saved again:
        // the planning is marked processed by the entry and a new entry for FA1 no longer offers it.
        [Fact]
        public void ProgressEntryCompletedOnALaterSaveClosesItsPlanning()
        {
            ProgramTests.RunInOwnDomain(CompleteProgressEntryLater, "admin");
        }
        static void CompleteProgressEntryLater()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    AddExamMasters(app);
                    Window main = app.ShowMainWindow();
                    Func<DetailView> newEntry = () =>
                    {
                        ProgramTests.ShowNavigationItem(main, "ProgressEntry_ListView");
                        var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                        newAction.DoExecute(newAction.Items.Single());
                        DetailView view = (DetailView)app.Windows.Last().View;
                        FeesTests.Choose(view, "Assessments", (ConstantInfo c) => c.ShortDesc == "FA1");
                        return view;
                    };
                    DetailView entry = newEntry();
                    FeesTests.Choose(entry, "PlanningName", (SectionExamPlanning p) => p.PlanningName == "FA1 / X / A");
                    ((DevExpress.XtraEditors.ComboBoxEdit)entry.FindItem("InchargeStatus").Control).EditValue = TaskStatus.Pending;
                    Window window = app.Windows.Last();
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    ((DevExpress.XtraEditors.ComboBoxEdit)entry.FindItem("InchargeStatus").Control).EditValue = TaskStatus.Completed;
                    window.GetController<ModificationsController>().SaveAction.DoExecute();

                    SectionExamPlanning planning = app.CreateObjectSpace().FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName = 'FA1 / X / A'"));
                    Assert.Equal(((ProgressEntry)entry.CurrentObject).Oid, planning.ProcessCompleted?.Oid);
                    var plannings = (DevExpress.ExpressApp.Win.Editors.LookupEdit)newEntry().FindItem("PlanningName").Control;
                    Assert.Empty(((System.Collections.IEnumerable)plannings.Properties.DataSource).Cast<SectionExamPlanning>());
                }
            });
        }
        // The entrance test in Maths and Science (each out of 100, pass at 40) of a schedule with two applicants, their
        // marks entered per subject: a new Student Test Results with the test and the schedule chosen lists each
        // applicant with their own total, percentage and result (Anu 150, 75 %, selected; Bala 90, 45 %, rejected).
        [Fact]
        public void TestResultsGiveEachApplicantTheirOwnMarks()
        {
            ProgramTests.RunInOwnDomain(LoadTestResults, "admin");
        }
        static void LoadTestResults()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                School school = os.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                AcademicYearMaster year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                foreach (var r in new[] { new { Short = "S", Text = "Selected" }, new { Short = "R", Text = "Rejected" } })
                {
                    ConstantInfo c = os.CreateObject<ConstantInfo>(); c.constantName = (ConstantInfo.ConstantName)6; c.ShortDesc = r.Short; c.Description = r.Text;
                }
                TestScheduleMaster test = os.CreateObject<TestScheduleMaster>(); test.ExamName = "Entrance"; test.AcademicYearId = year; test.SchoolId = school;
                StudentInterviewSchedule schedule = os.CreateObject<StudentInterviewSchedule>(); schedule.ScheduleName = "Morning"; schedule.ExamName = test; schedule.AcademicYearId = year; schedule.SchoolId = school;
                var applicants = new[] { "Anu", "Bala" }.Select(name =>
                {
                    StudentApplication application = os.CreateObject<StudentApplication>(); application.ApplicationNo = "A" + name; application.FirstName = name;
                    StudentInterviewScheduleDetail applicant = os.CreateObject<StudentInterviewScheduleDetail>(); applicant.InterviewScheduleNo = schedule; applicant.ApplicantName = application;
                    return applicant;
                }).ToList();
                foreach (var s in new[] { new { Subject = "Maths", Marks = new[] { 80.0, 30.0 } }, new { Subject = "Science", Marks = new[] { 70.0, 60.0 } } })
                {
                    SubjectMaster subject = os.CreateObject<SubjectMaster>(); subject.SubjectName = s.Subject;
                    TestScheduleDetail paper = os.CreateObject<TestScheduleDetail>(); paper.TestName = test; paper.SubjectName = subject; paper.ExamMarks = 100; paper.PassMarks = 40;
                    TestMarks marks = os.CreateObject<TestMarks>(); marks.ScheduleName = schedule; marks.SubjectName = paper; marks.AcademicYearId = year; marks.SchoolId = school;
                    for (int i = 0; i < applicants.Count; i++)
                    {
                        TestMarksDetail mark = os.CreateObject<TestMarksDetail>(); mark.EntryNo = marks; mark.StudentName = applicants[i]; mark.TestMarks = s.Marks[i];
                    }
                }
                ((XPObjectSpace)os).Session.CommitChanges();

                Window main = app.ShowMainWindow();
                IObjectSpace space = app.CreateObjectSpace();
                TestResults results = space.CreateObject<TestResults>();
                DetailView view = app.CreateDetailView(space, results);
                ProgramTests.Show(app, main, view);
                FeesTests.Choose(view, "ExamName", (TestScheduleMaster t) => t.ExamName == "Entrance");
                FeesTests.Choose(view, "ClassName", (StudentInterviewSchedule c) => c.ScheduleName == "Morning");
                var rows = results.TestResultsDetails.OrderBy(d => d.ApplicantName.ApplicantName.FirstName).ToList();
                Assert.Equal(new[] { 150.0, 90.0 }, rows.Select(d => d.TotalMarks));
                Assert.Equal(new[] { 75.0, 45.0 }, rows.Select(d => d.MarksPercentage));
                Assert.Equal(new[] { "S", "R" }, rows.Select(d => d.Result.ShortDesc));
            }
        }
        // A completed promotion of I-A allocated to the next year; AD2's row set to DePromote in the row's own view shows
        // DePromote in the promotion's rows at once. Its row of AD1 deleted in the promotion's view and Save remove AD1's
        // section of the next year and make this year's section of AD1 active again, AD2's left as allocated.
        [Fact]
        public void DeletedPromotionRowUndoesTheStudentsAllocation()
        {
            ProgramTests.RunInOwnDomain(DeletePromotionRow, "admin");
        }
        static void DeletePromotionRow()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                FeesTests.MakeSchool(app.CreateObjectSpace());
            }
            using (var app = FeesTests.Restart(Captions.GlobalAcademicYear))
            {
                Window main = FeesTests.AllocateClassIToNextYear(app);
                main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                Window window = app.Windows.Last();
                var rows = (ListView)((DevExpress.ExpressApp.Editors.ListPropertyEditor)((DetailView)window.View).FindItem("StuClassPromotionDetails")).Frame.View;
                rows.CurrentObject = rows.CollectionSource.List.Cast<StudentClasspromotionDetail>().Single(d => d.AdmissionNo == "AD2");
                rows.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                var line = (DetailView)app.Windows.Last().View;
                ((DevExpress.XtraEditors.BaseEdit)line.FindItem("DoublePromotion").Control).EditValue = TransferMode.DePromote;
                ((Window)line.Frame).Close();
                var table = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)rows.Editor).Grid.Controls.OfType<DataGridView>().Single();
                Assert.Contains(table.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => "DePromote".Equals(c.Value)));
                rows.CurrentObject = rows.CollectionSource.List.Cast<StudentClasspromotionDetail>().Single(d => d.AdmissionNo == "AD1");
                rows.Frame.GetController<DeleteObjectsViewController>().DeleteAction.DoExecute();
                window.GetController<ModificationsController>().SaveAction.DoExecute();

                var sections = app.CreateObjectSpace().GetObjects<StudentSection>().ToList();
                Assert.Equal(new[] { "AD1 2026-2027 I A A", "AD2 2026-2027 I A P", "AD2 2027-2028 II A A" },
                    sections.Select(s => string.Join(" ", s.StudentName.AdmissionNo, s.AcademicYearId.AcademicYear, s.ClassName.ClassName, s.SectionName.SectionName, s.Status.ShortDesc)).OrderBy(x => x));
            }
        }
    }
}
