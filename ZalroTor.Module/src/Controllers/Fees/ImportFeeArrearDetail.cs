/*
 * Builds each student's outstanding fee balance from the previous academic year and records it as
 * FeeArrearDetail rows in the current academic year. A list-view controller offers the Previous
 * Arrear action only while the FeeArrearDetail list is empty. Running the action resolves the
 * school, the current year and the data input, derives the previous year, and walks that year's
 * StudentSection rows. For each student it creates StudentFeeDueList rows for class fee
 * structures, extra fees, transport fee and deposit, grouped item charges and hostel fees, and
 * gathers the nonzero balances in an unloaded collection. That collection is sorted by student and
 * folded into per-student totals, which become arrear rows tied to each student's current-year
 * section. A single CommitChanges at the end saves the run, so an early return or an exception
 * leaves everything uncommitted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Transport;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Settings;

namespace ZalroTor.Module.Controllers.Fees {
    /// <summary>
    /// Controller for FeeArrearDetail list views. Its only action runs the import in
    /// fnShowFueDueList, and OnActivated decides whether that action is offered at all.
    /// </summary>
    public class ImportFeeArrearDetail : ViewController<ListView> {
        /// <summary>
        /// The Previous Arrear action in the Tools category. The constructor wires its Execute
        /// handler, and OnActivated switches its Active flag.
        /// </summary>
        SimpleAction actionGetFeeArrearDetail;
        /// <summary>
        /// Set each time the action executes, from the controller's XPObjectSpace, and then handed
        /// to fnShowFueDueList. All reads and object creation in the import go through ObjectSpace.
        /// </summary>
        Session mySession;
        /// <summary>
        /// Container built in InitializeComponent, passed to RegisterActions, and released in
        /// Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// InitializeComponent has to run first, because RegisterActions receives components and
        /// would otherwise get null. The SimpleAction built with this as owner belongs to the
        /// controller under the id "PreviousArrear".
        /// </summary>
        public ImportFeeArrearDetail() {
            InitializeComponent();
            RegisterActions(components);
            // These two settings limit activation to list views whose objects are FeeArrearDetail.
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(FeeArrearDetail);
            actionGetFeeArrearDetail = new SimpleAction(this,"PreviousArrear", DevExpress.Persistent.Base.PredefinedCategory.Tools);
            actionGetFeeArrearDetail.Caption = "Previous Arrear";
            actionGetFeeArrearDetail.ImageName = "ModelEditor_Alphabetic";
            actionGetFeeArrearDetail.Execute += new SimpleActionExecuteEventHandler(actionGetFeeArrearDetail_Execute);
        }
        /// <summary>
        /// Shows the action only on an empty list, so an import can be started only before any
        /// arrear rows are visible.
        /// </summary>
        protected override void OnActivated() {
            base.OnActivated();
            // The count is taken only here, at activation. Rows committed later by the import do
            // not hide the action until the controller is activated again.
            int records = View.CollectionSource.GetCount();
            // Active is a set of keyed flags, and any false item hides the action. For example, an
            // empty FeeArrearDetail list sets "ObjectType" true and the action appears, while a
            // list with 3 records sets it false and the action is hidden.
            if (records == 0)
                actionGetFeeArrearDetail.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(FeeArrearDetail));
            else
                actionGetFeeArrearDetail.Active.SetItemValue("ObjectType", false);
        }
        /// <summary>
        /// Runs the whole import in one object space. It builds fee-due rows for every
        /// previous-year section, folds them into per-student arrears and commits once at the end.
        /// Each early return leaves before the commit, so objects already created stay uncommitted
        /// in the object space.
        /// </summary>
        private void fnShowFueDueList(Session session) {
            // In-memory accumulator for the StudentFeeDueList rows to be totalled. It is bound to
            // this controller's object space and is sorted before the totalling pass.
            CollectionSource collectionList = new CollectionSource(this.ObjectSpace, typeof(StudentFeeDueList));
            // With LoadingEnabled false, the XPO collection does not fetch stored
            // StudentFeeDueList rows from the database. The list therefore holds only the rows
            // this method Adds, and rows saved by earlier runs never enter the totals.
            if (collectionList.Collection is XPBaseCollection) {
                ((XPBaseCollection)(collectionList.Collection)).LoadingEnabled = false;
            }

            // The school, current year and data input come from the criteria functions
            // CurrentUserSchoolId(), CurrentAcademicYearId() and CurrentDataInput(). If any lookup
            // finds nothing, the method returns quietly before the wait form opens and shows the
            // user no message.
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            if (objSchool == null)
                return;
            // The current year serves two purposes: its year values give the previous year below,
            // and every new FeeArrearDetail is assigned to it.
            AcademicYearMaster myCurrentAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (myCurrentAcademicYear == null)
                return;
            // Each fee-due row is stamped with this DataLocation as its DataInput.
            DataLocation objDataInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
            if (objDataInput == null)
                return;

           // Both year values are reduced by one, so a current year stored as 40 and 41 looks up
           // the year stored as 39 and 40. These conversions run before the try block, so a value
           // Convert.ToInt32 cannot convert throws out of the action instead of reaching the catch
           // below.
           int previousStartYear= Convert.ToInt32(myCurrentAcademicYear.StartYear)-1;
            int previousEndYear =Convert.ToInt32(myCurrentAcademicYear.EndYear)-1;
           // The previous year must exist as an AcademicYearMaster with exactly those two values;
           // otherwise the method returns silently.
           AcademicYearMaster objAcademicYear = ObjectSpace.FindObject<AcademicYearMaster>(
               CriteriaOperator.Parse("StartYear = ? and EndYear = ?",
                   previousStartYear, previousEndYear));
            if(objAcademicYear ==null)
                return;
            
            // Each StudentSection of the previous year drives one pass of the loop. That
            // previous-year section is myStudentName throughout, and every fee-due row's
            // StudentName points to it.
            IList<StudentSection> myStudentsList = this.ObjectSpace.GetObjects<StudentSection>(
                CriteriaOperator.Parse("AcademicYearId = ?",
                    objAcademicYear));

            // The wait form opens here. The finally block closes it on every exit from the try,
            // including the returns inside the loop.
            SplashScreenManager.ShowForm(typeof (WaitForm1));
            try {
                // One pass per previous-year section. Each pass adds rows for class fees, extra
                // fees, transport, deposit, item charges and hostel fees, in that order.
                foreach (StudentSection myStudentName in myStudentsList) {
                    // A null entry, like each other missing lookup in this loop, returns from the
                    // whole method. One student with incomplete data therefore ends the import for
                    // everyone, with no message and no commit.
                    if(myStudentName == null)
                        return;
                    // Reads a section again for the same student and the previous year; FindObject
                    // gives the first match. This section supplies the class, section group and
                    // optional subject, and keys the concession, exclusion, extra-fee and hostel
                    // lookups.
                    StudentSection myStudentSection = this.ObjectSpace.FindObject<StudentSection>(
                        CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ?",
                            myStudentName.StudentName.Oid, objAcademicYear.Oid));
                    if(myStudentSection == null)
                        return;
                    // An OldNew value of "Old Admission" yields "N", and any other value yields
                    // "O". The ConstantInfo with that ShortDesc under constantName 5 becomes the
                    // category passed to Not(FeeName.Applicablefor In(?)), so fee names tied to it
                    // are left out.
                    string myStudentCat = myStudentSection.StudentName.OldNew == "Old Admission" ? "N" : "O";
                    ConstantInfo objAdmissionCategory = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(
                        string.Format("constantName = 5 And ShortDesc = '{0}'", myStudentCat)));
                    if(objAdmissionCategory == null)
                        return;
                    // A Gender ShortDesc of "M" yields "G", and anything else yields "B". The
                    // matching ConstantInfo under constantName 110 feeds Not(FeeName.GenderGroup
                    // In(?)). The chain StudentName.ApplicationNo.Gender must be filled in; a null
                    // link throws into the catch.
                    string myStudentGenderCat = myStudentSection.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "G" : "B";
                    ConstantInfo objGender = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(
                        string.Format("constantName = 110 And ShortDesc = '{0}'", myStudentGenderCat)));
                    if(objGender == null)
                        return;
                    // The subject is read only when OptionalSubject is set. The queries that use
                    // myOptionalSubject.Oid run only on branches that have checked OptionalSubject
                    // is not null.
                    SubjectMaster myOptionalSubject = null;
                    if (myStudentSection.OptionalSubject != null) {
                        myOptionalSubject = myStudentSection.OptionalSubject.SubjectName;
                    }
                    // Every shape requires FeeName.StudentWiseFee.ShortDesc 'N', the student's
                    // class, the previous year and both exclusions. With section groups,
                    // SectionGroup must match too, and a set optional subject adds rows for that
                    // subject or for no subject.
                    IList<FeeStructure> feeCalenderList = null;
                    if (myStudentSection.ClassName.IsSectionGroupAvailable) {
                        if (myStudentSection.OptionalSubject == null)
                            feeCalenderList = this.ObjectSpace.GetObjects<FeeStructure>(
                                CriteriaOperator.Parse(
                                    "FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = ? And SectionGroup = ? And Not(FeeName.Applicablefor In(?)) And Not(FeeName.GenderGroup In(?)) And AcademicYearId = ?",
                                    myStudentSection.ClassName.Oid, myStudentSection.SectionGroup.Oid, objAdmissionCategory.Oid,
                                    objGender.Oid, objAcademicYear.Oid));
                        else
                            feeCalenderList = this.ObjectSpace.GetObjects<FeeStructure>(
                                CriteriaOperator.Parse(
                                    "FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = ? And SectionGroup = ? And Not(FeeName.Applicablefor In(?)) And Not(FeeName.GenderGroup In(?)) And AcademicYearId = ?  and (OptionalSubject=? or OptionalSubject is null)",
                                    myStudentSection.ClassName.Oid, myStudentSection.SectionGroup.Oid, objAdmissionCategory.Oid,
                                    objGender.Oid, objAcademicYear.Oid, myOptionalSubject.Oid));

                    } else {
                        // Without section groups, the subject filter also depends on the global
                        // Captions.OptionalSubjectFeeStrcture switch. With the switch off, the
                        // query has no OptionalSubject condition, so class fee rows for every
                        // subject come back.
                        if (Captions.OptionalSubjectFeeStrcture && myStudentSection.OptionalSubject != null)
                            feeCalenderList = this.ObjectSpace.GetObjects<FeeStructure>(
                                CriteriaOperator.Parse(
                                    "FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = ? And Not(FeeName.Applicablefor In(?)) And Not(FeeName.GenderGroup In(?)) And AcademicYearId = ? and (OptionalSubject=? or OptionalSubject is null)",
                                    myStudentSection.ClassName.Oid, objAdmissionCategory.Oid,
                                    objGender.Oid, objAcademicYear.Oid, myOptionalSubject.Oid));
                        else
                            feeCalenderList = this.ObjectSpace.GetObjects<FeeStructure>(
                                CriteriaOperator.Parse(
                                    "FeeName.StudentWiseFee.ShortDesc = 'N' and ClassName = ? And Not(FeeName.Applicablefor In(?)) And Not(FeeName.GenderGroup In(?)) And AcademicYearId = ?",
                                    myStudentSection.ClassName.Oid, objAdmissionCategory.Oid,
                                    objGender.Oid, objAcademicYear.Oid));
                    }
                    // An empty result is not an early exit; it skips straight to extra fees.
                    if(feeCalenderList == null)
                        return;
                    // For each fee structure row the code prices the row, subtracts concession,
                    // exclusion and payments, adds refunds back, and keeps it only if something is
                    // still owed or overpaid.
                    if (feeCalenderList.Count > 0) {
                        foreach (FeeStructure item in feeCalenderList) {
                            // Fees collected on the hostel receipt screen are skipped for a
                            // student whose previous-year section is not marked Hostel.
                            if (item.FeeName.CollectOn == FeeReceiptScreenType.HostelReceipt && !myStudentName.Hostel) {
                                continue;
                            }
                            // The due row is created in the object space at once, before the code
                            // knows whether its balance will be nonzero.
                            StudentFeeDueList myFeeItemList =
                                this.ObjectSpace.CreateObject<StudentFeeDueList>();
                            myFeeItemList.StudentName = myStudentName;
                            myFeeItemList.ClassName = myStudentName.ClassName;

                            // The section is copied only when one is set, so an unset section
                            // leaves the row's own default.
                            if (myStudentName.SectionName != null) {
                                myFeeItemList.SectionName = myStudentName.SectionName;
                            }

                            myFeeItemList.FeeType = item.FeeType;
                            myFeeItemList.FeeIndex = item.FeeIndex;
                            myFeeItemList.FeeName = item.FeeName;
                            myFeeItemList.FeeAmount = item.Amount;
                            // Cancel=0 leaves out cancelled concessions. FindObject returns the
                            // first match, so at most one concession counts for each fee index and
                            // fee name.
                            StudentFeeConcession studentConcesson = ObjectSpace.FindObject<StudentFeeConcession>
                                (CriteriaOperator.Parse(
                                    "StudentName = ? And ConcessionName.FeeIndex = ? And ConcessionName.FeeName = ?  and Cancel=0"
                                    , myStudentSection.Oid, item.FeeIndex.Oid, item.FeeName.Oid));
                            if (studentConcesson != null) {
                                // A concession type ShortDesc of "P" computes Amount *
                                // ConcessionPercentage / 100; for example, 5000 at 10 gives 500.
                                // Any other type uses ConcessionAmount as a fixed sum, whatever
                                // the fee amount.
                                if (studentConcesson.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P") {
                                    myFeeItemList.ConcessionAmount = item.Amount *studentConcesson.ConcessionName.ConcessionPercentage / 100;
                                }
                                else {
                                    myFeeItemList.ConcessionAmount = studentConcesson.ConcessionName.ConcessionAmount;
                                }
                            }
                            else {
                                myFeeItemList.ConcessionAmount = 0;
                            }
                            // The exclusion is matched on the section, fee index and fee name, and
                            // its ExclusionAmount is taken whole.
                            StudentFeeExclusion studentExclusion = ObjectSpace.FindObject<StudentFeeExclusion>
                                (CriteriaOperator.Parse(
                                    "StudentName = ? And FeeIndex = ? And FeeName = ?"
                                    , myStudentSection.Oid, item.FeeIndex.Oid, item.FeeName.Oid));
                            if (studentExclusion != null) {
                                myFeeItemList.ExclusionAmount = studentExclusion.ExclusionAmount;
                            }
                            else {
                                myFeeItemList.ExclusionAmount = 0;
                            }
                            // For example, 5000 - (500 + 200) = 4300. NetAmount is only stored;
                            // the balance below is computed separately from the same parts.
                            myFeeItemList.NetAmount = item.Amount -
                                                      (myFeeItemList.ConcessionAmount +
                                                       myFeeItemList.ExclusionAmount);

                            // Both totals start at zero and are then summed from this student's
                            // receipts for this fee index and fee name.
                            myFeeItemList.PaidAmount = 0;
                            myFeeItemList.RefundAmount = 0;
                            //Calculate Paid Amount
                            IList<FeeReceiptDetail> myFeeReceiptDetailList =
                                this.ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(
                                    "[FeeIndex] = ? And [FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false",
                                    item.FeeIndex.Oid, item.FeeName.Oid, myStudentName.Oid));
                            // Only receipts whose ReceiptNo is not cancelled count. The criteria
                            // carry no year condition, so any matching receipt detail adds its
                            // Payable.
                            if (myFeeReceiptDetailList != null) {
                                foreach (FeeReceiptDetail myAmount in myFeeReceiptDetailList) {
                                    myFeeItemList.PaidAmount += myAmount.Payable;
                                    // Refunds are fetched for each receipt detail, and only from
                                    // refund masters with FeeWiseBreakup set, so refunds without a
                                    // per-fee breakup are not added.
                                    IList<FeeRefundDetail> myRefundDetailList =
                                        this.ObjectSpace.GetObjects<FeeRefundDetail>(
                                            CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'",
                                                myAmount.Oid));
                                    if (myRefundDetailList != null) {
                                        foreach (FeeRefundDetail objRefund in myRefundDetailList) {
                                            myFeeItemList.RefundAmount += objRefund.RefundAmount;
                                        }
                                    }
                                }
                            }

                            // For example, 5000 - (500 + 200 + 3000) + 100 = 1400. A refund raises
                            // what is still owed, and an overpayment gives a negative balance.
                            double AmountMyBalance = item.Amount -
                                                     (myFeeItemList.ConcessionAmount +
                                                      myFeeItemList.ExclusionAmount + myFeeItemList.PaidAmount) +
                                                     myFeeItemList.RefundAmount;
                            myFeeItemList.BalanceAmount = AmountMyBalance;
                            //Student Year
                            myFeeItemList.AcademicYearId = objAcademicYear;
                            // The row is assigned to the previous year, the year the fee belongs
                            // to; the arrear written later goes to the current year.
                            myFeeItemList.SchoolId = objSchool;
                            myFeeItemList.DataInput = objDataInput;

                            // Only nonzero balances join collectionList, the sole input of the
                            // totalling pass. Negative balances are kept and lower the student's
                            // total.
                            if (AmountMyBalance != 0) {
                                collectionList.Add(myFeeItemList);
                            }

                        }
                    }

                    //Extra Fee Structure
                    IList<ExtraFees> myExtraFeeList = this.ObjectSpace.GetObjects<ExtraFees>(
                        CriteriaOperator.Parse(
                            "StudentName= ?",
                            myStudentSection));
                    // A null result ends the whole import here, just like the earlier lookups in
                    // this loop.
                    if(myExtraFeeList == null)
                        return;
                    // ExtraFees attached to the section are priced like the class fees, using the
                    // extra-fee row's own FeeAmount with the same concession, exclusion, receipt
                    // and refund lookups.
                    if (myExtraFeeList.Count > 0) {
                        foreach (ExtraFees item in myExtraFeeList) {
                            StudentFeeDueList myFeeItemList =
                                this.ObjectSpace.CreateObject<StudentFeeDueList>();
                            myFeeItemList.FeeType = item.FeeType;
                            myFeeItemList.FeeIndex = item.FeeIndex;
                            myFeeItemList.FeeName = item.FeeName;
                            // This FeeAmount is the base for both a percentage concession and the
                            // balance.
                            myFeeItemList.FeeAmount = item.FeeAmount;
                            myFeeItemList.StudentName = myStudentName;
                            myFeeItemList.ClassName = myStudentName.ClassName;

                            if (myStudentName.SectionName != null) {
                                myFeeItemList.SectionName = myStudentName.SectionName;
                            }

                            StudentFeeConcession studentConcesson = ObjectSpace.FindObject<StudentFeeConcession>
                                (CriteriaOperator.Parse(
                                    "StudentName = ? And ConcessionName.FeeIndex = ? And ConcessionName.FeeName = ?  and Cancel=0"
                                    , myStudentSection.Oid, item.FeeIndex.Oid, item.FeeName.Oid));
                            if (studentConcesson != null) {
                                if (studentConcesson.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P") {
                                    // For example, a FeeAmount of 1200 at 25 percent gives a
                                    // concession of 300.
                                    myFeeItemList.ConcessionAmount = item.FeeAmount*
                                                                     studentConcesson.ConcessionName.ConcessionPercentage /
                                                                     100;
                                }
                                else {
                                    myFeeItemList.ConcessionAmount = studentConcesson.ConcessionName.ConcessionAmount;
                                }
                            }
                            else {
                                myFeeItemList.ConcessionAmount = 0;
                            }
                            StudentFeeExclusion studentExclusion = ObjectSpace.FindObject<StudentFeeExclusion>
                                (CriteriaOperator.Parse(
                                    "StudentName = ? And FeeIndex = ? And FeeName = ?"
                                    , myStudentSection.Oid, item.FeeIndex.Oid, item.FeeName.Oid));
                            if (studentExclusion != null) {
                                myFeeItemList.ExclusionAmount = studentExclusion.ExclusionAmount;
                            }
                            else {
                                myFeeItemList.ExclusionAmount = 0;
                            }
                            // Net is FeeAmount minus concession and exclusion; for example, 1200 -
                            // (300 + 0) = 900.
                            myFeeItemList.NetAmount = item.FeeAmount -
                                                      (myFeeItemList.ConcessionAmount +
                                                       myFeeItemList.ExclusionAmount);

                            myFeeItemList.PaidAmount = 0;
                            myFeeItemList.RefundAmount = 0;
                            //Calculate Paid Amount
                            IList<FeeReceiptDetail> myFeeReceiptDetailList =
                                this.ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(
                                    "[FeeIndex] = ? And [FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false",
                                    item.FeeIndex.Oid, item.FeeName.Oid, myStudentName.Oid));
                            if (myFeeReceiptDetailList != null) {
                                foreach (FeeReceiptDetail myAmount in myFeeReceiptDetailList) {
                                    // Every uncancelled receipt detail for this fee adds its
                                    // Payable, and its fee-wise refunds are added right after.
                                    myFeeItemList.PaidAmount += myAmount.Payable;
                                    //Calculate Refund Balance
                                    IList<FeeRefundDetail> myRefundDetailList =
                                        this.ObjectSpace.GetObjects<FeeRefundDetail>(
                                            CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'",
                                                myAmount.Oid));
                                    if (myRefundDetailList != null) {
                                        foreach (FeeRefundDetail objRefund in myRefundDetailList) {
                                            myFeeItemList.RefundAmount += objRefund.RefundAmount;
                                        }
                                    }
                                }
                            }

                            // For example, 1200 - (300 + 0 + 600) + 0 = 300 is still owed and the
                            // row is kept.
                            double AmountMyBalance = item.FeeAmount -
                                                     (myFeeItemList.ConcessionAmount +
                                                      myFeeItemList.ExclusionAmount + myFeeItemList.PaidAmount) +
                                                     myFeeItemList.RefundAmount;
                            myFeeItemList.BalanceAmount = AmountMyBalance;

                            //Student Year
                            myFeeItemList.AcademicYearId = objAcademicYear;
                            myFeeItemList.SchoolId = objSchool;
                            myFeeItemList.DataInput = objDataInput;

                            if (AmountMyBalance != 0) {
                                collectionList.Add(myFeeItemList);
                            }
                        }
                    }

                    // YearlySettings is looked up for the current academic year, not the previous
                    // one, on every student pass. Its TransportFee and TransportDeposit name the
                    // FeeMaster rows used for the transport charges.
                    YearlySettings objYearlySetting = ObjectSpace.FindObject<YearlySettings>(
                                CriteriaOperator.Parse("AcademicYearId = CurrentAcademicYearId()"));
                    if(objYearlySetting == null)
                        return;
                    // The FeeMaster is found by formatting TransportFee's Oid into the criteria
                    // text. If none is found, the whole import returns.
                    FeeMaster objFeeMaster = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse(
                        string.Format("Oid = '{0}'", objYearlySetting.TransportFee.Oid)));
                    if(objFeeMaster == null)
                        return;
                    // Holds one fee index's transport rate and is reset before each index is
                    // priced.
                    double balAmo = 0;
                    //Transport Fee Structure
                    if (objFeeMaster.StudentWiseFee.ShortDesc == "Y") {
                        // The ConstantInfo under constantName 120 with ShortDesc 'A' supplies the
                        // Description that the transport entry's Status must carry. If it is
                        // missing, reading tAnnual.Description throws into the catch.
                        ConstantInfo tAnnual = ObjectSpace.FindObject<ConstantInfo>(
                            CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc= 'A'", 120)));
                        // The entry is matched where StudentName.StudentName equals the
                        // previous-year section's Oid; the first match is used.
                        TransportEntryDetail objTransport = ObjectSpace.FindObject<TransportEntryDetail>(
                            CriteriaOperator.Parse(
                                "StudentName.StudentName = ? and Status.Description = ?", myStudentName.Oid, tAnnual.Description));
                        if (objTransport != null) {
                            // The fee structure is chosen by the year and school of the transport
                            // entry's section.
                            TransportFeeStructure objTransportFee =
                                ObjectSpace.FindObject<TransportFeeStructure>(
                                    CriteriaOperator.Parse("AcademicYearId =? and SchoolId=?",
                                        objTransport.StudentName.AcademicYearId, objTransport.StudentName.SchoolId));
                            if (objTransportFee != null) {
                                // A term structure iterates the ConstantInfo rows under
                                // constantName 121, and any other structure those under 50. Each
                                // index yields one due row priced from that stop's rate table.
                                bool isTermFee = objTransportFee.FeeType == eFeeType.Term;
                                IList<ConstantInfo> myIndexList = ObjectSpace.GetObjects<ConstantInfo>(
                                    CriteriaOperator.Parse(isTermFee ? "constantName = 121" : "constantName = 50"));
                                foreach (ConstantInfo item in myIndexList) {
                                    StudentFeeDueList myFeeItemList;
                                    //Same stop for pickup and drop
                                    if (objTransport.PickupPoint == objTransport.DropPoint) {
                                        balAmo = 0;
                                        TransportFeeStructureDetail objItem =
                                            ObjectSpace.FindObject<TransportFeeStructureDetail>(
                                                CriteriaOperator.Parse(
                                                    "BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                    objTransport.PickupPoint, objTransport.StudentName.AcademicYearId,
                                                    item));
                                        // A missing rate row leaves balAmo at 0, but objItem stays
                                        // null, so reading objItem.TransportFeeStructure below
                                        // throws.
                                        if (objItem != null)
                                            balAmo += objItem.BothRate;
                                        myFeeItemList = ObjectSpace.CreateObject<StudentFeeDueList>();
                                        myFeeItemList.StudentName = myStudentName;
                                        myFeeItemList.ClassName = myStudentName.ClassName;
                                        if (myStudentName.SectionName != null) {
                                            myFeeItemList.SectionName = myStudentName.SectionName;
                                        }
                                        if (isTermFee) {
                                            // Here the NullReferenceException becomes an
                                            // ArgumentNullException. Its two-string constructor
                                            // takes the parameter name first, so the stop text
                                            // becomes ParamName and "Please Reset Transport Fee
                                            // Structure ...." becomes the message; Message as read
                                            // in the catch includes both.
                                            try
                                            {
                                                myFeeItemList.FeeType =objItem.TransportFeeStructure.FeeType;    
                                            }
                                            catch (Exception)
                                            {
                                                // In this branch pickup and drop are the same stop,
                                                // so the message names the stop that was looked up.
                                                // The catch around the whole import shows this
                                                // exception's message.
                                                throw new ArgumentNullException("\n\t "+objTransport.DropPoint +"\n\t this Bus Stop Name Not Added On Transport Fee Structure  ","Please Reset Transport Fee Structure ....");
                                            }
                                        } else {
                                            // For non-term structures, a missing rate row throws a
                                            // NullReferenceException directly, and the catch shows
                                            // that exception's generic text.
                                            myFeeItemList.FeeType = objItem.TransportFeeStructure.FeeType;
                                        }
                                    } else {
                                        balAmo = 0;
                                        // When the stops differ, each stop is looked up separately
                                        // for the same year and fee index.
                                        TransportFeeStructureDetail objItem =
                                            ObjectSpace.FindObject<TransportFeeStructureDetail>(
                                                CriteriaOperator.Parse(
                                                    "BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                    objTransport.PickupPoint, objTransport.StudentName.AcademicYearId,
                                                    item));
                                        if (objItem != null)
                                            balAmo += objItem.PickupRate;
                                        // A missing drop-stop row only adds nothing to balAmo; it
                                        // does not throw.
                                        TransportFeeStructureDetail objDropItem =
                                            ObjectSpace.FindObject<TransportFeeStructureDetail>(
                                                CriteriaOperator.Parse(
                                                    "BusStopName = ? and TransportFeeStructure.AcademicYearId =? and FeeIndex=?",
                                                    objTransport.DropPoint, objTransport.StudentName.AcademicYearId,
                                                    item));
                                        if (objDropItem != null)
                                            balAmo += objDropItem.DropRate;
                                        myFeeItemList = ObjectSpace.CreateObject<StudentFeeDueList>();
                                        myFeeItemList.StudentName = myStudentName;
                                        myFeeItemList.ClassName = myStudentName.ClassName;
                                        if (myStudentName.SectionName != null) {
                                            myFeeItemList.SectionName = myStudentName.SectionName;
                                        }
                                        // FeeType comes from the pickup stop's row, so a missing
                                        // pickup row throws here even when the drop row exists.
                                        myFeeItemList.FeeType = objItem.TransportFeeStructure.FeeType;
                                    }
                                    // FeeIndex is the ConstantInfo being iterated, FeeName is the
                                    // transport FeeMaster, and FeeAmount is the summed rate.
                                    myFeeItemList.FeeIndex = item;
                                    myFeeItemList.FeeName = objFeeMaster;
                                    myFeeItemList.FeeAmount = balAmo;
                                    //Collect Concession Student 
                                    StudentFeeConcession studentConcesson =
                                        ObjectSpace.FindObject<StudentFeeConcession>
                                            (CriteriaOperator.Parse(
                                                "StudentName = ? And ConcessionName.FeeIndex = ? And ConcessionName.FeeName = ?  and Cancel=0"
                                                , myStudentSection.Oid, item.Oid, objFeeMaster.Oid));
                                    if (studentConcesson != null) {
                                        if (studentConcesson.ConcessionName.ConcessionName.ConcessionType.ShortDesc == "P") {
                                            myFeeItemList.ConcessionAmount = balAmo * studentConcesson.ConcessionName.ConcessionPercentage / 100;
                                        }
                                        else {
                                            myFeeItemList.ConcessionAmount = studentConcesson.ConcessionName.ConcessionAmount;
                                        }
                                    }
                                    else {
                                        myFeeItemList.ConcessionAmount = 0;
                                    }
                                    //Collect Student Exclusion 
                                    StudentFeeExclusion studentExclusion = ObjectSpace.FindObject<StudentFeeExclusion>
                                        (CriteriaOperator.Parse(
                                            "StudentName = ? And FeeIndex = ? And FeeName = ?",
                                            myStudentSection.Oid, item.Oid, objFeeMaster.Oid));
                                    if (studentExclusion != null) {
                                        myFeeItemList.ExclusionAmount = studentExclusion.ExclusionAmount;
                                    }
                                    else {
                                        myFeeItemList.ExclusionAmount = 0;
                                    }
                                    //Calculated Net Amount
                                    myFeeItemList.NetAmount = balAmo -
                                                              (myFeeItemList.ConcessionAmount +
                                                               myFeeItemList.ExclusionAmount);

                                    myFeeItemList.PaidAmount = 0;
                                    myFeeItemList.RefundAmount = 0;
                                    //Calculate Paid Amount
                                    IList<FeeReceiptDetail> myFeeReceiptDetailList =
                                        this.ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(
                                            "[FeeIndex] = ? And [FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false",
                                            item.Oid, objFeeMaster.Oid, myStudentName.Oid));
                                    // Receipts are matched on the index ConstantInfo, the
                                    // transport FeeMaster and the student; cancelled receipts are
                                    // left out.
                                    if (myFeeReceiptDetailList != null) {
                                        foreach (FeeReceiptDetail myAmount in myFeeReceiptDetailList) {
                                            myFeeItemList.PaidAmount += myAmount.Payable;
                                            //Calculate Refund Balance
                                            IList<FeeRefundDetail> myRefundDetailList =
                                                this.ObjectSpace.GetObjects<FeeRefundDetail>(
                                                    CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'",
                                                        myAmount.Oid));
                                            if (myRefundDetailList != null) {
                                                foreach (FeeRefundDetail objRefund in myRefundDetailList) {
                                                    myFeeItemList.RefundAmount += objRefund.RefundAmount;
                                                }
                                            }
                                        }
                                    }
                                    //Calculate Balance Amount
                                    double AmountMyBalance =
                                        balAmo -
                                        (myFeeItemList.ConcessionAmount + myFeeItemList.ExclusionAmount +
                                         myFeeItemList.PaidAmount) + myFeeItemList.RefundAmount;
                                    // For example, 550 - (55 + 0 + 400) + 0 = 95 is still owed for
                                    // this index.
                                    myFeeItemList.BalanceAmount = AmountMyBalance;
                                    //Student Year
                                    myFeeItemList.AcademicYearId = objAcademicYear;
                                    myFeeItemList.SchoolId = objSchool;
                                    myFeeItemList.DataInput = objDataInput;
                                    // Like the other fees, each index's row joins the list only
                                    // when its balance is nonzero.
                                    if (AmountMyBalance != 0) {
                                        collectionList.Add(myFeeItemList);
                                    }
                                }
                            }
                        }
                    }

                    // The deposit FeeMaster comes from TransportDeposit's Oid, and a missing one
                    // ends the whole import.
                    FeeMaster objDepositFeeMaster = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse(
                        string.Format("Oid = '{0}'", objYearlySetting.TransportDeposit.Oid)));
                    if(objDepositFeeMaster == null)
                        return;
                    //Transport Deposit Fee Structure
                    if (objDepositFeeMaster.StudentWiseFee.ShortDesc == "Y") {
                        // The deposit entry is found on the section Oid alone, without the Status
                        // filter used for the fee, so a transport entry of any status counts.
                        TransportEntryDetail objTransportDeposit = ObjectSpace.FindObject<TransportEntryDetail>(
                            CriteriaOperator.Parse(
                                string.Format("StudentName.StudentName = '{0}'", myStudentName.Oid)));
                        if (objTransportDeposit != null) {
                            // Only a positive deposit yields a row. Deposit rows never get a
                            // concession or exclusion.
                            if (objTransportDeposit.Deposit > 0) {
                                StudentFeeDueList myFeeItemList =
                                    ObjectSpace.CreateObject<StudentFeeDueList>();
                                myFeeItemList.StudentName = myStudentName;
                                myFeeItemList.ClassName = myStudentName.ClassName;

                                if (myStudentName.SectionName != null) {
                                    myFeeItemList.SectionName = myStudentName.SectionName;
                                }

                                // The deposit row is always fixed to the Term fee type and to the
                                // ConstantInfo whose Description is 'Term1'.
                                myFeeItemList.FeeType = eFeeType.Term;
                                myFeeItemList.FeeIndex =
                                    ObjectSpace.FindObject<ConstantInfo>(
                                        CriteriaOperator.Parse("Description='Term1'"));
                                myFeeItemList.FeeName = objDepositFeeMaster;
                                myFeeItemList.FeeAmount = objTransportDeposit.Deposit;
                                myFeeItemList.ConcessionAmount = 0;
                                myFeeItemList.ExclusionAmount = 0;
                                myFeeItemList.NetAmount = objTransportDeposit.Deposit -
                                                          (myFeeItemList.ConcessionAmount +
                                                           myFeeItemList.ExclusionAmount);
                                myFeeItemList.PaidAmount = 0;
                                myFeeItemList.RefundAmount = 0;
                                //Calculate Paid Amount
                                IList<FeeReceiptDetail> myFeeReceiptDetailList =
                                    this.ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format(
                                        "[FeeType] = '{0}' And [FeeIndex.Description] = '{1}' And [FeeName] = '{2}' And ReceiptNo.StudentName = '{3}' and ReceiptNo.Cancel = false",
                                        "Term", "Term1", objDepositFeeMaster.Oid, myStudentName.Oid)));
                                // The deposit's receipts are matched on FeeType 'Term', FeeIndex
                                // description 'Term1', the deposit FeeMaster and the student, all
                                // written into the criteria text.
                                if (myFeeReceiptDetailList != null) {
                                    foreach (FeeReceiptDetail myAmount in myFeeReceiptDetailList) {
                                        myFeeItemList.PaidAmount += myAmount.Payable;
                                        //Calculate Refund Balance
                                        IList<FeeRefundDetail> myRefundDetailList =
                                            this.ObjectSpace.GetObjects<FeeRefundDetail>(
                                                CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'",
                                                    myAmount.Oid));
                                        if (myRefundDetailList != null) {
                                            foreach (FeeRefundDetail objRefund in myRefundDetailList) {
                                                myFeeItemList.RefundAmount += objRefund.RefundAmount;
                                            }
                                        }
                                    }
                                }
                                // For example, a deposit of 1000 with 1000 paid and 200 refunded
                                // gives 1000 - (0 + 0 + 1000) + 200 = 200.
                                double AmountMyBalance =
                                    objTransportDeposit.Deposit -
                                    (myFeeItemList.ConcessionAmount + myFeeItemList.ExclusionAmount +
                                     myFeeItemList.PaidAmount) + myFeeItemList.RefundAmount;

                                myFeeItemList.BalanceAmount = AmountMyBalance;

                                //Student Year
                                myFeeItemList.AcademicYearId = objAcademicYear;
                                myFeeItemList.SchoolId = objSchool;
                                myFeeItemList.DataInput = objDataInput;

                                if (AmountMyBalance != 0) {
                                    collectionList.Add(myFeeItemList);
                                }
                            }
                        }
                    }


                    // Collects one StudentFeeDue per item type, holding that type's NetAmount
                    // total. The entries are then turned into due rows like the other fees.
                    List<StudentFeeDue> FeeTypeitems = new List<StudentFeeDue>();
                    //StudentTerm Fees
                    List<StudentItemDetail> sortedItems = new List<StudentItemDetail>(ObjectSpace.GetObjects<StudentItemDetail>(
                        CriteriaOperator.Parse("StudentItemMaster.StudentName = ?", myStudentName)));
                    // Sorting on the ItemType text with an ordinal comparison puts items of one
                    // type next to each other. The grouping loop depends on this, because it
                    // compares each item only with the previous item's type.
                    sortedItems.Sort((a, b) => string.Compare(a.ItemName.ItemName.ItemType.ToString(),
                        b.ItemName.ItemName.ItemType.ToString(), StringComparison.Ordinal));
                    IList<StudentItemDetail> Studentlist = sortedItems;
                    if(Studentlist == null)
                        return;
                    // The name and running total of the group being summed; an empty name means no
                    // group has started yet.
                    string myCurrentFeeName = string.Empty;
                    double Rowtotal = 0;
                    foreach (StudentItemDetail item in Studentlist) {
                        // With exactly one item, the entry is named after the item's ReceiptType
                        // and takes its NetAmount. With more items, groups are named after the
                        // ItemType text.
                        if (Studentlist.Count == 1) {
                            StudentFeeDue myFees = ObjectSpace.CreateObject<StudentFeeDue>();
                            myFees.StudentName = item.StudentItemMaster.StudentName.StudentName.StudentName;
                            myFees.FeeType = "Term";
                            myFees.FeeIndex = "Term1";
                            myFees.FeeName = item.ReceiptType;
                            myFees.Amount = item.NetAmount;
                            FeeTypeitems.Add(myFees);
                        }
                        else {
                            // For example, types A 100, A 50, B 30: the first A starts a group
                            // without emitting anything, the second A raises the total to 150, and
                            // B emits A with 150 and starts B at 30. The block after the loop
                            // emits B with 30.
                            if (string.Compare(myCurrentFeeName, item.ItemName.ItemName.ItemType.ToString(), false) != 0
                                && string.Compare(myCurrentFeeName, string.Empty, false) != 0) {
                                StudentFeeDue myFees = ObjectSpace.CreateObject<StudentFeeDue>();
                                myFees.StudentName =
                                    item.StudentItemMaster.StudentName.StudentName.StudentName;
                                myFees.FeeType = "Term";
                                myFees.FeeIndex = "Term1";
                                myFees.FeeName = myCurrentFeeName;
                                myFees.Amount = Rowtotal;
                                FeeTypeitems.Add(myFees);
                                Rowtotal = 0;
                            }
                            myCurrentFeeName = item.ItemName.ItemName.ItemType.ToString();
                            Rowtotal += item.NetAmount;
                        }
                    }
                    // Emits the last group once the loop is done. A single-item list skips this,
                    // because its entry was already emitted inside the loop.
                    if (Studentlist.Count > 1) {
                        StudentFeeDue myFees = ObjectSpace.CreateObject<StudentFeeDue>();
                        myFees.StudentName =
                            myStudentName.StudentName.StudentName;
                        myFees.FeeType = "Term";
                        myFees.FeeIndex = "Term1";
                        myFees.FeeName = myCurrentFeeName;
                        myFees.Amount = Rowtotal;
                        FeeTypeitems.Add(myFees);
                    }

                    // Each grouped charge becomes a due row. FeeIndex is resolved by Description
                    // ('Term1') and FeeName by matching FeeMaster.FeeName to the group's name;
                    // when no match exists, FindObject leaves that field null.
                    FeeTypeitems.ForEach(fItemList => {
                        StudentFeeDueList myFeeItemList =
                            ObjectSpace.CreateObject<StudentFeeDueList>();
                        myFeeItemList.StudentName = myStudentName;
                        myFeeItemList.ClassName = myStudentName.ClassName;

                        if (myStudentName.SectionName != null) {
                            myFeeItemList.SectionName = myStudentName.SectionName;
                        }
                        // Every entry built above has FeeType "Term", so this yields Term.
                        myFeeItemList.FeeType = fItemList.FeeType == "Term" ? eFeeType.Term : eFeeType.Month;
                        myFeeItemList.FeeIndex = ObjectSpace.FindObject<ConstantInfo>(
                            CriteriaOperator.Parse("Description=?",
                                fItemList.FeeIndex));
                        myFeeItemList.FeeName = ObjectSpace.FindObject<FeeMaster>(
                            CriteriaOperator.Parse("FeeName=?",
                                fItemList.FeeName));
                        myFeeItemList.FeeAmount = fItemList.Amount;
                        myFeeItemList.ConcessionAmount = 0;
                        myFeeItemList.ExclusionAmount = 0;
                        myFeeItemList.NetAmount = fItemList.Amount -
                                                  (myFeeItemList.ConcessionAmount +
                                                   myFeeItemList.ExclusionAmount);

                        myFeeItemList.PaidAmount = 0;
                        myFeeItemList.RefundAmount = 0;
                        //Calculate Paid Amount
                        IList<FeeReceiptDetail> myFeeReceiptDetailList =
                            this.ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(string.Format(
                                "[FeeType] = '{0}' And [FeeIndex.Description] = ? And [FeeName.FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false",
                                fItemList.FeeType), fItemList.FeeIndex, fItemList.FeeName, myStudentName.Oid));
                        // Receipts for these charges are matched by FeeType text, index
                        // description and fee master name, not by object keys.
                        if (myFeeReceiptDetailList != null) {
                            foreach (FeeReceiptDetail myAmount in myFeeReceiptDetailList) {
                                myFeeItemList.PaidAmount += myAmount.Payable;
                                //Calculate Refund Balance
                                IList<FeeRefundDetail> myRefundDetailList =
                                    this.ObjectSpace.GetObjects<FeeRefundDetail>(
                                        CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'",
                                            myAmount.Oid));
                                if (myRefundDetailList != null) {
                                    foreach (FeeRefundDetail objRefund in myRefundDetailList) {
                                        myFeeItemList.RefundAmount += objRefund.RefundAmount;
                                    }
                                }
                            }
                        }

                        // For example, a group of 150 with 100 paid gives 150 - (0 + 0 + 100) + 0
                        // = 50.
                        double AmountMyBalance = fItemList.Amount -
                                                 (myFeeItemList.ConcessionAmount +
                                                  myFeeItemList.ExclusionAmount + myFeeItemList.PaidAmount) +
                                                 myFeeItemList.RefundAmount;
                        myFeeItemList.BalanceAmount = AmountMyBalance;

                        //Student Year
                        myFeeItemList.AcademicYearId = objAcademicYear;
                        myFeeItemList.SchoolId = objSchool;
                        myFeeItemList.DataInput = objDataInput;

                        if (AmountMyBalance != 0) {
                            collectionList.Add(myFeeItemList);
                        }
                    });
                    

                    //Hostel Fee Structure
                    IList<HostelFees> myHostelFeeList = this.ObjectSpace.GetObjects<HostelFees>(
                        CriteriaOperator.Parse(
                            "StudentName.StudentName= ?",
                            myStudentSection.Oid));
                    // A null result here returns before this student's hostel fees and before the
                    // totalling pass.
                    if(myHostelFeeList == null)
                        return;
                    // Each HostelFees row whose parent's StudentName is this section gives a due
                    // row. FeeType comes from the parent record, and no concession or exclusion is
                    // applied.
                    if (myHostelFeeList.Count > 0) {
                        foreach (HostelFees item in myHostelFeeList) {
                            StudentFeeDueList myFeeItemList =
                                this.ObjectSpace.CreateObject<StudentFeeDueList>();
                            myFeeItemList.StudentName = myStudentName;
                            myFeeItemList.ClassName = myStudentName.ClassName;
                            if (myStudentName.SectionName != null) {
                                myFeeItemList.SectionName = myStudentName.SectionName;
                            }
                            myFeeItemList.FeeType = item.StudentName.FeeType;
                            myFeeItemList.FeeIndex = item.FeeIndex;
                            myFeeItemList.FeeName = item.FeeName;
                            myFeeItemList.FeeAmount = item.FeeAmount;
                            myFeeItemList.ConcessionAmount = 0;
                            myFeeItemList.ExclusionAmount = 0;
                            myFeeItemList.NetAmount = item.FeeAmount -
                                                      (myFeeItemList.ConcessionAmount +
                                                       myFeeItemList.ExclusionAmount);

                            myFeeItemList.PaidAmount = 0;
                            myFeeItemList.RefundAmount = 0;
                            //Calculate Paid Amount
                            IList<FeeReceiptDetail> myFeeReceiptDetailList =
                                this.ObjectSpace.GetObjects<FeeReceiptDetail>(CriteriaOperator.Parse(
                                    "[FeeIndex] = ? And [FeeName] = ? And ReceiptNo.StudentName = ? and ReceiptNo.Cancel = false ",
                                    item.FeeIndex.Oid, item.FeeName.Oid, myStudentName.Oid));
                            if (myFeeReceiptDetailList != null) {
                                foreach (FeeReceiptDetail myAmount in myFeeReceiptDetailList) {
                                    myFeeItemList.PaidAmount += myAmount.Payable;
                                    //Calculate Refund Balance
                                    IList<FeeRefundDetail> myRefundDetailList =
                                        this.ObjectSpace.GetObjects<FeeRefundDetail>(
                                            CriteriaOperator.Parse("FeeReceiptNo=? and MasterId.FeeWiseBreakup='True'",
                                                myAmount.Oid));
                                    if (myRefundDetailList != null) {
                                        foreach (FeeRefundDetail objRefund in myRefundDetailList) {
                                            myFeeItemList.RefundAmount += objRefund.RefundAmount;
                                        }
                                    }
                                }
                            }

                            // For example, a hostel fee of 8000 with 8000 paid gives 0, and the
                            // row is left out of the list.
                            double AmountMyBalance = item.FeeAmount -
                                                     (myFeeItemList.ConcessionAmount +
                                                      myFeeItemList.ExclusionAmount + myFeeItemList.PaidAmount) +
                                                     myFeeItemList.RefundAmount;
                            myFeeItemList.BalanceAmount = AmountMyBalance;
                            myFeeItemList.AcademicYearId = objAcademicYear;
                            myFeeItemList.SchoolId = objSchool;
                            myFeeItemList.DataInput = objDataInput;

                            if (AmountMyBalance != 0) {
                                collectionList.Add(myFeeItemList);
                            }
                        }
                    }
                }

                // Sorting on StudentName puts each student's rows next to each other. The
                // totalling loop depends on this, because it closes a student's total when the
                // name changes.
                collectionList.Sorting.Add(new SortProperty("StudentName", DevExpress.Xpo.DB.SortingDirection.Ascending));
                // Applies the sort and returns the accumulated rows; every later step reads only
                // this list.
                IList lst = collectionList.List;
               
                // The student name and balance total of the group being folded. They carry across
                // consecutive rows and are reset after each arrear is written.
                string myCurrentArrear = string.Empty;
                double myCurrentBal = 0;
                // Arrears are recorded under this school's FeeMaster named "General Arrear Fee".
                // If it is absent, the method returns: the wait form closes, nothing is committed
                // and no message is shown.
                FeeMaster objGenArrear = ObjectSpace.FindObject<FeeMaster>(CriteriaOperator.Parse(
                        string.Format("FeeName = '{0}' And SchoolId = '{1}'",
                        "General Arrear Fee", objSchool.Oid)));
                if(objGenArrear == null)
                    return;
                foreach (object item in lst) {
                    // The student name text read through StudentName.StudentName.StudentName on
                    // the previous-year section is what identifies a student in this loop.
                    StudentFeeDueList myFeeItemList = (StudentFeeDueList)item;
                    // The fee row's student name (as the grouping below reads it) is matched
                    // against StudentMaster.StudentName.
                    StudentMaster objStudent = ObjectSpace.FindObject<StudentMaster>(
                        CriteriaOperator.Parse("StudentName = ? And SchoolId = ?",
                        myFeeItemList.StudentName.StudentName.StudentName, objSchool.Oid));
                    // A row whose name matches no StudentMaster in the school is skipped and
                    // leaves the running total untouched.
                    if (objStudent == null)
                        continue;
                    // A student who already has an arrear in the current year is skipped, so
                    // running the import again adds no second record for students handled and
                    // committed before.
                    FeeArrearDetail objFeeArrearExisting = ObjectSpace.FindObject<FeeArrearDetail>(
                        CriteriaOperator.Parse("StudentName.StudentName = ? And AcademicYearId = ? And SchoolId = ?",
                        objStudent.Oid, myCurrentAcademicYear.Oid, objSchool.Oid));
                    if (objFeeArrearExisting != null) {
                        continue;
                    }
                    // When the whole list has a single row, that row is written at once with its
                    // own balance, and the last-row step below is skipped.
                    if (lst.Count == 1)
                    {
                        StudentMaster objStudent1 = ObjectSpace.FindObject<StudentMaster>(
                        CriteriaOperator.Parse("StudentName = ? And SchoolId = ?",
                        myFeeItemList.StudentName.StudentName.StudentName, objSchool.Oid));
                        if (objStudent1 == null)
                            continue;
                        // The arrear attaches to the student's current-year section; a student
                        // without one gets no record.
                        StudentSection objCurrentSection = ObjectSpace.FindObject<StudentSection>(
                        CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ? And SchoolId = ?",
                        objStudent1.Oid, myCurrentAcademicYear.Oid, objSchool.Oid));
                        if (objCurrentSection == null)
                            continue;
                        FeeArrearDetail myFeeArrearDetail =
                            ObjectSpace.CreateObject<FeeArrearDetail>();
                        myFeeArrearDetail.StudentName = objCurrentSection;
                        myFeeArrearDetail.ArrearFeeName = objGenArrear;
                        myFeeArrearDetail.ArrearAmount = myFeeItemList.BalanceAmount;
                        myFeeArrearDetail.SchoolId = objSchool;
                        myFeeArrearDetail.AcademicYearId = myCurrentAcademicYear;
                        // Save registers the new arrear in the object space; it is written to the
                        // database with everything else at the final CommitChanges.
                        myFeeArrearDetail.Save();
                        myCurrentArrear = string.Empty;
                        myCurrentBal = 0;
                    }
                    else
                    {
                        // When this row's student differs from the running one, the running total
                        // is written for the running student. For example, with rows X 400, X -50,
                        // Y 300, reaching Y saves 350 for X; Y then starts at 300 and is written
                        // in the last-row step.
                        if (myFeeItemList != null && myCurrentArrear != string.Empty && myCurrentArrear != myFeeItemList.StudentName.StudentName.StudentName)
                        {
                            StudentMaster objstudentnew = ObjectSpace.FindObject<StudentMaster>(
                                CriteriaOperator.Parse("StudentName = ? And SchoolId = ?",
                                myCurrentArrear, objSchool.Oid));
                            // If the running name resolves to no StudentMaster, this row is
                            // skipped without being added, and the running name and total stay as
                            // they were.
                            if (objstudentnew == null)
                                continue;
                            StudentSection objCurrentSection = ObjectSpace.FindObject<StudentSection>(
                                CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ? And SchoolId = ?",
                                objstudentnew.Oid, myCurrentAcademicYear.Oid, objSchool.Oid));
                            // When the running student has no current-year section, its total is
                            // dropped and accumulation restarts with this row alone.
                            if (objCurrentSection == null)
                            {
                                myCurrentArrear = string.Empty;
                                myCurrentBal = 0;
                                myCurrentArrear = myFeeItemList.StudentName.StudentName.StudentName;
                                myCurrentBal += myFeeItemList.BalanceAmount;
                                continue;
                            }
                            FeeArrearDetail myFeeArrearDetail = 
                                ObjectSpace.CreateObject<FeeArrearDetail>();
                            myFeeArrearDetail.StudentName = objCurrentSection;
                            myFeeArrearDetail.ArrearFeeName = objGenArrear;
                            // The accumulated total of all the earlier student's nonzero rows
                            // becomes the single arrear amount.
                            myFeeArrearDetail.ArrearAmount = myCurrentBal;
                            myFeeArrearDetail.SchoolId = objSchool;
                            myFeeArrearDetail.AcademicYearId = myCurrentAcademicYear;
                            myFeeArrearDetail.Save();
                            myCurrentArrear = string.Empty;
                            myCurrentBal = 0;
                        }
                        // Starts or continues the running group, so myCurrentBal keeps summing
                        // until the student name changes.
                        myCurrentArrear = myFeeItemList.StudentName.StudentName.StudentName;
                        myCurrentBal += myFeeItemList.BalanceAmount;
                    }
                }


                //Last Row
                StudentMaster objstudentlast = ObjectSpace.FindObject<StudentMaster>(
                    CriteriaOperator.Parse("StudentName = ? And SchoolId = ?",
                    myCurrentArrear, objSchool.Oid));
                // After the loop, the running student's total has not been written yet. This block
                // writes it if the name resolves and that student has no current-year arrear.
                if (objstudentlast != null) {
                    FeeArrearDetail objFeeArrearCheck =
                                ObjectSpace.FindObject<FeeArrearDetail>(
                                    CriteriaOperator.Parse(
                                        "StudentName.StudentName = ? And AcademicYearId = ? And SchoolId = ?",
                                        objstudentlast.Oid, myCurrentAcademicYear.Oid, objSchool.Oid));
                    if (objFeeArrearCheck == null) {
                        // Runs only for lists with more than one row, because a single-row list
                        // was already written inside the loop.
                        if (lst.Count > 1) {
                            StudentSection objCurrentSection = ObjectSpace.FindObject<StudentSection>(
                                CriteriaOperator.Parse("StudentName = ? And AcademicYearId = ? And SchoolId = ?",
                                objstudentlast.Oid, myCurrentAcademicYear.Oid, objSchool.Oid));
                            if (objCurrentSection != null)
                            {
                                FeeArrearDetail myFeeArrearDetail =
                                ObjectSpace.CreateObject<FeeArrearDetail>();
                                myFeeArrearDetail.StudentName = objCurrentSection;
                                myFeeArrearDetail.ArrearFeeName = objGenArrear;
                                myFeeArrearDetail.ArrearAmount = myCurrentBal;
                                myFeeArrearDetail.SchoolId = objSchool;
                                myFeeArrearDetail.AcademicYearId = myCurrentAcademicYear;
                                myFeeArrearDetail.Save();
                                myCurrentArrear = string.Empty;
                                myCurrentBal = 0;
                            }
                        }
                    }
                }
                //Saving All Transactions Hear
                View.ObjectSpace.CommitChanges();
                //Refreshing View
                if (View != null) View.Refresh();
                // Reached only when every student pass and the totalling finish. The commit just
                // before saves all objects created in this object space during the run, including
                // the fee-due rows and the arrear rows.
                Messaging.DefaultMessaging.Show("Sucess", " Last Year Fee Arrear Import Sucessfully ...!");
            } catch (Exception ex) {
                // Any exception thrown during the import ends up here. The wait form is closed, the
                // error message is shown and CommitChanges is never reached, so nothing from the run is
                // saved.
                SplashScreenManager.CloseForm();
                Messaging.DefaultMessaging.Show("Error", ex.Message);
            } finally {
                SplashScreenManager.CloseForm();
            }
        }
        /// <summary>
        /// Casting ObjectSpace to XPObjectSpace throws InvalidCastException for any other object
        /// space type, before the import starts.
        /// </summary>
        private void actionGetFeeArrearDetail_Execute(Object sender, SimpleActionExecuteEventArgs e) {
            mySession = ((XPObjectSpace)(ObjectSpace)).Session;
            fnShowFueDueList(mySession);
        }
        /// <summary>
        /// Releases the component container built in InitializeComponent, then lets the base
        /// controller dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that the constructor passes to RegisterActions.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
        }

    }
}
