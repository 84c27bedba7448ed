using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Payroll;
using ZalroTor.Module.Utils;
using Xunit;

namespace ZalroTor.Tests
{
    public class PayrollTests
    {
        static PayrollTests()
        {
            // As XafApplication.Setup does: the generated classes come from their own assembly.
            DevExpress.ExpressApp.DC.DomainComponentResolver.LoadGeneratedClasses();
            // The module registers the criteria functions its logic uses (CurrentUserSchoolId() ...).
            new ZalroTor.Module.ZalroTorModule();
        }

        static XPObjectSpace NewObjectSpace()
        {
            return new XPObjectSpace(new UnitOfWork(new InMemoryDataLayer()));
        }

        class SignedInUser : AuthenticationBase
        {
            readonly object user;
            public SignedInUser(object user) { this.user = user; }
            public override object Authenticate(IObjectSpace objectSpace) { return objectSpace.GetObject(user); }
        }

        // Saving numbered records needs what the logon provides: the data layer of the sequence
        // generator, a signed-in user with a school and the current academic year.
        static XPObjectSpace LoggedOnObjectSpace()
        {
            XpoDefault.DataLayer = new InMemoryDataLayer();
            SequenceGeneratorInitializer.Initialize();
            var os = new XPObjectSpace(new UnitOfWork(XpoDefault.DataLayer));
            var user = os.CreateObject<UserAccess>();
            user.UserName = "payroll";
            user.School = os.CreateObject<School>();
            var year = os.CreateObject<AcademicYearMaster>();
            year.StartYear = 2026;
            year.EndYear = 2027;
            Captions.GlobalAcademicYear = year.AcademicYear;
            os.Session.CommitChanges();
            var security = new SecurityStrategy(typeof(UserAccess), null, new SignedInUser(user));
            SecuritySystem.SetInstance(security);
            security.Logon(os);
            return os;
        }

        // A loan with three monthly instalments of 1,000, stored through the session (no save validation).
        static ILoanApplication LoanWithSchedule(XPObjectSpace os)
        {
            var loan = os.CreateObject<ILoanApplication>();
            for (int i = 0; i < 3; i++)
            {
                var schedule = os.CreateObject<ILoanSchedule>();
                schedule.LoanApplication = loan;
                schedule.SNo = i + 1;
                schedule.MonthlyPayment = 1000m;
            }
            os.Session.CommitChanges();
            return loan;
        }

        [Fact]
        public void LoanApplicationCreatedThroughItsInterfaceComputesTheFlatEmi()
        {
            var loan = NewObjectSpace().CreateObject<ILoanApplication>();
            Assert.Equal("LoanApplication", loan.GetType().Name);
            Assert.Equal(DateTime.Now.Date, loan.LoanDate);
            loan.InterestType = eInterestType.FlatInterest;
            loan.Amount = 12000m;
            loan.Rate = 10;
            loan.NoOfMonths = 12;
            Assert.Equal(1100m, loan.EMIAmount);
        }

        [Fact]
        public void ReducingInterestEmiIsTheAnnuityPayment()
        {
            var loan = NewObjectSpace().CreateObject<ILoanApplication>();
            loan.InterestType = eInterestType.ReducingInterest;
            loan.Amount = 100000m;
            loan.Rate = 12;
            loan.NoOfMonths = 12;
            Assert.Equal(8884.88m, Math.Round(loan.EMIAmount, 2));
        }

        [Fact]
        public void AcceptedRepaymentFillsTheOldestInstalmentsFirst()
        {
            var os = LoggedOnObjectSpace();
            var loan = LoanWithSchedule(os);
            var repayment = os.CreateObject<ILoanRepayment>();
            repayment.LoanApplication = loan;
            repayment.Status = eLoanRepayStatus.Accept;
            repayment.AmountPaying = 1500m;
            os.Session.CommitChanges();

            Assert.Equal(new[] { 1000m, 500m, 0m }, new[] { loan.LoanSchedule[0].EMIRepaid, loan.LoanSchedule[1].EMIRepaid, loan.LoanSchedule[2].EMIRepaid });
            Assert.True(loan.LoanSchedule[0].IsRecovered);
            Assert.False(loan.LoanSchedule[1].IsRecovered);
            Assert.Equal(1500m, repayment.Outstanding);
        }

        [Fact]
        public void CancellingARepaymentTakesItBackNewestFirst()
        {
            var os = LoggedOnObjectSpace();
            var loan = LoanWithSchedule(os);
            var first = os.CreateObject<ILoanRepayment>();
            first.LoanApplication = loan;
            first.Status = eLoanRepayStatus.Accept;
            first.AmountPaying = 1500m;
            os.Session.CommitChanges();
            var second = os.CreateObject<ILoanRepayment>();
            second.LoanApplication = loan;
            second.Status = eLoanRepayStatus.Accept;
            second.AmountPaying = 1000m;
            os.Session.CommitChanges();

            second.Cancel(new CancelLoanRepayment { Comments = "entered twice" });
            os.Session.CommitChanges();

            Assert.Equal(eLoanRepayStatus.Cancel, second.Status);
            Assert.Equal(new[] { 1000m, 500m, 0m }, new[] { loan.LoanSchedule[0].EMIRepaid, loan.LoanSchedule[1].EMIRepaid, loan.LoanSchedule[2].EMIRepaid });
            Assert.False(loan.LoanSchedule[2].IsRecovered);
        }
    }
}
