using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.Utils;

namespace ZalroTor.Tests
{
    public class ModuleTests : IDisposable
    {
        static ModuleTests()
        {
            // As the application's setup does: the framework's CurrentUserId() and, through the
            // module class, the module's own criteria functions.
            CurrentUserIdOperator.Register();
            new ZalroTorModule();
        }

        public void Dispose()
        {
            SecuritySystem.SetInstance(null);
        }

        // A school with academic year 2023-2024, the "admin" user (the only one that needs no staff
        // record) with password "secret", and the constants the logon's term setting looks up.
        static XPObjectSpace NewSchoolDatabase(out School school, out AcademicYearMaster year, out UserAccess user)
        {
            var dataLayer = new InMemoryDataLayer();
            XpoDefault.DataLayer = dataLayer; // the sequence generator numbers through the application's data layer
            var os = new XPObjectSpace(new UnitOfWork(dataLayer));
            foreach (var c in new[] { new { Group = 121, Short = "T1", Text = "Term1" }, new { Group = 141, Short = "FA1", Text = "FA1" },
                                      new { Group = 141, Short = "FA2", Text = "FA2" }, new { Group = 141, Short = "SA1", Text = "SA1" } })
            {
                var constant = os.CreateObject<ConstantInfo>();
                constant.constantName = (ConstantInfo.ConstantName)c.Group;
                constant.ShortDesc = c.Short;
                constant.Description = c.Text;
            }
            school = os.CreateObject<School>();
            school.Name = "ZHS";
            school.FullName = "Zalro Higher Secondary School";
            year = os.CreateObject<AcademicYearMaster>();
            year.AcademicYear = "2023-2024";
            year.StartYear = 2023;
            user = os.CreateObject<UserAccess>();
            user.UserName = "admin";
            user.School = school;
            user.SetPassword("secret");
            os.CommitChanges();
            return os;
        }

        static SecurityStrategyComplex NewSecurity(IObjectSpace os, School school, AcademicYearMaster year, UserAccess user, string password)
        {
            var authentication = new CustomAuthentication();
            var parameters = (CustomLogonParameters)authentication.LogonParameters;
            parameters.ObjectSpace = os;
            parameters.School = school;
            parameters.AcademicYear = year;
            parameters.LoginAs = user;
            parameters.Password = password;
            var security = new SecurityStrategyComplex(typeof(UserAccess), typeof(PermissionPolicyRole), authentication);
            SecuritySystem.SetInstance(security);
            return security;
        }

        // Logon: a wrong password is refused; the right one logs the user on, fills the session
        // state and creates the finance year one month ahead of the academic year (April-March
        // academic year gives a March-February finance year named "2023-2024").
        [Fact]
        public void LogonRefusesWrongPasswordAndAcceptsRightOne()
        {
            var os = NewSchoolDatabase(out var school, out var year, out var user);

            var refused = NewSecurity(os, school, year, user, "wrong");
            var ex = Assert.Throws<AuthenticationException>(() => refused.Logon(os));
            Assert.Equal("Password mismatch.", ex.Message);
            Assert.Null(SecuritySystem.CurrentUser);

            var security = NewSecurity(os, school, year, user, "secret");
            security.Logon(os);
            Assert.Same(user, SecuritySystem.CurrentUser);
            Assert.Equal("admin", Captions.GlobalUserName);
            Assert.Equal("2023-2024", Captions.GlobalAcademicYear);
            var financeYear = os.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("FinanceYear = ?", "2023-2024"));
            Assert.NotNull(financeYear);
            Assert.Equal(new DateTime(2023, 3, 1), financeYear.StartDate);
            Assert.Equal(new DateTime(2024, 2, 29), financeYear.EndDate);
        }

