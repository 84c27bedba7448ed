/*
 * Defines the XAF domain component for a staff travel advance: an employee, the trip's days and
 * places, and the amount advanced. Department, designation and grade are read-only values
 * calculated through the chosen employee, so they follow any change to EmployeeName. On save, the
 * rules require an employee and places and need days and amount above zero. Through its base
 * interfaces each record also carries a school, a user restriction, a user-friendly id and a
 * sequential number.
 */
using System;
using System.Drawing;
using System.Linq;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Staff Advance/Salary")]
    [VisibleInReports(true)]
    public interface ITravelAdvance : ISchoolDependent, IRestrictForUserDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber
    {
        #region SNo
        /// <summary>
        /// SNo is SequentialNumber from ISupportSequentialNumber converted to int with ToInt. It is
        /// read-only and hidden in the detail view.
        /// </summary>
        [VisibleInDetailView(false)]
        [XafDisplayName("S No")]
        [DevExpress.ExpressApp.DC.Calculated("ToInt(SequentialNumber)")]
        int SNo { get; }
        #endregion SNo

        #region AdvanceCode
        string Code { get; }
        #endregion AdvanceCode

        #region AdvanceDate
        DateTime AdvanceDate { get; set; }
        #endregion AdvanceDate

        #region EmployeeName
        /// <summary>
        /// The criteria narrows the lookup list to employees whose Status is 'Active'. It filters
        /// the editor's choices, not a value that is already saved.
        /// </summary>
        [RuleRequiredField("TravelAdvanceEmployeeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeName Is Required")]
        [DataSourceCriteria("Status = 'Active'")]
        IEmployeeMaster EmployeeName { get; set; }
        #endregion EmployeeName

        #region Department Lookup
        /// <summary>
        /// Department, Designation and Grade are calculated through EmployeeName. They are empty
        /// until an employee is chosen and cannot be edited directly.
        /// </summary>
        [DevExpress.ExpressApp.DC.Calculated("EmployeeName.Department")]
        IDepartment Department { get; }
        #endregion Department Lookup

        #region Designation
        [DevExpress.ExpressApp.DC.Calculated("EmployeeName.Designation")]
        IDesignation Designation { get; }
        #endregion Designation

        #region Grade
        [DevExpress.ExpressApp.DC.Calculated("EmployeeName.Grade")]
        IEMPGrade Grade { get; }
        #endregion Grade

        #region AdvanceDays
        /// <summary>
        /// GreaterThan 0 rejects zero and negative values on save: 0 fails and 1 passes.
        /// </summary>
        [RuleValueComparison("TravelAdvanceDaysMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Travel Days must be greater than zero")]
        int TravelDays { get; set; }
        #endregion AdvanceDays

        #region AdvancePlaces
        [RuleRequiredField("TravelAdvancePlacesIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Travel Places Is Required")]
        [Size(255)]
        string TravelPlaces { get; set; }
        #endregion AdvancePlaces

        #region AdvanceAmount
        [RuleValueComparison("TravelAdvanceAmountMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, CustomMessageTemplate = "Advance Amount must be greater than zero")]
        decimal Amount { get; set; }
        #endregion AdvanceAmount

        #region Comments
        /// <summary>
        /// Unlimited size lets Comments hold text longer than the 255 characters allowed for
        /// TravelPlaces.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        string Comments { get; set; }
        #endregion Comments
    }
}
