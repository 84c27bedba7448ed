/*
 * Builds sales bills from fee receipts and class item settings for the F11 "Sales Bill" action in
 * fee receipt list views. CreateBillChange_Execute, the action's Execute handler, bills the
 * student on the focused receipt. It picks class items by class, section, house, optional subject,
 * gender and collect-on type, then reuses or creates the student's bill, adds missing lines,
 * totals GST and marks the receipt as billed. BillGenChange_Execute bills one student or a whole
 * class from a dialog, checks stock against a shortage mode from settings and allocates new lines
 * to purchase and issue stock through FIFO rows. Both handlers show a wait form that their finally
 * blocks close, and both write through the view's object space and its XPO session. OnActivated
 * and UpdateView keep the action's Active, Enabled and Caption flags in step with the focused
 * receipt's bill status.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using System.Collections;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Fees;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.Win.Forms;
using DevExpress.ExpressApp.Win.Core;

namespace ZalroTor.Module.Win.Controllers.Sales
{
    /// <summary>
    /// The fields belong to the controller rather than to either handler, so their values carry
    /// over from one execution of the action to the next.
    /// </summary>
    public class GenerateSales : ViewController
    {
        /// <summary>
        /// Created in the constructor. OnActivated and UpdateView switch it on and off through the
        /// "BillGen1" and "ObjectType" keys.
        /// </summary>
        private SimpleAction BillGen;
        /// <summary>
        /// BillGenChange_Execute writes this once per student and reads it after the loop to choose
        /// the final message. Because it is a field, it starts true, and an empty student list
        /// leaves whatever value the previous run set.
        /// </summary>
        bool CanGenerate = true;
        /// <summary>
        /// Created by InitializeComponent, passed to RegisterActions in the constructor and
        /// released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public GenerateSales()
        {
            // Runs first so that the container passed to RegisterActions on the next line already
            // exists.
            InitializeComponent();
            RegisterActions(components);
            // Target required Views (via the TargetXXX properties) and create their Actions.
            this.TargetViewType = ViewType.ListView;
            // The id "BillGen1" is also the key used with Active and Enabled in OnActivated and
            // UpdateView. The action sits in the predefined Reports category.
            BillGen = new SimpleAction(this, "BillGen1", DevExpress.Persistent.Base.PredefinedCategory.Reports);
            BillGen.Caption = "Sales Bill";
            // Pressing F11 runs the same Execute handler as clicking the action.
            BillGen.Shortcut = "F11";
            // Together with TargetViewType, this limits the action to list views whose objects are
            // FeeReceipt.
            BillGen.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Fees.FeeReceipt);
            BillGen.TargetViewType = ViewType.ListView;
            BillGen.ImageName = "BO_Sale_v92";
            // Running the action calls CreateBillChange_Execute, which bills the receipt under the
            // cursor.
            BillGen.Execute += CreateBillChange_Execute;
           
        }
        protected int intGridTrueValueCount;

        /// <summary>
        /// Creates or completes the sales bill for the focused fee receipt. The steps run in this
        /// order: find the class items, find or create the bill, add missing lines, total and round
        /// the GST, mark the receipt, and commit only when the bill has lines. Any exception shows
        /// a warning, refreshes the view's object space and closes the wait form.
        /// </summary>
        void CreateBillChange_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            CriteriaOperator cr = null;

            // This is the XPO session behind the view's object space. The class-item collections
            // and the bill-number Max are read through it directly rather than through
            // ObjectSpace.
            Session xssession = ((XPObjectSpace)View.ObjectSpace).Session;

            // The wait form opens before the try block, so every exit, including the early
            // returns, reaches the finally that closes it.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

            try
            {
                // These texts stay on screen while the bill is built and are replaced just before
                // the form closes.
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Please Wait Create Sales Bill  ..........");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Data Loading ..........");

                Session writeSession = ((XPObjectSpace)ObjectSpace).Session;
                // e.CurrentObject is the focused row cast to FeeReceipt. With no focused row it is
                // null, and the handler leaves after the finally closes the wait form.
                FeeReceipt feeReceipt = (FeeReceipt)e.CurrentObject;
                if (feeReceipt == null)
                    return;

                // Found through the CurrentDataInput() criteria function and stored on a new bill
                // as DataInput. If nothing matches, that property stays null.
                DataLocation objInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("oid = CurrentDataInput()"));
                ConstantInfo objActiveStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(@"constantName = 34 And ShortDesc = 'A'"));
                // The finance year is matched by the start year of the receipt's academic year,
                // not by the current finance year. It sets the scope of the bill-number Max and
                // becomes the new bill's FinanceYearId.
                FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("StartYear = ?",feeReceipt.AcademicYearId.StartYear));
                
                // Only "M" maps to "B". Every other gender code, including a missing one, maps to
                // "G".
                string objGender = feeReceipt.StudentName.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "B" : "G";
                // Items whose gender group equals this constant are left out by the Not(... In(?))
                // clause below.
                ConstantInfo objGenderGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc in ('A','{0}')", objGender)));
                // The parameters bind to the question marks in order: class, section group,
                // excluded gender group, house group, optional subject and collect-on type. An
                // item with a null SectionGroup, HouseGroup or OptionalSubject applies to every
                // student, while a set value must equal the student's. Year and school come from
                // CurrentAcademicYearId() and CurrentUserSchoolId(), not from the receipt.
                XPCollection<ClassItems> objItems = new XPCollection<ClassItems>(xssession,
                                CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And Not(ItemName.GenderGroup In(?))
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And CollectOn=?
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                , feeReceipt.StudentName.ClassName, feeReceipt.StudentName.SectionGroup
                                , objGenderGroup, feeReceipt.StudentName.HouseGroup, feeReceipt.StudentName.StudentName.OptionalSubject
                                , feeReceipt.FeeReceiptScreenType
                                                        ));

                // If the gender-filtered query finds nothing, it is run again with the same
                // filters except the gender exclusion and with ShortDesc matched to the student's
                // own group only.
                if (objItems.Count == 0)
                {
                    objGenderGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", objGender)));
                    // Uses the same parameter order as the first query, minus the gender group:
                    // class, section group, house group, optional subject and collect-on type. If
                    // this is empty too, the item loop below adds nothing.
                    objItems = new XPCollection<ClassItems>(xssession,
                                    CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And  CollectOn=?
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                    , feeReceipt.StudentName.ClassName, feeReceipt.StudentName.SectionGroup
                                    , feeReceipt.StudentName.HouseGroup, feeReceipt.StudentName.StudentName.OptionalSubject
                                    , feeReceipt.FeeReceiptScreenType
                                                            ));
                }

                // An existing bill is reused only if it is not cancelled, its status is not 5, and
                // it is for this student, bill type and collect-on type in the current finance
                // year.
                SalesBill salesBill = ObjectSpace.FindObject<SalesBill>(CriteriaOperator.Parse(@"Cancel = 'False' and SchoolId = CurrentUserSchoolId() and FinanceYearId= CurrentFinanceYearId() 
                                                    and IssuedStudent = ?  and BillType =? and Status <> 5 and CollectOn = ? "
                            , feeReceipt.StudentName, eBillType.SalesBill, feeReceipt.FeeReceiptScreenType ));

               

                // With no open bill, a new one is built and numbered. With an open bill that
                // already has lines, the handler stops. An open bill with no lines falls through
                // and gets its lines added below.
                if (salesBill == null)
                {
                    // Created in the view's object space, so it is not stored until CommitChanges
                    // further down.
                    salesBill = ObjectSpace.CreateObject<SalesBill>();

                    int intBillNo = 0;
                    // The new bill number is one more than the highest CBillNo for the same
                    // collect-on type, school and finance year. If the highest is 41 the new bill
                    // gets 42; if there are no bills yet it gets 1.
                    object obs = xssession.Evaluate<SalesBill>(CriteriaOperator.Parse("Max(CBillNo)"),
                        CriteriaOperator.Parse("CollectOn = ? and SchoolId = ? and FinanceYearId = ? ", feeReceipt.FeeReceiptScreenType, feeReceipt.SchoolId,objFinanceYear));

                    // Evaluate returns null when no bill matches, as with the first bill of a
                    // finance year. Otherwise the maximum is converted to int before one is added.
                    if (obs == null) intBillNo = 1;
                    else intBillNo = Convert.ToInt32(obs) + 1;

                    salesBill.CBillNo = intBillNo;
                    // Only the date part is kept, so all bills made on the same day share one
                    // BillDate.
                    salesBill.BillDate = DateTime.Today.Date;
                    salesBill.IssuedStudent = feeReceipt.StudentName;
                    salesBill.BillType = eBillType.SalesBill;
                    salesBill.CollectOn = feeReceipt.FeeReceiptScreenType;
                    salesBill.FeeReceipt = feeReceipt;
                    // Taken from the ERPMaster row whose MasterName is Department and whose
                    // Description is Store. If no such row exists, Department stays null.
                    salesBill.Department = xssession.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?","Department", "Store")) ;   //Store id setting
                    salesBill.FinanceYearId = objFinanceYear;
                    // The school comes from the receipt, the same value used to scope the
                    // bill-number Max above.
                    salesBill.SchoolId = feeReceipt.SchoolId;
                    salesBill.DataInput = objInput;
                    // The remaining values are fixed: a credit sale, shortages shown rather than
                    // skipped, processed status and no challan status.
                    salesBill.TransactionType = SalesBill.eTransactionType.CreditSales;
                    salesBill.GenerateType = eSalesBillGenerateType.ShowShortage;
                    salesBill.Status = eSalesBillStatus.Processed;
                    salesBill.BillStatus = eChallanStatus.None;
                    // Save only registers the bill in the object space's unit of work. It reaches
                    // the database with CommitChanges further down.
                    salesBill.Save();
                }
                else if (salesBill.SalesBillDetails.Count > 0)
                {
                    // The wait form is closed before the message so the message is not hidden
                    // behind it.
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    // Returning here skips the receipt update below, so the receipt keeps its
                    // current bill status.
                    Messaging.DefaultMessaging.Show("Success", "Sales Bill Already Generated...!");
                    return;
                }

               


                // Each class item maps to at most one detail line per bill, item, item type and
                // term, so running again reuses lines that already exist instead of adding
                // duplicates.
                foreach (ClassItems conMain in objItems)
                {
                    // A line is matched by bill, item, item type and the class item's FeeIndex
                    // used as the term.
                    SalesBillDetail conSub = ObjectSpace.FindObject<SalesBillDetail>(CriteriaOperator.Parse("BillNo = ? and ItemName=? and ItemType = ? and Terms =?"
                        , salesBill , conMain.ItemName , conMain.ItemName.ItemType , conMain.FeeIndex ));
                    if (conSub == null)
                    {
                        // New lines are only added to the bill's collection. They are stored
                        // together with the bill by the commit further down.
                        conSub = ObjectSpace.CreateObject<SalesBillDetail>();
                        conSub.BillNo = salesBill;
                        conSub.ItemType = conMain.ItemName.ItemType;
                        conSub.ItemName = conMain.ItemName;
                        // A class-level sales rate of zero falls back to the item's own sales
                        // rate.
                        conSub.Rate =  conMain.SalesRate==0?conMain.ItemName.SalesRate:conMain.SalesRate;
                        // The term is the class item's FeeIndex, the same value used in the lookup
                        // above, so a second run finds this line again.
                        conSub.Terms = conMain.FeeIndex;
                        // TaxName carries the item's sales tax. The CGST and SGST read below come
                        // from the line itself.
                        conSub.TaxName = conMain.ItemName.SalesTax;
                        conSub.Quantity = conMain.Quantity;
                        // Adding the line to SalesBillDetails is what the Count checks further
                        // down measure.
                        salesBill.SalesBillDetails.Add(conSub);
                    }

                    // GST is added for every class item, whether its detail line was just created
                    // or already existed, so the bill total covers all matched items.
                    salesBill.GSTAmount = salesBill.GSTAmount + (conSub.CGST + conSub.SGST);
                }

                // Rounding happens once, after all lines are summed, so per-line fractions add up
                // first: 0.125 + 0.333 = 0.458, stored as 0.46.
                salesBill.GSTAmount = Math.Round(salesBill.GSTAmount, 2);
                // The bill is saved with its rounded total before the receipt is pointed at it.
                salesBill.Save();

                // The receipt is marked as billed and linked to the bill, which hides the action
                // for it in UpdateView.
                feeReceipt.BillStatus = eFeeBillStatus.BillGenerate;
                // The receipt keeps a reference to the bill, so the bill can be reached from the
                // receipt.
                feeReceipt.SalesBill = salesBill;
                feeReceipt.Save();

                // The commit happens only when the bill has detail lines. Otherwise the new bill
                // and the receipt status stay uncommitted.
                if (salesBill.SalesBillDetails.Count > 0)
                    ObjectSpace.CommitChanges();
                // For a view controller, ObjectSpace and View.ObjectSpace are the same object
                // space, so both calls refresh that one object space even when nothing was
                // committed.
                ObjectSpace.Refresh();
                View.ObjectSpace.Refresh();

                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Sales Bill Generated");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Completed... ");
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch (Exception ex)
            {

                // Any failure in the steps above ends here: the user sees a warning and the object
                // space is refreshed before the wait form closes.
                Messaging.DefaultMessaging.Show("Warning!!!", "Sales Bill Not Generated...!");
                View.ObjectSpace.Refresh();
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
            finally
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
        }
        /// <summary>
        /// Bills one student, or every current student of a class, from the values entered in
        /// frmSalesGenerate. The term text selects the mode: "Both", a term name, or a collect-on
        /// type name. For each student the handler finds class items, checks the challan or receipt
        /// if settings ask for it, finds or creates the bill, adds lines with stock checks and FIFO
        /// allocation, and commits. Nothing happens unless the dialog closes with OK.
        /// </summary>
        void BillGenChange_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = View.ObjectSpace;
            CriteriaOperator cr = null;
            Session xssession = ((XPObjectSpace)View.ObjectSpace).Session;

            // After OK, the dialog's txtAdminNo and cboTerm controls are read. The text box holds
            // either an admission number or a class name.
            frmSalesGenerate o = new frmSalesGenerate();
            if (o.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The wait form opens only after the dialog closes with OK, so cancelling the
                // dialog never shows it.
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));

                try
                {
                    string strAdminNo = o.txtAdminNo.Text.ToString();
                    // Zero is the enum's default value. It stays in place when the text selects a
                    // term, and it is then the CollectOn used for bills and for the challan and
                    // receipt lookups.
                    FeeReceiptScreenType feeScreen = 0 ;
                    string strTerm = o.cboTerm.Text.ToString();
                    ConstantInfo objTerm = null;
                    // Term text that starts with "Term" selects a term constant. Any other text is
                    // parsed as a FeeReceiptScreenType name, and Enum.Parse throws on a name it
                    // does not know, which the outer catch handles.
                    if (strTerm.Substring(0, 4) == "Term")
                            objTerm = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(@"constantName = 121 and Description = ?", strTerm));
                    // Text shorter than four characters makes Substring throw, here or on the line
                    // above, and the outer catch then closes the wait form without a message.
                    if (strTerm.Substring(0, 4) != "Term")
                        feeScreen = (FeeReceiptScreenType)Enum.Parse(typeof(FeeReceiptScreenType), strTerm);

                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Sales Bill Processing... ");


                    // The academic year comes from CurrentAcademicYearId(). If none is found,
                    // reading its StartYear throws, and the outer catch ends the run.
                    AcademicYearMaster objAcadamicYear = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                    // The finance year is the one whose StartYear matches the current academic
                    // year. Without it no bill can be numbered, so the action stops.
                    FinanceYearMaster objFinanceYear = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("StartYear = ?", objAcadamicYear.StartYear));
                    if (objFinanceYear == null)
                    {
                        Messaging.DefaultMessaging.Show("Information", "FinanceYear Not Found...");
                        return;
                    }

                    // The school comes from the current user's context. It drives the Settings
                    // lookup below and is written to each new bill's SchoolId.
                    School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
                    YearlySettings objYearlySettings = ObjectSpace.FindObject<YearlySettings>(CriteriaOperator.Parse("SchoolId=? and AcademicYearId=?", objSchool, objAcadamicYear));
                    DataLocation objInput = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("oid = CurrentDataInput()"));
                    ConstantInfo objActiveStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(@"constantName = 34 And ShortDesc = 'A'"));
                    // Settings are read per school. SkipShortageItems and SalesBillCheckScreen
                    // from this row decide the shortage mode and the payment check inside the
                    // loop.
                    ZalroTor.Module.BusinessObjects.Settings.Settings objsettings = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", objSchool));
                    // The shortage mode (show, skip or cancel) must be set before anything is
                    // generated, because it decides both stock checks and FIFO allocation.
                    if (objsettings.SkipShortageItems == eSalesBillGenerateType.None)
                    {
                        Messaging.DefaultMessaging.Show("Settings", " Sales Bill Generate Type Not Settings");
                        return;
                    }

                    // One of the two lookups below fills this. Every other path returns before the
                    // loop uses it.
                    XPCollection<StudentSection> objstu;
                    // Set when a student hits a shortage in cancel mode or ends with an empty
                    // bill. It stops the loop and helps select the closing message.
                    bool _breakValue = false;
                    // The entered text is first tried as an admission number among students with
                    // status N, A or T.
                    StudentSection objstudent = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId  = CurrentUserSchoolId() and Status.ShortDesc In ('N','A','T') and AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo =?", strAdminNo));
                    // When the text matches an admission number, the collection is limited to that
                    // student's class and admission number, so it normally holds just that
                    // student.
                    if (objstudent != null)
                    {
                        objstu = new XPCollection<StudentSection>(xssession, CriteriaOperator.Parse(@"ClassName = ? and Status.ShortDesc In ('N','A','T') and AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo =?", objstudent.ClassName , strAdminNo));
                        // For a term, the class must have at least one class item before any
                        // billing starts.
                        if (strTerm.Substring(0, 4) == "Term")
                        {
                            // Without the term filter this takes every class item of the class,
                            // and the next line narrows it to the chosen term.
                            IList<ClassItems> objItems1 = ObjectSpace.GetObjects<ClassItems>(CriteriaOperator.Parse("Class = ?", objstudent.ClassName));
                            if (strTerm != "Both")
                                objItems1 = ObjectSpace.GetObjects<ClassItems>(CriteriaOperator.Parse("Class = ? and Terms =?", objstudent.ClassName,objTerm));
                            if(objItems1 == null)
                                return;
                            // An empty result shows a message and stops, so no bill is created for
                            // the student.
                            if (objItems1.Count <=0)
                            {
                                Messaging.DefaultMessaging.Show("Null", "Class Item Entry Not Found...");
                                return;
                            }
                            
                        }
                        
                    }
                    else if (strTerm.Substring(0, 4) == "Term")
                    {
                        // With no matching student, term text is read as a class name and every
                        // student of that class is billed. Collect-on text with no matching
                        // student ends with a message instead.
                        ClassMaster objClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = ? ", strAdminNo));
                        if (objClass == null)
                        {
                            Messaging.DefaultMessaging.Show("Information", "Class Name Not Found...");
                            return;
                        }

                        // Students are taken by class, with status N, A or T, in the current
                        // school and academic year. Billing follows the order of this collection.
                        objstu = new XPCollection<StudentSection>(xssession, CriteriaOperator.Parse(@"ClassName = ? and Status.ShortDesc In ('N','A','T') and SchoolId  = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId()", objClass));
                        if (objstu == null)
                        {
                            Messaging.DefaultMessaging.Show("Information", "This Class Student Not Found...");
                            return;
                        }
                    }
                    else
                    {
                        Messaging.DefaultMessaging.Show("Information", "This Student Not Found...");
                        return;
                    }

                    

                    // Each student is handled inside its own try block, whose catch is empty, so
                    // an exception for one student moves on to the next without a message.
                    foreach (StudentSection stu in objstu)
                    {
                        try
                        {
                            // Once a cancel condition is set for one student, the remaining
                            // students are not processed.
                            if (_breakValue)
                            return;

                            XPCollection<ClassItems> objItems;
                            string objGender = stu.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "B" : "G";
                            // The term and collect-on queries below exclude this constant through
                            // Not(ItemName.GenderGroup In(?)). The "Both" branch replaces it
                            // before its query.
                            ConstantInfo objGenderGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc in ('A','{0}')", objGender)));
                            // "Both" ignores term and gender and takes every matching class item
                            // for the year.
                            if (strTerm == "Both")
                            {
                                objGenderGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", objGender)));
                                // The parameters bind to class, section group, house group and
                                // optional subject. No term, collect-on or gender clause is
                                // applied.
                                objItems = new XPCollection<ClassItems>(xssession,
                                    CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                    , stu.ClassName, stu.SectionGroup
                                    , stu.HouseGroup, stu.StudentName.OptionalSubject
                                                            ));
                            }
                            else if (strTerm.Substring(0, 4) == "Term")
                            {
                                // Parameter order: class, section group, gender group to exclude,
                                // house group, optional subject, then the chosen term.
                                objItems = new XPCollection<ClassItems>(xssession,
                                CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And Not(ItemName.GenderGroup In(?))
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And  Terms =?    
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                , stu.ClassName, stu.SectionGroup
                                , objGenderGroup, stu.HouseGroup, stu.StudentName.OptionalSubject
                                , objTerm
                                                        ));

                                // An empty result retries without the gender exclusion, as the
                                // single-receipt handler does.
                                if (objItems.Count == 0)
                                {
                                    objGenderGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", objGender)));
                                    objItems = new XPCollection<ClassItems>(xssession,
                                                        CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And  Terms =?    
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                        , stu.ClassName, stu.SectionGroup
                                        , stu.HouseGroup, stu.StudentName.OptionalSubject
                                        , objTerm
                                                                ));
                                }
                            }
                            else
                            {
                                // Parameter order: class, section group, gender group to exclude,
                                // house group, optional subject, collect-on type, then objTerm.
                                // objTerm is still null on this path, because only term text sets
                                // it.
                                objItems = new XPCollection<ClassItems>(xssession,
                                CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And Not(ItemName.GenderGroup In(?))
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And Collecton =?  
                                                        And  Terms =?    
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                , stu.ClassName, stu.SectionGroup
                                , objGenderGroup, stu.HouseGroup, stu.StudentName.OptionalSubject, feeScreen
                                , objTerm
                                                        ));

                                // Same fallback as the term branch: when nothing matched, the
                                // query runs again without the gender exclusion.
                                if (objItems.Count == 0)
                                {
                                    objGenderGroup = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", objGender)));
                                    objItems = new XPCollection<ClassItems>(xssession,
                                                        CriteriaOperator.Parse(@" Class = ?
                                                        And (SectionGroup is null Or SectionGroup=?)
                                                        And (HouseGroup Is Null Or HouseGroup = ?) 
                                                        And (OptionalSubject Is Null Or OptionalSubject = ?)
                                                        And Collecton =?  
                                                        And  Terms =?    
                                                        And AcademicYearId = CurrentAcademicYearId()
                                                        And SchoolId = CurrentUserSchoolId()"
                                        , stu.ClassName, stu.SectionGroup
                                        , stu.HouseGroup, stu.StudentName.OptionalSubject, feeScreen
                                        , objTerm
                                                                ));
                                }
                            }


                            

                            // These hold the challan or receipt line found by the payment check,
                            // so a new bill can be linked to that document. They start null for
                            // each student.
                            ChallanDetail objChallan = null;
                            FeeReceiptDetail objreceipt = null;
                            // CanGenerate is reset for each student, so after the loop it only
                            // reflects the last student processed.
                            CanGenerate = true;
                            // Depending on settings, a student is billed only if a non-cancelled
                            // challan or receipt line exists for this term and collect-on type.
                            // Otherwise the student is skipped.
                            if (objsettings.SalesBillCheckScreen == eSalesBillCheckScreen.Challan)
                            {
                                // The challan line must belong to this student, collect-on type
                                // and term, on a challan that is not cancelled and is in the
                                // current school and academic year.
                                objChallan = ObjectSpace.FindObject<ChallanDetail>(CriteriaOperator.Parse(@"ChallanNo.Cancel = 'False' and ChallanNo.SchoolId = CurrentUserSchoolId() and ChallanNo.AcademicYearId= CurrentAcademicYearId() 
                                                    and ChallanNo.StudentName = ? and ChallanNo.CollectOn in (?) and FeeIndex = ?"
                                                    , stu, feeScreen, objTerm));
                                if(objChallan == null)
                                    CanGenerate = false;
                            }
                            else if (objsettings.SalesBillCheckScreen == eSalesBillCheckScreen.Receipt)
                            {
                                // The receipt check applies the same rules to fee receipts: not
                                // cancelled, same school and academic year, this student, this
                                // collect-on type and this term.
                                objreceipt = ObjectSpace.FindObject<FeeReceiptDetail>(CriteriaOperator.Parse(@"ReceiptNo.Cancel = 'False' and ReceiptNo.SchoolId = CurrentUserSchoolId() and ReceiptNo.AcademicYearId= CurrentAcademicYearId() 
                                                    and ReceiptNo.StudentName = ? and ReceiptNo.FeeReceiptScreenType in (?) and Feeindex = ?", stu, feeScreen, objTerm));
                                if(objreceipt == null)
                                    CanGenerate = false;
                            }

                            if (!CanGenerate)
                            {
                                // continue moves to the next student without touching any bill or
                                // line for this one.
                                continue;
                            }

                            // For "Both", an existing bill counts if it carries any one of the
                            // four listed term ids. For a single term, only that term matches.
                            SalesBill objBill = ObjectSpace.FindObject<SalesBill>(CriteriaOperator.Parse(@"Cancel = 'False' and SchoolId = CurrentUserSchoolId() and FinanceYearId= CurrentFinanceYearId() 
                                                    and IssuedStudent = ?  and BillType =? and Status <> 5 and CollectOn = ? and  (Terms = '2619F577-8C90-4020-B488-1CA28F27B77A' Or Terms = '30153215-F8ED-4421-92C3-549F4FF031DF' Or Terms = 'F1C1AC94-5E28-4257-BBFA-CA6D8C3CBFA0' Or Terms = '38004A60-4C07-449E-A9EA-EB837E780A72')" 
                                    , stu, eBillType.SalesBill, feeScreen ));
                            // For every text except "Both", this replaces the lookup above and
                            // matches the bill on the chosen term instead.
                            if (strTerm != "Both")
                                objBill = ObjectSpace.FindObject<SalesBill>(CriteriaOperator.Parse(@"Cancel = 'False' and SchoolId = CurrentUserSchoolId() and FinanceYearId= CurrentFinanceYearId() 
                                                    and IssuedStudent = ?  and BillType =? and Status <> 5 and CollectOn = ? and Terms = ?"
                                    , stu, eBillType.SalesBill, feeScreen, objTerm));


                            // A missing bill is created, numbered and committed here. An existing
                            // bill with lines ends the handler, and an existing bill without lines
                            // is reused.
                            if (objBill == null)
                            {
                                objBill = ObjectSpace.CreateObject<SalesBill>();

                                int intBillNo = 0;
                                // In the batch path, bill numbers run per division, school and
                                // finance year, not per collect-on type as in the single-receipt
                                // path.
                                object obs = xssession.Evaluate<SalesBill>(CriteriaOperator.Parse("Max(CBillNo)"),
                                    CriteriaOperator.Parse("Division = ? and SchoolId = ? and FinanceYearId = ? ", stu.ClassName.Division, objSchool, objFinanceYear));

                                // The first bill for a division, school and finance year gets 1,
                                // and later bills get the maximum plus one. Each new bill is
                                // committed below, so the next student's Max already counts it.
                                if (obs == null) intBillNo = 1;
                                else intBillNo = Convert.ToInt32(obs) + 1;

                                objBill.CBillNo = intBillNo;
                                objBill.BillDate = DateTime.Today.Date;
                                objBill.IssuedStudent = stu;
                                // The division is copied from the student's class and is also the
                                // scope of the bill-number Max above.
                                objBill.Division = stu.ClassName.Division;
                                objBill.BillType = eBillType.SalesBill;
                                objBill.CollectOn = feeScreen;
                                // Only the document found by the payment check is linked. With no
                                // check configured, both links stay unset.
                                if (objChallan != null)
                                    objBill.ChallanNo = objChallan.ChallanNo;
                                if (objreceipt != null)
                                    objBill.FeeReceipt = objreceipt.ReceiptNo;
                                // The department from CurrentDepartment() comes first, with the
                                // Store department as fallback. Stock rows and FIFO sources for
                                // this bill are looked up in the chosen department.
                                ERPMaster objDepartment = xssession.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = CurrentDepartment()"));
                                if (objDepartment != null)
                                    objBill.Department = xssession.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = CurrentDepartment()"));
                                else
                                    objBill.Department = xssession.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));   //Store id setting
                                objBill.FinanceYearId = objFinanceYear;
                                objBill.SchoolId = objSchool;
                                objBill.DataInput = objInput;
                                objBill.TransactionType = SalesBill.eTransactionType.CreditSales;
                                // GenerateType copies the shortage mode from settings, whereas the
                                // single-receipt handler always sets ShowShortage.
                                objBill.GenerateType = objsettings.SkipShortageItems;
                                // Only pre-primary bills are given Processed status and no challan
                                // status when they are created.
                                if (stu.ClassName.Division == eDivision.PrePrimary)
                                {
                                    objBill.Status = eSalesBillStatus.Processed;
                                    objBill.BillStatus = eChallanStatus.None;
                                }
                                objBill.Save();
                                // The new bill is committed before its lines are added, so its
                                // number is stored right away.
                                ObjectSpace.CommitChanges();
                            }
                            else if (objBill.SalesBillDetails.Count > 0)
                            {
                                // A student whose bill already has lines ends the whole handler.
                                // Later students in the batch are not billed, and the closing
                                // message below is not shown.
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                                Messaging.DefaultMessaging.Show("Success", "Sales Bill Already Generated...!");
                                return;
                            }




                            foreach (ClassItems conMain in objItems)
                            {
                                // This is the stock row for the item in the bill's department. Its
                                // StockInHand decides the skip and cancel checks below.
                                ItemOpening obj = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department=? ", conMain.ItemName, objBill.Department));

                                // In skip mode, items with no stock in hand are left off the bill.
                                // In cancel mode, the first such item stops this bill and the
                                // batch.
                                if (objsettings.SkipShortageItems != eSalesBillGenerateType.ShowShortage)
                                {
                                    // Zero or negative stock counts as a shortage.
                                    if (objsettings.SkipShortageItems == eSalesBillGenerateType.SkipShortage && obj.StockInHand <= 0)
                                    {
                                        continue;
                                    }

                                    if (objsettings.SkipShortageItems == eSalesBillGenerateType._CancelProcess && obj.StockInHand <= 0)
                                    {
                                        // The message names the first short item. break leaves the
                                        // item loop, and _breakValue then stops the student loop
                                        // once the bill has been saved.
                                        Messaging.DefaultMessaging.Show("Not Exists", "ItemShortage " + conMain.ItemName.ItemName.ToString());
                                        _breakValue = true;
                                        break;
                                    }
                                }

                                

                                SalesBillDetail conSub = ObjectSpace.FindObject<SalesBillDetail>(CriteriaOperator.Parse("BillNo = ? and ItemName=? and ItemType = ? and Terms =?"
                                    , objBill, conMain.ItemName, conMain.ItemName.ItemType));
                                // Stock allocation below runs only for lines created in this pass.
                                // A line that already exists keeps its FIFO rows as they are.
                                if (conSub == null)
                                {
                                    conSub = ObjectSpace.CreateObject<SalesBillDetail>();
                                    conSub.BillNo = objBill;
                                    conSub.ItemType = conMain.ItemName.ItemType;
                                    conSub.ItemName = conMain.ItemName;
                                    conSub.Rate = conMain.SalesRate == 0 ? conMain.ItemName.SalesRate : conMain.SalesRate;
                                    conSub.TaxName = conMain.ItemName.SalesTax;
                                    conSub.Quantity = conMain.Quantity;



                                    objBill.SalesBillDetails.Add(conSub);


                                    //GenItem
                                    if (objsettings.SkipShortageItems != eSalesBillGenerateType.ShowShortage)
                                    {
                                        double qty = 0;
                                        // soQty starts at the class item's quantity, the same
                                        // amount set on the line.
                                        double soQty = conMain.Quantity;

                                        // Purchases are taken oldest invoice date first. Each one
                                        // supplies the smaller of what is still needed and its
                                        // stock in hand. For example, needing 10 from purchases
                                        // holding 4 and 8 gives 4 and then 6.
                                        IList<PurchaseInWardDetails> purchases = ObjectSpace.GetObjects<PurchaseInWardDetails>(CriteriaOperator.Parse("ItemName = ?  and PurchaseMasterId.Department = ? and PurchaseMasterId.Cancel = 0",
                                            conMain.ItemName, objBill.Department, new SortProperty("InvoiceDate", DevExpress.Xpo.DB.SortingDirection.Ascending)));

                                        if (purchases.Count > 0)
                                        {
                                            foreach (PurchaseInWardDetails purchaseDetail in purchases)
                                            {
                                                // Sources with no stock are passed over and get no
                                                // FIFO row.
                                                if (purchaseDetail.StockInHand > 0)
                                                {
                                                    // FIFO rows are keyed by the detail line (IBD) and
                                                    // the purchase line they draw on.
                                                    ItemGeneralFIFO fifo = ObjectSpace.FindObject<ItemGeneralFIFO>
                                                        (CriteriaOperator.Parse("IBD = ? and InwItemName=? ", conSub, purchaseDetail));
                                                    // An existing FIFO row for this line and source is
                                                    // updated rather than added again, so repeated runs
                                                    // do not double-allocate.
                                                    if (fifo == null)
                                                    {
                                                        fifo = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                                                        // Inward marks a row drawn from a purchase. Rows
                                                        // drawn from issues below use Issue.
                                                        fifo.Type = eFIFOType.Inward;
                                                        fifo.IBD = conSub;
                                                        fifo.InwItemName = purchaseDetail;
                                                        // Takes the smaller of the amount still needed and
                                                        // the stock in hand. With 3 needed and 5 in hand
                                                        // this gives 3; with 7 needed and 5 in hand it gives
                                                        // 5.
                                                        fifo.DeliveryQty = soQty <= purchaseDetail.StockInHand ? soQty
                                                            : purchaseDetail.StockInHand;
                                                        conSub.FIFOs.Add(fifo);
                                                    }
                                                    else
                                                    {
                                                        // An existing row is overwritten with the current
                                                        // amount, not added to.
                                                        fifo.DeliveryQty = soQty <= purchaseDetail.StockInHand ? soQty
                                                            : purchaseDetail.StockInHand;
                                                    }

                                                    // soQty is what is still unallocated. The loop stops
                                                    // only when it reaches exactly zero.
                                                    soQty = soQty - fifo.DeliveryQty;

                                                    // Each DeliveryQty is at most soQty, so soQty never
                                                    // goes below zero here.
                                                    if (soQty == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // Issues received by the department cover what purchases
                                        // could not, oldest issue date first. They are only used
                                        // when soQty is still above zero.
                                        IList<ItemGeneralDetail> issues = ObjectSpace.GetObjects<ItemGeneralDetail>(CriteriaOperator.Parse("ItemName = ?  and IssueNo.ReceivedDept = ? and IssueNo.Cancel = 0",
                                            conMain.ItemName, objBill.Department, new SortProperty("IssueNo.IssueDate", DevExpress.Xpo.DB.SortingDirection.Ascending)));

                                        // The issue pass is skipped when purchases already covered
                                        // the whole quantity.
                                        if (issues.Count > 0 && soQty > 0)
                                        {
                                            foreach (ItemGeneralDetail issueDetail in issues)
                                            {
                                                // Issue lines are measured by AvailableQty rather
                                                // than StockInHand.
                                                if (issueDetail.AvailableQty > 0)
                                                {
                                                    // Issue rows are keyed by the detail line and the
                                                    // issue line through IssuedItemName.
                                                    ItemGeneralFIFO fifo = ObjectSpace.FindObject<ItemGeneralFIFO>
                                                        (CriteriaOperator.Parse("IBD = ? and IssuedItemName=? ", conSub, issueDetail));
                                                    if (fifo == null)
                                                    {
                                                        fifo = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                                                        fifo.Type = eFIFOType.Issue;
                                                        fifo.IBD = conSub;
                                                        fifo.IssuedItemName = issueDetail;
                                                        // Needing 6 from an issue with 4 available gives 4
                                                        // here and leaves 2 for the next issue.
                                                        fifo.DeliveryQty = soQty <= issueDetail.AvailableQty ? soQty
                                                            : issueDetail.AvailableQty;
                                                        conSub.FIFOs.Add(fifo);
                                                    }
                                                    else
                                                    {
                                                        fifo.DeliveryQty = soQty <= issueDetail.AvailableQty ? soQty
                                                            : issueDetail.AvailableQty;
                                                    }

                                                    // Any amount left after purchases and issues stays
                                                    // unallocated. The line still keeps the full
                                                    // quantity.
                                                    soQty = soQty - fifo.DeliveryQty;

                                                    if (soQty == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                   // Runs for every item that passed the shortage checks, whether
                                   // its line is new or existing. An item that was skipped adds no
                                   // GST.
                                   objBill.GSTAmount = objBill.GSTAmount + (conSub.CGST + conSub.SGST);

                                   
                                
                            }

                            // Rounded to two decimals once, after all lines are summed, as in the
                            // single-receipt handler.
                            objBill.GSTAmount = Math.Round(objBill.GSTAmount, 2);
                            objBill.Save();

                            // The bill is saved before the cancel break, so lines added before the
                            // short item remain in the session.
                            if (_breakValue)
                            {
                                // Leaves the student loop. The bill saved above is not committed
                                // at this point.
                                break;
                            }

                            // A bill that ends with no lines stops the batch, and the refresh
                            // drops the uncommitted changes.
                            if (objBill.SalesBillDetails.Count > 0)
                                ObjectSpace.CommitChanges();
                            else
                            {
                                _breakValue = true;
                                ObjectSpace.Refresh();
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    // The messages that follow are tested in order. Success appears when
                    // _breakValue is false. Otherwise the cancel-mode text comes first, then the
                    // skip-mode text, and Failed covers any other mode, such as show mode with a
                    // bill that ended with no lines.
                    View.ObjectSpace.Refresh();
                    // The not-paid message is only shown when exactly one student was selected and
                    // that student was skipped.
                    if (!CanGenerate && objstu.Count == 1)
                        Messaging.DefaultMessaging.Show("Failed", "Student Not Paid ( Or ) Stationery Receipt Not Available...!");
                    else if (!_breakValue)
                        Messaging.DefaultMessaging.Show("Success", "Sales Bill Successfully Generated...!");
                    else if (objsettings.SkipShortageItems == eSalesBillGenerateType._CancelProcess && _breakValue)
                        Messaging.DefaultMessaging.Show("Success", "Any One item Stock Not Available!");
                    else if (objsettings.SkipShortageItems == eSalesBillGenerateType.SkipShortage && _breakValue)
                        Messaging.DefaultMessaging.Show("Success", "All item Stock Not Available!");
                    else
                        Messaging.DefaultMessaging.Show("Failed", "Failed...!");

                   
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Completed... ");
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch (Exception ex)
                {
                    // An exception outside the per-student try, such as a missing academic year or
                    // settings row, closes the wait form with no message.
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                }
                finally
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                }
            }
        }

        /// <summary>
        /// The action is active only for fee receipt lists. The cast is valid because the
        /// controller targets list views only.
        /// </summary>
        protected override void OnActivated()
        {
            // Without a view there is nothing to configure or subscribe to.
            if (View == null)
                return;

            // Active is set for every view type under the "BillGen1" key. Enabled is set true only
            // for fee receipt views.
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt))
            {
                // Active and Enabled are BoolLists. The action is visible only while every Active
                // key is true and usable only while every Enabled key is true.
                BillGen.Active.SetItemValue("BillGen1", true);
                BillGen.Enabled.SetItemValue("BillGen1", true);

            }
            else
                BillGen.Active.SetItemValue("BillGen1", false);

            DevExpress.ExpressApp.ListView listView = (DevExpress.ExpressApp.ListView)View;
            // Each change of the selected row re-runs UpdateView to match the action to the
            // receipt's bill status.
            listView.CurrentObjectChanged += listView_CurrentObjectChanged;
          
        }
        /// <summary>
        /// Like the three handlers after it, this only calls UpdateView, so whatever event it is
        /// attached to re-evaluates the action.
        /// </summary>
        private void listPropertyEditor_ControlCreated(object sender, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Subscribed in OnActivated. It fires when the focused row of the list changes.
        /// </summary>
        private void listView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void detailView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void LView_CurrentObjectChanged(object sender, EventArgs e)
        {
            UpdateView();
        }
        /// <summary>
        /// Receipts that are already billed hide the action. Others show "Generate " when the
        /// status is None or FromChallan, and "Pending" otherwise.
        /// </summary>
        private void UpdateView()
        {
            // For other object types the action stays as OnActivated left it.
            if (View.ObjectTypeInfo.Type == typeof(FeeReceipt))
            {
                // The action starts disabled and is enabled again below only when an unbilled
                // receipt is selected.
                BillGen.Enabled.SetItemValue("ObjectType", false);
                // With no focused row, the action stays disabled through the ObjectType key set
                // above.
                if (View.CurrentObject != null)
                {
                    // A billed receipt hides the action through the Active key, while the Enabled
                    // key stays false from above.
                    if (((FeeReceipt)View.CurrentObject).BillStatus == eFeeBillStatus.BillGenerate)
                    {
                        BillGen.Active.SetItemValue("BillGen1", false);
                    }
                    else
                    {
                        BillGen.Active.SetItemValue("BillGen1", true);
                        // This re-enables the ObjectType key. It runs only inside the FeeReceipt
                        // branch, so the value written is true.
                        BillGen.Enabled.SetItemValue("ObjectType", (View.ObjectTypeInfo.Type == typeof(FeeReceipt)));
                        // The caption is replaced here, so once a row is focused the action no
                        // longer shows "Sales Bill".
                        if (((FeeReceipt)View.CurrentObject).BillStatus == eFeeBillStatus.BillNone || ((FeeReceipt)View.CurrentObject).BillStatus == eFeeBillStatus.FromChallan)
                            BillGen.Caption = "Generate ";
                        else
                            BillGen.Caption = "Pending";
                    }
                }
            }

        }
    
        /// <summary>
        /// Releases the component container created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, and base.Dispose runs in
            // every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Creates only the container, which the constructor registers and Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        { components = new System.ComponentModel.Container(); }
    }

}
