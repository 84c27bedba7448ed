/*
 * Records one book loan to a student or staff member, from issue through return or loss to fine
 * payment. A new object marks itself as new and stamps the issuing user. A loaded one remembers
 * its barcode and return date, so UpdateBookStatus can compare the stored copy with the current
 * one. Due days, fine and balance are worked out on every read from the loan dates, the linked
 * Eligibility and aliases over the barcode. Saving stamps the receiving or verifying user and
 * rewrites Remarks, and deleting calls UpdateBookStatus with IsDelete set. Payment receipts are
 * LibraryFineAmount objects aggregated under LibraryFineAmounts.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Stock;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using System.Drawing;
using DevExpress.ExpressApp.SystemModule;


namespace ZalroTor.Module.BusinessObjects.Library
{
    /// <summary>
    /// The list view opens on the Not Returned filter, which is the one flagged as current. Un Paid
    /// shows returned loans whose Paid is false or null. Lost loans are struck through in blue and
    /// unreturned ones shown in bold green.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Library")]
    [System.ComponentModel.DisplayName("Book Lending")]
    [ListViewFilter("NotReturn", "Returned = 'False' or Returned is null", "Not Returned", true, Index = 0)]
    [ListViewFilter("UnPaid", "Returned = 'True' and (Paid = 'False' or Paid is null)", "Un Paid", Index = 1)]
    [ListViewFilter("Return", "Returned = 'True'", "Returned", Index = 2)]
    [ListViewFilter("AllBooks", "", "All", Index = 3)]
    [Appearance("LendingBooks Lost Book", TargetItems = "*", Criteria = "Lost = true", FontColor = "Blue", FontStyle = FontStyle.Strikeout)]
    [Appearance("LendingBooks Returned Book", TargetItems = "*", Criteria = "Returned = false", FontColor = "Green", FontStyle = FontStyle.Bold)]
    [DefaultProperty("LendingNo")]
    public class LendingBooks : BasePersistentObject, ISchoolDependent,IAcademicYearDependent
    {
        public enum eLendToWhom { Student, Staff };
        /// <summary>
        /// Copied from Captions.EditReceiptPayable when the object is built; the Verifed appearance
        /// rule reads it as "edit".
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool edit { get; } = Captions.EditReceiptPayable;
        /// <summary>
        /// Set to 1 only in AfterConstruction for an object new to its session, and loaded loans
        /// keep 0; the Returned and Lost rules hide those fields while it is 1.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public int intNew { get; private set; } = 0;
        bool objverfi;
        /// <summary>
        /// Found from the object itself; it is null when no XAF object space holds the loan, and
        /// AfterConstruction and UpdateBookStatus then skip their lookups.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        public LendingBooks(Session session)
            : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            if (Session.IsNewObject(this)) intNew = 1;

            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            // CurrentUserId() resolves to the logged-in user, so IssueUser is whoever created the
            // loan.
            IssueUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Snapshot of the copy as stored; UpdateBookStatus compares it with Barcode to tell
            // whether the loan was moved to another copy.
            objoldAccessionNo = Barcode;
            OldRetDate = ReturnedDate;
        }

        protected override void OnSaving()
        {
            base.OnSaving();

            // A returned but unverified loan takes the current user as ReceivedUser on every save,
            // so the last person to save it before verification counts as receiver.
            if (Returned == true & Verifed == false)
            {
                ReceivedUser = Session.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            }
            else
            {
                
                    if (Verifed == true)
                    {
                        // Once verified, the verifier's linked staff record is looked up by Oid in
                        // this loan's own session, so VerifyStaff belongs to the same session;
                        // users without a staff link leave it unchanged.
                        UserAccess userName = SecuritySystem.CurrentUser as UserAccess;
                        if (userName.StaffName != null)
                        VerifyStaff = Session.FindObject<StaffMaster>(CriteriaOperator.Parse("Oid = ?", userName.StaffName.Oid));
                    }
                
            }

            // Every save replaces Remarks with the current date and time, so text typed into
            // Remarks does not survive a save.
            Remarks = System.DateTime.Now.ToString();           
        }
        protected override void OnDeleting()
        {
            base.OnDeleting();
            // With IsDelete true the copy is given the available status before the loan is
            // removed.
            UpdateBookStatus(true);
        }

        #region General

        /// <summary>
        /// The unique rule applies to the formatted number, prefix included.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LendingBooks.LendingNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for LendingBooks.LendingNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public string LendingNo
        {
            get
            {
                // The stored sequential number is padded to four digits after the class prefix: 27
                // becomes prefix + "0027", while 12345 keeps all five digits.
                string prefix = PrefixCode(this.ClassInfo, "");
                string strLendingNo = Convert.ToString(EvaluateAlias("LendingNo"));
                strLendingNo = prefix + strLendingNo.PadLeft(4, '0');
                return strLendingNo;
            }
        }

        DateTime dtpLendingDate;
        /// <summary>
        /// The appearance rule has no criterion, so the field is never editable in views and its
        /// value must come from code.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LendingBooks.LendingDate", DefaultContexts.Save)]
        [Appearance("Disable LendingBooks.LendingDate", Enabled = false)]
        public DateTime LendingDate
        {
            get { return dtpLendingDate; }
            set { SetPropertyValue("LendingDate", ref dtpLendingDate, value); }
        }

        ItemMaster objTitleofBook;
        LibraryItems objBarcode;
        /// <summary>
        /// The lookup offers only non-reference copies whose status short code is 'A' and whose
        /// LibraryName matches this loan's. ImmediatePostData makes the title, edition, author and
        /// price aliases refresh as soon as the copy changes.
        /// </summary>
        [DataSourceCriteria("LibraryName ='@This.LibraryName' and Referencebook <> 'True' and Status.ShortDesc in ('A')")]
        [RuleRequiredField("RuleRequiredField for LendingBooks.Barcode", DefaultContexts.Save)]
        [Appearance("Disable LendingBooks.Barcode", Enabled = false)]
        [ImmediatePostData()]
        public LibraryItems Barcode
        {
            get { return objBarcode; }
            set { SetPropertyValue("Barcode", ref objBarcode, value); }
        }

        /// <summary>
        /// Read through the barcode alias; null when no copy is chosen.
        /// </summary>
        [PersistentAlias("Barcode.TitleOfBook")]
        public ItemMaster TitleOfBook
        {
            get
            {
                object tempObject = EvaluateAlias("TitleOfBook");
                if (tempObject != null)
                {
                    return (ItemMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        [PersistentAlias("Barcode.Edition")]
        public string Edition
        {
            get
            {
                // Unlike the other aliases, a missing copy gives an empty string rather than null.
                object tempObject = EvaluateAlias("Edition");
                if (tempObject != null)
                {
                    return (string)tempObject;
                }
                else
                {
                    return "";
                }
            }
        }

        [PersistentAlias("Barcode.Author")]
        public ERPMaster Author
        {
            get
            {
                object tempObject = EvaluateAlias("Author");
                if (tempObject != null)
                {
                    return (ERPMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        eLendToWhom ObjLendingToWhom;
        /// <summary>
        /// Drives which of the student or staff fields are shown and required, and which
        /// Eligibility rows are offered.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LendingBooks.LendingToWhom", DefaultContexts.Save)]
        [Appearance("Disable LendingBooks.LendingToWhom", Enabled = false)]
        public eLendToWhom LendingToWhom
        {
            get { return ObjLendingToWhom; }
            set { SetPropertyValue("LendingToWhom", ref ObjLendingToWhom, value); }
        }

        Eligibility objEligibility;
        [Appearance("Disable LendingBooks.Eligible", Enabled = false)]
        [DataSourceCriteria("EligibilityType = '@This.LendingToWhom'")]
        [RuleRequiredField("RuleRequiredField for LendingBooks.Eligible", DefaultContexts.Save)]
        public Eligibility Eligible
        {
            get
            {
                return objEligibility;
            }
            set { SetPropertyValue("Eligible", ref objEligibility, value); }
        }

        [ImmediatePostData]
        [RuleRequiredField("RuleRequiredField for LendingBooks.DueDate", DefaultContexts.Save)]
        [Appearance("Disable LendingBooks.DueDate", Enabled = false)]
        public DateTime DueDate
        {
            get;
            set;
        }

        /// <summary>
        /// Days the book has been out. A returned or lost loan counts from LendingDate to
        /// ReturnedDate; an open loan counts to today at midnight. TimeSpan.Days drops partial
        /// days: lent at 10:00 on the 1st and read on the 11th, this gives 9 days, not 10.
        /// </summary>
        public int DueDays
        {
            get
            {
                int days;
                if (Returned == true | Lost == true)
                {
                    days = (ReturnedDate - LendingDate).Days;
                }
                else
                {
                    DateTime todayRecord = DateTime.Today.Date;
                    days = (todayRecord - LendingDate).Days;
                }
                return days;
            }
        }

        #endregion

        #region Student Details

        /// <summary>
        /// Required only when lending to a student, and hidden in the detail view when the loan is
        /// for staff or has no recipient type.
        /// </summary>
        [Appearance("Disable LendingBooks.Student", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for LendingBooks.Student", DefaultContexts.Save, TargetCriteria = "LendingToWhom = 'Student'")]
        [VisibleInListView(false)]
        [Appearance("Section Student", Visibility = ViewItemVisibility.Hide, Criteria = "(LendingToWhom = 'Staff' Or LendingToWhom Is Null)", Context = "DetailView")]
        public StudentSection Student { get; set; }

        [Appearance("Section ClassName", Visibility = ViewItemVisibility.Hide, Criteria = "(LendingToWhom = 'Staff' Or LendingToWhom Is Null)", Context = "DetailView")]
        [PersistentAlias("Student.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias("ClassName");
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        [Appearance("Section SectionMaster", Visibility = ViewItemVisibility.Hide, Criteria = "(LendingToWhom = 'Staff' Or LendingToWhom Is Null)", Context = "DetailView")]
        [PersistentAlias("Student.SectionName")]
        [DataSourceCriteria("ClassID='@This.ClassName'")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        StudentMaster ObjStudentName;
        [Appearance("Disable LendingBooks.StudentName", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for LendingBooks.StudentName", DefaultContexts.Save, TargetCriteria = "LendingToWhom = 'Student'")]
        [VisibleInListView(false)]
        [Appearance("Section StudentName", Visibility = ViewItemVisibility.Hide, Criteria = "(LendingToWhom = 'Staff' Or LendingToWhom Is Null)", Context = "DetailView")]
        public StudentMaster StudentName
        {
            get
            {
                return ObjStudentName;
            }
            set { SetPropertyValue("StudentName", ref ObjStudentName, value); }
        }
        #endregion

        #region Staff Details
        StaffMaster ObjStaffName;
        [Appearance("Disable LendingBooks.StaffName", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for LendingBooks.StaffName", DefaultContexts.Save, TargetCriteria = "LendingToWhom = 'Staff'")]
        [Appearance("Current StaffName", Visibility = ViewItemVisibility.Hide, Criteria = "(LendingToWhom = 'Student' Or LendingToWhom Is Null)", Context = "DetailView")]
        [VisibleInListView(false)]
        public StaffMaster StaffName
        {
            get
            {
                return ObjStaffName;
            }
            set { SetPropertyValue("StaffName", ref ObjStaffName, value); }
        }

        [VisibleInDetailView(false)]
        public string LibraryMemberName
        {
            // A student name wins when both a student and a staff member are set; with neither set
            // the result is an empty string.
            get
            {
                string name = "";
                if (StudentName != null)
                    name = StudentName.StudentName;
                else if (StaffName != null)
                    name = StaffName.StaffName;
                return name;
            }
        }
        #endregion

        #region Return Info
        bool boolReturned;
        /// <summary>
        /// Hidden while the loan is new, so a loan cannot be issued already returned, and always
        /// disabled in views.
        /// </summary>
        [Appearance("LendingBooks.Returned", Enabled = false,Visibility = ViewItemVisibility.Hide,Criteria = "intNew=1")]
        [Appearance("Disable LendingBooks.Returned", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for LendingBooks.Returned", DefaultContexts.Save)]
        public bool Returned
        {
            get { return boolReturned; }
            set
            {
                // Setting true, directly or through Lost, stamps ReturnedDate with the current
                // date and time; setting false leaves ReturnedDate as it was.
                SetPropertyValue("Returned", ref boolReturned, value);
                if (Returned == true)
                {
                    ReturnedDate = DateTime.Now;
                }
            }
        }

        
        bool boollost;
        [ImmediatePostData]
        [Appearance("LendingBooks.Lost", Enabled = false, Visibility = ViewItemVisibility.Hide, Criteria = "intNew=1")]
        [Appearance("Disable LendingBooks.Lost", Enabled = false)]
        [RuleRequiredField("RuleRequiredField for LendingBooks.Lost", DefaultContexts.Save)]
        public bool Lost
        {
            get { return boollost; }
            set
            {
                // Marking a loan lost also marks it returned, which stamps ReturnedDate; clearing
                // Lost afterwards leaves Returned true.
                SetPropertyValue("Lost", ref boollost, value);
                if (Lost == true)
                {
                    Returned = true;
                }
            }
        }
        DateTime dtpReturnDate;
        /// <summary>
        /// Required only once the book is returned or lost.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LendingBooks.ReturnedDate", DefaultContexts.Save, TargetCriteria = "Returned='True' or Lost='True'")]
        [Appearance("Disable LendingBooks.ReturnedDate", Enabled = false)]
        public DateTime ReturnedDate
        {
            get { return dtpReturnDate; }
            set { SetPropertyValue("ReturnedDate", ref dtpReturnDate, value); }
        }

        #endregion

        #region Amount Info

        double objFineAmount;
        /// <summary>
        /// Recomputed on each read into objFineAmount. If Eligible is missing, the fine is 0, and
        /// any exception during the calculation also leaves it at 0.
        /// </summary>
        public double FineAmount
        {
            get
            {
                objFineAmount = 0;
                try
                {
                    if ( Eligible != null)
                    {
                        if (Returned == true)
                        {
                            // A returned loan is charged per whole day past DueDate: due on the
                            // 10th and returned on the 13th at 15:00 gives 3 days, and at a rate
                            // of 2.0 a fine of 6.0. Early or on-time returns give a negative or
                            // zero count and no fine.
                            int fineDays = (ReturnedDate - DueDate).Days;
                            if(fineDays > 0)
                            {
                                this.objFineAmount = Eligible.FineAmount * Convert.ToDouble(fineDays);
                            }
                        }
                        else
                        {
                            // An open loan is measured from LendingDate against the allowed days,
                            // not against DueDate. For example, 20 days out with 14 allowed at 1.5
                            // gives 9.0, and exactly 14 days gives 0.
                            if (!(DueDays < Eligible.DaysEligible))
                            {
                                int fineDays = DueDays - Eligible.DaysEligible;
                                this.objFineAmount = Eligible.FineAmount * Convert.ToDouble(fineDays);
                            }
                        }
                    }
                }
                catch
                {
                }
                return this.objFineAmount;

            }

            set { SetPropertyValue("FineAmount", ref objFineAmount, value); }
        }

        [PersistentAlias("Barcode.Price")]
        public double BookPrice
        {
            get
            {
                object tempObject = EvaluateAlias("BookPrice");
                // The alias evaluates to null if the loan has no barcode; that counts as 0.
                return tempObject != null ? (double)tempObject : 0;
            }
        }

        /// <summary>
        /// Locked once any amount has been paid, so the extra fine cannot change under an existing
        /// payment.
        /// </summary>
        [Appearance("Disable LendingBooks.ExtraFineAmount", Enabled = false, Criteria = "PaidAmount > 0")]
        public double ExtraFineAmount
        {
            get;
            set;
        }

        [Appearance("Disable LendingBooks.Paid", Enabled = false)]
        [ImmediatePostData()]
        public bool Paid
        {
            get;
            set;
        }

        [Appearance("Disable LendingBooks.PaidAmount", Enabled = false)]
        public double PaidAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Evaluated in memory, so it includes the computed FineAmount. For example, extra 5 plus
        /// fine 9 minus paid 10 gives 4.00. It is rounded to two decimals and not clamped, so
        /// overpayment yields a negative balance.
        /// </summary>
        [PersistentAlias("(ExtraFineAmount+FineAmount)-PaidAmount")]
        [ImmediatePostData()]
        public double BalanceAmount
        {
            get
            {
                object tempObject = EvaluateAlias("BalanceAmount");
                return Math.Round(tempObject != null ? (double)tempObject : 0, 2);
            }
        }
        #endregion

        /// <summary>
        /// The rule hides the note unless both Returned and Lost are true, so it appears only on
        /// lost loans.
        /// </summary>
        [Appearance("LendingBooks.Note", Enabled = false,Visibility = ViewItemVisibility.Hide,Criteria = "Returned='False' or Lost='False'")]
        [Size(500)]
        public string Note { get; set; }
        [Size(500)]
        public string Remarks { get; set; }
        #region CommunicationInfo
        [Appearance("Disable LendingBooks.SMS", Enabled = false)]
        public bool SMS { get; set; }
        [Appearance("Disable LendingBooks.SMSDate", Enabled = false)]
        public DateTime SMSDate { get; set; }
        [Appearance("Disable LendingBooks.Email", Enabled = false)]
        public bool Email { get; set; }
        #endregion

        #region ISchoolDependent
        /// <summary>
        /// Required but hidden in both views, so code must fill it before saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LendingBooks.AcademicYearId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }
        #endregion
        #region IAcademicYearDependent
        /// <summary>
        /// Required but hidden in both views, so code must fill it before saving.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LendingBooks.SchoolId", DefaultContexts.Save)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        #endregion
        #region Audit Trail (Edit,Verf)
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public UserAccess IssueUser
        {
            // Filled in AfterConstruction from the logged-in user.
            get { return GetPropertyValue<UserAccess>("IssueUser"); }
            set { SetPropertyValue<UserAccess>("IssueUser", value); }
        }
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public UserAccess ReceivedUser
        {
            // Filled during saves of returned, unverified loans, and by UpdateBookStatus when
            // still empty.
            get { return GetPropertyValue<UserAccess>("ReceivedUser"); }
            set { SetPropertyValue<UserAccess>("ReceivedUser", value); }
        }
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public DataLocation DataInputI
        {
            get { return GetPropertyValue<DataLocation>("DataInputI"); }
            set { SetPropertyValue<DataLocation>("DataInputI", value); }
        }
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        public DataLocation DataInputR
        {
            get { return GetPropertyValue<DataLocation>("DataInputR"); }
            set { SetPropertyValue<DataLocation>("DataInputR", value); }
        }
        [Appearance("Disable LendingBooks.IssueStaff", Enabled = false)]
        public StaffMaster IssueStaff { get; set; }

        [Appearance("Disable LendingBooks.ReceivedStaff", Enabled = false)]
        public StaffMaster ReceivedStaff { get; set; }
        

        /// <summary>
        /// Editable only after return and when edit is true.
        /// </summary>
        [Appearance("Disable LendingBooks Verifed", Enabled = false, Criteria = "Returned = 'False' Or edit= 'False'")]
        public bool Verifed
        {
            get { return objverfi; }
            set { SetPropertyValue("Verifed", ref objverfi, value); }
        }
        [Appearance("Disable LendingBooks.VerifyStaff", Enabled = false)]
        public StaffMaster VerifyStaff { get; set; }

        /// <summary>
        /// Aggregated, so deleting a loan deletes its receipts with it.
        /// </summary>
        [CollectionOperationSet(AllowAdd = true, AllowRemove = true)]
        [Aggregated, Association("LibraryFineAmountReferences", typeof(LibraryFineAmount))]
        public XPCollection<LibraryFineAmount> LibraryFineAmounts
        {
            get
            {
                return GetCollection<LibraryFineAmount>("LibraryFineAmounts");
            }
        }

        LibraryItems objoldAccessionNo;
        System.DateTime OldRetDate;
        /// <summary>
        /// Sets the copy's status from the loan's state: returned and lost gives the row held as
        /// lost, returned gives available, and neither gives issued. A delete then overrides this
        /// with available. Status rows come from the constant group and short code, and a missing
        /// row leaves the status null.
        /// </summary>
        public void UpdateBookStatus(bool IsDelete)
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            ConstantInfo availstatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'A'")));
            ConstantInfo Issuedstatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'I'")));
            ConstantInfo Losststatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'L'")));
            if (Returned == true && Lost == true) Barcode.Status = Losststatus;
            else if (Returned == true)
            {
                Barcode.Status = availstatus;
                if (ReceivedUser == null)
                    ReceivedUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            }
            else if (Returned == false && Lost == false) Barcode.Status = Issuedstatus;
            if (IsDelete == true)
            {
                Barcode.Status = availstatus;
            }
            // Finds the copy loaded with the loan by its AccessionNo. If the loan now points to
            // another copy, that earlier copy gets the issued status; otherwise it gets the status
            // just set on Barcode.
            if (objoldAccessionNo != null)
            {
                LibraryItems objlendb = ObjectSpace.FindObject<LibraryItems>(CriteriaOperator.Parse("AccessionNo =?", objoldAccessionNo.AccessionNo));
                if (objlendb == null) return;
                if (objoldAccessionNo != Barcode)
                {
                    if (objoldAccessionNo == null) return;
                    objlendb.Status = Issuedstatus;
                }
                else
                {
                    objlendb.Status = Barcode.Status;
                }
            }

        }
        #endregion

        public double Paid_Amount()
        {
            object Amount = Session.Evaluate<LibraryFineAmount>(CriteriaOperator.Parse("Sum(PaidAmount)"), CriteriaOperator.Parse("LendingID=? and Cancel ='False'", this));
            return Convert.ToDouble(Amount);
        }
        
    }
}