        // Logon with no academic year chosen is refused with the logon's own request to choose one.
        [Fact]
        public void LogonWithoutAcademicYearAsksForIt()
        {
            var os = NewSchoolDatabase(out var school, out var year, out var user);
            var ex = Assert.Throws<ArgumentNullException>(() => NewSecurity(os, school, null, user, "secret").Logon(os));
            Assert.StartsWith("Please Select The Academic Year", ex.Message);
            Assert.Null(SecuritySystem.CurrentUser);
        }

        // Fee receipt numbering: after logon each receipt screen has its own counter per school
        // and year; a receipt takes the counter's value and the counter moves on by one, while the
        // challan counter ("CR") is kept apart.
        [Fact]
        public void ReceiptNumbersComeFromTheScreensCounterOfTheSchoolYear()
        {
            var os = NewSchoolDatabase(out var school, out var year, out var user);
            NewSecurity(os, school, year, user, "secret").Logon(os);

            var receipt = os.CreateObject<FeeReceipt>();
            Assert.Equal(1, receipt.UpdateFeeReceiptNo(FeeReceiptScreenType.TuitionFeeReceipt.ToString()));
            Assert.Equal(2, receipt.UpdateFeeReceiptNo(FeeReceiptScreenType.TuitionFeeReceipt.ToString()));
            Assert.Equal(1, receipt.UpdateFeeReceiptNo(FeeReceiptScreenType.HostelReceipt.ToString()));
            Assert.Equal(0, receipt.UpdateFeeReceiptNo(FeeReceiptScreenType.TuitionFeeReceipt.ToString(), "CR"));
            Assert.Equal(0, receipt.UpdateFeeReceiptNo(""));
            var tuition = os.FindObject<Sequence>(CriteriaOperator.Parse("ModelName = ?", "TuitionFeeReceipt"));
            Assert.Equal(3, tuition.NextSequence);
            Assert.Equal("TU", tuition.PreFixCode);
        }

