/*
 * Holds the transport fee table for one school and academic year: a header with a fee type and a
 * set of detail rows, each giving pickup, drop and combined rates for one bus stop and fee index.
 * Save rules require a unique school and year pair and at least one detail row. Detail rows cannot
 * be added or removed through the collection editor, and their bus stop and fee index are not
 * editable in the default model, while the fee index lookup is narrowed by the parent's FeeType.
 * The detail's combination of parent, bus stop and fee index must also be unique.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.DC;
namespace ZalroTor.Module.BusinessObjects.Transport
{
    /// <summary>
    /// With SkipNullOrEmptyValues set to false, the school and year pair is compared even when
    /// either value is empty, and the separate RuleCriteria below blocks saving a header that has
    /// no TransportFeeStructureDetails rows.
    /// </summary>
    [DefaultClassOptions,
    NavigationItem("Transport"),
    System.ComponentModel.DisplayName("Transport Fee Structure"),
    DefaultProperty("BusStopName"),
    RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For TransportFeeStructure", DefaultContexts.Save, "AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)
    ]
    [RuleCriteria("RuleCriteria For TransportFeeStructure", DefaultContexts.Save, "TransportFeeStructureDetails.Count > 0")]
    public class TransportFeeStructure : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        public TransportFeeStructure(Session session) : base(session) { }
        protected IObjectSpace ObjectSpace { get; set; }
        private eFeeType objFeeType;

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnLoading()
        {
            base.OnLoading();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        /// <summary>
        /// The appearance rule disables the editor whenever its criterion holds, and
        /// ImmediatePostData pushes a new fee type to the view at once, which matters because the
        /// detail FeeIndex lookup reads this value.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportFeeStructure.FeeType", DefaultContexts.Save),
        Appearance("Appearance for ItemMaster.ClassItems", Enabled = false, Criteria = "FeeType != null"),
        ImmediatePostData(true)
        ]
        public eFeeType FeeType
        {
            get { return objFeeType; }
            set { SetPropertyValue("FeeType", ref objFeeType, value); }
        }

        [RuleRequiredField("RuleRequiredField for TransportFeeStructure.AcademicYearId", DefaultContexts.Save),
        VisibleInDetailView(false),
        VisibleInListView(false)
        ]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for TransportFeeStructure.SchoolId", DefaultContexts.Save),
        VisibleInDetailView(false),
        VisibleInListView(false)
        ]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        /// <summary>
        /// AllowAdd and AllowRemove are false, so the collection editor offers no add or remove
        /// actions and rows must be created or deleted from code; Aggregated ties their lifetime to
        /// this header.
        /// </summary>
        [CollectionOperationSet(AllowAdd = false, AllowRemove = false),
        Aggregated,
        Association("TransportFeeStructureDetailReferenceTransportFeeStructure", typeof(TransportFeeStructureDetail))]
        public XPCollection<TransportFeeStructureDetail> TransportFeeStructureDetails
        {
            get { return GetCollection<TransportFeeStructureDetail>("TransportFeeStructureDetails"); }
        }
    }

    /// <summary>
    /// A detail row is unique per parent, bus stop and fee index, with empty values included in the
    /// comparison, so two rows for the same stop and index under one header fail on save.
    /// </summary>
    [DefaultClassOptions,
    NavigationItem(false),
    DefaultProperty("BothRate"),
    RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For TransportFeeStructureDetail", DefaultContexts.Save, "TransportFeeStructure, BusStopName, FeeIndex", SkipNullOrEmptyValues = false)
    ]
    public class TransportFeeStructureDetail : BaseObject
    {
        public TransportFeeStructureDetail(Session session) : base(session) { }
        protected IObjectSpace ObjectSpace { get; set; }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private TransportFeeStructure ObjTransportFeeStructure;
        [Association("TransportFeeStructureDetailReferenceTransportFeeStructure"),
        RuleRequiredField("RuleRequiredField For TransportFeeStructureDetail.TransportFeeStructure", DefaultContexts.Save)
        ]
        public TransportFeeStructure TransportFeeStructure
        {
            get { return ObjTransportFeeStructure; }
            set { SetPropertyValue<TransportFeeStructure>("TransportFeeStructure", ref ObjTransportFeeStructure, value); }
        }

        private ERPMaster objBusStopName;
        /// <summary>
        /// The lookup only lists ERPMaster records matching the MasterName criterion, and the field
        /// is not editable in the default model, so the value is expected to be set from code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField For TransportFeeStructureDetail.BusStopName", DefaultContexts.Save),
        DataSourceCriteria("MasterName = 36"),
        ModelDefault("AllowEdit", "False")
        ]
        public ERPMaster BusStopName
        {
            get { return objBusStopName; }
            set
            {
                if (objBusStopName == value) { return; } SetPropertyValue<ERPMaster>("BusStopName", ref objBusStopName, value);
            }
        }

        private ConstantInfo objFeeIndex;
        [RuleRequiredField("RuleRequiredField For TransportFeeStructureDetail.FeeIndex", DefaultContexts.Save),
        DataSourceCriteria("constantName = '@This.TransportFeeStructure.FeeType'"),
        ModelDefault("AllowEdit", "False")
        ]
        public ConstantInfo FeeIndex
        {
            get { return objFeeIndex; }
            set
            {
                if (objFeeIndex == value) { return; }
                SetPropertyValue<ConstantInfo>("FeeIndex", ref objFeeIndex, value);
            }
        }

        private Double dblPickupRate;
        [RuleRequiredField("RuleRequiredField For TransportFeeStructureDetail.PickupRate", DefaultContexts.Save)]
        public Double PickupRate
        {
            get { return dblPickupRate; }
            set
            {
                // Each rate setter returns early when the value is unchanged, so assigning the
                // same number does not reach SetPropertyValue and raises no change notification.
                if (dblPickupRate == value) { return; }
                SetPropertyValue<Double>("PickupRate", ref dblPickupRate, value);
            }
        }

        private Double dblDropRate;
        [RuleRequiredField("RuleRequiredField For TransportFeeStructureDetail.DropRate", DefaultContexts.Save)]
        public Double DropRate
        {
            get { return dblDropRate; }
            set
            {
                if (dblDropRate == value) { return; }
                SetPropertyValue<Double>("DropRate", ref dblDropRate, value);
            }
        }
        private Double dblRate;
        /// <summary>
        /// BothRate is the class's default property, so it is the value shown when a detail row is
        /// displayed as a single item.
        /// </summary>
        [RuleRequiredField("RuleRequiredField For TransportFeeStructureDetail.BothRate", DefaultContexts.Save)]
        public Double BothRate
        {
            get { return dblRate; }
            set
            {
                if (dblRate == value) { return; }
                SetPropertyValue<Double>("BothRate", ref dblRate, value);
            }
        }
    }
}
