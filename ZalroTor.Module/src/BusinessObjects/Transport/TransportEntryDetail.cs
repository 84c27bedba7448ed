/*
 * Persists one transport enrolment line as an XPO business object that belongs to a
 * TransportEntryMaster, holding pickup and drop stops, trip allocations, deposit, dates and a
 * status. A new instance has its status looked up from ConstantInfo during AfterConstruction
 * through fnAssignStatus. Rate is worked out on each read by summing fee-structure rates for the
 * chosen stops in the master's academic year. Both Rate and fnAssignStatus first reset the shared
 * ObjectSpace property from this instance, so they only act once the object belongs to an object
 * space. Otherwise Rate returns zero and the status stays unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.TimeTable;

namespace ZalroTor.Module.BusinessObjects.Transport
{
    /// <summary>
    /// NavigationItem(false) keeps the class out of navigation, so records are reached through
    /// their master, and StudentName serves as the display text.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StudentName")]
    public class TransportEntryDetail : BaseObject
    {
        //Assiging Instance of Object Space
        protected IObjectSpace ObjectSpace { get; set; }

        /// <summary>
        /// XPO uses this Session constructor both when creating new records and when loading stored
        /// ones.
        /// </summary>
        public TransportEntryDetail(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The check limits the status default to fresh objects, so a loaded record keeps its
            // stored status.
            if (Session.IsNewObject(this))
            {
                // If no object space can be found yet, this call returns without setting Status.
                fnAssignStatus();
            }
        }

        //Declaring the Variables
        XPCollection<TripAllocationMaster> availableTripCode;
        TransportEntryMaster objStudentName;
        ERPMaster objDropPoint;
        ERPMaster objPickupPoint;
        TripAllocationMaster objPickupTripCode;
        TripAllocationMaster objDropTripCode;
        TripAllocationMaster objBothTripCode;

        DateTime dtpEffectiveFrom;
        Double dblDeposit;
        Boolean boolIsDepositPaid;
        ConstantInfo objStatus;
        DateTime dtpStopDate;
        String strReason;

        /// <summary>
        /// The field is disabled in the UI and filled through the association, and it must be set
        /// before saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportEntryDetail.StudentName", DefaultContexts.Save)]
        [Association("TransportEntryDetailRefTransportEntryMaster")]
        [Appearance("TransportEntryDetailReferencesTransportEntryMaster Appera", Enabled = false)]
        public TransportEntryMaster StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue("StudentName", ref objStudentName, value); }
        }

        [ImmediatePostData()]
        [DataSourceCriteria("MasterName=36")]
        public ERPMaster PickupPoint 
        { 
            get { return objPickupPoint; }
            set { SetPropertyValue("PickupPoint", ref objPickupPoint, value); }
        }
       
       
        [ImmediatePostData()]
        [DataSourceCriteria("MasterName=36")]
        public ERPMaster DropPoint
        {
            get { return objDropPoint; }
            set { SetPropertyValue("DropPoint", ref objDropPoint, value); }
        }

        /// <summary>
        /// Indicates the Rate/term for Choosed Boarding Points
        /// </summary>
        public double Rate
        {
            get
            {
                double sum = 0;
                // ObjectSpace is looked up again on every read rather than cached, because the
                // object may be attached after construction.
                ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                if (ObjectSpace == null || StudentName == null)
                    return sum;
                else
                {
                    // Equal stops are charged the combined rate only. For example, stop A for both
                    // with a BothRate of 650 gives 650. Each matching detail row adds its rate, so
                    // duplicate rows for one stop and year add up.
                    if (PickupPoint == DropPoint)
                    {
                        // StudentName is checked above, so this branch and the ones below only
                        // run once the master record is set.
                        IList<TransportFeeStructureDetail> studList = ObjectSpace.GetObjects<TransportFeeStructureDetail>
                            (CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =?", PickupPoint, StudentName.AcademicYearId));
                        foreach (TransportFeeStructureDetail obj in studList)
                        {
                            sum += obj.BothRate;
                        }
                    }
                    else
                    {
                        // Each side is added only when set. With pickup A at 400 and drop B at
                        // 300, the result is 700. With only pickup A, it is 400.
                        if (PickupPoint != null)
                        {
                            IList<TransportFeeStructureDetail> pickupList = ObjectSpace.GetObjects<TransportFeeStructureDetail>
                                (CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =?", PickupPoint, StudentName.AcademicYearId));
                            foreach (TransportFeeStructureDetail obj in pickupList)
                            {
                                sum += obj.PickupRate;
                            }
                        }
                        if (DropPoint != null)
                        {
                            IList<TransportFeeStructureDetail> dropList = ObjectSpace.GetObjects<TransportFeeStructureDetail>
                                (CriteriaOperator.Parse("BusStopName = ? and TransportFeeStructure.AcademicYearId =?", DropPoint, StudentName.AcademicYearId));
                            foreach (TransportFeeStructureDetail obj in dropList)
                            {
                                sum += obj.DropRate;
                            }
                        }
                    }
                    // The value returned when rows are found is the sum of their rates. When no
                    // fee-structure row matches, it is zero.
                    return sum;
                }
            }
        }

        //Property to Store Pickup Trip Code
        [ImmediatePostData(true)]
        [DataSourceCriteria("TripType = 0")]
        public TripAllocationMaster PickupTripCode
        {
            get { return objPickupTripCode; }
            set { SetPropertyValue("PickupTripCode", ref objPickupTripCode, value);}
        }

        //Property to Store Drop Trip Code
        [ImmediatePostData(true)]
        [DataSourceCriteria("TripType = 1")]
        public TripAllocationMaster DropTripCode
        {
            get { return objDropTripCode; }
            set { SetPropertyValue("DropTripCode", ref objDropTripCode, value);}
        }

        //Property to Store Combined Trip Code
        [ImmediatePostData(true)]
        [DataSourceCriteria("[RouteCode.VehicleRouteDetail][[BoardingPoint] = '@This.PickupPoint'] and TripType = 2")]
        public TripAllocationMaster BothTripCode
        {
            get { return objBothTripCode; }
            set { SetPropertyValue("BothTripCode", ref objBothTripCode, value);}
        }
       
        public Double Deposit
        {
            get { return dblDeposit; }
            set { SetPropertyValue("Deposit", ref dblDeposit, value); }
        }

        /// <summary>
        /// The UI shows the deposit flag as read-only, so it is changed only through code.
        /// </summary>
        [Appearance("IsDepositPaid", Enabled = false)] 
        public Boolean IsDepositPaid
        {
            get { return boolIsDepositPaid; }
            set { SetPropertyValue("IsDepositPaid", ref boolIsDepositPaid, value); }
        }

        [RuleRequiredField("RuleRequiredField for TransportEntryDetail.EffectiveFrom", DefaultContexts.Save)]
        public DateTime EffectiveFrom
        {
            get { return dtpEffectiveFrom; }
            set { SetPropertyValue("EffectiveFrom", ref dtpEffectiveFrom, value); }
        }

        /// <summary>
        /// The Status lookup is restricted to ConstantInfo rows of the same constant group that
        /// fnAssignStatus queries.
        /// </summary>
        [DataSourceCriteria("constantName=120")]
        public ConstantInfo Status
        {
            get { return objStatus; }
            set
            {
                SetPropertyValue<ConstantInfo>("Status", ref objStatus, value);
            }
        }

        /// <summary>
        /// StopDate is required only when the status short code is 'S'. For other statuses it may
        /// stay at the default DateTime.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportEntryDetail.StopDate", DefaultContexts.Save, TargetCriteria = "Status.ShortDesc='S'")]
        public DateTime StopDate
        {
            get { return dtpStopDate; }
            set { SetPropertyValue("StopDate", ref dtpStopDate, value); }
        }

        /// <summary>
        /// Like StopDate, Reason is required on save only for the 'S' status.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportEntryDetail.Reason", DefaultContexts.Save, TargetCriteria = "Status.ShortDesc='S'")]
        public String Reason
        {
            get { return strReason; }
            set { SetPropertyValue("Reason", ref strReason, value); }
        }

        /// <summary>
        /// In this class TripType is stored on its own and is not derived from the trip code
        /// properties.
        /// </summary>
        public eTripType TripType
        {
            get { return objTripType; }
            set { SetPropertyValue("TripType", ref objTripType, value); }
        }
        eTripType objTripType;

        public ConstantInfo FeeIndexFrom
        {
            get { return objFeeIndexFrom; }
            set { SetPropertyValue("FeeIndexFrom", ref objFeeIndexFrom, value); }
        }
        ConstantInfo objFeeIndexFrom;

        public ConstantInfo FeeIndexTo
        {
            get { return objFeeIndexTo; }
            set { SetPropertyValue("FeeIndexTo", ref objFeeIndexTo, value); }
        }
        ConstantInfo objFeeIndexTo;

        public String PickupBusNo
        {
            get { return strPickupBusNo; }
            set { SetPropertyValue("PickupBusNo", ref strPickupBusNo, value); }
        }
        String strPickupBusNo;

        public String DropBusNo
        {
            get { return strDropBusNo; }
            set { SetPropertyValue("DropBusNo", ref strDropBusNo, value); }
        }
        String strDropBusNo;

        /// <summary>
        /// Assign Status as 'Active'
        /// </summary>
        public void fnAssignStatus()
        {
            // Like Rate, this method depends on the instance already being registered with an
            // object space.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null)
            {
                return;
            }
            else
            {
                // The criteria string is built with string.Format, which inserts 120 into the
                // constantName comparison together with ShortDesc 'A'. FindObject gives null when
                // nothing matches, and Status is then cleared.
                ConstantInfo objValue = ObjectSpace.FindObject<ConstantInfo>
                (CriteriaOperator.Parse(string.Format
                ("constantName = '{0}' and ShortDesc= 'A'", 120), new object[0]));
                // Assigning through the property rather than the field runs SetPropertyValue, so
                // the change is tracked and announced like a user edit.
                Status = objValue;
            }
        }
    }
}