        // Academic year: the start year fills the end year and the 1 April - 31 March dates; an
        // end year that does not follow the start year is refused when saving.
        [Fact]
        public void AcademicYearFollowsItsStartYearAndRefusesAnotherEndYear()
        {
            var os = NewSchoolDatabase(out var school, out var year, out var user);
            var next = os.CreateObject<AcademicYearMaster>();
            next.StartYear = 2024;
            Assert.Equal(2025, next.EndYear);
            Assert.Equal(new DateTime(2024, 4, 1), next.StartDate);
            Assert.Equal(new DateTime(2025, 3, 31), next.EndDate);
            Assert.Equal("2024-2025", next.AcademicYear);
            os.CommitChanges();

            next.EndYear = 2026;
            Assert.Throws<DevExpress.Persistent.Validation.ValidationException>(() => os.CommitChanges());
        }
        static ERPMaster Department(IObjectSpace os, string name, DepartmentType type)
        {
            var department = os.CreateObject<ERPMaster>();
            department.MasterName = ERPMaster.ERPMasterName.Department; department.Description = name; department.DepartmentType = type;
            return department;
        }
        // General Store Issues → New, of type Requisition, for the Office's requisition of 2 pens from the Store (5 pens
        // bought in): the line's quantity typed and Save issue the 2 pens and complete the requisition; the issue opened
        // again from the list, its reference typed and saved, leaves the requisition's issued quantity at 2. Its line deleted
        // there and then the issue take the 2 pens back off the requisition and reopen it.
        [Fact]
        public void RequisitionIssueSavedAgainCountsItsQuantityOnce()
        {
            ProgramTests.RunInOwnDomain(SaveRequisitionIssueTwice, "admin");
        }
        static void SaveRequisitionIssueTwice()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(null);
                    ERPMaster store = Department(setup, "Store", DepartmentType.Store), office = Department(setup, "Office", DepartmentType.Admin);
                    ((XPObjectSpace)setup).Session.CommitChanges();
                    var pen = setup.CreateObject<ItemMaster>();
                    pen.ItemType = eItemType.Stationary; pen.ItemCode = "P"; pen.ItemName = "Pen"; pen.ShortName = "Pe";
                    var inward = setup.CreateObject<PurchaseInWardMaster>();
                    inward.InvoiceNo = "INV-1"; inward.InwardType = PurchaseInWardMaster.InwardTypes.General; inward.Department = store; inward.SchoolId = school;
                    var bought = setup.CreateObject<PurchaseInWardDetails>();
                    bought.PurchaseMasterId = inward; bought.ItemType = eItemType.Stationary; bought.ItemName = pen; bought.Quantity = 5;
                    var requisition = setup.CreateObject<ItemRequisitionMaster>();
                    requisition.RequisitionDept = office; requisition.ReceivedDept = store; requisition.SchoolId = school;
                    requisition.AcademicYearId = setup.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    requisition.DataInput = setup.FindObject<ZalroTor.Module.BusinessObjects.Settings.DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    var wanted = setup.CreateObject<ItemRequisitionDetail>();
                    wanted.ItemRequisitionNo = requisition; wanted.ItemType = eItemType.Stationary; wanted.ItemName = pen; wanted.RequestQty = 2;
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ItemGeneralMaster_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    Window window = app.Windows.Last();
                    var issue = (DetailView)window.View;
                    ((DevExpress.XtraEditors.ComboBoxEdit)issue.FindItem("IssueType").Control).EditValue = eIssueType.Requisistion;
                    FeesTests.Choose(issue, "RequisitionNo", (ItemRequisitionMaster r) => true);
                    var rows = (ListPropertyEditor)issue.FindItem("ItemGeneralDetails");
                    rows.Frame.View.CurrentObject = ((ListView)rows.Frame.View).CollectionSource.List.Cast<ItemGeneralDetail>().Single();
                    rows.Frame.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    var line = (DetailView)app.Windows.Last().View;
                    ((DevExpress.XtraEditors.BaseEdit)line.FindItem("Quantity").Control).EditValue = 2.0;
                    ((Window)line.Frame).Close();
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    window.Close();
                    Func<ItemRequisitionDetail> stored = () => app.CreateObjectSpace().GetObjects<ItemRequisitionDetail>().Single();
                    Assert.Equal(2, stored().IssuedQty);
                    Assert.Equal(ItemRequisitionMaster.eRequisitionStatus.Completed, stored().ItemRequisitionNo.Status);

                    ProgramTests.ShowNavigationItem(main, "ItemGeneralMaster_ListView");
                    main.View.CurrentObject = ((ListView)main.View).CollectionSource.List.Cast<ItemGeneralMaster>().Single();
                    main.GetController<ListViewProcessCurrentObjectController>().ProcessCurrentObjectAction.DoExecute();
                    window = app.Windows.Last();
                    ((System.Windows.Forms.Control)((DetailView)window.View).FindItem("Reference").Control).Text = "Second";
                    window.GetController<ModificationsController>().SaveAction.DoExecute();
                    Assert.Equal("Second", app.CreateObjectSpace().GetObjects<ItemGeneralMaster>().Single().Reference);
                    Assert.Equal(2, stored().IssuedQty);
                    Assert.Equal(ItemRequisitionMaster.eRequisitionStatus.Completed, stored().ItemRequisitionNo.Status);

