/*
 * Describes one allocation of a vehicle to a route for a numbered trip, within a school and
 * academic year. Creation stamps the entry date, EntryNo is computed from the inherited sequential
 * number, and TripCode builds a readable label from session, type, trip number and the vehicle's
 * registration. Save rules require every field and forbid a second allocation with the same
 * session, type, vehicle, route and trip number. The enums for session, type and status are nested
 * in this class.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Transport;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Master;
namespace ZalroTor.Module.BusinessObjects.Transport
{
    /// <summary>
    /// SkipNullOrEmptyValues is false, so rows with an unset vehicle or route still count toward
    /// uniqueness; the same vehicle and route may repeat only with a different session, type or
    /// trip number.
    /// </summary>
    [DefaultClassOptions,
     NavigationItem("Transport"),
     System.ComponentModel.DisplayName("Trip Allocation"),
     DefaultProperty("TripCode"),
     RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for TripAllocationMaster.TripSession+TripType+VehicleName+RouteCode+TripNo", DefaultContexts.Save, "TripSession, TripType, VehicleName,RouteCode,TripNo", SkipNullOrEmptyValues = false)
     ]

    public class TripAllocationMaster : BasePersistentObject, ISchoolDependent, IAcademicYearDependent

    {
        public TripAllocationMaster(Session session)
            : base(session) { }


        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // EntryDate defaults to the local date and time at the moment the object is created,
            // not at save.
            EntryDate = DateTime.Now;
        }

        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public Int32 EntryNo
        {
            get
            {
                // The value comes from the SequentialNumber alias; when that evaluates to null the
                // getter returns 1 instead.
                object tempObject = EvaluateAlias("EntryNo");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else { return 1; }
            }
        }

        DateTime dtpEntryDate;
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.EntryDate", DefaultContexts.Save)]
        public DateTime EntryDate
        {
            get { return dtpEntryDate; }
            set { SetPropertyValue("EntryDate", ref dtpEntryDate, value); }
        }


        private eTripSession enTripSession;
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.TripSession", DefaultContexts.Save)]
        public eTripSession TripSession
        {
            get
            {
                return enTripSession;
            }

            set
            {
                SetPropertyValue<eTripSession>("TripSession", ref enTripSession, value);
            }
        }
        private eTripType enTripType;
        /// <summary>
        /// ImmediatePostData sends a changed trip type to the view at once, so dependent display
        /// such as TripCode is refreshed without waiting for focus to leave.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.TripType", DefaultContexts.Save),
        ImmediatePostData
        ]
        public eTripType TripType
        {
            get
            {
                return enTripType;
            }

            set
            {
                SetPropertyValue<eTripType>("TripType", ref enTripType, value);
            }
        }

        /// <summary>
        /// objRouteName is the backing field of RouteCode, and intTripNo and objVehicleName back
        /// TripNo and VehicleName.
        /// </summary>
        private VehicleRouteMaster objRouteName;

        private Int32 intTripNo;
        private VehicleRegister objVehicleName;
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.VehicleName", DefaultContexts.Save),
        ImmediatePostData(true)
        ]
        public VehicleRegister VehicleName
        {
            get { return objVehicleName; }
            set
            {
                SetPropertyValue("VehicleName", ref objVehicleName, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.TripNo", DefaultContexts.Save),
        ImmediatePostData
        ]
        public Int32 TripNo
        {
            get { return intTripNo; }
            set { SetPropertyValue("TripNo", ref intTripNo, value); }
        }

        public string MyTripCode { get; set; }

        public string TripCode
        {
            get

            {
                // Without a vehicle the code is empty; otherwise it is joined with slashes, e.g.
                // session Morning, type Pickup, trip 2 and registration X give Morning / Pickup /
                // Trip-2 / X.
                if (VehicleName == null)
                    return "";
                else
                    return TripSession.ToString() + " / " + TripType.ToString() + " / Trip-" + TripNo.ToString() + " / " + VehicleName.RegistrationNo;

            }
        }
        /// <summary>
        /// RouteCode is part of the uniqueness key, and ImmediatePostData refreshes the view as
        /// soon as a route is picked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.RouteCode", DefaultContexts.Save),
        ImmediatePostData(true)
        ]
        public VehicleRouteMaster RouteCode
        {
            get { return objRouteName; }
            set
            {
                SetPropertyValue("RouteCode", ref objRouteName, value);
            }
        }

        /// <summary>
        /// StartTime and EndTime are time-of-day spans stored independently, and the shown rules
        /// only require them to be present.
        /// </summary>
        private TimeSpan dtStartTime;
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.StartTime", DefaultContexts.Save)]
        public TimeSpan StartTime
        {
            get { return dtStartTime; }
            set { SetPropertyValue<TimeSpan>("StartTime", ref dtStartTime, value); }
        }

        private TimeSpan dtEndTime;
        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.EndTime", DefaultContexts.Save)]
        public TimeSpan EndTime
        {
            get { return dtEndTime; }
            set { SetPropertyValue<TimeSpan>("EndTime", ref dtEndTime, value); }
        }
        private eTripAllocationstatus objTripAllocationStatus;

        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.TripAllocationStatus", DefaultContexts.Save)]
        public eTripAllocationstatus TripAllocationStatus
        {
            get { return objTripAllocationStatus; }
            set { SetPropertyValue<eTripAllocationstatus>("TripAllocationStatus", ref objTripAllocationStatus, value); }
        }

        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.AcademicYearId", DefaultContexts.Save),
        VisibleInDetailView(false),
        VisibleInListView(false)
        ]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for TripAllocationMaster.SchoolId", DefaultContexts.Save),
        VisibleInDetailView(false),
        VisibleInListView(false)
        ]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        /// <summary>
        /// The enums are nested types, so code outside this class refers to them as
        /// TripAllocationMaster.eTripSession and so on.
        /// </summary>
        public enum eTripAllocationstatus : int
        {
            Active, Deactive
        }

        /// <summary>
        /// No explicit values are given, so members number from 0 in declaration order, e.g.
        /// Morning is 0 and AfterNoon is 3, and a new field defaults to the first member.
        /// </summary>
        public enum eTripSession : int
        {
            Morning, Evening, Both, AfterNoon
        }
        public enum eTripType : int
        {
            Pickup, Drop, Both
        }

    }
}
