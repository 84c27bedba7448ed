/*
 * Models a persistent fee receipt that can be issued to a whole class and section, to one enrolled
 * student, or to an enquiry applicant, as chosen by ReceiptTo. That choice drives which lookups
 * are shown and which are required on save, through Appearance and validation attributes whose
 * criteria compare ReceiptTo with the enum's ordinal values 0, 1 and 2. A new receipt takes its
 * date from the database clock and records the issuing staff member and the current user.
 * ReceiptCode, Amount and RupeesInWords are computed on each read from the sequential number and
 * the selected fee. Cancelling disables most fields and stamps a cancel date.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.Model;
using System.Drawing;
using ZalroTor.Module.RupeesInWords;
using DevExpress.ExpressApp.SystemModule;
using System.Linq;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Fees
{
    [DefaultClassOptions]
    [NavigationItem("Fees")]
    [Appearance("MiscellaneousFee Cancel Receipt No", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "Cancel = true", FontColor = "Red", FontStyle = System.Drawing.FontStyle.Strikeout)]
    [System.ComponentModel.DisplayName("Miscellaneous Fee"), System.ComponentModel.DefaultProperty("ReceiptNo")]
    [DevExpress.ExpressApp.Demos.Hint(" Receipt Not PrintOut  DarkBlue & Bold / Function Key F12 Student Fees Due /  Function Key F11 Direct Print / Cancel Receipt Red Colour & Strikeout / Direct Tally Posting Key F9", DevExpress.ExpressApp.ViewType.Any)]
    [RuleCriteria("Amount", DefaultContexts.Save, "Amount>0")]
    [RuleCriteria("RuleCriteria for MiscellaneousFee.StudentName", DefaultContexts.Save, "StudentName != Null", TargetCriteria = "ReceiptTo=1")]
    public class MiscellaneousFee : BasePersistentObject, ZalroTor.Module.Utils.ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent, IDataInputDependent
    {
        /// <summary>
        /// The attribute criteria refer to these members by ordinal: ClassSectionwise is 0,
        /// Studentwise is 1 and General is 2. Reordering or inserting members would change which
        /// fields are shown and required.
        /// </summary>
        public enum Option
        {
            ClassSectionwise,
            Studentwise,
            General
        }
        /// <summary>
        /// Assigned only in AfterConstruction in this class, so it stays null on receipts loaded
        /// from storage.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// Scratch field overwritten on every ReceiptCode read. It holds no state between reads.
        /// </summary>
        string strReceiptNo;
        DateTime dtpReceiptDate;
        Option objReceiptTo;
        StudentSection objStudentName;
        ClassMaster objClassName;
        SectionMaster objSectionName;
        FeeMaster objFeeName;
        double dblAmount;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool PayableEdit { get; private set; } = Captions.EditReceiptPayable;
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool FeeDateVisible { get; } = Captions.GlobalSeqDateChange;
        string strRemarks;
        bool boolCancel;

        public MiscellaneousFee(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // Now() is evaluated through the session against the XPObjectType table, so the time
            // comes from the database server rather than the local machine. Only the date part is
            // kept.
            FunctionOperator foNow = new FunctionOperator(FunctionOperatorType.Now);
            DateTime dtNow = (DateTime)(Session.Evaluate(typeof(XPObjectType), foNow, null));
            ReceiptDate = dtNow.Date;
            // A new receipt is always editable, whatever the global setting says.
            PayableEdit = true;

            // The lookups below need an object space. If the object was created outside one,
            // ReceiptPerson and UserInput are simply left unset.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace != null)
            {
                // Matches on the globally stored user name. If no user matches, ReceiptPerson
                // stays null.
                UserAccess lookupReceiptPerson = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                if (lookupReceiptPerson != null)
                    ReceiptPerson = lookupReceiptPerson.StaffName;

                // CurrentUserId() resolves to the logged-in security user, so UserInput records
                // who created the receipt.
                UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            }
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // A stored receipt that has not yet received a number (0) stays editable. Otherwise
            // PayableEdit keeps the global setting.
            if (ReceiptNo == 0)
                PayableEdit = true;
        }

        /// <summary>
        /// Read-only alias of SequentialNumber. The value is converted to text and then parsed back
        /// to an int.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.ReceiptNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public Int32 ReceiptNo
        {
            get
            {
                string tempValue = Convert.ToString(EvaluateAlias("ReceiptNo"));
                if (tempValue != null)
                    return Convert.ToInt32(tempValue);
                return 0;
            }
        }

        public string ReceiptCode
        {
            get
            {
                // PrefixCode supplies the prefix, and the number is left-padded to four digits.
                // With prefix P and ReceiptNo 37 this gives P0037. Longer numbers are not cut, so
                // 12345 gives P12345.
                string prx = PrefixCode(this.ClassInfo,"");
                strReceiptNo = Convert.ToString(ReceiptNo);
                strReceiptNo = prx + strReceiptNo.PadLeft(4, '0');
                return strReceiptNo;
            }
        }

        /// <summary>
        /// Editing the date is allowed only when the global date-change setting is on.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.ReceiptDate", Enabled = false, Criteria = "FeeDateVisible= 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.ReceiptDate", DefaultContexts.Save)]
        public DateTime ReceiptDate
        {
            get { return dtpReceiptDate; }
            set { SetPropertyValue("ReceiptDate", ref dtpReceiptDate, value); }
        }

        /// <summary>
        /// ImmediatePostData makes the visibility and required rules on the recipient fields
        /// re-evaluate as soon as the option changes.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.ReceiptTo", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.ReceiptTo", DefaultContexts.Save)]
        [ImmediatePostData]
        public Option ReceiptTo
        {
            get
            {
                return objReceiptTo;
            }
            set
            {
                SetPropertyValue<Option>("ReceiptTo", ref objReceiptTo, value);
            }
        }

        /// <summary>
        /// Shown and required only for General (2). The lookup offers enquiries of the user's
        /// school and current academic year with EnquiryTyoe 1.
        /// </summary>
        [Appearance("ApplicantName", AppearanceItemType = "ViewItem", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ReceiptTo in (0,1)")]
        [Appearance("Disable MiscellaneousFee.ApplicantName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.ApplicantName", DefaultContexts.Save, TargetCriteria = "ReceiptTo = 2")]
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId() and EnquiryTyoe = 1")]
        public StudentEnquiry ApplicantName
        {
            get;
            set;
        }

        /// <summary>
        /// Shown and required only for Studentwise (1), a requirement enforced both here and by the
        /// class-level RuleCriteria. Candidates are limited to the current school and year and to
        /// status codes N, A or T.
        /// </summary>
        [Appearance("StudentName", AppearanceItemType = "ViewItem", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ReceiptTo  in (0,2)")]
        [Appearance("Disable MiscellaneousFee.StudentName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.StudentName", DefaultContexts.Save, TargetCriteria = "ReceiptTo = 1")]
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId() and Status.ShortDesc In ('N','A','T')")]
        [ImmediatePostData(true)]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value);
            }
        }

        /// <summary>
        /// Derived from the chosen student's class and read-only. It is null when no student is
        /// selected and is shown only for Studentwise.
        /// </summary>
        [Appearance("CurrentClass", AppearanceItemType = "ViewItem", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ReceiptTo in (0,2)")]
        [PersistentAlias("StudentName.ClassName")]
        [ImmediatePostData()]
        public ClassMaster CurrentClass
        {
            get
            {
                object tmp = EvaluateAlias("CurrentClass");
                return (ClassMaster)tmp;
            }
        }

        /// <summary>
        /// Same as CurrentClass, but follows the student's section.
        /// </summary>
        [Appearance("CurrentSection", AppearanceItemType = "ViewItem", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ReceiptTo in (0,2)")]
        [PersistentAlias("StudentName.SectionName")]
        [ImmediatePostData()]
        public SectionMaster CurrentSection
        {
            get
            {
                object tmp = EvaluateAlias("CurrentSection");
                return (SectionMaster)tmp;
            }
        }

        /// <summary>
        /// Shown and required only for ClassSectionwise (0).
        /// </summary>
        [Appearance("ClassName", AppearanceItemType = "ViewItem", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ReceiptTo  in (1,2)")]
        [Appearance("Disable MiscellaneousFee.ClassName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.Class", DefaultContexts.Save, TargetCriteria = "ReceiptTo = 0")]
        public ClassMaster ClassName
        {
            get
            {
                return objClassName;
            }
            set
            {
                SetPropertyValue<ClassMaster>("Class", ref objClassName, value);
            }
        }

        /// <summary>
        /// The lookup lists only sections whose ClassID matches the ClassName chosen on this
        /// receipt, so a class should be picked first.
        /// </summary>
        [Appearance("Section", AppearanceItemType = "ViewItem", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide, Criteria = "ReceiptTo in (1,2)")]
        [Appearance("Disable MiscellaneousFee.SectionName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.Section", DefaultContexts.Save, TargetCriteria = "ReceiptTo = 0")]
        [DataSourceCriteria("ClassID='@This.ClassName'")]
        public SectionMaster SectionName
        {
            get
            {
                return objSectionName;
            }
            set
            {
                SetPropertyValue<SectionMaster>("Section", ref objSectionName, value);
            }
        }

        /// <summary>
        /// Required for every option. The lookup is filtered on the fee's CollectOn value.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.FeeName", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.FeeName", DefaultContexts.Save)]
        [DataSourceCriteria("CollectOn = 1024")]        
        public FeeMaster FeeName
        {
            get
            {
                return objFeeName;
            }
            set
            {
                SetPropertyValue<FeeMaster>("FeeName", ref objFeeName, value);
            }
        }

        /// <summary>
        /// PaymentMode and PaymentRef are locked only by PayableEdit, not by Cancel, so a cancelled
        /// receipt's payment details can still change.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.PaymentMode", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public ePaymentMode PaymentMode
        {
            get;
            set;
        }

        [Appearance("Disable MiscellaneousFee.PaymentRef", Enabled = false, Criteria = "PayableEdit= 'False'")]
        public string PaymentRef
        {
            get;
            set;
        }

        [Appearance("Disable MiscellaneousFee.Amount", Enabled = false, Criteria = "Cancel = 'True'  Or PayableEdit = 'False'")]
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.Amount", DefaultContexts.Save)]
        [ImmediatePostData()]
        public double Amount
        {
            get
            {
                // When the fee's CollectOn is FeeReceipt, each read overwrites the stored value
                // with the fee's FixedAmount, so anything typed is replaced. With FixedAmount 500
                // and 300 entered, Amount reads 500. Otherwise the entered value is returned. The
                // save rule then requires Amount greater than 0.
                if (FeeName != null)
                {
                    if (FeeName.CollectOn == FeeReceiptScreenType.FeeReceipt)
                       dblAmount=FeeName.FixedAmount;
                }
                return dblAmount;
            }
            set
            {
                SetPropertyValue<double>("Amount", ref dblAmount, value);
            }
        }

        /// <summary>
        /// Once true, the field is disabled, so a cancellation cannot be undone from the view.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.Cancel", Enabled = false, Criteria = "Cancel = 'True'")]
        public bool Cancel
        {
            get { return boolCancel; }
            set
            {
                // CancelDate takes the local clock, not the database clock, and is stamped when
                // the receipt is newly cancelled, not while it is loaded from storage.
                if (SetPropertyValue<bool>("Cancel", ref boolCancel, value) && !IsLoading && value)
                    CancelDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Assigned only by the Cancel setter in this class. Until the receipt is cancelled it
        /// holds the default DateTime value.
        /// </summary>
        [Appearance("Disable FeeReceipt.CancelDate", Enabled = false)]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        public DateTime CancelDate
        {
            get;
            set;
        }

        /// <summary>
        /// Size -1 maps to an unlimited-length text column.
        /// </summary>
        [Size(-1)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue<string>("Remarks", ref strRemarks, value);
            }
        }

        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.RupeesInWords", DefaultContexts.Save)]
        [VisibleInListView(false)]
        public String RupeesInWords 
        {
            get 
            {
                // Amount is truncated to an int before conversion, so 1250.75 is worded as 1250. A
                // null result falls back to the fixed text.
                String word = ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords((int)this.Amount);
                if (word != null) return word;
                else return "Rupees Only";
            }
        }

        /// <summary>
        /// AcademicYearId, SchoolId and DataInput are hidden from both views but required on save.
        /// They must therefore be assigned in code before commit, or validation fails.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }


        [RuleRequiredField("RuleRequiredField for MiscellaneousFee.DataInput", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public ZalroTor.Module.BusinessObjects.Settings.DataLocation DataInput
        {
            get { return GetPropertyValue<ZalroTor.Module.BusinessObjects.Settings.DataLocation>("DataInput"); }
            set { SetPropertyValue<ZalroTor.Module.BusinessObjects.Settings.DataLocation>("DataInput", value); }
        }

        /// <summary>
        /// Filled from the current security user in AfterConstruction and shown only in the list
        /// view.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }


        /// <summary>
        /// Hidden and disabled. Its only assignment here is from the matched user's StaffName when
        /// the receipt is created.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.ReceiptPerson", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(false)]
        public ZalroTor.Module.BusinessObjects.StaffInfo.StaffMaster ReceiptPerson
        {
            get;
            set;
        }

        // Tally Integration
        [Appearance("Disable MiscellaneousFee.PostingNo", Enabled = false)]
        public string PostingNo
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only status shown only in the list view. Like PostingNo, it is not set anywhere in
        /// this class.
        /// </summary>
        [Appearance("Disable MiscellaneousFee.PostingStatus", Enabled = false)]
        [VisibleInDetailView(false), VisibleInListView(true)]
        public eTallyPost PostingStatus
        {
            get;
            set;
        }
    }
}
