using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Library
{
    /// <summary>
    /// Lending rules of a library for students or for staff: how many books for how many days, and
    /// the fine per day late. The lists name the classes, staff and categories the rule covers.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Library")]
    [System.ComponentModel.DisplayName("Eligibility")]
    [DefaultProperty("LibraryName")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for Eligibility.LibraryName,EligibilityType", DefaultContexts.Save, "LibraryName, EligibilityType")]
    public class Eligibility : BaseObject
    {
        private LibrarianAssociation objLibraryName;
        private LendingBooks.eLendToWhom objEligibilityType;
        private int intBooksEligible;
        private int intDaysEligible;
        private double dblFineAmount;
        public Eligibility(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for Eligibility.LibraryName", DefaultContexts.Save)]
        public LibrarianAssociation LibraryName
        {
            get { return objLibraryName; }
            set { SetPropertyValue<LibrarianAssociation>("LibraryName", ref objLibraryName, value); }
        }
        public LendingBooks.eLendToWhom EligibilityType
        {
            get { return objEligibilityType; }
            set { SetPropertyValue<LendingBooks.eLendToWhom>("EligibilityType", ref objEligibilityType, value); }
        }
        public int BooksEligible
        {
            get { return intBooksEligible; }
            set { SetPropertyValue<int>("BooksEligible", ref intBooksEligible, value); }
        }
        public int DaysEligible
        {
            get { return intDaysEligible; }
            set { SetPropertyValue<int>("DaysEligible", ref intDaysEligible, value); }
        }
        /// <summary>
        /// Fine per day beyond DaysEligible.
        /// </summary>
        public double FineAmount
        {
            get { return dblFineAmount; }
            set { SetPropertyValue<double>("FineAmount", ref dblFineAmount, value); }
        }

        [Association("ReferenceClassEligibilty"), Aggregated]
        public XPCollection<EligibilityClass> StudentEligibiltyClasses { get { return GetCollection<EligibilityClass>("StudentEligibiltyClasses"); } }
        [Association("ReferenceStaffEligibilty"), Aggregated]
        public XPCollection<InEligibilityStaffList> InEligibilityStaffList { get { return GetCollection<InEligibilityStaffList>("InEligibilityStaffList"); } }
        [Association("ReferenceTransferEligibilty"), Aggregated]
        public XPCollection<EligibilityCategory> EligibilityCategories { get { return GetCollection<EligibilityCategory>("EligibilityCategories"); } }
    }
}
