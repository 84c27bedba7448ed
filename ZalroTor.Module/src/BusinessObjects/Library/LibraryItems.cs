/*
 * Defines a persistent library copy record with an accession number, barcode, receipt details and
 * status, and uses XAF attributes for validation, row colouring and which fields can be edited.
 * AfterConstruction proposes the next accession number as the current maximum plus one. OnSaving
 * recomputes that number for new records and builds a date-plus-accession barcode when none was
 * entered. Setting Received stamps the receipt date and staff; both that setter and OnSaving then
 * call fnAssignStatus, which moves Status between the receipt, reserved and gift constants.
 * OnLoaded derives the non-persistent flags visible, StatusEdit and GiftNoteEdit, which the
 * Appearance criteria read to lock or show fields.
 */
namespace ZalroTor.Module.BusinessObjects.Library
{
    using System;
    using System.Drawing;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using Utils;
    using ZalroTor.Module.BusinessObjects.Stock;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.StaffInfo;
    using ZalroTor.Module.BusinessObjects.Settings;

    [ DefaultClassOptions()]
    [ NavigationItem( false)]
    [ RuleCombinationOfPropertiesIsUnique( "LibraryItems.AccessionNo+TitleOfBook+LibraryName.RuleCombinationOfPropertiesIsUnique ", DefaultContexts.Save, "AccessionNo,TitleOfBook,LibraryName,Barcode", SkipNullOrEmptyValues = false)]
    [ RuleCombinationOfPropertiesIsUnique( "Barcode.RuleCombinationOfPropertiesIsUnique ", DefaultContexts.Save, "Barcode", SkipNullOrEmptyValues = false)]
    [ RuleCriteria("LibraryItems.AccessionNo", DefaultContexts.Save, "AccessionNo>0")]
    [Appearance("LibraryItems Lost Book", TargetItems = "*", Criteria = @"Status.ShortDesc In('M')", FontColor = "Red", FontStyle = FontStyle.Strikeout)]
    [Appearance("LibraryItems Missed Book", TargetItems = "*", Criteria = @"Status.ShortDesc In('L')", FontColor = "Blue", FontStyle = FontStyle.Strikeout)]
    [Appearance("LibraryItems Issed Book", TargetItems = "*", Criteria = @"Status.ShortDesc In('I')", FontColor = "Fuchsia", FontStyle = FontStyle.Regular)]
    [Appearance("LibraryItems Not Received Book", TargetItems = "*", Criteria = @"Received= false", FontColor = "Sienna", FontStyle = FontStyle.Bold)]
    [System.ComponentModel.DefaultProperty("Barcode")]
    public class LibraryItems : BaseObject, IDataInputDependent
    {
        /// <summary>
        /// Filled by fnAssignStatus from the object space that holds this instance; it is null
        /// until that method has run.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }

        ConstantInfo strReceivedType;
        ItemMaster ObjBookEntry;
        ItemMaster ObjBook;
        Int32 intAccessionNo;
        DateTime strReceivedDate;
        string intEdition;
        bool strReceived;
        DateTime dtPurchaseDate;
        double douPrice;
        ConstantInfo strStatus;
        string objMasterID;
        string StrBarcode;
        int intYearOfEdition;
        string strRackName;
        /// <summary>
        /// Computed in OnLoaded and read only by Appearance criteria; it starts false, so on a new
        /// object the gift fields stay locked.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool GiftNoteEdit { get; private set; } = false;
        /// <summary>
        /// Becomes true only when a loaded item has status 'A' and Captions.EditReceiptPayable is
        /// true; it gates editing of Status and Note.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool StatusEdit { get; private set; } = false;

        ERPMaster ObjPublisher;
        ERPMaster ObjAuthor;
        ERPMaster ObjCoAuthor;
        ERPMaster ObjLanguage;
        ERPMaster StrBookCollection;
        string ObjCatalogueNo;
        ERPMaster ObjLibraryName;

