/*
 * Defines a flat persisted row of fee-collection details where student, class, section, bus stop
 * and fee data are held as plain text, not references. Only AcademicYearId and SchoolId are object
 * references, kept in the property bag through GetPropertyValue/SetPropertyValue and required on
 * save while hidden from views. The class adds no construction logic beyond the base call.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;

using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// The default display property is StudentName, which here is a plain string.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("StudentName")]
    public class FeeCollection : BasePersistentObject
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public FeeCollection(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Free text with no validation or fixed set of values.
        /// </summary>
        public string SceenType { get; set; }

        /// <summary>
        /// Two receipt numbers are kept side by side as strings, separate from any sequential
        /// numbering.
        /// </summary>
        public string ReceiptNo { get; set; }

        public string FeeReceiptNo { get; set; }

        /// <summary>
        /// Auto-property, so nothing defaults it; a new row starts at DateTime.MinValue.
        /// </summary>
        public DateTime ReceiptDate {get; set;}

        public string StudentName { get; set; }

        public string AdmissionNo { get; set; }

        public string ClassName { get; set; }

        public string SectionName { get; set; }

        public string BusStopName { get; set; }

        public string FeeIndex {get; set;}

        public string FeeName {get; set;}

        /// <summary>
        /// Stored as a double with no validation or range check.
        /// </summary>
        public Double Amount {get; set;}

        [DataSourceCriteria("constantName = 77")]
        public string PaymentType { get; set; }

        /// <summary>
        /// Required on save but hidden in both views, so it must be assigned in code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeCollection.AcademicYearId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearId", value);
            }
        }

        [RuleRequiredField("RuleRequiredField for FeeCollection.SchoolId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue<School>("SchoolId", value);
            }
        }

        /// <summary>
        /// Unlike the DataLocation reference on ActivityReceipt, this is a plain required string,
        /// visible only in the list view.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FeeCollection.DataInput", DefaultContexts.Save), VisibleInListView(true), VisibleInDetailView(false)]
        public string DataInput { get; set; }

    }

}