                    rows = (ListPropertyEditor)((DetailView)window.View).FindItem("ItemGeneralDetails");
                    rows.Frame.View.CurrentObject = ((ListView)rows.Frame.View).CollectionSource.List.Cast<ItemGeneralDetail>().Single();
                    rows.Frame.GetController<DeleteObjectsViewController>().DeleteAction.DoExecute();
                    window.GetController<DeleteObjectsViewController>().DeleteAction.DoExecute();
                    Assert.Empty(app.CreateObjectSpace().GetObjects<ItemGeneralMaster>());
                    Assert.Equal(0, stored().IssuedQty);
                    Assert.Equal(ItemRequisitionMaster.eRequisitionStatus.None, stored().ItemRequisitionNo.Status);
                }
            });
        }
        // Issue Returns, a line of a return of the Store's sales bills: with FIFO off, choosing the pen, which the Store sold
        // on a bill, makes no FIFO rows (rows would lock the item).
        [Fact]
        public void ReturnLineChoosingAnItemWithFifoOffMakesNoFifoRows()
        {
            ProgramTests.RunInOwnDomain(ChooseReturnItemWithFifoOff, "admin");
        }
        static void ChooseReturnItemWithFifoOff()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace os = app.CreateObjectSpace();
                    ERPMaster store = Department(os, "Store", DepartmentType.Store);
                    var pen = os.CreateObject<ItemMaster>();
                    pen.ItemType = eItemType.Stationary; pen.ItemCode = "P"; pen.ItemName = "Pen"; pen.ShortName = "Pe";
                    var sold = os.CreateObject<SalesBillDetail>();
                    sold.BillNo = os.CreateObject<SalesBill>(); sold.BillNo.Department = store; sold.ItemName = pen; sold.Quantity = 1;
                    ((XPObjectSpace)os).Session.CommitChanges();

                    var back = os.CreateObject<ItemIssueReturnDetail>();
                    back.ReturnNo = os.CreateObject<ItemIssueReturnMaster>();
                    back.ReturnNo.ReturnType = eReturnType.SalesBill; back.ReturnNo.ReceivedDept = store;
                    back.ItemName = pen;
                    Assert.False(Captions.FIFO);
                    Assert.Empty(back.FIFOs);
                }
            });
        }
        // Fine Setting → New, class-wise: with Daywise amounts a new row shows its Per Days, with Fixed amounts it hides it.
        [Fact]
        public void FineRowShowsPerDaysForDaywiseAmounts()
        {
            ProgramTests.RunInOwnDomain(ShowFinePerDays, "admin");
        }
        static void ShowFinePerDays()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "FineSetting_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var fine = (DetailView)app.Windows.Last().View;
                    ((DevExpress.XtraEditors.ComboBoxEdit)fine.FindItem("FineType").Control).EditValue = ZalroTor.Module.BusinessObjects.Settings.FineSetting.eFineType.ClassWise;
                    var row = ProgramTests.NewRow(app, fine, "Detail");
                    Func<ZalroTor.Module.BusinessObjects.Settings.FineSetting.eAmountType, ViewItemVisibility?> perDays = amounts =>
                    {
                        ((DevExpress.XtraEditors.ComboBoxEdit)fine.FindItem("AmountType").Control).EditValue = amounts;
                        return row.Frame.GetController<DevExpress.ExpressApp.ConditionalAppearance.AppearanceController>().GetAppearance("ViewItem", "PerDays", row.CurrentObject).Visibility;
                    };
                    Assert.NotEqual(ViewItemVisibility.Hide, perDays(ZalroTor.Module.BusinessObjects.Settings.FineSetting.eAmountType.Daywise));
                    Assert.Equal(ViewItemVisibility.Hide, perDays(ZalroTor.Module.BusinessObjects.Settings.FineSetting.eAmountType.Fixed));
                }
            });
        }
        // A user with a staff member whose academic and admin departments each hold an access row with no class, section or
        // subject chosen yet logs on: the student section, section exam planning, mark entry setting detail, fee and fee
        // receipt lists, each filtered by those rows, open (such a row grants nothing).
        [Fact]
        public void ListsOpenWhenADepartmentAccessRowHasNoClassChosen()
        {
            ProgramTests.RunInOwnDomain(OpenListsWithEmptyAccessRows, "admin");
        }
        static void OpenListsWithEmptyAccessRows()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    IObjectSpace os = app.CreateObjectSpace();
                    var admin = os.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = 'admin'"));
                    admin.StaffName = os.CreateObject<ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster>();
                    os.SetModified(admin);
                    foreach (DepartmentType type in new[] { DepartmentType.Academic, DepartmentType.Admin })
                    {
                        var right = os.CreateObject<UserRightDept>(); right.UserAccess = admin; right.Department = Department(os, type.ToString(), type);
                        os.CreateObject<UserRightAcademic>().UserRightDept = right;
                    }
                    ((XPObjectSpace)os).Session.CommitChanges();
                    app.Logon();
                    Window main = app.ShowMainWindow();
                    foreach (Type type in new[] { typeof(ZalroTor.Module.BusinessObjects.StudentInfo.StudentSection), typeof(ZalroTor.Module.BusinessObjects.Scholastic.SectionExamPlanning),
                                                  typeof(ZalroTor.Module.BusinessObjects.Scholastic.MarkEntrySettingDetail), typeof(FeeMaster), typeof(FeeReceipt) })
                    {
                        ListView list = app.CreateListView(app.CreateObjectSpace(), type, true);
                        ProgramTests.Show(app, main, list);
                        Assert.Same(list, main.View);
                    }
                }
            });
        }
        // General Store Issues → New, of type Requisition: the Office's requisition of three items chosen and then its
        // requisition of pens instead leaves the issue with the pens' line alone.
        [Fact]
        public void AnotherRequisitionChosenReplacesEveryLineOfTheIssue()
        {
            ProgramTests.RunInOwnDomain(ChooseAnotherRequisition, "admin");
        }
        static void ChooseAnotherRequisition()
        {
            ProgramTests.Reported(() =>
            {
                using (var app = ProgramTests.SetUp())
                {
                    app.Logon();
                    IObjectSpace setup = app.CreateObjectSpace();
                    var school = setup.FindObject<School>(null);
                    ERPMaster store = Department(setup, "Store", DepartmentType.Store), office = Department(setup, "Office", DepartmentType.Admin);
                    foreach (var (remarks, items) in new[] { ("Three items", new[] { "Pencil", "Eraser", "Ruler" }), ("Pens", new[] { "Pen" }) })
                    {
                        var requisition = setup.CreateObject<ItemRequisitionMaster>();
                        requisition.RequisitionDept = office; requisition.ReceivedDept = store; requisition.SchoolId = school; requisition.Remarks = remarks;
                        requisition.AcademicYearId = setup.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                        foreach (string name in items)
                        {
                            var item = setup.CreateObject<ItemMaster>();
                            item.ItemType = eItemType.Stationary; item.ItemCode = name.Substring(0, 2); item.ItemName = name; item.ShortName = name.Substring(0, 2);
                            var wanted = setup.CreateObject<ItemRequisitionDetail>();
                            wanted.ItemRequisitionNo = requisition; wanted.ItemType = eItemType.Stationary; wanted.ItemName = item; wanted.RequestQty = 1;
                        }
                    }
                    ((XPObjectSpace)setup).Session.CommitChanges();

                    Window main = app.ShowMainWindow();
                    ProgramTests.ShowNavigationItem(main, "ItemGeneralMaster_ListView");
                    var newAction = main.GetController<NewObjectViewController>().NewObjectAction;
                    newAction.DoExecute(newAction.Items.Single());
                    var issue = (DetailView)app.Windows.Last().View;
                    ((DevExpress.XtraEditors.ComboBoxEdit)issue.FindItem("IssueType").Control).EditValue = eIssueType.Requisistion;
                    FeesTests.Choose(issue, "RequisitionNo", (ItemRequisitionMaster r) => r.Remarks == "Three items");
                    FeesTests.Choose(issue, "RequisitionNo", (ItemRequisitionMaster r) => r.Remarks == "Pens");
                    var rows = (ListView)((ListPropertyEditor)issue.FindItem("ItemGeneralDetails")).Frame.View;
                    Assert.Equal(new[] { "Pen" }, rows.CollectionSource.List.Cast<ItemGeneralDetail>().Select(l => l.ProductName.ItemName.ItemName));
                }
            });
        }
    }
}
