/*
 * Holds one row of a fee due listing as an XPO object that is never stored: the student, class and
 * section, the fee's type, index and name, and its money figures. Most properties keep their
 * values in the object's property store through GetPropertyValue and SetPropertyValue, so setting
 * them raises XPO change notifications. FeeReceipt, FeeReceiptDetails and priority are plain
 * auto-properties that raise none. The session constructor draws Oid values from a static counter,
 * so instances built that way get distinct keys without any database.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

using ZalroTor.Module.BusinessObjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using DevExpress.ExpressApp.Web;
using DevExpress.Xpo.DB;
using System.Data.SqlClient;


using DevExpress.ExpressApp.DC;

using DevExpress.ExpressApp.Model;

using System.Security.Cryptography;
using System.Security.Policy;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp;
using MySql.Data.MySqlClient;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// NonPersistent stops XPO from mapping this class to a table, so the Oid set below comes only
    /// from the counter and never from a saved record.
    /// </summary>
    [NonPersistent]
    public class FeeDueList : XPObject
    {
        /// <summary>
        /// Shared by every instance in the process and never reset here: the first session-built
        /// row gets 1, the second gets 2, and numbering carries on across sessions.
        /// </summary>
        protected static int myOid = 0;
        /// <summary>
        /// Unlike the session constructor, this one leaves the counter and Oid untouched.
        /// </summary>
        protected FeeDueList() : base() { }
        public FeeDueList(Session session) : base(session)
        {
            // Incrementing before the assignment makes the first key 1 rather than 0.
            myOid = myOid + 1;
            base.Oid = myOid;
        }
        /// <summary>
        /// Like the parameterless constructor, this skips the counter, so an object built this way
        /// keeps whatever Oid the base class gives it.
        /// </summary>
        protected FeeDueList(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The string key passed to GetPropertyValue and SetPropertyValue must match the property
        /// name; an unset flag reads as false.
        /// </summary>
        public bool IsAdd
        {
            get
            {
                return GetPropertyValue<bool>("IsAdd");
            }
            set
            {
                SetPropertyValue<bool>("IsAdd", value);
            }
        }
        /// <summary>
        /// These two are plain fields rather than property-store values, so changing them raises no
        /// XPO change notification.
        /// </summary>
        public string FeeReceipt { get; set; }
        public string FeeReceiptDetails { get; set; }
        public string StudentName
        {
            get
            {
                return GetPropertyValue<string>("StudentName");
            }
            set
            {
                SetPropertyValue<string>("StudentName", value);
            }
        }
        public string ClassName
        {
            get
            {
                return GetPropertyValue<string>("ClassName");
            }
            set
            {
                SetPropertyValue<string>("ClassName", value);
            }
        }
        public string SectionName
        {
            get
            {
                return GetPropertyValue<string>("SectionName");
            }
            set
            {
                SetPropertyValue<string>("SectionName", value);
            }
        }
        public string FeeType
        {
            get
            {
                return GetPropertyValue<string>("FeeType");
            }
            set
            {
                SetPropertyValue<string>("FeeType", value);
            }
        }
        public string FeeIndex
        {
            get
            {
                return GetPropertyValue<string>("FeeIndex");
            }
            set
            {
                SetPropertyValue<string>("FeeIndex", value);
            }
        }
        /// <summary>
        /// Like the receipt fields, this is a plain auto-property, and it defaults to 0.
        /// </summary>
        public int priority { get; set; }
        public string FeeName
        {
            get
            {
                return GetPropertyValue<string>("FeeName");
            }
            set
            {
                SetPropertyValue<string>("FeeName", value);
            }
        }
        /// <summary>
        /// The flag defaults to false until it is set.
        /// </summary>
        public bool OptionalSubjectFee
        {
            get
            {
                return GetPropertyValue<bool>("OptionalSubjectFee");
            }
            set
            {
                SetPropertyValue<bool>("OptionalSubjectFee", value);
            }
        }
        /// <summary>
        /// Unset amounts read back as 0.0 through GetPropertyValue.
        /// </summary>
        public double FeeAmount
        {
            get
            {
                return GetPropertyValue<double>("FeeAmount");
            }
            set
            {
                SetPropertyValue<double>("FeeAmount", value);
            }
        }
        public double ConcessionAmount
        {
            get
            {
                return GetPropertyValue<double>("ConcessionAmount");
            }
            set
            {
                SetPropertyValue<double>("ConcessionAmount", value);
            }
        }
        public double ExclusionAmount
        {
            get
            {
                return GetPropertyValue<double>("ExclusionAmount");
            }
            set
            {
                SetPropertyValue<double>("ExclusionAmount", value);
            }
        }
        /// <summary>
        /// Stored as given and not worked out from FeeAmount, ConcessionAmount or ExclusionAmount;
        /// the class keeps no link between these figures.
        /// </summary>
        public double NetAmount
        {
            get
            {
                return GetPropertyValue<double>("NetAmount");
            }
            set
            {
                SetPropertyValue<double>("NetAmount", value);
            }
        }

        public double PaidAmount
        {
            get
            {
                return GetPropertyValue<double>("PaidAmount");
            }
            set
            {
                SetPropertyValue<double>("PaidAmount", value);
            }
        }
        /// <summary>
        /// Kept separately from PaidAmount, so the class does not net refunds against payments.
        /// </summary>
        public double RefundAmount
        {
            get
            {
                return GetPropertyValue<double>("RefundAmount");
            }
            set
            {
                SetPropertyValue<double>("RefundAmount", value);
            }
        }
        /// <summary>
        /// Also stored as given rather than computed from NetAmount, PaidAmount and RefundAmount.
        /// </summary>
        public double BalanceAmount
        {
            get
            {
                return GetPropertyValue<double>("BalanceAmount");
            }
            set
            {
                SetPropertyValue<double>("BalanceAmount", value);
            }
        }
        /// <summary>
        /// Stored as given, like the other amounts, with no check against BalanceAmount.
        /// </summary>
        public double PayableAmount
        {
            get
            {
                return GetPropertyValue<double>("PayableAmount");
            }
            set
            {
                SetPropertyValue<double>("PayableAmount", value);
            }
        }
    }
}
