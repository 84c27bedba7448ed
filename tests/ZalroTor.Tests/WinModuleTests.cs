using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.PivotChart.Win;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraPrinting.Preview;
using Xunit;
using DevExpress.ExpressApp.Security;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.TimeTable;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.Win;
using ZalroTor.Module.Win.Controllers.Approval;
using ZalroTor.Module.Win.Controllers.ReportV2;
using ZalroTor.Module.Win.TT;

namespace ZalroTor.Tests
{
    public class WinModuleTests
    {
        // Each test keeps its objects in a store of its own, not in the data layer another test left behind.
        public WinModuleTests()
        {
            DevExpress.Xpo.XpoDefault.DataLayer = DevExpress.Xpo.XpoDefault.GetDataLayer("XpoProvider=InMemoryDataStore", DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema);
        }

        // "Convert V2" on a stored v1 report makes a v2 report of the same name and data type; run again
        // after saving, it finds the v2 report by name and makes no copy.
        [Fact]
        public void ConvertV2MakesOneV2ReportPerV1ReportName()
        {
            using (var app = new XafApplication())
            {
                IObjectSpace os = app.CreateObjectSpace();
                ReportData v1 = os.CreateObject<ReportData>();
                v1.SaveReport(new XafReport { DisplayName = "Fee Register", DataType = typeof(ReportData) });

                var controller = app.CreateController<ConvertV1toV2>();
                Window window = app.CreateWindow(TemplateContext.View, new Controller[] { controller }, false, true);
                window.SetView(app.CreateDetailView(os, v1));
                var convert = (SimpleAction)controller.Actions["ConvertV2"];
                convert.DoExecute();
                os.CommitChanges();
                convert.DoExecute();
                os.CommitChanges();

                var converted = os.GetObjects<ReportDataV2>(CriteriaOperator.Parse("DisplayName = ?", "Fee Register"));
                Assert.Single(converted);
                Assert.Equal(typeof(ReportData).FullName, converted.Single().DataTypeName);
            }
        }

        // Time table "Import" completes the day setting of each class of the user's school for the current year:
        // days already there keep their edited periods, a missing week day gets 8 and Saturday none.
        [Fact]
        public void DaySettingImportAddsMissingDaysAndKeepsEditedPeriods()
        {
            new ZalroTorModule();
            using (var app = new XafApplication())
            {
                IObjectSpace os = app.CreateObjectSpace();
                ZalroTor.Module.Utils.SequenceGeneratorInitializer.Initialize();
                School school = os.CreateObject<School>(); school.Name = "GHS"; school.FullName = "Government High School";
                School otherSchool = os.CreateObject<School>(); otherSchool.Name = "GGS"; otherSchool.FullName = "Government Girls School";
                AcademicYearMaster year = os.CreateObject<AcademicYearMaster>();
                year.StartYear = 2026; year.EndYear = 2027; year.StartDate = new System.DateTime(2026, 6, 1); year.EndDate = new System.DateTime(2027, 4, 30);
                ClassMaster one = os.CreateObject<ClassMaster>(); one.ClassName = "I"; one.SchoolId = school;
                ClassMaster elsewhere = os.CreateObject<ClassMaster>(); elsewhere.ClassName = "II"; elsewhere.SchoolId = otherSchool;
                DaySettings setting = os.CreateObject<DaySettings>(); setting.ClassName = one; setting.AcademicYearId = year; setting.SchoolId = school;
                UserAccess user = os.CreateObject<UserAccess>(); user.UserName = "admin"; user.School = school;
                os.CommitChanges();
                Captions.Ayear = year;
                var security = new SecurityStrategy(typeof(UserAccess), null, new FixedUser(user));
                security.Logon(os);
                SecuritySystem.SetInstance(security);
                WeekDays monday = os.CreateObject<WeekDays>(); monday.ID = 1; monday.WeekName = "Monday"; monday.WeekShortName = "Mon";
                WeekDays tuesday = os.CreateObject<WeekDays>(); tuesday.ID = 2; tuesday.WeekName = "Tuesday"; tuesday.WeekShortName = "Tue";
                WeekDays saturday = os.CreateObject<WeekDays>(); saturday.ID = 6; saturday.WeekName = "Saturday"; saturday.WeekShortName = "Sat";
                DaySettingsDetail edited = os.CreateObject<DaySettingsDetail>(); edited.DaySetting = setting; edited.WeekDays = monday; edited.NoOfPeriods = 6;
                os.CommitChanges();

                var controller = app.CreateController<TTDaySetting>();
                Window window = app.CreateWindow(TemplateContext.View, new Controller[] { controller }, false, true);
                window.SetView(app.CreateListView(os, typeof(DaySettings), true));
                ((SimpleAction)controller.Actions["TTDaySetting"]).DoExecute();

                Assert.Single(os.GetObjects<DaySettings>(CriteriaOperator.Parse("ClassName = ?", one)));
                Assert.Empty(os.GetObjects<DaySettings>(CriteriaOperator.Parse("ClassName = ?", elsewhere)));
                Assert.Equal(3, setting.DaySettingDetails.Count);
                Assert.Equal(6, setting.DaySettingDetails.Single(d => d.WeekDays == monday).NoOfPeriods);
                Assert.Equal(8, setting.DaySettingDetails.Single(d => d.WeekDays == tuesday).NoOfPeriods);
                Assert.Equal(0, setting.DaySettingDetails.Single(d => d.WeekDays == saturday).NoOfPeriods);
                SecuritySystem.SetInstance(null);
                Captions.Ayear = null;
            }
        }

