/*
 * Defines the persisted record for a fee collected against a student for an activity. A new
 * receipt gets today's date through a session-evaluated criteria function and is marked editable.
 * It is also tied to the logged-in user's staff and user-access records, looked up through the
 * object space it belongs to. The receipt number is read back from the persistent alias
 * SequentialNumber and formatted into ReceiptCode with a class prefix. Non-persistent flags copied
 * from Captions (Admin, PayableEdit, FeeDateVisible) feed the Appearance rules that lock the date,
 * amount and cancel fields. Setting Cancel stamps CancelDate with the current time.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System;
using System.Linq;
using System.Drawing;
using System.Data.SqlClient;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.ConditionalAppearance;


using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Demos;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.SystemModule;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    /// <summary>
    /// The list view opens on Filter1, the only filter with the default flag, so only today's
    /// receipts show at first; the week filters span the week's start plus five days. Cancelled
    /// rows are drawn red with strikeout on every item.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [System.ComponentModel.DisplayName("ActivityReceipt")]
    [DefaultProperty("ReceiptNo")]
    [Hint(" Receipt Not PrintOut  DarkBlue & Bold / Function Key F12 Student Fees Due /  Function Key F11 Direct Print / Cancel Receipt Red Colour & Strikeout / Direct Tally Posting Key F9", ViewType.Any)]
    [Appearance("ActivityReceipt Cancel Receipt No", TargetItems ="*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [ListViewFilter("Filter1", "[ReceiptDate] = LocalDateTimeToday()", "Today          ", true, Index = 1)]
    [ListViewFilter("Filter2", "[ReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -3)  AND [ReceiptDate] < LocalDateTimeToday()", "In three Days  ", Index = 2)]
    [ListViewFilter("Filter3", "[ReceiptDate] >= ADDDAYS(LocalDateTimeToday(), -14) AND [ReceiptDate] < LocalDateTimeToday()", "In two Weeks   ", Index = 3)]
    [ListViewFilter("Filter4", "[ReceiptDate] >= LocalDateTimeThisWeek() AND [ReceiptDate] <= ADDDAYS(LocalDateTimeThisWeek(), 5)", "This Week      ", Index = 4)]
    [ListViewFilter("Filter5", "[ReceiptDate] >= LocalDateTimeLastWeek() AND [ReceiptDate] <= ADDDAYS(LocalDateTimeLastWeek(), 5)", "The last Week  ", Index = 5)]
    [ListViewFilter("Filter6", "[ReceiptDate] >= LocalDateTimeThisMonth() AND [ReceiptDate] < LocalDateTimeNextMonth()", "This Month     ", Index = 6)]
    [ListViewFilter("Filter7", "", "This Year", Index = 7)]
    public class ActivityReceipt : BasePersistentObject, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        // Filled by getuser from the XPObjectSpace that owns this object, and left null when no
        // such object space is found.
        protected IObjectSpace ObjectSpace { get; set; }

        StudentSection objStudentName;
        string strReceiptNo;
        DateTime dtpReceiptDate;
        StudentApplication ObjStudentApplication;
        FeeMaster objFeeName;
        Double dblAmount;
        Boolean boolCancel;

        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool Admin { get; private set; } = Captions.IsAdministrator;
        // Set to true only in OnDeleting.
        bool IsDelete = false;

        // Reset by the StudentName setter; it ends true only when the student is cleared to null.
        bool NameSelected = false;
       
        // Starts from Captions.EditReceiptPayable, but AfterConstruction forces it true for new
        // receipts and OnLoaded forces it true for unnumbered ones. When false, the Amount
        // appearance rule disables the field.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        // When false, the ReceiptDate appearance rule disables date editing.
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool FeeDateVisible { get; } = Captions.GlobalSeqDateChange;

        public ActivityReceipt(Session session)
            : base(session)
        {
            
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The date is built from the LocalDateTimeToday criteria function and evaluated
            // through the Session, instead of being read from DateTime.Now.
            DevExpress.Data.Filtering.CriteriaOperator date = new DevExpress.Data.Filtering.FunctionOperator(DevExpress.Data.Filtering.FunctionOperatorType.LocalDateTimeToday);

            DateTime dt = (DateTime)Session.Evaluate(typeof(XPObjectType), date, null);
            // Only the date part is kept, so the receipt matches the "[ReceiptDate] =
            // LocalDateTimeToday()" list filter.
            ReceiptDate = dt.Date;
            PayableEdit = true;
            // Runs after base.AfterConstruction so the object is already set up when its object
            // space is searched.
            getuser();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Refreshed on every load because the property initializer only runs once per
            // instance.
            Admin = Captions.IsAdministrator;
            
            // A number of 0 means the SequentialNumber alias gave nothing yet, so the amount stays
            // editable.
            if (ReceiptNo == 0)
                PayableEdit = true;
        }

        protected override void OnSaving()
        {
            base.OnSaving();  
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
            IsDelete = true;
        }
        
        // Looks up the staff member linked to Captions.GlobalUserName and the UserAccess row whose
        // Oid matches CurrentUserId(). If either lookup finds nothing, ReceiptPerson keeps its
        // value or UserInput becomes null. With no object space, both stay unset.
        void getuser()
        {
            
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            UserAccess objuser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
            if (objuser != null)
              ReceiptPerson = objuser.StaffName;
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        // Read-only: the value comes from evaluating the SequentialNumber alias and is converted
        // through a string, so a null alias yields 0 and an alias of 57 yields 57.
        [RuleRequiredField("RuleRequiredField for ActivityReceipt.ReceiptNo", DefaultContexts.Save), PersistentAlias("SequentialNumber")]
        public int ReceiptNo
        {
            get
            {
                string strReceiptNo = Convert.ToString(EvaluateAlias("ReceiptNo"));
                if (!string.IsNullOrEmpty(strReceiptNo))
                    return Convert.ToInt32(strReceiptNo);
                else
                    return 0;
            }
        }

        // Pads the number to at least four digits after the class prefix. With a prefix "AR", 57
        // gives "AR0057" and 12345 gives "AR12345". Each read also overwrites the strReceiptNo
        // field.
        public string ReceiptCode
        {
            get
            {
                string strCode = PrefixCode(base.ClassInfo, "");
                strReceiptNo = Convert.ToString(ReceiptNo);
                strReceiptNo = strCode + strReceiptNo.PadLeft(4, '0');

                return strReceiptNo;
            }
        }

        [RuleRequiredField("RuleRequiredField for ActivityReceipt.ReceiptDate", DefaultContexts.Save), Appearance("Disable ActivityReceipt.ReceiptDate", Enabled = false, Criteria = "FeeDateVisible= 'False'")]
        public DateTime ReceiptDate
        {
            get { return dtpReceiptDate; }
            set { SetPropertyValue("ReceiptDate", ref dtpReceiptDate, value); }
        }

        // Plain auto-property with no change tracking through SetPropertyValue.
        public eMonth Month { get; set; }

        [RuleRequiredField("RuleRequiredField for ActivityReceipt.StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            // Going through SetPropertyValue raises change notification before the name flag is
            // recomputed.
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value);
                NameSelected = false;
                if (objStudentName == null)
                    NameSelected = true;
            }
        }

        // The lookup only offers ERPMaster rows whose MasterName equals 85.
        [RuleRequiredField("RuleRequiredField for ActivityReceipt.ActivityFeeName", DefaultContexts.Save), DataSourceCriteria("MasterName == 85")]
        public ERPMaster ActivityFeeName { get; set; }

        // ImmediatePostData posts each edit at once, so the computed RupeesInWords stays current.
        // The field locks once the receipt is cancelled or PayableEdit is false.
        [RuleRequiredField("RuleRequiredField for ActivityReceipt.Amount", DefaultContexts.Save), ImmediatePostData, Appearance("Disable ActivityReceipt.Amount", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        public Double Amount
        {
            get { return dblAmount; }
            set
            {
                SetPropertyValue<Double>("Amount", ref dblAmount, value);
            }
        }
      
        public ePaymentMode PaymentMode { get; set; }
        
        public string PaymentRef { get; set; }

        // Computed on every read rather than stored. Amount is cast to int, so 1250.75 is spelled
        // as 1250. If the helper returns null, the text falls back to "Rupees Only".
        [RuleRequiredField("RuleRequiredField for ActivityReceipt.RupeesInWords", DefaultContexts.Save), VisibleInListView(false)]
        public string RupeesInWords
        {
            get
            {
                string strInWords = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)Amount);
                if (strInWords != null)
                    return strInWords;
                else
                    return "Rupees Only";
            }
        }
        
        // Stored through the GetPropertyValue/SetPropertyValue property bag and hidden in both
        // views, yet required on save, so it must be assigned outside the detail view.
        [RuleRequiredField("RuleRequiredField for ActivityReceipt.AcademicYearId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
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

        [RuleRequiredField("RuleRequiredField for ActivityReceipt.SchoolId", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false)]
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

        // Locked once Cancel is true or the user is not an administrator, so only administrators
        // can cancel and a cancellation cannot be reversed from the view.
        [Appearance("Disable ActivityReceipt.Cancel", Enabled = false, Criteria = "Cancel = 'True' or Admin = 'false'")]
        public Boolean Cancel
        {
            get { return boolCancel; }
            set
            {
                // CancelDate takes the current time when the receipt is newly cancelled, not while
                // it is loaded from storage.
                if (SetPropertyValue<Boolean>("Cancel", ref boolCancel, value) && !IsLoading && value)
                    CancelDate = DateTime.Now;
            }
        }

       
        // Filled by getuser from the matched UserAccess record's StaffName, and hidden from both
        // views.
        [Appearance("Disable ActivityReceipt.ReceiptPerson", Enabled = false), VisibleInListView(false), VisibleInDetailView(false)]
        public StaffMaster ReceiptPerson { get; set; }
                
        // Shown read-only; its value is written by the Cancel setter.
        [VisibleInListView(false), VisibleInDetailView(true), Appearance("Disable ActivityReceipt.CancelDate", Enabled = false)]
        public DateTime CancelDate { get; set; }        

        // Required on save but hidden in the detail view, so the value has to be assigned in code.
        [RuleRequiredField("RuleRequiredField for ActivityReceipt.DataInput", DefaultContexts.Save), VisibleInListView(true), VisibleInDetailView(false)]
        public DataLocation DataInput
        {
            get
            {
                return GetPropertyValue<DataLocation>("DataInput");
            }
            set
            {
                SetPropertyValue<DataLocation>("DataInput", value);
            }
        }

        // Set by getuser to the UserAccess record of the current user id.
        [VisibleInListView(true), VisibleInDetailView(false)]
        public UserAccess UserInput
        {
            get
            {
                return GetPropertyValue<UserAccess>("UserInput");
            }
            set
            {
                SetPropertyValue<UserAccess>("UserInput", value);
            }
        }
        
        // Read-only in views; nothing in this class assigns it.
        [Appearance("Disable ActivityReceipt.PostingNo", Enabled = false)]
        public string PostingNo { get; set; }

        // Shown only in the list view, and not editable there.
        [VisibleInListView(true), VisibleInDetailView(false), Appearance("Disable ActivityReceipt.PostingStatus", Enabled = false)]
        public eTallyPost PostingStatus { get; set; }
    }
}