        public LibraryItems(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// OnLoaded sets this to whether TitleOfBook is assigned. The BookName setter copies into
        /// TitleOfBook only while it is false, and BookName is shown when it is true.
        /// </summary>
        [NonPersistent, System.ComponentModel.Browsable(false)]
        public bool visible { get; private set; } = false;

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            visible = false;
            // Max over all stored rows yields null on an empty table, which Convert.ToInt32 turns
            // into 0, so the first item gets 1; if the highest stored number is 41, a new item
            // proposes 42.
            object obj = Session.Evaluate<LibraryItems>(CriteriaOperator.Parse("Max(AccessionNo)"), null);
            AccessionNo = Convert.ToInt32(obj) + 1;
        }

        /// <summary>
        /// Required on save but disabled in the UI; it is normally filled through the BookName
        /// setter.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for LibraryItems.TitleOfBook", DefaultContexts.Save)]
        [Association("ItemMaster-LibraryBookItems")]
        [ Appearance("Disable for LibraryItems.TitleOfBook", Enabled = false)]
        public ItemMaster TitleOfBook
        {
            get { return ObjBookEntry; }
            set { SetPropertyValue(nameof(TitleOfBook), ref ObjBookEntry, value); }
        }

        [ Appearance("Disable for LibraryItems.BookName", Enabled = false, Criteria = "Received =true")]
        [ Appearance("Appearance LibraryItems BookName", Visibility = ViewItemVisibility.Show, Criteria = "visible = true")]
        [ VisibleInListView(false)]
        [ RuleRequiredField("RuleRequiredField for LibraryItems.BookName", DefaultContexts.Save)]
        [ DataSourceCriteria("ItemType = 16")]
        [ DisplayName("BooK Title")]
        public ItemMaster BookName
        {
            get { return ObjBook; }
            set
            {
                SetPropertyValue(nameof(BookName), ref ObjBook, value);
                // Copies the chosen book into TitleOfBook once, and only while the title is still
                // empty. A loaded item that has a title keeps it, and clearing BookName never
                // clears TitleOfBook.
                if (!visible && ObjBook != null && TitleOfBook == null)
                    TitleOfBook = ObjBook;

            }
        }

        [ Appearance("Disable for LibraryItems.Edition", Enabled = false, Criteria = "Received =true")]
        public string Edition
        {
            get { return intEdition; }
            set { SetPropertyValue(nameof(Edition), ref intEdition, value); }
        }

        [ Appearance("Disable for LibraryItems.YearOfEdition", Enabled = false, Criteria = "Received =true")]
        [ RuleRequiredField("RuleRequiredField for LibraryItems.YearOfEdition", DefaultContexts.Save)]
        public int YearOfEdition
        {
            get { return intYearOfEdition; }
            set { SetPropertyValue(nameof(YearOfEdition), ref intYearOfEdition, value); }
        }

        /// <summary>
        /// Not editable in the UI; AfterConstruction and OnSaving are the places that assign it.
        /// </summary>
        [ ModelDefault("AllowEdit", "False")]
        [ RuleRequiredField("RuleRequiredField for LibraryItems.AccessionNo", DefaultContexts.Save)]
        public Int32 AccessionNo
        {
            get { return intAccessionNo; }
            set { SetPropertyValue(nameof(AccessionNo), ref intAccessionNo, value); }
        }

        [ Appearance("Disable for LibraryItems.ReceivedType", Enabled = false, Criteria = "Received =true")]
        [ Appearance("Appearance for LibraryItems.ReceivedType", Enabled = false, Criteria = "IssueNo <> Null")]
        [ RuleRequiredField("RuleRequiredField for LibraryItems.ReceivedType", DefaultContexts.Save)]
        [ DataSourceCriteria("constantName = 63 and Description <> 'Store Received'")]
        [ ImmediatePostData()]
        public ConstantInfo ReceivedType
        {
            get { return strReceivedType; }
            set { SetPropertyValue(nameof(ReceivedType), ref strReceivedType, value); }
        }

        [ Appearance("Disable for LibraryItems.Barcode", Enabled = false, Criteria = "Received =true")]
        public string Barcode
        {
            get { return StrBarcode; }
            set { SetPropertyValue(nameof(Barcode), ref StrBarcode, value); }
        }