        // Each form and report of the module that reads its resource set is created and shown in the running program
        // after logon, as its controller creates and shows it: its resources are built in under the name it asks for.
        [Theory]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.FeeDue.ChallanToFeeReceipt_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.FeeDue.StudentClassPromte_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.Sales.ShowSalesBill_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.ManualAttendance))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.Section.ShowSectionAlloted))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.CBSE.CBSEMarkAllSub_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.CBSE.CBSEMarkEdit_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.CBSE.ImportExcelMark_Frm))]
        [InlineData(typeof(ZalroTor.Module.Win.Controllers.StudInterTransfer_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.ShowFeeDueList.ChallanGenerate_frm))]
        [InlineData(typeof(ZalroTor.Module.Win.StudentAttendance.StudRegister_frm))]
        [InlineData(typeof(ZalroTor.Module.Design_Report.TransferCertificate))]
        public void FormOrReportReadingItsResourcesOpens(System.Type type)
        {
            ProgramTests.RunInOwnDomain(new Opener { TypeName = type.AssemblyQualifiedName }.Open, "admin");
        }
        [System.Serializable]
        class Opener
        {
            public string TypeName;
            public void Open()
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    object shown = System.Activator.CreateInstance(System.Type.GetType(TypeName, true));
                    var form = shown as System.Windows.Forms.Form;
                    if (form == null)
                        form = PreviewOf((DevExpress.XtraReports.UI.XtraReport)shown);
                    else
                        form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Assert.True(form.Visible);
                    form.Close();
                }
            }
            static System.Windows.Forms.Form PreviewOf(DevExpress.XtraReports.UI.XtraReport report)
            {
                var tool = new DevExpress.XtraReports.UI.ReportPrintTool(report);
                tool.ShowPreview();
                return tool.PreviewForm;
            }
        }

        // Analysis → Student Enquiry: the updater's layout (enquiry numbers in the data area, the class enquired in rows, the
        // enquiry type in columns) shows the count of enquiries per class and type with grand totals, and Print Preview →
        // Pivot Grid prints the same table under the analysis's header.
        [Fact]
        public void EnquiryAnalysisCountsEnquiriesPerClassAndTypeOnScreenAndInItsPrintPreview()
        {
            ProgramTests.RunInOwnDomain(CountEnquiries, "admin");
        }
        static void CountEnquiries()
        {
            // xunit's assertion exceptions do not cross application domains; their text does.
            try
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var school = os.FindObject<School>(null);
                    school.Photo = new System.Drawing.Bitmap(60, 30);  // the logo the print header shows
                    ClassMaster one = os.CreateObject<ClassMaster>(); one.ClassName = "I"; one.SchoolId = school;
                    ClassMaster two = os.CreateObject<ClassMaster>(); two.ClassName = "II"; two.SchoolId = school;
                    var boy = FeesTests.Constant(os, 109, "M", "Male");
                    foreach (var (name, classEnquired, type) in new[] { ("Anu", one, eEnquiryTyoe.Acadmic), ("Bala", two, eEnquiryTyoe.Acadmic),
                        ("Chitra", one, eEnquiryTyoe.SummerCourse), ("Devi", one, eEnquiryTyoe.Acadmic) })
                    {
                        StudentEnquiry enquiry = os.CreateObject<StudentEnquiry>();
                        enquiry.ApplicantName = name; enquiry.Gender = boy; enquiry.ClassEnquired = classEnquired; enquiry.EnquiryTyoe = type;
                        enquiry.SchoolId = school; enquiry.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                        enquiry.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    }
                    os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "Analysis_ListView");
                    var list = (DevExpress.ExpressApp.ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List.Cast<Analysis>().Single(a => a.Name == "Student Enquiry");
                    main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    Window window = app.Windows.Last();
                    var pivot = ((DetailView)window.View).GetItems<AnalysisEditorWin>().Single().Control.PivotGrid;
                    var table = new[] { "EnquiryNo    Acadmic  SummerCourse  Grand Total", "I            2        1             3", "II           1                      1", "Grand Total  3        1             4" };
                    Assert.Equal(table, pivot.Text.Split('\n'));

                    string[] printed = null;
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        var shown = System.Windows.Forms.Application.OpenForms.OfType<PrintPreviewFormEx>().SingleOrDefault();
                        if (shown == null) return;
                        timer.Stop();
                        printed = shown.PrintingSystem.Lines.ToArray();
                        shown.Close();
                    };
                    timer.Start();
                    var preview = (SingleChoiceAction)window.GetController<WinAnalysisPrintPreviewController>().Actions["AnalysisPrintPreview"];
                    preview.DoExecute(preview.Items.Single(i => (string)i.Data == "PivotGrid"));
                    Assert.Equal(table, printed.SkipWhile(l => !l.StartsWith("EnquiryNo")).Take(4));
                }
            }
            catch (System.Exception e) { throw new System.Exception(e.ToString()); }
        }

        // Approval Settings name admin the final approver of item requisitions and recruitment specifications; a requisition
        // and two specifications saved (Submitted, next approver admin). Each opened from its list: Approved approves the
        // requisition and the first specification, Reject marks the second Rejected. A supplier's quote for the pencil, approved
        // earlier by principal, the vendor price approvals' final approver: admin, opening it from its price list, presses
        // Approved and Reject, which leave it approved with its history as it was.
        [Fact]
        public void NextApproverApprovesARequisitionAndApprovesOrRejectsSpecifications()
        {
            ProgramTests.RunInOwnDomain(ApproveAndReject, "admin");
        }
        static void ApproveAndReject()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var admin = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'admin'"));
                    foreach (var screen in new[] { eScreenName.MaterialRequisition, eScreenName.RecruitmentSpecification })
                    {
                        var setting = os.CreateObject<ApprovalSetting>(); setting.ScreenName = screen; setting.FinalApproval = admin;
                    }
                    os.CommitChanges();
                    ERPMaster Master(int name, string description) { var m = os.CreateObject<ERPMaster>(); m.MasterName = (ERPMaster.ERPMasterName)name; m.Description = description; return m; }
                    var school = os.FindObject<School>(null);
                    var year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    var pencil = os.CreateObject<ItemMaster>();
                    pencil.ItemType = eItemType.Stationary; pencil.ItemCode = "P1"; pencil.ItemName = "Pencil"; pencil.ShortName = "PN"; pencil.UnitOfMeasurement = Master(25, "Nos");
                    var requisition = os.CreateObject<ItemRequisitionMaster>();
                    requisition.RequisitionDept = Master(14, "Office"); requisition.ReceivedDept = Master(14, "Store");
                    requisition.SchoolId = school; requisition.AcademicYearId = year; requisition.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    var line = os.CreateObject<ItemRequisitionDetail>();
                    line.ItemRequisitionNo = requisition; line.ItemType = eItemType.Stationary; line.ItemName = pencil; line.RequestQty = 5;
                    for (int i = 1; i <= 2; i++)
                    {
                        var spec = os.CreateObject<RecruitmentSpecification>();
                        spec.Date = System.DateTime.Today; spec.Department = requisition.RequisitionDept; spec.StaffCategories = Master(13, "Teaching");
                        spec.Designation = Master(11, "Teacher"); spec.RequiredCount = i; spec.SchoolId = school; spec.AcademicYearId = year;
                    }
                    os.CommitChanges();
                    var principal = os.CreateObject<UserAccess>(); principal.UserName = "principal";
                    foreach (var screen in new[] { eScreenName.VenderPrice, eScreenName.SelectSupplier })
                    {
                        var setting = os.CreateObject<ApprovalSetting>(); setting.ScreenName = screen; setting.FinalApproval = principal;
                    }
                    var supplier = os.CreateObject<ItemSupplier>(); supplier.ItemName = pencil; supplier.Supplier = os.CreateObject<ZalroTor.Module.BusinessObjects.Accounts.AccountLedger>();
                    var prices = os.CreateObject<VenderPriceListMaster>(); prices.ItemName = pencil; prices.SchoolId = school;
                    prices.FinanceYearId = os.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
                    var quote = os.CreateObject<VenderPriceListDetail>();
                    quote.PriceReqNo = prices; quote.SupplierName = supplier; quote.QuoteNo = "Q1"; quote.Rate = 4; quote.ValidDate = System.DateTime.Today.AddMonths(1);
                    quote.Approved = true; quote.ApprovalDetails = "Approved by principal On 01/06/2026 ; ";
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    void Press<T>(string listViewId, System.Func<object, bool> record, string action) where T : Controller
                    {
                        ProgramTests.ShowNavigationItem(main, listViewId);
                        var list = (DevExpress.ExpressApp.ListView)main.View;
                        list.CurrentObject = list.CollectionSource.List.Cast<object>().Single(record);
                        main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                        var pressed = (SimpleAction)app.Windows.Last().GetController<T>().Actions[action];
                        Assert.True(pressed.IsActive && pressed.IsEnabled, action);
                        pressed.DoExecute();
                    }
                    Press<ItemRequisitionApproval>("ItemRequisitionMaster_ListView", r => true, "IRA");
                    Press<ItemRequisitionApproval>("RecruitmentSpecification_ListView", s => ((RecruitmentSpecification)s).RequiredCount == 1, "RSA");
                    Press<ItemRequisitionReject>("RecruitmentSpecification_ListView", s => ((RecruitmentSpecification)s).RequiredCount == 2, "RSR");
                    foreach (var action in new[] { "IPA", "IPR" })
                    {
                        ProgramTests.ShowNavigationItem(main, "VenderPriceListMaster_ListView");
                        main.View.CurrentObject = ((DevExpress.ExpressApp.ListView)main.View).CollectionSource.List.Cast<object>().Single();
                        main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                        Frame quotes = ((DevExpress.ExpressApp.Editors.ListPropertyEditor)((DetailView)app.Windows.Last().View).FindItem("Details")).Frame;
                        quotes.View.CurrentObject = ((DevExpress.ExpressApp.ListView)quotes.View).CollectionSource.List.Cast<object>().Single();
                        quotes.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                        Window window = app.Windows.Last();
                        var pressed = (SimpleAction)(action == "IPA" ? window.GetController<ItemRequisitionApproval>().Actions[action] : window.GetController<ItemRequisitionReject>().Actions[action]);
                        Assert.True(pressed.IsActive && pressed.IsEnabled, action);
                        pressed.DoExecute();
                    }

                    IObjectSpace fresh = app.CreateObjectSpace();
                    var approved = fresh.GetObjects<ItemRequisitionMaster>().Single();
                    Assert.Equal("Approved admin", approved.ApprovalStatus + " " + approved.FinalApproval.UserName + approved.NextUser?.UserName);
                    Assert.Equal(new[] { "1 Approved admin", "2 Rejected admin" }, fresh.GetObjects<RecruitmentSpecification>().OrderBy(s => s.RequiredCount)
                        .Select(s => s.RequiredCount + " " + s.Status + " " + s.FinalApproval.UserName + s.NextUser?.UserName));
                    var quoted = fresh.GetObjects<VenderPriceListDetail>().Single();
                    Assert.Equal("True Approved by principal On 01/06/2026 ; ", quoted.Approved + " " + quoted.ApprovalDetails);
                }
            });
        }

        // admin's department rights name Academic alone; a requisition Academic sends to the Store is in the requisition list.
        [Fact]
        public void RequisitionListShowsTheUsersRequisitionToAnotherDepartment()
        {
            ProgramTests.RunInOwnDomain(ListOwnRequisition, "admin");
        }
        static void ListOwnRequisition()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    ERPMaster Master(int name, string description) { var m = os.CreateObject<ERPMaster>(); m.MasterName = (ERPMaster.ERPMasterName)name; m.Description = description; return m; }
                    var pencil = os.CreateObject<ItemMaster>();
                    pencil.ItemType = eItemType.Stationary; pencil.ItemCode = "P1"; pencil.ItemName = "Pencil"; pencil.ShortName = "PN"; pencil.UnitOfMeasurement = Master(25, "Nos");
                    var requisition = os.CreateObject<ItemRequisitionMaster>();
                    requisition.RequisitionDept = Master(14, "Academic"); requisition.ReceivedDept = Master(14, "Store");
                    requisition.SchoolId = os.FindObject<School>(null); requisition.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    requisition.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    var line = os.CreateObject<ItemRequisitionDetail>();
                    line.ItemRequisitionNo = requisition; line.ItemType = eItemType.Stationary; line.ItemName = pencil; line.RequestQty = 5;
                    var right = os.CreateObject<UserRightDept>();
                    right.UserAccess = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'admin'")); right.Department = requisition.RequisitionDept;
                    os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ItemRequisitionMaster_ListView");
                    Assert.Single(((DevExpress.ExpressApp.ListView)main.View).CollectionSource.List.Cast<ItemRequisitionMaster>());
                }
            });
        }

        // Transport: Stop A at 300/300/500 a month, June to August in Term1 (which the shipped assessments FA1, FA2 and SA1
        // also name); Transport Fee Structure → New, Term, ReLoad New Bus Stop (Yes): Stop A's Term1 is 900/900/1500.
        [Fact]
        public void TermTransportStructureCountsTheTermsMonths()
        {
            ProgramTests.RunInOwnDomain(ReloadTermStructure, "admin");
        }
        static void ReloadTermStructure()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    var stop = os.CreateObject<ERPMaster>();
                    stop.MasterName = ERPMaster.ERPMasterName.BusStop; stop.Description = "Stop A";
                    var rate = os.CreateObject<BusStopRate>();
                    rate.BusStopName = stop; rate.PickupRate = 300; rate.DropRate = 300; rate.BothRate = 500;
                    var term1 = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 121 and ShortDesc = 'Term1'"));
                    foreach (var month in new[] { "Jun", "Jul", "Aug" }) FeesTests.Constant(os, 50, month, month).Term = term1;
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                    DetailView structure = FeesTests.NewRecord(app, "TransportFeeStructure_ListView");
                    Window window = (Window)structure.Frame;
                    ((DevExpress.XtraEditors.ComboBoxEdit)structure.FindItem("FeeType").Control).EditValue = eFeeType.Term;
                    Click("Information!", "Yes"); Click("Sucess", "OK");
                    ((SimpleAction)window.GetController<ZalroTor.Module.Win.Controllers.FeeDue.TransportBusStopList>().Actions["TransportBusStop"]).DoExecute();

                    var row = app.CreateObjectSpace().GetObjects<TransportFeeStructureDetail>().Single();
                    Assert.Equal("Stop A Term1 900 900 1500", string.Join(" ", row.BusStopName.Description, row.FeeIndex.ShortDesc, row.PickupRate, row.DropRate, row.BothRate));
                }
            });
        }
        // Student promotion on in the year's settings; B1, active, was in I-A last year and has no section this year.
        // Student Master → B1 → Transfer: the dialog comes filled for him with class II, and OK records his transfer to II.
        [Fact]
        public void TransferOfTheChosenStudentRecordsHisMoveToTheNextClass()
        {
            ProgramTests.RunInOwnDomain(TransferChosenStudent, "admin");
        }
        static void TransferChosenStudent()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.MakeSchool(os);
                    var year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    var settings = os.FindObject<YearlySettings>(CriteriaOperator.Parse("AcademicYearId = ?", year));
                    settings.StudentPromotion = true; os.SetModified(settings);
                    var last = os.CreateObject<AcademicYearMaster>();
                    last.StartYear = 2025; last.EndYear = 2026;
                    var one = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'I'"));
                    var application = os.CreateObject<StudentApplication>();
                    application.ApplicationNo = "APB1"; application.FirstName = "Boy"; application.LastName = "B1"; application.Birthday = new System.DateTime(2019, 6, 1);
                    application.Gender = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 109")); application.ClassApplied = one;
                    application.AcademicYearId = last; application.SchoolId = one.SchoolId; application.DataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    os.CommitChanges();
                    var student = os.CreateObject<StudentMaster>();
                    student.ApplicationNo = application; student.AdmissionNo = "B1"; student.ClassJoined = one; student.SchoolId = one.SchoolId;
                    student.AcademicYearJoined = student.CurrentAcademicYear = last; student.DataInput = application.DataInput;
                    student.Status = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("constantName = 34 and ShortDesc = 'A'"));
                    var placed = os.CreateObject<StudentSection>();
                    placed.StudentName = student; placed.ClassName = one; placed.SectionName = one.Sections.Single(); placed.AcademicYearId = last;
                    placed.SchoolId = one.SchoolId; placed.Status = student.Status;
                    os.CommitChanges();
                    app.Logoff();  // the settings are read at the next logon
                    var logon = (CustomLogonParameters)SecuritySystem.LogonParameters;
                    logon.ObjectSpace = app.CreateObjectSpace();
                    logon.AcademicYear = logon.AvailableAcademicYear.Single(y => y.AcademicYear == "2026-2027");
                    logon.School = logon.AvailableSchools.Single();
                    logon.LoginAs = logon.AvailableUsers.Single(u => u.UserName == "admin");
                    logon.Password = "admin";
                    app.Logon();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "StudentMaster_ListView");
                    var list = (DevExpress.ExpressApp.ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List.Cast<StudentMaster>().Single(s => s.AdmissionNo == "B1");
                    FeesTests.WhenShown<ZalroTor.Module.Win.Controllers.FeeDue.StudentTransfer_frm>(f => f.Controls.Find("btnOk", true).OfType<System.Windows.Forms.Button>().Single().PerformClick());
                    Click("OK", "OK");
                    ((SimpleAction)main.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentMove>().Actions["Transfer"]).DoExecute();

                    var transfer = app.CreateObjectSpace().GetObjects<ZalroTor.Module.BusinessObjects.Fees.StudentTransferForReceipt>().Single();
                    Assert.Equal("B1 I Class II", string.Join(" ", transfer.StudentName.StudentName.AdmissionNo, transfer.FromClass.ClassName, transfer.Mode, transfer.ToClass.ClassName));
                }
            });
        }

        // AD1 and AD2 take transport at Stop A; Settings → Transport on. Transport Entry → Create Transport twice, no stop
        // changed: each student has one entry with one open row. AD1 moved to Stop B and Create Transport again: his Stop A
        // row is closed and one row at Stop B is open.
        [Fact]
        public void CreateTransportRunTwiceLeavesOneOpenRowPerStudent()
        {
            ProgramTests.RunInOwnDomain(CreateTransportTwice, "admin");
        }
        static void CreateTransportTwice()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.MakeSchool(os);
                    ERPMaster Stop(string name) { var m = os.CreateObject<ERPMaster>(); m.MasterName = ERPMaster.ERPMasterName.BusStop; m.Description = name; return m; }
                    var (a, b) = (Stop("Stop A"), Stop("Stop B"));
                    foreach (var s in os.GetObjects<StudentSection>()) { s.Transport = true; s.BusStopName = a; }
                    os.CommitChanges();
                    var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
                    settings.Transport = true; os.SetModified(settings); os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "TransportEntryMaster_ListView");
                    var create = (SimpleAction)main.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport>().Actions["Create Transport"];
                    create.DoExecute(); create.DoExecute();
                    Assert.Equal("AD1 Stop A open, AD2 Stop A open", Rows(app));
                    os.GetObjects<StudentSection>().Single(s => s.StudentName.AdmissionNo == "AD1").BusStopName = b;
                    os.CommitChanges();
                    create.DoExecute();
                    Assert.Equal("AD1 Stop A closed, AD1 Stop B open, AD2 Stop A open", Rows(app));
                }
            });
        }
        static string Rows(XafApplication app) => string.Join(", ", app.CreateObjectSpace().GetObjects<TransportEntryDetail>()
            .Select(d => d.StudentName.StudentName.StudentName.AdmissionNo + " " + d.PickupPoint.Description + (d.StopDate == System.DateTime.MinValue ? " open" : " closed")).OrderBy(r => r));

        // AD1 and AD2 take transport at Stop A, Settings → Transport on, and Create Transport opens their rows; AD1's
        // Transport unticked and saved closes his row and makes his mode of transport private (PWT), AD2's stays ST.
        [Fact]
        public void TransportUntickedClosesTheRowAndMakesTheModePrivate()
        {
            ProgramTests.RunInOwnDomain(UntickTransport, "admin");
        }
        static void UntickTransport()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.MakeSchool(os);
                    var stop = os.CreateObject<ERPMaster>(); stop.MasterName = ERPMaster.ERPMasterName.BusStop; stop.Description = "Stop A";
                    foreach (var name in new[] { "ST", "PWT" }) { var m = os.CreateObject<ERPMaster>(); m.MasterName = ERPMaster.ERPMasterName.TransportMode; m.ShortName = m.Description = name; }
                    foreach (var s in os.GetObjects<StudentSection>()) { s.Transport = true; s.BusStopName = stop; }
                    os.CommitChanges();
                    var settings = os.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(null);
                    settings.Transport = true; os.SetModified(settings); os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "TransportEntryMaster_ListView");
                    ((SimpleAction)main.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport>().Actions["Create Transport"]).DoExecute();
                    var ad1 = os.GetObjects<StudentSection>().Single(s => s.StudentName.AdmissionNo == "AD1");
                    ad1.Transport = false; os.SetModified(ad1); os.CommitChanges();
                    Assert.Equal("AD1 Stop A closed, AD2 Stop A open", Rows(app));
                    Assert.Equal("AD1 PWT, AD2 ST", string.Join(", ", app.CreateObjectSpace().GetObjects<StudentSection>()
                        .Select(s => s.StudentName.AdmissionNo + " " + s.ModeOfTransport.ShortName).OrderBy(r => r)));
                }
            });
        }

        // Class Items of class I: 2 notebooks at 50; then class I given section groups. Item Due Generate → New for class I with no
        // section chosen, Generate ItemDue: each student's save is refused, so an error shows for each of the two students,
        // no success message, and no dues are stored.
        [Fact]
        public void ItemDuesRefusedForEachStudentShowTheErrorAndNoSuccess()
        {
            ProgramTests.RunInOwnDomain(GenerateRefusedItemDues, "admin");
        }
        static void GenerateRefusedItemDues()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.MakeSchool(os);
                    var one = os.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = 'I'"));
                    var nos = os.CreateObject<ERPMaster>(); nos.MasterName = ERPMaster.ERPMasterName.UnitOfMeasurement; nos.Description = "Nos";
                    var item = os.CreateObject<ItemMaster>();
                    item.ItemType = eItemType.NoteBook; item.ItemCode = item.ItemName = item.ShortName = "Notebook"; item.UnitOfMeasurement = nos;
                    var classItem = os.CreateObject<ClassItems>();
                    classItem.Class = one; classItem.ClassItemName = item; classItem.Quantity = 2; classItem.SalesRate = 50; classItem.SchoolId = one.SchoolId;
                    classItem.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    os.CommitChanges();
                    one.IsSectionGroupAvailable = true; os.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ItemDueGenerate_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    FeesTests.Choose((DetailView)app.Windows.Last().View, "ClassName", (ClassMaster c) => c.ClassName == "I");
                    var shown = new System.Collections.Generic.List<System.Windows.Forms.Form>();
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => { foreach (var f in System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>().Where(f => f.Modal && !shown.Contains(f)).ToList()) { shown.Add(f); f.Close(); } };
                    timer.Start();
                    ((SimpleAction)app.Windows.Last().GetController<ZalroTor.Module.Win.Controllers.FeeDue.GenerateItemDueList>().Actions["GenerateItemDue"]).DoExecute();
                    timer.Stop();
                    Assert.Equal(new[] { "Error", "Error" }, shown.Select(f => f.Text));
                    Assert.Empty(app.CreateObjectSpace().GetObjects<StudentItemMaster>());
                }
            });
        }

        // The message with the caption, when it shows, answered with the button.
        static void Click(string caption, string button)
        {
            FeesTests.WhenShown<System.Windows.Forms.Form>(f => f.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick(), caption);
        }

        class FixedUser : AuthenticationBase
        {
            readonly object user;
            public FixedUser(object user) { this.user = user; }
            public override object Authenticate(IObjectSpace objectSpace) { return user; }
        }

        // Transport fee structure of the year by month (Jun, Jul); AD1 on Student Section → ChangeTransport: Activate, Pickup at
        // Stop A from Jun, OK; then Change, Both with pickup at Stop A and drop at Stop B from Jul, OK: his pickup row is closed
        // in Jun and the one row of both trips is open from Jul. Then Cancel from Jul and Change, Pickup at Stop A from Jul: the
        // row of both trips is closed in Jul and a new pickup row is open from Jul.
        [Fact]
        public void ChangeOfTheTripTypeClosesTheOpenRow()
        {
            ProgramTests.RunInOwnDomain(ChangeTripType, "admin");
        }
        static void ChangeTripType()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    FeesTests.MakeSchool(os);
                    foreach (var name in new[] { "Stop A", "Stop B" }) { var m = os.CreateObject<ERPMaster>(); m.MasterName = ERPMaster.ERPMasterName.BusStop; m.Description = name; }
                    foreach (var s in new[] { "A", "S", "R" }) FeesTests.Constant(os, 120, s, "Status " + s);
                    FeesTests.Constant(os, 50, "Jun", "Jun").IndexValue = 1; FeesTests.Constant(os, 50, "Jul", "Jul").IndexValue = 2;
                    var structure = os.CreateObject<TransportFeeStructure>();
                    structure.FeeType = eFeeType.Month; structure.SchoolId = os.FindObject<School>(null);
                    structure.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    ((DevExpress.ExpressApp.Xpo.XPObjectSpace)os).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "StudentSection_ListView");
                    var list = (DevExpress.ExpressApp.ListView)main.View;
                    list.CurrentObject = list.CollectionSource.List.Cast<StudentSection>().Single(s => s.StudentName.AdmissionNo == "AD1");
                    var change = (SimpleAction)main.GetController<ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport>().Actions["ChangeTransport"];
                    void Run(ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm.eActionType type, eTripType trip, string drop, string from)
                    {
                        FeesTests.WhenShown<ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm>(f =>
                        {
                            f.cboType.SelectedItem = type; f.cboTripType.SelectedItem = trip; f.cboPickupBusStop.SelectedItem = "Stop A"; f.txtBusNo.Text = "TN 1";
                            if (drop != null) { f.cboDropBusStop.SelectedItem = drop; f.txtDropBusNo.Text = "TN 2"; }
                            f.cboEffectiveFrom.SelectedItem = from;
                            f.Controls.Find("btnOk", true).OfType<System.Windows.Forms.Button>().Single().PerformClick();
                        });
                        change.DoExecute();
                    }
                    Run(ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm.eActionType.Activate, eTripType.Pickup, null, "Jun");
                    Run(ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm.eActionType.Change, eTripType.Both, "Stop B", "Jul");
                    Run(ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm.eActionType.Cancel, eTripType.Both, "Stop B", "Jul");
                    Run(ZalroTor.Module.Win.Controllers.FeeDue.StudentChangeTransport_frm.eActionType.Change, eTripType.Pickup, null, "Jul");

                    Assert.Equal("Both Stop A-Stop B Jul-Jul closed, Pickup Stop A- Jul- open, Pickup Stop A- Jun-Jun closed", string.Join(", ", app.CreateObjectSpace().GetObjects<TransportEntryDetail>()
                        .Select(d => d.TripType + " " + d.PickupPoint.Description + "-" + d.DropPoint?.Description + " " + d.FeeIndexFrom.ShortDesc + "-" + d.FeeIndexTo?.ShortDesc
                            + (d.StopDate == System.DateTime.MinValue ? " open" : " closed")).OrderBy(r => r)));
                }
            });
        }
    }
}
