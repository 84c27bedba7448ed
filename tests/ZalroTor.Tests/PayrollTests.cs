using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Payroll;
using Xunit;

namespace ZalroTor.Tests
{
    public class PayrollTests
    {
        static PayrollTests()
        {
            // As XafApplication.Setup does: the generated classes come from their own assembly.
            DevExpress.ExpressApp.DC.DomainComponentResolver.LoadGeneratedClasses();
        }

        static XPObjectSpace NewObjectSpace()
        {
            return new XPObjectSpace(new UnitOfWork(new InMemoryDataLayer()));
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
    }
}
