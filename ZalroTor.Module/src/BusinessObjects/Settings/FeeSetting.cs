/*
 * Defines a stationery token setup. A TokenMaster, scoped to a class, a gender group, a school and
 * an academic year, owns TokenDetail rows. Each detail pairs a token value and reference text with
 * an account ledger. Details reach their master through the TokenDetailsRefTokenMaster association
 * and are deleted along with it.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;


namespace ZalroTor.Module.BusinessObjects.Settings
{
    /// <summary>
    /// Title is the display text wherever a token master is shown or chosen.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Student Stationery Token")]
    [DefaultProperty("Title")]
    public class TokenMaster : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        public TokenMaster(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for TokenMaster.Title", DefaultContexts.Save)]
        public string Title { get; set; }

        public FeeReceiptScreenType ReceiptType { get; set; }

        [RuleRequiredField("RuleRequiredField for TokenMaster.ClassName", DefaultContexts.Save)]
        public ClassMaster ClassName { get; set; }

        /// <summary>
        /// The lookup offers only ConstantInfo rows of one constant group.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TokenMaster.GenderGroup", DefaultContexts.Save)]
        [DataSourceCriteria("constantName = 110")]
        public ConstantInfo GenderGroup { get; set; }

        /// <summary>
        /// Unlike the other settings, this property and SchoolId are hidden but not required, so a
        /// master can be saved without them.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId { get; set; }

        /// <summary>
        /// Aggregated makes the details edited inside the master and deleted with it.
        /// </summary>
        [Association("TokenDetailsRefTokenMaster"), Aggregated]
        public XPCollection<TokenDetail> TokenDetails { get { return GetCollection<TokenDetail>("TokenDetails"); } }
    }

    /// <summary>
    /// The class has no navigation entry, so details are created and edited only through a
    /// TokenMaster's TokenDetails.
    /// </summary>
    public class TokenDetail : BaseObject
    {
        TokenMaster objTokenMaster;

        public TokenDetail(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// This is the back-reference to the owning master. Adding the detail to the master's
        /// collection fills it.
        /// </summary>
        [Association("TokenDetailsRefTokenMaster")]
        public TokenMaster TokenMaster
        {
            get
            {
                return objTokenMaster;
            }
            set
            {
                SetPropertyValue<TokenMaster>("TokenMaster", ref objTokenMaster, value);
            }
        }

        public eToken Token { get; set; }
        [RuleRequiredField("RuleRequiredField for TokenDetail.Reference", DefaultContexts.Save)]
        public string Reference { get; set; }

        [RuleRequiredField("RuleRequiredField for TokenDetail.ClassName", DefaultContexts.Save)]
        public AccountLedger LedgerName { get; set; }
    }
}
