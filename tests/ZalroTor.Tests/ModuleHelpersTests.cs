using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;
using Xunit;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Tests
{
    public class ModuleHelpersTests
    {
        [Fact]
        public void RupeesInWordsSpellsTensHundredsThousandsLakhsAndCrores()
        {
            Assert.Null(ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(0));
            Assert.Equal("Seventeen", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(17));
            Assert.Equal("Forty", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(40));
            Assert.Equal("One Hundred Five", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(105));
            Assert.Equal("One Thousand Five Hundred", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(1500));
            Assert.Equal("Two Lakh Fifty Thousand Ninety Nine", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(250099));
            Assert.Equal("One Crore Twenty Three Lakh Forty Five Thousand Six Hundred Seventy Eight",
                ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(12345678));
        }

        [Fact]
        public void NewRecordsAreNumberedPerSchoolAfterLogon()
        {
            SeedSchoolsAndUsers();
            LogOn("north");
            Assert.Equal(1, SaveClosingStock());
            Assert.Equal(2, SaveClosingStock());
            LogOn("south");
            Assert.Equal(1, SaveClosingStock());
            LogOn("north");
            Assert.Equal(3, SaveClosingStock());
        }

        [Fact]
        public void CurrentYearFunctionsPickTheYearsChosenAtLogon()
        {
            SeedSchoolsAndUsers();
            IObjectSpace os = LogOn("north");
            Captions.myObjectSpace = os;
            AcademicYearMaster year = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            FinanceYearMaster financeYear = os.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            Assert.Equal("2024-2025", year.AcademicYear);
            Assert.Equal("2024-2025", financeYear.FinanceYear);
        }

        static void SeedSchoolsAndUsers()
        {
            new ZalroTorModule();
            Captions.myObjectSpace = null;
            XpoDefault.DataLayer = new InMemoryDataLayer();
            using (UnitOfWork uow = new UnitOfWork(XpoDefault.DataLayer))
            {
                AddYear(uow, 2023);
                AddYear(uow, 2024);
                AddUser(uow, "north", "North School");
                AddUser(uow, "south", "South School");
                // The term-exam weights that logon seeds refer to these constants.
                AddConstant(uow, 121, "Term1", "T1");
                AddConstant(uow, 141, "FA1", "FA1");
                AddConstant(uow, 141, "FA2", "FA2");
                AddConstant(uow, 141, "SA1", "SA1");
                uow.CommitChanges();
            }
        }

        static void AddYear(UnitOfWork uow, int startYear)
        {
            AcademicYearMaster year = new AcademicYearMaster(uow);
            year.AcademicYear = startYear + "-" + (startYear + 1);
            year.StartYear = startYear;
            year.EndYear = startYear + 1;
            year.StartDate = new DateTime(startYear, 6, 1);
            year.EndDate = new DateTime(startYear + 1, 5, 31);
        }

        static void AddUser(UnitOfWork uow, string userName, string schoolName)
        {
            School school = new School(uow);
            school.FullName = schoolName;
            school.Name = schoolName;
            UserAccess user = new UserAccess(uow);
            user.UserName = userName;
            user.SetPassword("pw");
            user.School = school;
        }

        static void AddConstant(UnitOfWork uow, int group, string description, string shortDesc)
        {
            ConstantInfo constant = new ConstantInfo(uow);
            constant.constantName = (ConstantInfo.ConstantName)group;
            constant.Description = description;
            constant.ShortDesc = shortDesc;
        }

        /// <summary>Logs on through CustomAuthentication as the logon window would, for 2024-2025.</summary>
        static IObjectSpace LogOn(string userName)
        {
            XPObjectSpace os = new XPObjectSpace(new UnitOfWork(XpoDefault.DataLayer));
            CustomAuthentication authentication = new CustomAuthentication();
            CustomLogonParameters parameters = (CustomLogonParameters)authentication.LogonParameters;
            parameters.ObjectSpace = os;
            parameters.AcademicYear = os.FindObject<AcademicYearMaster>(new BinaryOperator("AcademicYear", "2024-2025"));
            parameters.User = userName;
            parameters.Password = "pw";
            SecurityStrategyComplex security = new SecurityStrategyComplex(typeof(UserAccess), typeof(PermissionPolicyRole), authentication);
            SecuritySystem.SetInstance(security);
            security.Logon(os);
            return os;
        }

        static long SaveClosingStock()
        {
            using (UnitOfWork uow = new UnitOfWork(XpoDefault.DataLayer))
            {
                ClosingStock stock = new ClosingStock(uow);
                stock.SchoolId = uow.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                uow.CommitChanges();
                return stock.SequentialNumber;
            }
        }
    }
}
