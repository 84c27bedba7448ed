/*
 * Defines the parameter objects for XAF reports. Each class is a [DomainComponent] subclass of
 * ReportParametersObjectBase. Its public properties are the values a user fills in before a report
 * runs, and its GetCriteria turns those values into a DevExpress CriteriaOperator that filters the
 * report's data rows. Apart from the birthday parameters, every GetCriteria parses a string whose
 * positional ? placeholders are bound, in order, to the property values. When the current user's
 * Receipt setting is not None, that filter is then ANDed with an In filter over the school's
 * ShowReceipt values. Every GetSorting returns an empty array, and a small abstract helper lists
 * the concrete descendants of a type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.AuditTrail;
using DevExpress.Persistent.AuditTrail.Base;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.Win.Design_Report.Controller
{
    /// <summary>
    /// Holds only a static helper. None of the parameter classes below derive from it.
    /// </summary>
    public abstract class BaseDomainLogic
    {
        /// <summary>
        /// Looks up the XAF type info for the given type, asks ReflectionHelper for its
        /// descendants, and keeps only those that are not abstract, returning their CLR types.
        /// </summary>
        protected static IEnumerable<Type> FindTypeDescenants(Type type)
        {
            // The LINQ query is deferred, so the descendant search runs again each time the result
            // is enumerated rather than once when the method returns.
            var result = from info in ReflectionHelper.FindTypeDescendants(XafTypesInfo.Instance.FindTypeInfo(type)) where !info.IsAbstract select info.Type;
            return result;
        }
    }
    /// <summary>
    /// Report parameters that select students by birthday within one month, limited to the current
    /// academic year and the current user's school.
    /// </summary>
    [DomainComponent]
    public class RptParameterBrithDay : ReportParametersObjectBase
    {
        public RptParameterBrithDay(IObjectSpace objectSpace, Type reportDataType) : base(objectSpace,reportDataType)
        {

        }
        /// <summary>
        /// Plain ints with no range check here, both 0 by default. GetDay yields 1 to 31, so with
        /// both left at 0 the inclusive Between matches no row.
        /// </summary>
        public int StartDay { get; set; }
        public int EndDay { get; set; }
        /// <summary>
        /// Bound as the third placeholder and compared with GetMonth of the birthday, which reaches
        /// the row through StudentName.ApplicationNo.
        /// </summary>
        public ZalroTor.Module.BusinessObjects.eMonth Month { get; set; }
        public override CriteriaOperator GetCriteria()
        {
            // The three values fill the placeholders in order. With StartDay 5, EndDay 20 and a
            // chosen Month, students born on days 5 through 20 of that month match. If StartDay
            // exceeds EndDay, Between matches nothing.
            return CriteriaOperator.Parse("[AcademicYearId] = CurrentAcademicYearId() And [SchoolId] = CurrentUserSchoolId() And GetDay([StudentName.ApplicationNo.Birthday]) Between(?, ?) And GetMonth([StudentName.ApplicationNo.Birthday]) = ? " ,this.StartDay, this.EndDay, this.Month);           
           
        }
        public override SortProperty[] GetSorting()
        {
             // A fresh zero-length array, so these parameters add no sort order of their own.
             SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }     
    }
    /// <summary>
    /// Report parameters for fee rows of one bus stop, within a fee index range and under one
    /// FeeUnder value, on receipts that are not cancelled.
    /// </summary>
    [DomainComponent]
    public class RptParameterBusStopName : ReportParametersObjectBase
    {
        public RptParameterBusStopName(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        /// <summary>
        /// The DataSourceCriteria narrows the objects offered for this lookup. From and To share
        /// the same set, and their IndexValue values become the bounds of the range.
        /// </summary>
        [DataSourceCriteria("constantName = 121")]
        public  BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public  BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 52")]
        public BusinessObjects.Master.ConstantInfo FeeUnder { get; set; }
        /// <summary>
        /// Bus stops come from ERPMaster entries narrowed by their own filter, not from
        /// ConstantInfo.
        /// </summary>
        [DataSourceCriteria("MasterName = 36")]
        public BusinessObjects.Master.ERPMaster BusStop { get; set; }
        public override CriteriaOperator GetCriteria()
        {
            // The code expects the current user to be a UserAccess, because access is read on the
            // next lines without a null check.
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Placeholders bind in array order: the two IndexValue bounds, then FeeUnder, then
            // BusStop. The last two are compared as objects. Between is inclusive, so bounds 1 and
            // 3 keep rows whose fee index is 1, 2 or 3. An unset FromFeeIndex or ToFeeIndex throws
            // when its IndexValue is read.
            CriteriaOperator criteria = CriteriaOperator.Parse("[FeeIndex.IndexValue] Between(?, ?) And [FeeName.FeeUnder] = ? And [ReceiptNo.Cancel] = False And [Payable] > 0.0 and [ReceiptNo.StudentName.BusStopName] = ?", new object[] { this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue, this.FeeUnder, this.BusStop });
            // For any Receipt setting other than None, rows must also have a receipt screen type
            // found in the school's ShowReceipt values.
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("ReceiptNo.FeeReceiptScreenType", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            // No sort is imposed by this parameters object.
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Same filter as RptParameterBusStopName without the bus stop condition, so fee rows for every
    /// stop are included.
    /// </summary>
    [DomainComponent]
    public class RptParameterAllBusStopName : ReportParametersObjectBase
    {
        public RptParameterAllBusStopName(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 52")]
        public BusinessObjects.Master.ConstantInfo FeeUnder { get; set; }
        
        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Three placeholders here: the two index bounds and FeeUnder. Payable must be strictly
            // above zero, so rows with nothing payable drop out.
            CriteriaOperator criteria = CriteriaOperator.Parse("[FeeIndex.IndexValue] Between(?, ?) And [FeeName.FeeUnder] = ? And [ReceiptNo.Cancel] = False And [Payable] > 0.0 ", new object[] { this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue, this.FeeUnder });
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("ReceiptNo.FeeReceiptScreenType", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Report parameters for fee rows in one academic year within a fee index range, on receipts
    /// that are not cancelled.
    /// </summary>
    [DomainComponent]
    public class RptparameterTermWiseFee : ReportParametersObjectBase
    {
        public RptparameterTermWiseFee(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        /// <summary>
        /// A lookup object rather than an id. It is compared with the receipt's AcademicYearId, so
        /// the year is taken from the receipt, not from the fee row.
        /// </summary>
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }

        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // The array order must follow the string: year first, then the lower and upper index
            // bounds.
            CriteriaOperator criteria = CriteriaOperator.Parse("[ReceiptNo.AcademicYearId] = ? and [FeeIndex.IndexValue] Between(?, ?) And [ReceiptNo.Cancel] = False And [Payable] > 0.0 ", new object[] {this.AcademicYearId, this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue });
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("ReceiptNo.FeeReceiptScreenType", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Report parameters for outstanding balances by academic year, class range and fee index
    /// range.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeDetailsArrear : ReportParametersObjectBase
    {
        public RptparameterFeeDetailsArrear(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }       
        /// <summary>
        /// The Hierarchy of these two classes bounds the inclusive class range. Both must be set,
        /// since Hierarchy is read from each.
        /// </summary>
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }    
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }

        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Five placeholders in order: year, class bounds, fee bounds. BalanceAmount above zero
            // keeps only rows still owing. AcademicYearId and ClassName are read from the row
            // itself, and no receipt cancel flag is tested.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?)  And [BalanceAmount] > 0.0 ", new object[] {this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy,  this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue });
            // Here the screen-type restriction is applied to the row's CollectOn property instead
            // of a receipt's FeeReceiptScreenType.
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Same ranges as the arrear parameters, but selects rows with something paid.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeDetailsCollection : ReportParametersObjectBase
    {
        public RptparameterFeeDetailsCollection(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }

        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // PaidAmount above zero replaces the balance test, so a row with both a paid part and
            // a balance can appear here and in the arrear report.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?)  And [PaidAmount] > 0.0 ", new object[] { this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy, this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue });
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Same ranges again with no amount condition, so paid, unpaid and zero rows within the ranges
    /// are all included.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeDetailsOverall : ReportParametersObjectBase
    {
        public RptparameterFeeDetailsOverall(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }

        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Only the year and the two inclusive ranges filter the rows here.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?) ", new object[] { this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy, this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue });
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Arrear parameters narrowed further by FeeUnder and by the student's Status.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeDetailsArrear_Feeunder : ReportParametersObjectBase
    {
        public RptparameterFeeDetailsArrear_Feeunder(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }
        [DataSourceCriteria("constantName = 52")]
        public BusinessObjects.Master.ConstantInfo FeeUnder { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }
        /// <summary>
        /// Status choices come from their own ConstantInfo set and are compared as an object with
        /// StudentName.Status.
        /// </summary>
        [DataSourceCriteria("constantName = 34")]
        public BusinessObjects.Master.ConstantInfo Status { get; set; }
        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Seven placeholders bind in order: year, two class bounds, two fee bounds, FeeUnder,
            // Status. Reordering either the string or the array pairs values with the wrong
            // fields.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?)  And [FeeName.FeeUnder] = ? And [BalanceAmount] > 0.0 and [StudentName.Status] =?", new object[] { this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy,  this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue ,this.FeeUnder,this.Status});
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Collection counterpart of the FeeUnder arrear parameters: PaidAmount above zero instead of
    /// BalanceAmount, with the same FeeUnder and Status conditions.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeDetailsCollection_Feeunder : ReportParametersObjectBase
    {
        public RptparameterFeeDetailsCollection_Feeunder(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }
        [DataSourceCriteria("constantName = 52")]
        public BusinessObjects.Master.ConstantInfo FeeUnder { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }
        [DataSourceCriteria("constantName = 34")]
        public BusinessObjects.Master.ConstantInfo Status { get; set; }
        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Same seven-value order as the arrear version. Only the amount column differs.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?)  And [FeeName.FeeUnder] = ? And [PaidAmount] > 0.0 and [StudentName.Status] =?", new object[] { this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy,  this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue,this.FeeUnder,this.Status});
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Overall parameters narrowed by FeeUnder, with no Status and no amount condition.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeDetailsOverall_FeeUnder : ReportParametersObjectBase
    {
        public RptparameterFeeDetailsOverall_FeeUnder(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }
        [DataSourceCriteria("constantName = 52")]
        public BusinessObjects.Master.ConstantInfo FeeUnder { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }
        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Six values: year, class bounds, fee bounds, then FeeUnder.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?)  And [FeeName.FeeUnder] = ? ", new object[] { this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy, this.FromFeeIndex.IndexValue, this.ToFeeIndex.IndexValue, this.FeeUnder });
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Fee row parameters for students who have a bus stop, within a class range, a month range and
    /// one FeeUnder value.
    /// </summary>
    [DomainComponent]
    public class RptparameterFeeReceiptDetails_Feeunder : ReportParametersObjectBase
    {
        public RptparameterFeeReceiptDetails_Feeunder(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        /// <summary>
        /// The month lookups are drawn from a different ConstantInfo set, yet their IndexValue
        /// values become the bounds of FeeIndex.IndexValue in GetCriteria.
        /// </summary>
        [DataSourceCriteria("constantName = 50")]
        public BusinessObjects.Master.ConstantInfo FromMonth { get; set; }
        [DataSourceCriteria("constantName = 50")]
        public BusinessObjects.Master.ConstantInfo ToMonth { get; set; }
        public BusinessObjects.Master.ClassMaster FromClassIndex { get; set; }
        public BusinessObjects.Master.ClassMaster ToClassIndex { get; set; }
        [DataSourceCriteria("constantName = 52")]
        public BusinessObjects.Master.ConstantInfo FeeUnder { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }

        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // The fourth and fifth values are FromMonth and ToMonth, filling the FeeIndex range.
            // The final condition keeps only rows whose student has a BusStopName set. No receipt
            // cancel flag is tested here.
            CriteriaOperator criteria = CriteriaOperator.Parse("[AcademicYearId] = ? and [ClassName.Hierarchy] Between(?, ?) and  [FeeIndex.IndexValue] Between(?, ?)   And [FeeName.FeeUnder] = ? And  [Payable] > 0.0 and [ReceiptNo.StudentName.BusStopName] <> null", new object[] { this.AcademicYearId, this.FromClassIndex.Hierarchy, this.ToClassIndex.Hierarchy, this.FromMonth.IndexValue, this.ToMonth.IndexValue, this.FeeUnder});
            // As with the other fee detail parameters, the restriction goes through CollectOn.
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("CollectOn", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }
    /// <summary>
    /// Report parameters for fee rows on receipts dated within a range, in one academic year and
    /// fee index range, excluding cancelled receipts.
    /// </summary>
    [DomainComponent]
    public class RptReceiptDetailsTermWithDateRange : ReportParametersObjectBase
    {
        public RptReceiptDetailsTermWithDateRange(IObjectSpace objectSpace, Type reportDataType)
            : base(objectSpace, reportDataType)
        {

        }
        /// <summary>
        /// Unset DateTime properties hold DateTime.MinValue, so an unset FromDate leaves the range
        /// open at the bottom.
        /// </summary>
        public DateTime FromDate { get; set; }        
        public DateTime ToDate { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo FromFeeIndex { get; set; }
        [DataSourceCriteria("constantName = 121")]
        public BusinessObjects.Master.ConstantInfo ToFeeIndex { get; set; }
        public BusinessObjects.Master.AcademicYearMaster AcademicYearId { get; set; }
        public override CriteriaOperator GetCriteria()
        {
            BusinessObjects.Master.UserAccess access = SecuritySystem.CurrentUser as BusinessObjects.Master.UserAccess;
            // Both bounds are cut to midnight by .Date, and Between is inclusive. A ReceiptDate
            // carrying a time of day on the ToDate day is therefore above the upper bound, while
            // the same time on the FromDate day is within it.
            CriteriaOperator criteria = CriteriaOperator.Parse("[ReceiptNo.AcademicYearId] = ? and [ReceiptNo.ReceiptDate] Between(?, ?) And [FeeIndex.IndexValue] Between(?, ?) And [ReceiptNo.Cancel] = False And [Payable] > 0.0 ", new object[] { this.AcademicYearId,this.FromDate.Date, this.ToDate.Date,this.FromFeeIndex.IndexValue,this.ToFeeIndex.IndexValue });
            // Receipt rows here are restricted through ReceiptNo.FeeReceiptScreenType, as in the
            // bus stop and term parameters.
            if (access.Receipt != BusinessObjects.FeeReceiptScreenType.None)
                criteria = DevExpress.Data.Filtering.CriteriaOperator.And(criteria, new DevExpress.Data.Filtering.InOperator("ReceiptNo.FeeReceiptScreenType", access.School.ShowReceipt));
            return criteria;
        }
        public override SortProperty[] GetSorting()
        {
            // Returns an empty array like every other parameters class in this file, so no
            // ordering is imposed.
            SortProperty[] sortProperties = new SortProperty[0];
            return sortProperties;
        }
    }    
}
