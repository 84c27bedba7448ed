/*
 * Two persistent business objects for transport records. FuelPurchaseEntry logs a vehicle's
 * odometer reading at each fuelling. The bill details are either typed in by hand or copied from a
 * purchase bill line. Its save path then updates neighbouring records: it writes its reading into
 * the vehicle's previous entry as that entry's closing reading, flags a used purchase bill so it
 * is not offered again and, when accounts are shown, replaces the ledger voucher for its bill
 * number. TourTripEntry is a plain trip record with vehicle, crew, places, meter readings and head
 * counts, numbered by a prefixed sequential code.
 */
namespace ZalroTor.Module.BusinessObjects.Transport
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.Accounts;
    using ZalroTor.Module.BusinessObjects.StaffInfo;
    using ZalroTor.Module.BusinessObjects.Stock;
    using ZalroTor.Module.Utils;
    using System.Linq;
    using DevExpress.Data.Filtering;

    /// <summary>
    /// Save rules: the five listed properties together must be unique, with null values compared
    /// too because SkipNullOrEmptyValues is false. The current meter reading must also exceed
    /// LastMeterReading, which is 0 for a vehicle's first entry, so any positive reading passes
    /// then.
    /// </summary>
    [DefaultClassOptions]
    [RuleCombinationOfPropertiesIsUniqueAttribute("FuelPurchaseEntry.RegistrationNo+BillNo+AcademicYearId.RuleCombinationOfPropertiesIsUnique ", DefaultContexts.Save,
    "RegistrationNo,LedgerName,BillNo,MeterReadingFrom,FinanceYearId", SkipNullOrEmptyValues = false)]
    [DevExpress.Persistent.Validation.RuleCriteria("RuleCriteriaObject For FuelPurchaseEntry.MeterReadingFrom", DefaultContexts.Save, "MeterReadingFrom > LastMeterReading")]

    [NavigationItem("Transport")]
    [System.ComponentModel.DisplayName("Fuel Purchase Entry")]
    [DefaultProperty("RegistrationNo")]
    public class FuelPurchaseEntry : BasePersistentObject, IFinanceYearDependent, ISchoolDependent, ISupportSequentialNumber
    {
        /// <summary>
        /// Each method that needs this reassigns it from the object space holding this object, and
        /// that method does nothing when the object has none.
        /// </summary>
        protected IObjectSpace ObjectSpace { get; set; }
        /// <summary>
        /// When set, fnPostingToLedgerBook stops after deleting the bill's existing vouchers, so
        /// nothing is posted again.
        /// </summary>
        private bool IsDelete;
        DateTime dtpEntryDate;
        VehicleRegister objVehicleId;
        DateTime dtpBillDate;
        string strBillNo;
        ERPMaster objFuelType;
        double dblFuelQuantity;
        double dblFuelPrice;
        string strRemarks;
        string strVoucherNo;
        int intMeterReadingFrom;
        int intMeterReadingTo;
        ERPMaster objUnit;
        PurchaseInWardDetails objPurchaseBill;
        /// <summary>
        /// Checked in OnSaving together with IsNewObject before Update is called.
        /// </summary>
        private bool Updated = false;

        public FuelPurchaseEntry(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Defaults to today's date with the time part stripped; EntryDate drives the search
            // for the vehicle's previous entry, where only strictly earlier dates count.
            EntryDate = DateTime.Now.Date;
        }

        /// <summary>
        /// Read-only number taken from the base class's SequentialNumber through the persistent
        /// alias.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo
        {
            get
            {
                string temp = Convert.ToString(EvaluateAlias("EntryNo"));
                return temp != null ? Convert.ToInt32(temp) : 0;
            }
        }

        /// <summary>
        /// Prefix from PrefixCode plus EntryNo left-padded to at least four digits: EntryNo 7 gives
        /// prefix + "0007", while 12345 stays five digits and is not cut.
        /// </summary>
        public string EntryCode
        {
            get
            {
                string sPrefix = PrefixCode(ClassInfo, "");
                String sTemp = Convert.ToString(EntryNo);
                String sSeqno = sPrefix + sTemp.PadLeft(4, '0');

                return sSeqno;
            }
        }

        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.EntryDate", DefaultContexts.Save)]
        public DateTime EntryDate
        {
            get { return dtpEntryDate; }
            set { SetPropertyValue("EntryDate", ref dtpEntryDate, value); }
        }

        [ImmediatePostData()]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.VehicleId", DefaultContexts.Save)]
        public VehicleRegister RegistrationNo
        {
            get { return objVehicleId; }
            set { SetPropertyValue<VehicleRegister>("RegistrationNo", ref objVehicleId, value); }
        }

        /// <summary>
        /// Selects how the entry is filled. The appearance and rule criteria below treat value 1 as
        /// a hand-typed bill and value 2 as one taken from a purchase bill. Value 0 leaves the bill
        /// fields disabled and not required.
        /// </summary>
        [ImmediatePostData()]
        public eFuelRunning EntryType { get; set; }

        /// <summary>
        /// Only purchase lines of item type 14 whose master is not yet flagged FuelEntry are
        /// offered. PurchaseFuelEntry sets that flag on save, so each bill is picked by one entry.
        /// </summary>
        [Appearance("Appearance Disable FuelPurchaseEntry.PurchaseBill", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0 or EntryType = 1")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.PurchaseBill", DefaultContexts.Save, TargetCriteria = "EntryType = 2")]
        [DataSourceCriteria("PurchaseMasterId.FuelEntry = 0 and ItemType = 14")]
        [ImmediatePostData(true)]
        public PurchaseInWardDetails PurchaseBill
        {
            get { return objPurchaseBill; }
            set
            {
                SetPropertyValue<PurchaseInWardDetails>("PurchaseBill", ref objPurchaseBill, value);
                // The copy runs only on edits, not while XPO loads the object, so values read from
                // the database are not overwritten by the bill's current values.
                if (!IsLoading && PurchaseBill != null)
                {
                    BillDate = PurchaseBill.PurchaseMasterId.InvoiceDate;
                    BillNo = PurchaseBill.PurchaseMasterId.InvoiceNo;
                    LedgerName = PurchaseBill.PurchaseMasterId.SupplierName;
                    FuelQuantity = PurchaseBill.Quantity;
                    FuelPrice = PurchaseBill.Rate;               
                }
            }
        }


        /// <summary>
        /// Bill fields are editable and required only for type 1; for type 2 they are filled from
        /// PurchaseBill and shown disabled.
        /// </summary>
        [Appearance("Appearance Disable FuelPurchaseEntry.BillDate1", Enabled = false, Criteria = "EntryType = 2")]
        [Appearance("Appearance Disable FuelPurchaseEntry.BillDate", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.BillDate", DefaultContexts.Save, TargetCriteria = "EntryType = 1")]
        public DateTime BillDate
        {
            get { return dtpBillDate; }
            set { SetPropertyValue("BillDate", ref dtpBillDate, value); }
        }

        [Appearance("Appearance Disable FuelPurchaseEntry.BillNo1", Enabled = false, Criteria = "EntryType = 2")]
        [Appearance("Appearance Disable FuelPurchaseEntry.BillNo", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0 ")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.BillNo", DefaultContexts.Save, TargetCriteria = "EntryType = 1")]
        public string BillNo
        {
            get { return strBillNo; }
            set { SetPropertyValue<string>("BillNo", ref strBillNo, value); }
        }

        [Appearance("Appearance Disable FuelPurchaseEntry.VoucherNo", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0 or EntryType = 2")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.VoucherNo", DefaultContexts.Save, TargetCriteria = "EntryType = 1")]
        public string VoucherNo
        {
            get { return strVoucherNo; }
            set { SetPropertyValue<string>("VoucherNo", ref strVoucherNo, value); }
        }

        /// <summary>
        /// Only ledgers of the current user's school are offered. The chosen ledger and its
        /// GroupName become the party side of the posted voucher.
        /// </summary>
        [DataSourceCriteria("SchoolId = CurrentUserSchoolId()")]
        [Appearance("Appearance Disable FuelPurchaseEntry.LedgerName1", Enabled = false, Criteria = "EntryType = 2 ")]
        [Appearance("Appearance Disable FuelPurchaseEntry.LedgerName", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.LedgerName", DefaultContexts.Save, TargetCriteria = "EntryType = 1")]
        public AccountLedger LedgerName { get; set; }

        [DataSourceCriteria("MasterName=31")]
        [Appearance("Appearance Disable FuelPurchaseEntry.FuelType", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0 or EntryType = 2")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.FuelType", DefaultContexts.Save, TargetCriteria = "EntryType = 1")]
        public ERPMaster FuelType
        {
            get { return objFuelType; }
            set { SetPropertyValue<ERPMaster>("FuelType", ref objFuelType, value); }
        }

        [DataSourceCriteria("MasterName=25")]
        [Appearance("Appearance Disable FuelPurchaseEntry.Unit", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0 or EntryType = 2")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.Unit", DefaultContexts.Save, TargetCriteria = "EntryType = 1")]
        public ERPMaster Unit
        {
            get { return objUnit; }
            set { SetPropertyValue<ERPMaster>("Unit", ref objUnit, value); }
        }

        [Appearance("Appearance Disable FuelPurchaseEntry.FuelQuantity1", Enabled = false, Criteria = "EntryType = 2")]
        [Appearance("Appearance Disable FuelPurchaseEntry.FuelQuantity", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0")]
        [ImmediatePostData()]
        public double FuelQuantity
        {
            get { return dblFuelQuantity; }
            set { SetPropertyValue<double>("FuelQuantity", ref dblFuelQuantity, value); }
        }

        [Appearance("Appearance Disable FuelPurchaseEntry.FuelPrice1", Enabled = false, Criteria = "EntryType = 2")]
        [Appearance("Appearance Disable FuelPurchaseEntry.FuelPrice", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0")]
        [ImmediatePostData()]
        [DevExpress.Xpo.DisplayName("Fuel Per litre Price")]
        public double FuelPrice
        {
            get { return dblFuelPrice; }
            set { SetPropertyValue<double>("FuelPrice", ref dblFuelPrice, value); }
        }

        /// <summary>
        /// Net amount of the linked purchase bill's master rather than FuelQuantity times
        /// FuelPrice; the getter returns 0 when the alias yields null.
        /// </summary>
        [Appearance("Appearance Disable FuelPurchaseEntry.FuelAmount1", Enabled = false, Criteria = "EntryType = 2")]
        [Appearance("Appearance Disable FuelPurchaseEntry.FuelAmount", Enabled = false, Visibility = ViewItemVisibility.Show, Criteria = "EntryType = 0")]

        [PersistentAlias("PurchaseBill.PurchaseMasterId.NetAmount")]
        public double FuelAmount
        {
            get
            {
                object value = EvaluateAlias("FuelAmount");
                if (value != null)
                {
                    return Convert.ToDouble(value);
                }
                else
                {
                    return 0;
                }
            }
        }


        [Size(4096)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }


        /// <summary>
        /// Reading recorded by this vehicle's latest earlier entry: the one with the highest
        /// SequentialNumber among that vehicle's entries dated strictly before EntryDate. Returns 0
        /// while loading or saving, when the object has no object space, when no earlier entry
        /// exists or when the query throws. Same-day entries are not counted as earlier.
        /// </summary>
        public int LastMeterReading
        {
            get
            {
                int results = 0;
                if (!IsLoading & !IsSaving)
                {
                    ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
                    if (ObjectSpace == null) return results;
                    try
                    {
                        // The subquery finds the highest sequence number among earlier-dated
                        // entries for this vehicle, and the outer criteria fetch that entry.
                        FuelPurchaseEntry objs = Session.FindObject<FuelPurchaseEntry>(CriteriaOperator.Parse("RegistrationNo = ? and SequentialNumber = [<FuelPurchaseEntry>][RegistrationNo = ? and EntryDate < ? ].Max(SequentialNumber)", RegistrationNo, RegistrationNo, EntryDate));
                        if (objs != null) results = objs.MeterReadingFrom;
                    }
                    catch (Exception)
                    {
                    }
                }
                return results;
            }
        }

        /// <summary>
        /// Opening reading of this entry. On save it is compared against LastMeterReading, and
        /// Update copies it into the previous entry's MeterReadingTo.
        /// </summary>
        [ImmediatePostData()]
        [DevExpress.Xpo.DisplayName("Current Meter Reading ")]
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.MeterReadingFrom", DefaultContexts.Save)]
        public int MeterReadingFrom
        {
            get { return intMeterReadingFrom; }
            set { SetPropertyValue("MeterReadingFrom", ref intMeterReadingFrom, value); }
        }

        /// <summary>
        /// Always disabled in the UI. It is filled when the vehicle's next entry is saved as a new
        /// object, because Update writes that entry's MeterReadingFrom here.
        /// </summary>
        [Appearance("RuleRequiredField for FuelPurchaseEntry.MeterReadingTo", Enabled = false)]
        public int MeterReadingTo
        {
            get { return intMeterReadingTo; }
            set { SetPropertyValue("MeterReadingTo", ref intMeterReadingTo, value); }
        }

        /// <summary>
        /// Kilometres since the previous entry: a last reading of 12000 and a current reading of
        /// 12350 give 350. Returns 0 while MeterReadingFrom is 0.
        /// </summary>
        [PersistentAlias("MeterReadingFrom - LastMeterReading")]
        public int Runningkm
        {
            get
            {
                object value = EvaluateAlias("Runningkm");
                if (value != null && MeterReadingFrom != 0)
                {
                    return Convert.ToInt32(value);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Kilometres covered until the next entry's reading: MeterReadingFrom 12350 and
        /// MeterReadingTo 12800 give 450. Stays 0 until a later entry sets MeterReadingTo.
        /// </summary>
        [PersistentAlias("MeterReadingTo - MeterReadingFrom")]
        public int Totalkm
        {
            get
            {
                object value = EvaluateAlias("Totalkm");
                if (value != null && MeterReadingTo != 0)
                {
                    return Convert.ToInt32(value);
                }
                else
                {
                    return 0;
                }
            }
        }

        #region School And Academic Year

        /// <summary>
        /// Hidden year and school links required on save; FinanceYearId is also part of the
        /// uniqueness combination on the class.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.FinanceYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public FinanceYearMaster FinanceYearId
        {
            get { return GetPropertyValue<FinanceYearMaster>("FinanceYearId"); }
            set { SetPropertyValue<FinanceYearMaster>("FinanceYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for FuelPurchaseEntry.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        #endregion

        #region Save And Add To Account Book

        /// <summary>
        /// Rebuilds the accounts voucher for this bill inside the current user's school and finance
        /// year. It deletes every LedgerBook row whose VoucherNo equals BillNo. Then, unless
        /// IsDelete is set and only for RunningWithFuelEntry, it adds one Purchase credit row.
        /// </summary>
        void fnPostingToLedgerBook()
        {
            int sno = 1;
            if (EntryType == eFuelRunning.RunningWithFuelEntry)
            {
                // Posting needs a bill number and a ledger, since BillNo keys the voucher and
                // LedgerName fills its party side.
                if (BillNo == null || LedgerName == null || BillDate == null) return;
            }

            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            School school = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            FinanceYearMaster finance = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));

            // Delete the existing accounts voucher for this bill
            LedgerBook objLedgerBook = ObjectSpace.FindObject<LedgerBook>(CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ?  And [FinanceYearId] = ?", BillNo, school.Oid, finance.Oid));
            // The FindObject probe only checks whether any voucher exists. The XPCollection with
            // the same criteria then deletes all matching rows, however many there are.
            if (objLedgerBook != null)
            {
                using (XPCollection<LedgerBook> mybooks = new XPCollection<LedgerBook>(Session, CriteriaOperator.Parse("[VoucherNo] = ? And SchoolId = ?  And [FinanceYearId] = ?", BillNo, school.Oid, finance.Oid)))
                {
                    Session.Delete(mybooks);
                }
            }

            if (IsDelete) return;

            if (EntryType == eFuelRunning.RunningWithFuelEntry)
            {

                // The school's "Purchase A/c" ledger is created under the "Purchase Accounts"
                // group the first time it is needed, so later postings find and reuse it.
                AccountGroup group = ObjectSpace.FindObject<AccountGroup>(new BinaryOperator("GroupName", "Purchase Accounts"));
                AccountLedger account = ObjectSpace.FindObject<AccountLedger>(CriteriaOperator.Parse(String.Format("[LedgerName] = '{0}' And SchoolId = '{1}'", "Purchase A/c", school.Oid)));
                if (account == null)
                {
                    account = ObjectSpace.CreateObject<AccountLedger>();
                    account.LedgerName = "Purchase A/c";
                    account.GroupName = group;   // group Object   
                    account.SchoolId = school;
                }

                // Narration joins the bill details into one text; Unit is inserted through its
                // string conversion.
                string narration = " VoucherNo : " + VoucherNo + " Bill No : " + BillNo + " Bill Date : " + BillDate + " Fuel : " + FuelQuantity + " " + Unit + " Rate : " + FuelPrice + " Amount : " + FuelAmount.ToString();
                objLedgerBook = ObjectSpace.CreateObject<LedgerBook>();
                // Keyed on BillNo, which is what the deletion above matches when this entry is
                // saved again.
                objLedgerBook.VoucherNo = BillNo;
                objLedgerBook.VoucherDate = BillDate;
                objLedgerBook.AccountLedger = account;
                objLedgerBook.VoucherName = "Purchase";
                objLedgerBook.VoucherSNo = sno;
                objLedgerBook.DebitAmount = 0.00;
                // A single row holds FuelAmount as credit with zero debit. Purchase A/c is its
                // AccountLedger, and the chosen supplier ledger and its group are the party.
                objLedgerBook.CreditAmount = FuelAmount;
                objLedgerBook.Narration = narration;
                objLedgerBook.GroupName = LedgerName.GroupName;
                objLedgerBook.LedgerName = LedgerName;
                objLedgerBook.IsAdvance = false;
                objLedgerBook.VoucherType = (int)VoucherType.Purchase;
                objLedgerBook.SchoolId = school;
                objLedgerBook.FinanceYearId = finance;
            }

        }
        #endregion

        /// <summary>
        /// Flags the purchase master behind PurchaseBill as used for fuel, which removes its lines
        /// from the PurchaseBill picker.
        /// </summary>
        public void PurchaseFuelEntry()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            PurchaseInWardMaster objmaster = ObjectSpace.FindObject<PurchaseInWardMaster>(CriteriaOperator.Parse("Oid=?", PurchaseBill.PurchaseMasterId.Oid));
            if (objmaster != null)
            {
                objmaster.FuelEntry = true;
                objmaster.Save();
            }
        }

        /// <summary>
        /// Writes this entry's opening reading into the vehicle's previous entry as that entry's
        /// closing reading, using the same query as LastMeterReading, so the previous entry's
        /// Totalkm becomes non-zero. Does nothing when no earlier-dated entry exists.
        /// </summary>
        public void Update()
        {
            ObjectSpace = DevExpress.ExpressApp.Xpo.XPObjectSpace.FindObjectSpaceByObject(this);
            if (ObjectSpace == null) return;

            FuelPurchaseEntry objmaster = ObjectSpace.FindObject<FuelPurchaseEntry>(CriteriaOperator.Parse("RegistrationNo=? and SequentialNumber = [<FuelPurchaseEntry>][RegistrationNo = ? and EntryDate < ?].Max(SequentialNumber) ", RegistrationNo, RegistrationNo, EntryDate));
            if (objmaster != null)
            {
                objmaster.MeterReadingTo = intMeterReadingFrom;
                Updated = false;
            }
        }

        /// <summary>
        /// Save steps run in this order: close the previous entry for new objects, flag the
        /// purchase bill for RunningWithPurchaseBill, then post to the ledger when accounts are
        /// shown and the type is RunningWithFuelEntry.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            // The remaining steps run only while the session is loading or saving this object.
            if (!IsLoading && !IsSaving) return;
            // Only new objects close the previous entry, so editing a saved entry does not rewrite
            // its predecessor's closing reading.
            if (Session.IsNewObject(this) && !Updated) Update();
            if (EntryType == eFuelRunning.RunningWithPurchaseBill) PurchaseFuelEntry();
            if (Captions.ShowAccounts && EntryType == eFuelRunning.RunningWithFuelEntry)
            {
                fnPostingToLedgerBook();
            }
        }
    }

    /// <summary>
    /// Trip log for a school vehicle. Unlike FuelPurchaseEntry, it has no save logic, and its meter
    /// readings produce no derived distance.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Transport")]
    [System.ComponentModel.DisplayName("Tour Trip Entry")]
    [DefaultProperty("EntryNo")]
    public class TourTripEntry : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent
    {
        DateTime dtpTripEntryDate;
        VehicleRegister objVehicleId;
        StaffMaster objDriverId;
        StaffMaster objConductorId;
        DateTime dtpTripTime;
        string strPlaceFrom;
        string strPlaceTo;
        int intMRFrom;
        int intMRTo;
        int intTotalStudents;
        int intTotalStaff;
        StaffMaster objApprovedBy;
        string strPurpose;

        public TourTripEntry(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Sequence number as a string, shown as prefix plus the number padded to at least five
        /// digits: 42 gives prefix + "00042".
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TourTripEntry.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("ToStr(SequentialNumber)")]
        public string EntryNo
        {
            get
            {
                string sPrefix = PrefixCode(ClassInfo, "");
                String sTemp = Convert.ToString(EvaluateAlias("EntryNo"));
                sTemp = sPrefix + sTemp.PadLeft(5, '0');

                return sTemp;
            }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.TripEntryDate", DefaultContexts.Save)]
        public DateTime TripEntryDate
        {
            get { return dtpTripEntryDate; }
            set { SetPropertyValue("TripEntryDate", ref dtpTripEntryDate, value); }
        }

        [ImmediatePostData(true)]
        [RuleRequiredField("RuleRequiredField for TourTripEntry.vehicleId", DefaultContexts.Save)]
        public VehicleRegister VehicleId
        {
            get { return objVehicleId; }
            set { SetPropertyValue<VehicleRegister>("VehicleId", ref objVehicleId, value); }
        }

        [ImmediatePostData(true)]
        [RuleRequiredField("RuleRequiredField for TourTripEntry.DriverId", DefaultContexts.Save)]
        public StaffMaster DriverId
        {
            get { return objDriverId; }
            set { SetPropertyValue<StaffMaster>("DriverId", ref objDriverId, value); }
        }

        [ImmediatePostData(true)]
        [RuleRequiredField("RuleRequiredField for TourTripEntry.ConductorId", DefaultContexts.Save)]
        public StaffMaster ConductorId
        {
            get { return objConductorId; }
            set { SetPropertyValue<StaffMaster>("ConductorId", ref objConductorId, value); }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.TripTime", DefaultContexts.Save)]
        public DateTime TripTime
        {
            get { return dtpTripTime; }
            set { SetPropertyValue("TripTime", ref dtpTripTime, value); }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.PlaceFrom", DefaultContexts.Save)]
        public string PlaceFrom
        {
            get { return strPlaceFrom; }
            set { SetPropertyValue<string>("PlaceFrom", ref strPlaceFrom, value); }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.PlaceTo", DefaultContexts.Save)]
        public string PlaceTo
        {
            get { return strPlaceTo; }
            set { SetPropertyValue<string>("PlaceTo", ref strPlaceTo, value); }
        }

        /// <summary>
        /// Trip meter readings are optional and are not checked against each other or against any
        /// earlier trip.
        /// </summary>
        public int MRFrom
        {
            get { return intMRFrom; }
            set { SetPropertyValue("MRFrom", ref intMRFrom, value); }
        }

        public int MRTo
        {
            get { return intMRTo; }
            set { SetPropertyValue("MRTo", ref intMRTo, value); }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.TotalStudents", DefaultContexts.Save)]
        public int TotalStudents
        {
            get { return intTotalStudents; }
            set { SetPropertyValue("TotalStudents", ref intTotalStudents, value); }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.TotalStaff", DefaultContexts.Save)]
        public int TotalStaff
        {
            get { return intTotalStaff; }
            set { SetPropertyValue("TotalStaff", ref intTotalStaff, value); }
        }

        [ImmediatePostData(true)]
        [RuleRequiredField("RuleRequiredField for TourTripEntry.ApprovedBy", DefaultContexts.Save)]
        public StaffMaster ApprovedBy
        {
            get { return objApprovedBy; }
            set { SetPropertyValue<StaffMaster>("ApprovedBy", ref objApprovedBy, value); }
        }

        [RuleRequiredField("RuleRequiredField for TourTripEntry.Purpose", DefaultContexts.Save)]
        public string Purpose
        {
            get { return strPurpose; }
            set { SetPropertyValue<string>("Purpose", ref strPurpose, value); }
        }


        /// <summary>
        /// Hidden school link, required on save and stored without a backing field.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TourTripEntry.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }
        
    }

}
