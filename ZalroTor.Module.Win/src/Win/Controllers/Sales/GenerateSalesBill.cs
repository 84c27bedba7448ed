/*
 * Builds student sales bills from the parameter typed into the find action on SalesBill list
 * views. The text is tried first as an admission number in the current school and academic year,
 * and otherwise as a class name. For each matching student the code reuses or creates a bill for
 * the current finance year, then adds one detail per applicable class item. Unless the settings
 * allow negative stock, each new detail's quantity is split across inward purchase rows and then
 * issue rows through FIFO link objects. Changes are committed one student at a time, and a single
 * flag decides both early stopping and the closing message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.ExpressApp.Win.Core;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraSplashScreen;

namespace ZalroTor.Module.Win.Controllers.Sales
{
    public partial class GenerateSalesBill : ViewController
    {
        protected int intGridTrueValueCount;
        private DetailView dv;
        private ListView lv;
        public GenerateSalesBill()
        {
            // The designer builds the action and wires Execute and Activated before the actions
            // are registered, and the controller is limited to SalesBill list views.
            InitializeComponent();
            RegisterActions(components);
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(SalesBill);
           
        }

        private void GenerateSalesBill_Activated(object sender, EventArgs e)
        {
            
            // The action stays active only when the view's object type is exactly SalesBill, and
            // the same "ObjectType" key is set false for any other type.
            if (View.ObjectTypeInfo.Type == typeof(SalesBill))
                FindByAdminNoAction.Active.SetItemValue("ObjectType", View.ObjectTypeInfo.Type == typeof(SalesBill));
            else
                FindByAdminNoAction.Active.SetItemValue("ObjectType", false);
        }

        private void GenerateSalesBill_Execute(object sender, ParametrizedActionExecuteEventArgs e)
        {
            // The same text is later used as a class name when no student matches it as an
            // admission number.
            string xAdmissionNo = e.ParameterCurrentValue as string; ;
            // XPCollections are built on the object space's own session, so they see the same data
            // that the ObjectSpace lookups and commits use.
            Session newSession = ((XPObjectSpace)View.ObjectSpace).Session;
            // Bills are stocked from the user's current department, so without one nothing is
            // generated.
            ERPMaster cerpdep = ObjectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = CurrentDepartment()"));
            if (cerpdep == null)
            {
                Messaging.DefaultMessaging.Show("UserSetting", "Working Department Not Alloted");
                return;
            }
            AcademicYearMaster cAYMaster = ObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            FinanceYearMaster cFYMaster = ObjectSpace.FindObject<FinanceYearMaster>(CriteriaOperator.Parse("Oid = CurrentFinanceYearId()"));
            School cSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("oid = CurrentUserSchoolId()"));
            DataLocation cDataLocation = ObjectSpace.FindObject<DataLocation>(CriteriaOperator.Parse("oid = CurrentDataInput()"));
            // This record supplies the Status filter applied in the single-student case.
            ConstantInfo cStatus = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 34 And ShortDesc = 'A'")));
            Settings cSetting = ObjectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", cSchool));
           
            // The generate type controls shortage handling for every item below, and a value of
            // None stops before any student is touched.
            if(cSetting.SkipShortageItems == eSalesBillGenerateType.None)
            {
                Messaging.DefaultMessaging.Show("Settings", " Sales Bill Generate Type Not Settings");
                return;
            }
            XPCollection<StudentSection> colStudent;
            bool ItemStockNotAvailable = false;

            // The parameter is tried as an admission number first, limited to the user's school
            // and the current academic year.
            StudentSection studentSection = ObjectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId  = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo =?", xAdmissionNo));
            if (studentSection != null)
            {


                // Single-student case: the collection is restricted to that admission number in
                // the found student's class and the chosen status.
                colStudent = new XPCollection<StudentSection>(newSession, CriteriaOperator.Parse("ClassName = ? and Status=? and AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo =?", studentSection.ClassName, cStatus.Oid, xAdmissionNo));
               
                // The class must have at least one ClassItems entry; otherwise no bill is started.
                IList <ClassItems> objClassItem = ObjectSpace.GetObjects<ClassItems>(CriteriaOperator.Parse("Class = ? ", studentSection.ClassName));
                
                if (objClassItem == null) return;
                if (objClassItem.Count <= 0)
                {
                    Messaging.DefaultMessaging.Show("Null", "Class Item Entry Not Found...");
                    return;
                }
            }

            else

            //if Class Name
            {
                // Class case: the text is matched against ClassName, and every student in that
                // class with status short code N, A or T for the current school and year is
                // processed.
                ClassMaster cClass = ObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName = ? ", xAdmissionNo));
                if(cClass==null)
                {
                    Messaging.DefaultMessaging.Show("Information", "Class Name Not Found...");
                    return;
                }
                colStudent = new XPCollection<StudentSection>(newSession, CriteriaOperator.Parse("ClassName = ? and Status.ShortDesc In ('N','A','T') and SchoolId  = CurrentUserSchoolId() and AcademicYearId = CurrentAcademicYearId()", cClass));
                if (colStudent == null)
                {
                    Messaging.DefaultMessaging.Show("Information", "This Class Student Not Found...");
                    return;
                }
            }

            // The wait form stays open for the whole student loop and is closed after the final
            // refresh.
            SplashScreenManager.ShowForm(typeof(WaitForm1));
            foreach (StudentSection student in colStudent)
            {
                try
                {
                    // Once a shortage or an empty bill has set the flag, the remaining students
                    // are not processed.
                    if (ItemStockNotAvailable) break;

                    // The student's gender code is mapped so that "M" becomes "B" and any other
                    // value becomes "G". The result then picks the gender constant used to exclude
                    // item gender groups.
                    string gender = student.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "B" : "G";
                    ConstantInfo genderlist = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc in ('A','{0}')", gender)));
                    
                    // Items must match the class, and may be generic or match the student's
                    // section group, house group and optional subject, for the current year and
                    // school.
                    XPCollection<ClassItems> colClassItem = new XPCollection<ClassItems>(newSession, CriteriaOperator.Parse(" Class = ?  And (SectionGroup is null Or SectionGroup=?)  And Not(ItemName.GenderGroup In(?))  And (HouseGroup Is Null Or HouseGroup = ?)  And (OptionalSubject Is Null Or OptionalSubject = ?) And AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId()", student.ClassName, student.SectionGroup, genderlist, student.HouseGroup, student.StudentName.OptionalSubject));
                    // When the gender-filtered query returns nothing, the items are queried again
                    // without any gender condition.
                    if (colClassItem.Count == 0)
                    {
                        genderlist = ObjectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", gender)));
                        colClassItem = new XPCollection<ClassItems>(newSession, CriteriaOperator.Parse(" Class = ?  And (SectionGroup is null Or SectionGroup=?)  And (HouseGroup Is Null Or HouseGroup = ?)  And (OptionalSubject Is Null Or OptionalSubject = ?) And AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId()", student.ClassName, student.SectionGroup, student.HouseGroup, student.StudentName.OptionalSubject));
                    }
                    // One bill per student per finance year and school: an existing bill is reused
                    // and extended rather than duplicated.
                    SalesBill billheader = ObjectSpace.FindObject<SalesBill>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and FinanceYearId= CurrentFinanceYearId() and IssuedStudent = ?", student));
                    if (billheader == null)
                    {
                        // New bills take today's date, the current department, finance year,
                        // school and data location, and record the generate type in force.
                        billheader = ObjectSpace.CreateObject<SalesBill>();
                        billheader.BillDate = System.DateTime.Today.Date;
                        billheader.IssuedStudent = student;
                        billheader.Department = newSession.FindObject<ERPMaster>(CriteriaOperator.Parse("Oid = CurrentDepartment()"));
                        billheader.FinanceYearId = cFYMaster;
                        billheader.SchoolId = cSchool;
                        billheader.DataInput = cDataLocation;
                        billheader.TransactionType = SalesBill.eTransactionType.StudentIssue;
                        billheader.GenerateType = cSetting.SkipShortageItems;
                    }
                   
                        foreach (ClassItems items in colClassItem)
                        {
                            
                                
                                // Shortage is judged from the item's opening stock in the bill's
                                // department. StockInHand of 0 or less counts as short.
                                ItemOpening cIOpening = ObjectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department=? ", items.ItemName, billheader.Department));
                                // In Skip mode a short item is left off the bill and the next item
                                // is tried.
                                if (cSetting.SkipShortageItems == eSalesBillGenerateType.Skip && cIOpening.StockInHand <= 0)
                                    continue;
                                // In IndicateErrorShortItems mode the first short item stops all
                                // generation. The flag set here also breaks the student loop.
                                if (cSetting.SkipShortageItems == eSalesBillGenerateType.IndicateErrorShortItems && cIOpening.StockInHand <= 0)
                                {
                                    Messaging.DefaultMessaging.Show("Not Exists", "ItemShortage " + items.ItemName.ItemName.ToString());
                                    ItemStockNotAvailable = true;
                                    break;
                                }
                                // An item already on this bill is left unchanged; quantity and
                                // FIFO allocation are only computed for newly created details.
                                SalesBillDetail billdetails = ObjectSpace.FindObject<SalesBillDetail>(CriteriaOperator.Parse("BillNo = ? and ItemName=? and ItemType = ?", billheader, items.ItemName, items.ItemName.ItemType));
                                if (billdetails == null)
                                {
                                    billdetails = ObjectSpace.CreateObject<SalesBillDetail>();
                                    billdetails.BillNo = billheader;
                                    billdetails.ItemType = items.ItemName.ItemType;
                                    billdetails.ItemName = items.ItemName;

                                    billdetails.Rate = items.SalesRate;
                                    billdetails.TaxName = items.ItemName.SalesTax;
                                    billdetails.Quantity = items.Quantity;
                                    billheader.SalesBillDetails.Add(billdetails);
                                    // The FIFO split is skipped only in AllowNegativeStock mode,
                                    // so those details carry a quantity with no stock links.
                                    if (cSetting.SkipShortageItems != eSalesBillGenerateType.AllowNegativeStock)
                                    {
                                        double totalgenquantity = 0;
                                        // The remaining quantity is reduced as each source row is
                                        // used. For example, an issue of 5 against inward stock of
                                        // 3 and then 4 gives links of 3 and 2, and allocation
                                        // stops at 0.
                                        double billgenquantity = items.Quantity;// issue Quantity
                                        // Inward purchase rows for the same item received into the
                                        // bill's department, from uncancelled purchases, are the
                                        // first stock source and are consumed in the order
                                        // returned.
                                        IList<PurchaseInWardDetails> colpwd = ObjectSpace.GetObjects<PurchaseInWardDetails>(CriteriaOperator.Parse("ItemName = ?  and PurchaseMasterId.Department = ? and PurchaseMasterId.Cancel = 0", items.ItemName, billheader.Department, new SortProperty("InvoiceDate", SortingDirection.Ascending)));
                                        if (colpwd.Count > 0)
                                        {
                                            foreach (PurchaseInWardDetails itemsRows in colpwd)
                                            {
                                                //check opst qty zero or Non
                                                if (itemsRows.StockInHand > 0)
                                                {
                                                    // An existing link between this detail and the
                                                    // inward row is reused, and its delivery quantity is
                                                    // recalculated.
                                                    ItemGeneralFIFO genFIFO = ObjectSpace.FindObject<ItemGeneralFIFO>(CriteriaOperator.Parse("IBD = ? and InwItemName=? ", billdetails, itemsRows));
                                                    if (genFIFO == null)
                                                    {
                                                        genFIFO = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                                                        genFIFO.Type = eFIFOType.FIFO;
                                                        genFIFO.IBD = billdetails;
                                                        genFIFO.InwItemName = itemsRows;
                                                        // Delivery is the smaller of the quantity still
                                                        // needed and the row's stock in hand.
                                                        genFIFO.DeliveryQty = (billgenquantity <= itemsRows.StockInHand) ? billgenquantity : itemsRows.StockInHand;
                                                        billdetails.FIFOs.Add(genFIFO);
                                                    }
                                                    else
                                                    {
                                                        genFIFO.DeliveryQty = (billgenquantity <= itemsRows.StockInHand) ? billgenquantity : itemsRows.StockInHand; ;
                                                    }

                                                    billgenquantity -= genFIFO.DeliveryQty;
                                                    // Allocation ends as soon as the full quantity is
                                                    // covered. Any remainder carries on to the issue
                                                    // rows.
                                                    if (billgenquantity == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // Issue rows received by the bill's department, from
                                        // uncancelled issues, are the second stock source and are
                                        // used only if purchases left a remainder.
                                        IList<ItemGeneralDetail> iissuedetail = ObjectSpace.GetObjects<ItemGeneralDetail>(CriteriaOperator.Parse("ItemName = ?  and IssueNo.ReceivedDept = ? and IssueNo.Cancel = 0", items.ItemName, billheader.Department, new SortProperty("IssueNo.IssueDate", SortingDirection.Ascending)));
                                        if (iissuedetail.Count > 0 && billgenquantity > 0)
                                        {
                                            foreach (ItemGeneralDetail itemsRows in iissuedetail)
                                            {
                                                //check opst qty zero or Non
                                                if (itemsRows.AvailableQty > 0)
                                                {
                                                    ItemGeneralFIFO genFIFO = ObjectSpace.FindObject<ItemGeneralFIFO>(CriteriaOperator.Parse("IBD = ? and IssuedItemName=? ", billdetails, itemsRows));
                                                    if (genFIFO == null)
                                                    {
                                                        genFIFO = ObjectSpace.CreateObject<ItemGeneralFIFO>();
                                                        genFIFO.Type = eFIFOType.Issue;
                                                        genFIFO.IBD = billdetails;
                                                        genFIFO.IssuedItemName = itemsRows;
                                                        // These links are typed Issue and are capped by the
                                                        // row's available quantity instead of stock in hand.
                                                        genFIFO.DeliveryQty = billgenquantity <= itemsRows.AvailableQty ? billgenquantity : itemsRows.AvailableQty;
                                                        billdetails.FIFOs.Add(genFIFO);
                                                    }
                                                    else
                                                    { genFIFO.DeliveryQty = billgenquantity <= itemsRows.AvailableQty ? billgenquantity : itemsRows.AvailableQty; }

                                                    billgenquantity -= genFIFO.DeliveryQty;
                                                    if (billgenquantity == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                            }
                        }
                    // A shortage stop leaves this student's changes uncommitted, and generation
                    // ends.
                    if (ItemStockNotAvailable)
                    {
                        break;
                    }
                    // A bill with at least one detail is saved before the next student. A bill
                    // with none is discarded by refreshing the object space, and the flag then
                    // ends the run.
                    if (billheader.SalesBillDetails.Count > 0)
                        ObjectSpace.CommitChanges();
                    else
                    {
                        ItemStockNotAvailable = true;
                        ObjectSpace.Refresh();
                    }

                }
                catch (Exception ex)
                {

                }
            }
            // The list is refreshed so newly committed bills appear.
            View.ObjectSpace.Refresh();
            SplashScreenManager.CloseForm();

            // The message depends on the flag and the mode. With the flag set in
            // AllowNegativeStock mode, the failure message is shown.
            if (!ItemStockNotAvailable)
                Messaging.DefaultMessaging.Show("Sucess", "Sales Bill Sucessfully Generated...!");
            else  if(cSetting.SkipShortageItems==eSalesBillGenerateType.IndicateErrorShortItems && ItemStockNotAvailable)
                Messaging.DefaultMessaging.Show("Sucess", "Any One item Stock Not Available!");
            else if (cSetting.SkipShortageItems == eSalesBillGenerateType.Skip && ItemStockNotAvailable)
                Messaging.DefaultMessaging.Show("Sucess", "All item Stock Not Available!");
            else Messaging.DefaultMessaging.Show("Failed", "Failed...!");
        }

    }
}