        [ Appearance("Disable for LibraryItems.LibraryName", Enabled = false, Criteria = "Received =true")]
        [ Appearance("Appearance for LibraryItems.LibraryName", Enabled = false, Criteria = "TitleOfBook.ItemType <> 16")]
        [ RuleRequiredField("RuleRequiredField for LibraryItems.LibraryName", DefaultContexts.Save)]
        [ DataSourceCriteria("MasterName = 14")]
        public ERPMaster LibraryName
        {
            get { return ObjLibraryName; }
            set { SetPropertyValue(nameof(LibraryName), ref ObjLibraryName, value); }
        }

        [ Appearance("Disable for LibraryItems.RackName", Enabled = false, Criteria = "Received =true")]
        [ Appearance("Appearance for LibraryItems.RackName", Enabled = false, Criteria = "TitleOfBook.ItemType <> 16")]
        public string RackName
        {
            get { return strRackName; }
            set { SetPropertyValue(nameof(RackName), ref strRackName, value); }
        }

        [ Appearance("Disable for LibraryItems.LibraryItemType", Enabled = false, Criteria = "Received =true")]
        public eLibararyBookType LibraryItemType { get; set; }

        [ Appearance("Disable for LibraryItems.Referencebook", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        public bool Referencebook { get; set; }

        [ Appearance("Disable for LibraryItems.ISBN", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        public string ISBN { get; set; }

        [ Appearance("Disable for LibraryItems.Description", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        public string Description { get; set; }

        [ Appearance("Disable for LibraryItems.NoOfpages", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        public string NoOfpages { get; set; }

        [ Appearance("Disable for LibraryItems.CatalogueNo", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        public string CatalogueNo
        {
            get { return ObjCatalogueNo; }
            set { SetPropertyValue(nameof(CatalogueNo), ref ObjCatalogueNo, value); }
        }

        [ Appearance("Disable for LibraryItems.Publisher", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        [ DataSourceCriteria("MasterName = 62")]
        public ERPMaster Publisher
        {
            get { return ObjPublisher; }
            set { SetPropertyValue(nameof(Publisher), ref ObjPublisher, value); }
        }

        [ Appearance("Disable for LibraryItems.Author", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        [ DataSourceCriteria("MasterName = 61")]
        public ERPMaster Author
        {
            get { return ObjAuthor; }
            set { SetPropertyValue(nameof(Author), ref ObjAuthor, value); }
        }

        [ Appearance("Disable for LibraryItems.CoAuthor", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        [ DataSourceCriteria("MasterName = 61")]
        public ERPMaster CoAuthor
        {
            get { return ObjCoAuthor; }
            set { SetPropertyValue(nameof(CoAuthor), ref ObjCoAuthor, value); }
        }

        [ Appearance("Disable for LibraryItems.Language", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        [ DataSourceCriteria("MasterName = 9")]
        public ERPMaster Language
        {
            get { return ObjLanguage; }
            set { SetPropertyValue(nameof(Language), ref ObjLanguage, value); }
        }

        [ Appearance("Disable for LibraryItems.Collection", Enabled = false, Criteria = "Gifted = true or Status.ShortDesc In ('G','L','D','M')")]
        [ DataSourceCriteria("MasterName = 70")]
        public ERPMaster Collection
        {
            get { return StrBookCollection; }
            set { SetPropertyValue(nameof(Collection), ref StrBookCollection, value); }
        }

        [ ModelDefault("AllowEdit", "False")]
        public DateTime PurchaseDate
        {
            get { return dtPurchaseDate; }
            set { SetPropertyValue(nameof(PurchaseDate), ref dtPurchaseDate, value); }
        }

        [ Appearance("Disable for LibraryItems.Price", Enabled = false, Criteria = "Received =true")]
        [ DisplayName("Book Price & Fine Amount")]
        public double Price
        {
            get { return douPrice; }
            set { SetPropertyValue(nameof(Price), ref douPrice, value); }
        }

        [ Appearance("Disable for LibraryItems.Status", Enabled = false, Criteria = "StatusEdit =false or Gifted = true")]
        [ DataSourceCriteria("constantName = 138 and Not (ShortDesc in ('A','R','I','L','G'))")]
        public ConstantInfo Status
        {
            get { return strStatus; }
            set { SetPropertyValue(nameof(Status), ref strStatus, value); }
        }

        [ Appearance("Disable for LibraryItems.Note", Enabled = false, Criteria = "StatusEdit =false")]
        public string Note { get; set; }

        [ Appearance("Disable for LibraryItems.Received", Enabled = false, Criteria = "Received =true")]
        [ ImmediatePostData()]
        public Boolean Received
        {
            get { return strReceived; }
            set
            {
                SetPropertyValue(nameof(Received), ref strReceived, value);
                // The side effects run only for edits, not while the object is being loaded or
                // saved.
                if ((!IsLoading && !IsSaving) && (Received != null))
                {
                    if (Received == true)
                    {
                        // Receipt is stamped with the current time and the staff linked to the
                        // logged-in user name; if no UserAccess matches, ReceivedStaff keeps its
                        // previous value.
                        ReceivedDate = DateTime.Now;
                        UserAccess objUser = Session.FindObject<UserAccess>(new BinaryOperator("UserName", SecuritySystem.CurrentUserName));
                        if (objUser != null)
                            ReceivedStaff = objUser.StaffName;

                    }
                    else
                    {
                        // Unchecking also restamps ReceivedDate and clears the receiving staff.
                        ReceivedDate = DateTime.Now;
                        ReceivedStaff = null;
                    }
                    // Called after the flag is stored, so fnAssignStatus sees the new Received
                    // value.
                    fnAssignStatus();
                }
            }
        }

        [ ModelDefault("AllowEdit", "False")]
        public DateTime ReceivedDate
        {
            get { return strReceivedDate; }
            set { SetPropertyValue(nameof(ReceivedDate), ref strReceivedDate, value); }
        }

        [ ModelDefault("AllowEdit", "False")]
        public StaffMaster ReceivedStaff { get; set; }

        [ VisibleInListView(false)]
        [ VisibleInDetailView(false)]
        [ ModelDefault("AllowEdit", "False")]
        public string IssueNo
        {
            get { return objMasterID; }
            set { SetPropertyValue(nameof(IssueNo), ref objMasterID, value); }
        }

        /// <summary>
        /// Required on save, although it is not shown in the detail view.
        /// </summary>
        [ VisibleInListView(true)]
        [ VisibleInDetailView(false)]
        [ RuleRequiredField("RuleRequiredField for LibraryItems.DataInput", DefaultContexts.Save)]
        public DataLocation DataInput
        {
            get { return GetPropertyValue<DataLocation>("DataInput"); }
            set { SetPropertyValue("DataInput", value); }
        }

        [ VisibleInListView(true)]
        [ VisibleInDetailView(false)]
        [ ModelDefault("AllowEdit", "False")]
        public UserAccess ReceivedUser
        {
            get { return GetPropertyValue<UserAccess>("ReceivedUser"); }
            set { SetPropertyValue("ReceivedUser", value); }
        }

        [ VisibleInListView(false)]
        [ VisibleInDetailView(false)]
        [ ModelDefault("AllowEdit", "False")]
        public LendingBooks LastTaken { get; set; }

        /// <summary>
        /// Gifted can be edited only when the item is received, is a reference book and
        /// GiftNoteEdit is true.
        /// </summary>
        [ Appearance("Appearance LibraryItems Gifted", Visibility = ViewItemVisibility.Show, Criteria = "Received =false or Referencebook = false")]
        [ Appearance("Disable for LibraryItems.Gifted", Enabled = false, Criteria = "Received =false or Referencebook = false or GiftNoteEdit = false")]
        public bool Gifted { get; set; }

        [ Appearance("Appearance LibraryItems GiftedDate", Visibility = ViewItemVisibility.Show, Criteria = "Gifted = false")]
        [ Appearance("Disable for LibraryItems.GiftedDate", Enabled = false, Criteria = "GiftNoteEdit =false")]
        public DateTime GiftedDate { get; set; }

        [ Appearance("Appearance LibraryItems GiftNote", Visibility = ViewItemVisibility.Show, Criteria = "Gifted = false")]
        [ Appearance("Disable for LibraryItems.GiftNote", Enabled = false, Criteria = "GiftNoteEdit = false")]
        [ Size(-1)]
        public string GiftNote { get; set; }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Drives the BookName visibility rule and the BookName setter's copy into TitleOfBook.
            if (TitleOfBook == null)
                visible = false;
            else
                visible = true;
            
            // Only items in status 'A' can get StatusEdit, and then only as far as
            // Captions.EditReceiptPayable allows; otherwise it keeps its false default.
            if (Status.ShortDesc == "A")
                StatusEdit = Captions.EditReceiptPayable;

            // Administrators may always edit gift details. Others may do so unless the item is
            // gifted with a non-empty note and StatusEdit is false; in that case it stays locked.
            if (Captions.IsAdministrator)
                GiftNoteEdit = true;
            else
                if (!(GiftNote != string.Empty && GiftNote != null && Gifted && !StatusEdit))
                    GiftNoteEdit = true;
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // For received types whose ShortDesc is 'SR', numbering and barcode generation are
            // skipped, but fnAssignStatus still runs below.
            if (ReceivedType.ShortDesc != "SR")
            {
                // New items take a fresh maximum plus one at save time, so the number proposed at
                // construction is replaced by one that counts rows saved since.
                if (Session.IsNewObject(this))
                {
                    object obj = Session.Evaluate<LibraryItems>(CriteriaOperator.Parse("Max(AccessionNo)"), null);
                    AccessionNo = Convert.ToInt32(obj) + 1;
                }
                // Runs only for new items whose Barcode is null; an empty string is kept as
                // entered. This path also marks the item received and restamps ReceivedDate, which
                // the barcode then uses.
                if ((Barcode == null) && Session.IsNewObject(this))
                {
                    FinanceYearMaster objfinanceyear = Session.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
                    Received = true;

                    ReceivedDate = DateTime.Now;
                    // The barcode is the four-digit year, the two-digit month and day, then the
                    // accession number with no padding. For example, month 3, day 5 and
                    // AccessionNo 42 give the year digits, then 0305, then 42. Parsing to Int64
                    // and back keeps the same digits, because the year does not start with zero.
                    Int64 numvalue = Convert.ToInt64(ReceivedDate.Year.ToString("0000") + (ReceivedDate.Month.ToString("00") + (ReceivedDate.Day.ToString("00") + AccessionNo.ToString())));
                    Barcode = numvalue.ToString();
                }
            }
            // Runs on every save, new or existing and for 'SR' types too, so Status follows
            // Received and Gifted.
            fnAssignStatus();
        }

        protected override void OnDeleting()
        {
            base.OnDeleting();
       }

        public void fnAssignStatus()
        {
            // Status constants are looked up through the object space that owns this instance;
            // without one the method returns and Status stays as it was.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;
            // Each lookup filters on constantName 138 and a ShortDesc code; a code with no
            // matching row comes back null.
            ConstantInfo objreceivedstatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0} And ShortDesc = '{1}'",138, "A")));
            ConstantInfo objReserved = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0} And ShortDesc = '{1}'",138, "R")));
            ConstantInfo objGift = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0} And ShortDesc = '{1}'",138, "G")));
            ConstantInfo objIssued = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = {0} And ShortDesc = '{1}'",138, "I")));


            // Receiving moves a reserved or empty status to 'A' and records the current user as
            // ReceivedUser if none is set yet. Any other status, such as issued, is left alone.
            if ((Received == true) && ((Status == objReserved) || (Status == null)))
            {
                if (objreceivedstatus != null)
                    Status = objreceivedstatus;
                if (ReceivedUser == null)
                    ReceivedUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
            }
            // Un-receiving moves status 'A' or an empty status back to 'R', provided the 'R'
            // constant exists.
            if ((Received == false) && ((Status == objreceivedstatus) || (Status == null)))
                if (objReserved != null)
                    Status = objReserved;


            // Checked last, so a received gifted item ends as 'G' whatever the steps above chose;
            // if no 'G' constant was found, Status becomes null.
            if ((Received == true) && (Gifted == true))
                Status = objGift;
        }
    }
}
