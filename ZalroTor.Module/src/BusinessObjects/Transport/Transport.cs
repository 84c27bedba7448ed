/*
 * Defines two XPO persistent classes for the transport area, each saved through a Session passed
 * to its constructor. BusStopRate holds monthly pickup, drop and combined rates for one bus stop,
 * scoped to a school and academic year. FCDetails records a payment against a registered vehicle,
 * with amounts, dates, remarks and an active/deactive status. Validation attributes run in the
 * Save context, so an object that breaks a required or uniqueness rule is rejected when it is
 * committed.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using SecurityUserBase = DevExpress.Persistent.BaseImpl.SecurityUser;
using DevExpress.ExpressApp.Web;

#pragma warning disable CS0169
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace ZalroTor.Module.BusinessObjects.Transport
{
    /// <summary>
    /// The uniqueness rule checks the three properties together at save, so the same stop may
    /// appear once per school and academic year; a second row with all three equal fails with the
    /// custom message.
    /// </summary>
    [DefaultClassOptions, NavigationItem("Transport"), System.ComponentModel.DisplayName("Bus Stop Rate ( Monthly )"), DefaultProperty("BusStopName"),RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for Bus Stop Rate", DefaultContexts.Save, "BusStopName, SchoolId, AcademicYearId", CustomMessageTemplate = "Bus Stop Name Already Exist")]

    public class BusStopRate : BaseObject
    {
        #region Variable        
        /// <summary>
        /// Backing fields used by SetPropertyValue, which compares old and new values and raises
        /// change notifications for XPO and the UI.
        /// </summary>
        ERPMaster ObjBusStopName;
        DateTime dtpEffectiveDate;
        double dblPickupRate = 0;
        double dblDropRate = 0;
        double dblBothRate = 0;
        #endregion

        /// <summary>
        /// XPO requires this Session constructor to create and load instances.
        /// </summary>
        public BusStopRate(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// DataSourceCriteria narrows the lookup to ERPMaster rows matching the MasterName
        /// criteria, so only that subset can be picked as a stop.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for BusStopRate.BusStopName", DefaultContexts.Save), DataSourceCriteria("MasterName=36")]
        public ERPMaster BusStopName
        {
            get { return ObjBusStopName; }
            set { SetPropertyValue(nameof(BusStopName), ref ObjBusStopName, value); }
        }

        [RuleRequiredField("RuleRequiredField for BusStopRate.PickupRate", DefaultContexts.Save)]
        public double PickupRate
        {
            get { return dblPickupRate; }
            set { SetPropertyValue(nameof(PickupRate), ref dblPickupRate, value); }
        }

        [RuleRequiredField("RuleRequiredField for BusStopRate.DropRate", DefaultContexts.Save)]
        public double DropRate
        {
            get { return dblDropRate; }
            set { SetPropertyValue(nameof(DropRate), ref dblDropRate, value); }
        }

        [RuleRequiredField("RuleRequiredField for BusStopRate.BothRate", DefaultContexts.Save)]
        public double BothRate
        {
            get { return dblBothRate; }
            set { SetPropertyValue(nameof(BothRate), ref dblBothRate, value); }
        }

        [RuleRequiredField("RuleRequiredField for BusStopRate.EffectiveDate", DefaultContexts.Save)]
        public DateTime EffectiveDate
        {
            get { return dtpEffectiveDate; }
            set { SetPropertyValue(nameof(EffectiveDate), ref dtpEffectiveDate, value); }
        }

        /// <summary>
        /// Hidden in both views, so the user never fills it in; code must assign it before save or
        /// the required rule blocks the commit.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for BusStopRate.SchoolId", DefaultContexts.Save),
         VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>(nameof(SchoolId)); }
            set { SetPropertyValue(nameof(SchoolId), value); }
        }

        /// <summary>
        /// Also hidden and required, and it forms part of the uniqueness key with BusStopName and
        /// SchoolId, so it must be set in code before save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for BusStopRate.AcademicYearId", DefaultContexts.Save),
         VisibleInDetailView(false), VisibleInListView(false)]       
        public AcademicYearMaster AcademicYearId { get; set; }   

    }

    #region FC Details
    /// <summary>
    /// NavigationItem(false) keeps this class out of the navigation menu, and RegistrationNo
    /// supplies the text shown when an FCDetails object is displayed as a reference.
    /// </summary>
    [DefaultClassOptions, NavigationItem(false), DefaultProperty("RegistrationNo")]

    public class FCDetails : BaseObject
    {
        public FCDetails(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Backing fields for the properties below; objTransactionType starts as Active because it
        /// is the enum's first member.
        /// </summary>
        VehicleRegister objVehicleName;
        DateTime dtpPaidDate;
        double dblAmount, dblFineAmount;
        DateTime dtpDueDate;
        string strRemarks;
        eTransactionType objTransactionType;


        /// <summary>
        /// XPO pairs this reference with the VehicleRegister-side collection that uses the same
        /// association name, so setting it adds this record to that vehicle's list.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FCDetail.RegistrationNo", DefaultContexts.Save), Association("FCDetailReferencesVehicleRegister")]
        public VehicleRegister RegistrationNo
        {
            get { return objVehicleName; }
            set { SetPropertyValue(nameof(RegistrationNo), ref objVehicleName, value); }
        }

        [RuleRequiredField("RuleRequiredField for FCDetail.PaidDate", DefaultContexts.Save)]
        public DateTime PaidDate
        {
            get { return dtpPaidDate; }
            set { SetPropertyValue(nameof(PaidDate), ref dtpPaidDate, value); }
        }

        [RuleRequiredField("RuleRequiredField for FCDetail.Amount", DefaultContexts.Save)]
        public double Amount
        {
            get { return dblAmount; }
            set { SetPropertyValue(nameof(Amount), ref dblAmount, value); }
        }
        /// <summary>
        /// Carries no validation rule, so a record can be saved with it left at zero.
        /// </summary>
        public double FineAmount
        {
            get { return dblFineAmount; }
            set { SetPropertyValue(nameof(FineAmount), ref dblFineAmount, value); }
        }

        [RuleRequiredField("RuleRequiredField for FCDetail.DueDate", DefaultContexts.Save)]
        public DateTime DueDate
        {
            get { return dtpDueDate; }
            set { SetPropertyValue(nameof(DueDate), ref dtpDueDate, value); }
        }

        /// <summary>
        /// Size(4096) sets the stored column length to 4096 characters instead of the XPO default
        /// string size.
        /// </summary>
        [Size(4096)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue(nameof(Remarks), ref strRemarks, value); }
        }

        [RuleRequiredField("RuleRequiredField for FCDetail.Status", DefaultContexts.Save)]
        public eTransactionType Status
        {
            get
            {
                return objTransactionType;
            }
            set { SetPropertyValue(nameof(Status), ref objTransactionType, value); }
        }

        /// <summary>
        /// Nested in FCDetails, so code outside the class refers to it as
        /// FCDetails.eTransactionType.
        /// </summary>
        public enum eTransactionType
        {
            Active,
            DeActive,            
        };
    }
    #endregion
}

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
#pragma warning restore CS0169
