using System;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.StudentExam;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.Win.Design_Report.Controller;

namespace ZalroTor.Tests
{
    /// <summary>The project's business objects over a data layer kept in a temp file, with the session state the logon leaves.</summary>
    public class PersistenceTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "zalrotor-" + Guid.NewGuid().ToString("N") + ".xml");
        readonly IDataLayer layer;
        readonly IDataLayer oldDefault = XpoDefault.DataLayer;
        readonly ISecurityStrategyBase oldSecurity = SecuritySystem.Instance;
        readonly AcademicYearMaster oldYear = Captions.Ayear;
        readonly string oldYearName = Captions.GlobalAcademicYear, oldFinanceYearName = Captions.GlobalFinanceYear;
        readonly bool oldVerifyQuantity = Captions.VerifyQuantity;
        Guid schoolOid, thisYearOid, lastYearOid;

        public PersistenceTests()
        {
            // The module registers the criteria functions in its static constructor.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZalroTorModule).TypeHandle);
            CurrentUserIdOperator.Register();
            layer = XpoDefault.GetDataLayer("XpoProvider=InMemoryDataStore;Data Source=" + file, AutoCreateOption.DatabaseAndSchema);
            XpoDefault.DataLayer = layer;
            SequenceGeneratorInitializer.Initialize();
            using (var uow = new UnitOfWork(layer))
            {
                var school = new School(uow) { Name = "ZHS", FullName = "Zalro High School" };
                var lastYear = new AcademicYearMaster(uow) { AcademicYear = "2025-2026", StartYear = 2025, EndYear = 2026 };
                var thisYear = new AcademicYearMaster(uow) { AcademicYear = "2026-2027", StartYear = 2026, EndYear = 2027 };
                var user = new UserAccess(uow) { UserName = "clerk", School = school };
                new FinanceYearMaster(uow) { FinanceYear = "2026-2027" };
                uow.CommitChanges();
                schoolOid = school.Oid; thisYearOid = thisYear.Oid; lastYearOid = lastYear.Oid;
                // What CustomAuthentication leaves after a logon.
                Captions.GlobalAcademicYear = thisYear.AcademicYear;
                Captions.Ayear = thisYear;
                Captions.GlobalFinanceYear = "2026-2027";
                SecuritySystem.SetInstance(new SignedIn(user));
            }
        }

        public void Dispose()
        {
            SecuritySystem.SetInstance(oldSecurity);
            Captions.Ayear = oldYear;
            Captions.GlobalAcademicYear = oldYearName;
            Captions.GlobalFinanceYear = oldFinanceYearName;
            Captions.VerifyQuantity = oldVerifyQuantity;
            XpoDefault.DataLayer = oldDefault;
            SequenceGeneratorInitializer.Initialize();
            File.Delete(file);
        }

        OnlinePayment NewPayment(UnitOfWork uow, string txn, Guid yearOid, params double[] payables)
        {
            var payment = new OnlinePayment(uow)
            {
                TxnID = txn,
                SchoolId = uow.GetObjectByKey<School>(schoolOid),
                AcademicYearId = uow.GetObjectByKey<AcademicYearMaster>(yearOid),
            };
            foreach (var p in payables)
                payment.OnlineFees.Add(new OnlineFee(uow) { Payable = p, AcademicYearId = payment.AcademicYearId, SchoolId = payment.SchoolId });
            return payment;
        }

        [Fact]
        public void CurrentYearAndSchoolFunctionsWithAnAggregateOverTheFeeLinesPickThePayments()
        {
            using (var uow = new UnitOfWork(layer))
            {
                NewPayment(uow, "T1", thisYearOid, 100.5, 50);
                NewPayment(uow, "T2", thisYearOid, 20);
                NewPayment(uow, "T3", lastYearOid, 500);
                NewPayment(uow, "T4", Guid.Empty, 900);
                uow.CommitChanges();
            }
            using (var uow = new UnitOfWork(layer))
            {
                var big = new XPCollection<OnlinePayment>(uow,
                    CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId() And OnlineFees.Sum(Payable) > ?", 100));
                Assert.Equal("T1", Assert.Single(big).TxnID);
                Assert.Equal(150.5, big[0].Amountpaid);
                var total = uow.Evaluate<OnlineFee>(CriteriaOperator.Parse("Sum(Payable)"),
                    CriteriaOperator.Parse("Payment.AcademicYearId = CurrentAcademicYearId() and Payment.SchoolId = CurrentUserSchoolId()"));
                Assert.Equal(170.5, Convert.ToDouble(total));

                // The functions read the logon state when evaluated, not when parsed.
                Captions.Ayear = uow.GetObjectByKey<AcademicYearMaster>(lastYearOid);
                big.Reload();
                Assert.Equal("T3", Assert.Single(big).TxnID);

                // Without a current year the comparison is unknown: not even a payment without a year fits.
                Captions.Ayear = null;
                big.Reload();
                Assert.Empty(big);
            }
        }

        [Fact]
        public void TheFeeLinesTotalFollowsLinesAddedAndMovedBeforeSaving()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var first = NewPayment(uow, "T1", thisYearOid, 100.5, 50);
                var second = NewPayment(uow, "T2", thisYearOid);
                Assert.Equal(150.5, first.Amountpaid);
                Assert.Equal(0.0, second.Amountpaid);

                first.OnlineFees[0].Payment = second;
                Assert.Equal(50.0, first.Amountpaid);
                Assert.Equal(100.5, second.Amountpaid);
                Assert.Single(second.OnlineFees);
            }
        }

        [Fact]
        public void SavingNumbersTheRecordsFromTheSequenceOfTheSchoolAndYear()
        {
            using (var uow = new UnitOfWork(layer))
            {
                NewPayment(uow, "T1", thisYearOid, 10);
                uow.CommitChanges();
            }
            using (var uow = new UnitOfWork(layer))
            {
                var second = NewPayment(uow, "T2", thisYearOid, 10);
                uow.CommitChanges();
                Assert.Equal(2L, second.SequentialNumber);
                var first = uow.FindObject<OnlinePayment>(CriteriaOperator.Parse("TxnID = 'T1'"));
                Assert.Equal(1L, first.SequentialNumber);
                var seq = uow.FindObject<Sequence>(CriteriaOperator.Parse("TypeName = ?", typeof(OnlinePayment).FullName));
                Assert.Equal(3L, seq.NextSequence);
                Assert.Equal(schoolOid, seq.School.Oid);
                Assert.Equal(thisYearOid, seq.AcademicYear.Oid);
            }
        }

        [Fact]
        public void EveryNewRecordOfOneCommitGetsItsOwnNumber()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var first = NewPayment(uow, "T1", thisYearOid, 10);
                var second = NewPayment(uow, "T2", thisYearOid, 10);
                uow.CommitChanges();
                Assert.Equal(new[] { 1L, 2L }, new[] { first.SequentialNumber, second.SequentialNumber });
            }
        }

        [Fact]
        public void ANewLibraryCopyTakesTheNextAccessionNumberAndADatedBarcodeUnlessReceivedAsSR()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var purchased = new ConstantInfo(uow) { ShortDesc = "P" };
                var sr = new ConstantInfo(uow) { ShortDesc = "SR" };
                var old = new LibraryItems(uow) { ReceivedType = sr, AccessionNo = 41 };
                uow.CommitChanges();
                Assert.Equal(41, old.AccessionNo);
                Assert.Null(old.Barcode);

                var copy = new LibraryItems(uow) { ReceivedType = purchased, AccessionNo = 7 };
                uow.CommitChanges();
                Assert.Equal(42, copy.AccessionNo);
                Assert.True(copy.Received);
                Assert.Equal(copy.ReceivedDate.ToString("yyyyMMdd") + "42", copy.Barcode);
            }
        }

        [Fact]
        public void AProgressEntryIsMarkedGeneratedAndCountsItsPresentAbsentAndFailedStudents()
        {
            var uow = new UnitOfWork(layer);
            var pass = new ConstantInfo(uow) { constantName = (ConstantInfo.ConstantName)97, ShortDesc = "P" };
            var fail = new ConstantInfo(uow) { constantName = (ConstantInfo.ConstantName)97, ShortDesc = "F" };
            var entry = new ProgressEntry(uow) { Assessments = new ConstantInfo(uow) { constantName = (ConstantInfo.ConstantName)121 } };
            foreach (var r in new[] { pass, pass, fail, fail, null, null, null })
                entry.ProgressEntryDetail.Add(new ProgressEntryDetail(uow) { Result = r, Absent = r == null });
            uow.CommitChanges();
            Assert.Equal("Generated", entry.Status);

            // Loaded in an object space, as a list view shows it.
            var loaded = new XPObjectSpace(new UnitOfWork(layer)).GetObjectByKey<ProgressEntry>(entry.Oid);
            Assert.Equal(7, loaded.NoofStudent);
            Assert.Equal(4, loaded.NoofPresent);
            Assert.Equal(3, loaded.NoofAbsent);
            Assert.Equal(2, loaded.NoofPass);
            Assert.Equal(200.0 / 7, loaded.PassPer, 6);
            // Integer operands: 2 * 100 / 7 is 28.
            Assert.Equal(28.0, loaded.FailPer);
        }

        [Fact]
        public void ALedgersCreditBalanceIsItsCreditsLessDebitsInTheLedgerBook()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var cash = new AccountLedger(uow) { LedgerName = "Cash" };
                var bank = new AccountLedger(uow) { LedgerName = "Bank" };
                var unused = new AccountLedger(uow) { LedgerName = "Suspense" };
                new LedgerBook(uow) { LedgerName = cash, CreditAmount = 500 };
                new LedgerBook(uow) { LedgerName = cash, DebitAmount = 120 };
                new LedgerBook(uow) { LedgerName = bank, CreditAmount = 70, AccountLedger = cash };
                uow.CommitChanges();
                Assert.Equal(380.0, cash.CreditBalance);
                Assert.Equal(70.0, bank.CreditBalance);
                Assert.Equal(0.0, unused.CreditBalance);
            }
        }

        [Fact]
        public void ADeletedPaymentAndItsFeeLinesLeaveTheQueries()
        {
            using (var uow = new UnitOfWork(layer))
            {
                NewPayment(uow, "T1", thisYearOid, 10, 20);
                NewPayment(uow, "T2", thisYearOid, 5);
                uow.CommitChanges();
            }
            using (var uow = new UnitOfWork(layer))
            {
                uow.FindObject<OnlinePayment>(CriteriaOperator.Parse("TxnID = 'T1'")).Delete();
                uow.CommitChanges();
                Assert.Null(uow.FindObject<OnlinePayment>(CriteriaOperator.Parse("TxnID = 'T1'")));
                Assert.Single(new XPCollection<OnlinePayment>(uow));
                Assert.Equal(5.0, Convert.ToDouble(uow.Evaluate<OnlineFee>(CriteriaOperator.Parse("Sum(Payable)"), null)));
            }
            // Still gone for a program that opens the file afresh.
            using (var uow = new UnitOfWork(XpoDefault.GetDataLayer("XpoProvider=InMemoryDataStore;Data Source=" + file, AutoCreateOption.None)))
            {
                Assert.Null(uow.FindObject<OnlinePayment>(CriteriaOperator.Parse("TxnID = 'T1'")));
                Assert.Equal(1, Convert.ToInt32(uow.Evaluate<OnlineFee>(CriteriaOperator.Parse("Count()"), null)));
                Assert.Equal(5.0, uow.FindObject<OnlinePayment>(CriteriaOperator.Parse("TxnID = 'T2'")).Amountpaid);
                Assert.True(uow.FindObject<OnlinePayment>(CriteriaOperator.Parse("TxnID = 'T1'"), true).IsDeleted);
            }
        }

        [Fact]
        public void AnExamSettingStillReferencedByADetailIsNotDeleted()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var setting = new ExamMarkSetting(uow);
                var detail = new ExamMarkSettingDetail(uow);
                setting.ExamMarkSettingDetails.Add(detail);
                uow.CommitChanges();

                Assert.Throws<Exception>(() => setting.Delete());
                uow.CommitChanges();
                Assert.Single(new XPCollection<ExamMarkSetting>(uow));
                Assert.Single(setting.ExamMarkSettingDetails);

                detail.Delete();
                uow.CommitChanges();
                setting.Delete();
                uow.CommitChanges();
                Assert.Empty(new XPCollection<ExamMarkSetting>(uow));
            }
        }

        [Fact]
        public void AStudentSectionWithoutOptionalSubjectsSavesButOneTakingItsOptionalSubjectTwiceIsRefused()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var section = new SectionMaster(uow) { ClassID = new ClassMaster(uow) { ClassName = "I", Hierarchy = 1 }, SectionName = "A" };
                var offered = new SectionSubject(uow) { SectionName = section, SubjectName = new SubjectMaster(uow) { SubjectName = "Music" }, Optional = true };
                new SectionSubjectOptionalFor(uow) { MasterId = offered, OptionalGroup = new SubjectMaster(uow) { SubjectName = "Choir" } };
                new StudentSection(uow)
                {
                    StudentName = new StudentMaster(uow), ClassName = section.ClassID, SectionName = section,
                    AcademicYearId = uow.GetObjectByKey<AcademicYearMaster>(thisYearOid), Status = new ConstantInfo(uow) { ShortDesc = "P" },
                };
                uow.CommitChanges();
            }
            var os = new XPObjectSpace(new UnitOfWork(layer));
            var enrolment = os.GetObjects<StudentSection>().Single();
            enrolment.RollNo = "7";
            os.CommitChanges();
            Assert.Equal("7", new XPObjectSpace(new UnitOfWork(layer)).GetObjects<StudentSection>().Single().RollNo);

            // The second optional subject is the one the first names.
            var music = os.GetObjects<SectionSubject>().Single();
            enrolment.OptionalSubjectName = music.SubjectName;
            enrolment.OptionalSubject1 = music;
            enrolment.OptionalGroup1 = music.SectionSubjectOptionalFor.Single();
            var e = Assert.Throws<ValidationException>(() => os.CommitChanges());
            Assert.Contains("OptionalSubject != OptionalSubject1", e.Message);
        }

        [Fact]
        public void APurchaseInwardWithoutTaxSavesWithItsNetAmountLessTheAdvancePaid()
        {
            Captions.VerifyQuantity = true;
            using (var uow = new UnitOfWork(layer))
            {
                new ItemMaster(uow) { ItemType = eItemType.Stationary, ItemCode = "P1", ItemName = "Pencil", ShortName = "PN" };
                new AccountLedger(uow) { LedgerName = "Stationers" };
                new ERPMaster(uow) { Description = "Office" };
                new DataLocation(uow);
                uow.CommitChanges();
            }
            var os = new XPObjectSpace(new UnitOfWork(layer));
            var inward = os.CreateObject<PurchaseInWardMaster>();
            inward.InwardType = PurchaseInWardMaster.InwardTypes.General;
            inward.InvoiceNo = "INV-7";
            inward.SupplierName = inward.PurchaseUnit = os.GetObjects<AccountLedger>().Single();
            inward.Department = os.GetObjects<ERPMaster>().Single();
            inward.TransType = PurchaseInWardMaster.eTransactionType.Cash;
            inward.SchoolId = os.GetObjectByKey<School>(schoolOid);
            inward.FinanceYearId = os.GetObjects<FinanceYearMaster>().Single();
            inward.DataInput = os.GetObjects<DataLocation>().Single();
            var line = os.CreateObject<PurchaseInWardDetails>();
            line.PurchaseMasterId = inward;
            line.ItemType = eItemType.Stationary;
            line.ItemName = os.GetObjects<ItemMaster>().Single();
            line.BilledQuantity = 10;
            line.Rate = 2.5;
            inward.AdvancedPaid = 5;
            os.CommitChanges();

            var saved = new XPObjectSpace(new UnitOfWork(layer)).GetObjects<PurchaseInWardMaster>().Single();
            Assert.Equal(20.0, saved.NetAmount);
            Assert.Equal(10.0, saved.InWardDetails.Single().Quantity);
        }

        [Fact]
        public void TheIssuesOfAnItemTypeAreThoseWithALineOfAnItemOfThatType()
        {
            using (var uow = new UnitOfWork(layer))
            {
                var issue = new ItemGeneralMaster(uow);
                new ItemGeneralDetail(uow) { IssueNo = issue, ItemName = new ItemMaster(uow) { ItemType = eItemType.Stationary, ItemName = "Pencil" } };
                new ItemGeneralMaster(uow);
                uow.CommitChanges();
            }
            var os = new XPObjectSpace(new UnitOfWork(layer));
            var range = new RptItemTypewithDateRange(os, typeof(ItemGeneralMaster)) { FromDate = DateTime.Today, ToDate = DateTime.Today.AddDays(1), ItemType = eItemType.Stationary };
            Assert.Single(os.GetObjects<ItemGeneralMaster>(range.GetCriteria()));
            range.ItemType = eItemType.Uniform;
            Assert.Empty(os.GetObjects<ItemGeneralMaster>(range.GetCriteria()));
        }

        [Fact]
        public void TheStudentListOpensWithAnAdmittedStudentAndTheAdmissionItIs()
        {
            ProgramTests.RunInOwnDomain(AdmitAndListStudents, "admin");
        }
        static void AdmitAndListStudents()
        {
            using (var app = ProgramTests.SetUp())
            {
                app.Logon();
                IObjectSpace os = app.CreateObjectSpace();
                var school = os.GetObjects<School>().Single();
                var form = os.GetObjects<ConstantInfo>().First();
                var section = os.CreateObject<SectionMaster>();
                section.ClassID = os.CreateObject<ClassMaster>();
                section.ClassID.ClassName = "I";
                section.SectionName = "A";
                var place = os.CreateObject<DataLocation>();
                var application = os.CreateObject<StudentApplication>();
                application.ApplicationNo = "AP-1";
                application.FirstName = "Asha";
                application.Gender = form;
                application.ClassApplied = section.ClassID;
                application.SchoolId = school;
                application.DataInput = place;
                var student = os.CreateObject<StudentMaster>();
                student.AdmissionNo = "AD-1";
                student.ApplicationNo = application;
                student.ClassJoined = section.ClassID;
                student.SectionJoined = section;
                student.SchoolId = school;
                student.DataInput = place;
                ((XPObjectSpace)os).Session.CommitChanges();

                Window main = app.ShowMainWindow();
                ListView students = app.CreateListView(app.CreateObjectSpace(), typeof(StudentMaster), true);
                main.SetView(students);
                var listed = (StudentMaster)Assert.Single(students.CollectionSource.List.Cast<object>());
                Assert.Equal("AD-1", listed.AdmissionNo);
                Assert.Equal("New Admission", listed.OldNew);
            }
        }

        /// <summary>The signed-in user, as the security system holds it after the logon.</summary>
        class SignedIn : ISecurityStrategyBase
        {
            public SignedIn(UserAccess user) { User = user; UserId = user.Oid; UserName = user.UserName; }
            public AuthenticationBase Authentication { get { return null; } }
            public object User { get; private set; }
            public string UserName { get; private set; }
            public object UserId { get; private set; }
            public bool IsAuthenticated { get { return true; } }
            public Type UserType { get { return typeof(UserAccess); } }
            public object LogonParameters { get { return null; } }
            public void Logon(IObjectSpace objectSpace) { }
            public void Logoff() { }
        }
    }
}
