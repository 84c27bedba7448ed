/*
 * Implements a modal dialog that picks one student and builds the list of items to bill to that
 * student. The student comes either from the cascading class, section and admission-number combos
 * or from an admission number typed into the text box; both paths end by setting
 * objStudentSection. The List button reads the class items for that student, applies the school's
 * stock-shortage setting, and subtracts quantities already billed on bills that are not cancelled.
 * It then adds one SalesBillCollection row per item to a collection source bound to the grid. The
 * Add button appends single items picked by name. Every lookup goes through the shared object
 * space in Captions.myObjectSpace, and Ok closes with DialogResult.OK only when a student is set
 * and the grid has rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Settings;
using DevExpress.ExpressApp.Win.Core;
using ZalroTor.Module.BusinessObjects.Stock;
using System.ComponentModel;
using System.Drawing;

namespace ZalroTor.Module.Win.Controllers.Sales
{
    public class ShowSalesBill_frm : DevExpress.XtraEditors.XtraForm
    {
        #region Declaration
        private string GroupName = "";
        /// <summary>
        /// The current user's school, found once in the constructor. The class list, the student
        /// lookups and the Settings lookup all filter by it.
        /// </summary>
        School objSchoolId;
        /// <summary>
        /// The current academic year, used as a parameter in the student lookups. The ClassItems
        /// queries call CurrentAcademicYearId() directly instead of using this field.
        /// </summary>
        AcademicYearMaster objCurrentAcademicYear;
        /// <summary>
        /// Set by the class combo handler. The section handler reads it to find the section and the
        /// students, so a class must be chosen before a section.
        /// </summary>
        ClassMaster objClass;
        /// <summary>
        /// Set by the section handler and used in the student list query.
        /// </summary>
        SectionMaster objSection;
        ClassMaster objToClass;
        ERPMaster ObjGroup;
        private bool valid = true;
        /// <summary>
        /// The store department found on each List click. ItemOpening rows for this department
        /// supply the stock in hand.
        /// </summary>
        private ERPMaster objDepartment = null;
        /// <summary>
        /// The enrolment row of the chosen student in the current year. Both the admission combo
        /// and the typed admission number set it, and the later one wins. List and Ok both require
        /// it.
        /// </summary>
        StudentSection objStudentSection;
        /// <summary>
        /// The item picked in the item combo, which the Add button uses. It keeps the earlier pick
        /// when a new name has no matching ItemMaster.
        /// </summary>
        ItemMaster objitem;

        #endregion
        /// <summary>
        /// Holds the SalesBillCollection rows built by List and by the first Add into an empty
        /// grid. The grid binds to its Collection.
        /// </summary>
        CollectionSource collectionSource;
        /// <summary>
        /// The field copy of the shared object space. Most handlers declare a local with the same
        /// name instead, but List reassigns this field and Add creates its rows through it.
        /// </summary>
        IObjectSpace objectSpace= Captions.myObjectSpace;

        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private System.Windows.Forms.ImageList img;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Unlike the other control fields, the combos, the text box, the grid and its view are
        /// public.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit cboAdmissionNo;
        public DevExpress.XtraEditors.ComboBoxEdit cboSection;
        public DevExpress.XtraEditors.ComboBoxEdit cboClass;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.SimpleLabelItem lblFinAdm;
        public DevExpress.XtraEditors.TextEdit txtAdmnNo;
        public DevExpress.XtraGrid.GridControl GridV;
        public DevExpress.XtraGrid.Views.Grid.GridView gvFeeDueList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit cboItem;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem ItemMaster;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private System.Windows.Forms.Label StudName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        /// <summary>
        /// Creates the controls, resolves the school and the academic year, fills the class and
        /// item combos and prepares an empty collection source. An early return leaves the
        /// collection source null.
        /// </summary>
        public ShowSalesBill_frm()
        {
            InitializeComponent();

          // This local hides the objectSpace field for the rest of the constructor.
          IObjectSpace objectSpace = Captions.myObjectSpace;

            // Without an object space the form stays empty and no lists are loaded.
            if (objectSpace == null) return;
              
            
            // The school and the year are located through criteria functions rather than through
            // stored ids.
            objSchoolId = objectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            
            objCurrentAcademicYear = objectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // Without a current academic year the class and item lists stay empty.
            if (objCurrentAcademicYear == null)
                return;
            int strYear = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
            int endYear = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
            
            // Must run after objSchoolId is set, because the class query filters by it.
            loadCombo();

            collectionSource = new CollectionSource(objectSpace, typeof(SalesBillCollection));
            // Loading is turned off so the collection begins empty and holds only the rows this
            // form adds.
            if (collectionSource.Collection is XPBaseCollection)
            {
                ((XPBaseCollection)collectionSource.Collection).LoadingEnabled = false;
            }
            simpleButton2.Enabled = false;
        }

        /// <summary>
        /// Fills the class combo with class names and the item combo with item names. The combos
        /// keep names only, so later handlers fetch the objects again by name. When two records
        /// share a name, FindObject returns just one of them.
        /// </summary>
        private void loadCombo()
        {
            IObjectSpace objectSpace = Captions.myObjectSpace;
            // Only classes of this school whose room category short name is 'CR' are offered,
            // ordered by Hierarchy.
            IList<ClassMaster> objClasslist = objectSpace.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId=? and RoomCategory.ShortName = 'CR' ",objSchoolId ,new SortProperty("Hierarchy", SortingDirection.Ascending)));
            
            // The class combo is set to Sorted in InitializeComponent, so the names show
            // alphabetically, not in Hierarchy order.
            for (int k = 0; k <= objClasslist.Count - 1; k++)
            {
                cboClass.Properties.Items.Add(objClasslist[k].ClassName);
            }

            // Every ItemMaster with an Oid matches, so all items are offered.
            IList<ItemMaster> objitemlist = objectSpace.GetObjects<ItemMaster>(CriteriaOperator.Parse("oid!=null"));
            
            for (int k = 0; k <= objitemlist.Count - 1; k++)
            {
                cboItem.Properties.Items.Add(objitemlist[k].ItemName);
            }
        }
        #region Events
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns that value.
        /// An exception inside validation is caught here and leaves the dialog open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is reset on every click because validation() only ever sets it to
                // false.
                valid = true;
                validation();
                
                if (valid) DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Requires a chosen student and at least one grid row. It does not check quantities or
        /// look for repeated items.
        /// </summary>
        private void validation()
        {
            // Both checks run and can each show a message, so the user may see two messages before
            // the dialog stays open.
            if (objStudentSection == null)
            {
                Messaging.DefaultMessaging.Show("Student  must not be empty", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            }

            if (gvFeeDueList.RowCount == 0)
            {
                Messaging.DefaultMessaging.Show("Grid have zero rows", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            }
        }
        
        /// <summary>
        /// The designer also gives btnCancel a DialogResult of Cancel and makes it the form's
        /// CancelButton, so Escape ends the dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK, including a failed validation, is reported to the caller as
            // Cancel.
            if (DialogResult != DialogResult.OK)
                DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Class 

        /// <summary>
        /// Refills the section combo for the chosen class. Setting SelectedIndex to -1 makes
        /// SelectedItem null, so the ToString call throws and the catch ends the handler. That is
        /// why clearing the class leaves the other lists as they were.
        /// </summary>
        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing a class clears the section and admission lists, so a section from a
                // different class cannot stay selected.
                if (cboClass.SelectedItem.ToString() == "")
                    return;
                cboSection.Properties.Items.Clear();
                cboSection.SelectedIndex = -1;

                cboAdmissionNo.Properties.Items.Clear();
                cboAdmissionNo.SelectedIndex = -1;

                IObjectSpace objectSpace = Captions.myObjectSpace;
                // The combo keeps only the name, so the class object is fetched again by
                // ClassName.
                objClass = objectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("ClassName=?", cboClass.SelectedItem));
                if (objClass == null)
                    return;
                // Only sections whose DeActive flag is false are listed, ordered by SectionName.
                // The combo's Sorted setting also orders them by name.
                IList<SectionMaster> objSectionlist = objectSpace.GetObjects<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=?",objClass , new SortProperty("SectionName", SortingDirection.Ascending)));

                if (objSectionlist == null)
                    return;

                for (int k = 0; k <= objSectionlist.Count - 1; k++)
                {

                    cboSection.Properties.Items.Add( objSectionlist[k].SectionName);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists the admission numbers of active students in the chosen class and section for the
        /// current year and school.
        /// </summary>
        private void cboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string newclass = (cboClass.SelectedItem ?? string.Empty).ToString(); 
                // With no class chosen, SelectedItem is null, this call throws and the catch
                // returns.
                if (cboClass.SelectedItem.ToString().Equals("") || cboClass.Text == "")
                    return;
                cboAdmissionNo.Properties.Items.Clear();
                cboAdmissionNo.SelectedIndex = -1;

                IObjectSpace objectSpace = Captions.myObjectSpace;
                
                GroupName = "";

                // The section is found by name within objClass, so it depends on the class handler
                // having run first.
                objSection = objectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID=? and SectionName=? ", objClass, cboSection.SelectedItem));

                if (objSection == null)
                    return;
                // Only students with status 'A' in the current academic year and school are listed
                // for the chosen class and section.
                IList<StudentSection> objStudentlist = objectSpace.GetObjects<StudentSection>(CriteriaOperator.Parse("ClassName=? and SectionName=? and AcademicYearId=? and SchoolId=? and  Status.ShortDesc='A'", objClass, objSection, objCurrentAcademicYear, objSchoolId));

                if (objStudentlist == null)
                    return;

                for (int k = 0; k <= objStudentlist.Count - 1; k++)
                {
                    // Only admission numbers are listed. The student name is resolved once a
                    // number is picked.
                    cboAdmissionNo.Properties.Items.Add( objStudentlist[k].StudentName.AdmissionNo);
                }

            }
            catch
            {
            }
        }
        
        #endregion

        #region Admission

        /// <summary>
        /// Resolves the picked admission number to a student and shows the student's name. Clearing
        /// the selection makes SelectedItem null, the ToString call throws, and objStudentSection
        /// stays as it was.
        /// </summary>
        private void cboAdmissionNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboAdmissionNo.SelectedItem.ToString() == "")
                    return;
                IObjectSpace objectSpace = Captions.myObjectSpace;
                // The student is found by admission number within the current year and school; the
                // class and section combos do not narrow this search.
                objStudentSection = objectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId,cboAdmissionNo.SelectedItem ));
                
                if (objStudentSection == null)
                    return;
                // The label shows the name of the linked student record, not the admission number.
                StudName.Text = objStudentSection.StudentName.StudentName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on every change to the text, so each keystroke triggers a new lookup. A partial
        /// number usually finds nothing until it is complete.
        /// </summary>
        private void txtAdmnNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typing clears the combos first, so a number that does not match never leaves an
                // earlier student's class and section showing.
                cboClass.SelectedIndex = -1;
                cboSection.SelectedIndex = -1;
                cboAdmissionNo.SelectedIndex = -1;
                StudName.Text = "";
                // This text stays when the box is emptied, because the empty check returns just
                // below.
                StudName.Text = "Invalid Admission No";

                if (txtAdmnNo.Text == "")
                    return;

                IObjectSpace objectSpace = Captions.myObjectSpace;
                // Leading and trailing spaces are trimmed before matching the admission number.
                objStudentSection = objectSpace.FindObject<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId,txtAdmnNo .Text.Trim()));
                if (objStudentSection == null)
                {
                    cboClass.SelectedIndex = -1;
                    cboSection.SelectedIndex = -1;
                    cboAdmissionNo.SelectedIndex = -1;
                    // objStudentSection is null after a miss, so List and Ok both refuse until a
                    // student is found again.
                    StudName.Text = "Student Not found";

                    return;
                }



                // The label next to the student name shows the NextYearTransfer value.
                lblFinAdm.Text = objStudentSection.NextYearTransfer.ToString();


                // Setting the combos cascades through their change handlers and fills the section
                // and admission lists to match the student found.
                cboClass.SelectedItem = objStudentSection.ClassName.ToString();
                // The class handler has just refilled the section list, so this name can now be
                // found and selected.
                cboSection.SelectedItem = objStudentSection.SectionName.ToString();
                // Selecting the number last runs the admission handler, which looks up the student
                // again and sets the name label.
                cboAdmissionNo.SelectedItem = objStudentSection.StudentName.AdmissionNo;

            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Builds the grid rows for the chosen student from the class items, the stock setting and
        /// earlier bills. Each row records what is due and what the class expects.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            objectSpace = Captions.myObjectSpace;
            if (objectSpace == null)
                return;
            // The cast throws InvalidCastException for any object space that is not an
            // XPObjectSpace. The session is needed to build the XPCollection queries directly.
            Session session = ((XPObjectSpace)objectSpace).Session;
            if (objStudentSection == null)
                return;
            StudentSection objStudent = objStudentSection;
            
            // The loop reads settings.SkipShortageItems, so the school must have a Settings row
            // before List can build anything.
            Settings settings = objectSpace.FindObject<Settings>(CriteriaOperator.Parse("SchoolId = ?", objSchoolId));
            objDepartment = objectSpace.FindObject<ERPMaster>(CriteriaOperator.Parse("MasterName = ? and Description = ?", "Department", "Store"));
            string gender = objStudent.StudentName.ApplicationNo.Gender.ShortDesc == "M" ? "B" : "G";
            // Gender code "M" maps to "B" and any other code to "G"; the constant of type 110 with
            // short description "A" or that letter is then used to exclude items by gender group.
            ConstantInfo objany = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc in ('A','{0}')", gender)));
            // Items are chosen for the student's class, and match the section group, house group
            // and optional subject when those are set on the item; items whose gender group equals
            // the ConstantInfo found above are excluded.
            XPCollection<ClassItems> items = new XPCollection<ClassItems>(session, CriteriaOperator.Parse(" Class = ?  And (SectionGroup is null Or SectionGroup=?)  And Not(ItemName.GenderGroup In(?))  And (HouseGroup Is Null Or HouseGroup = ?)  And (OptionalSubject Is Null Or OptionalSubject = ?) And AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId()", objStudent.ClassName, objStudent.SectionGroup,objany, objStudent.HouseGroup, objStudent.StudentName.OptionalSubject));
            // When the gender-filtered query finds nothing, the query is run again without any
            // gender condition, so every matching item for the class is listed.
            if (items.Count == 0)
            {
                objany = objectSpace.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 110 And ShortDesc = '{0}'", gender)));
                items = new XPCollection<ClassItems>(session, CriteriaOperator.Parse(" Class = ?  And (SectionGroup is null Or SectionGroup=?)  And (HouseGroup Is Null Or HouseGroup = ?)  And (OptionalSubject Is Null Or OptionalSubject = ?) And AcademicYearId = CurrentAcademicYearId() And SchoolId = CurrentUserSchoolId()", objStudent.ClassName, objStudent.SectionGroup, objStudent.HouseGroup, objStudent.StudentName.OptionalSubject));
            }
            // One grid row is added for each class item that passes the stock check. An Abort ends
            // the loop early.
            foreach (ClassItems dr in items)
            {
                // Stock is read from the opening record of the item in the department found above,
                // which is looked up by master name "Department" and description "Store".
                var item = objectSpace.FindObject<ItemOpening>(CriteriaOperator.Parse("ItemName = ? and Department=? ", dr.ItemName, objDepartment));
                // With Allow, stock is not checked at all. Skip drops an item whose stock in hand
                // is zero or less; Abort shows a message and stops the loop, keeping the rows
                // already added.
                if (settings.SkipShortageItems != eSalesBillGenerateType.Allow)
                {
                    if (settings.SkipShortageItems == eSalesBillGenerateType.Skip && (item == null || item.StockInHand <= 0))
                    {
                        continue;
                    }
                    else if (settings.SkipShortageItems == eSalesBillGenerateType.Abort && (item == null || item.StockInHand <= 0))
                    {
                        Messaging.DefaultMessaging.Show("Not Exists", "ItemShortage " + dr.ItemName.ItemName.ToString());
                        break;
                    }
                }
                // A student counts as already issued an item only through a bill that is not
                // cancelled; every earlier detail row is found and its quantity subtracted, so a
                // class quantity of 5 with 2 already billed gives ClassItemQty 3.
                var oldItemIssues = objectSpace.GetObjects<SalesBillDetail>(CriteriaOperator.Parse("BillNo.Cancel=? and  BillNo.IssuedStudent = ? and ItemName=? ", false, objStudent, dr.ItemName));
                // ClassItemQty carries the remaining due quantity, while Quantity keeps the full
                // class quantity; the two differ once anything has been issued.
                double qty = dr.Quantity;
                foreach (SalesBillDetail oldItemIssue in oldItemIssues)
                    qty -= oldItemIssue.Quantity;
                // Rows are created through the shared object space rather than with new.
                SalesBillCollection billCollection = objectSpace.CreateObject<SalesBillCollection>();
                // ItemType holds the text form of the item's type, not the type object.
                billCollection.ItemType = dr.ItemName.ItemType.ToString();
                billCollection.ItemOid = dr.ItemName;
                billCollection.ItemName = dr.ItemName.ItemName;
                billCollection.ItemCode = dr.ItemCode;
                billCollection.TaxName = dr.ItemName.SalesTax;
                billCollection.ClassItemQty = qty;
                billCollection.Quantity = dr.Quantity;

                // Rows are added to the collection source and are bound to the grid below;
                // pressing List again adds a further set of rows for the same student.
                collectionSource.Add(billCollection);
            }
            // Clearing the data source before setting it again makes the grid rebind and pick up
            // the new rows.
            GridV.DataSource = null;
            // The grid builds its columns from the bound collection's properties, which is why
            // they can be addressed by index below.
            GridV.DataSource = collectionSource.Collection;
            // Columns are addressed by position, so their order depends on the property order of
            // SalesBillCollection; column 3 is the sort key and columns 1 and 2 are hidden.
            gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[3], DevExpress.Data.ColumnSortOrder.Ascending);
            gvFeeDueList.Columns[1].Visible = false;
            gvFeeDueList.Columns[2].Visible = false;
            // Manual adding is allowed only after a list has been built, because the constructor
            // leaves this button disabled.
            simpleButton2.Enabled = true;
        }

        /// <summary>
        /// Looks up the picked item name and shows its type and code beside the combo. For example,
        /// type Book and code B12 display as "Book / B12".
        /// </summary>
        private void cboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            IObjectSpace objectSpace = Captions.myObjectSpace;
            try
            {
                // When two items share a name, only one of them is found.
                objitem = objectSpace.FindObject<ItemMaster>(CriteriaOperator.Parse("ItemName=?", cboItem.SelectedItem));
                
                if (objitem == null)
                    return;

                label1.Text = objitem.ItemType.ToString() + " / " + objitem.ItemCode;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends the item picked in the item combo with quantity 1. When no item was ever picked,
        /// objitem is null, the first member access throws, and the catch leaves the grid
        /// unchanged.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Set when the item already has a row. Only the non-empty branch checks it,
                // because an empty grid cannot hold a duplicate.
                bool count = false;
                ItemMaster stock = objitem;
                // A duplicate is detected by comparing the item name with the ItemName cell of
                // every row.
                for (int i = 0; i < gvFeeDueList.RowCount; i++)
                    if (Equals(gvFeeDueList.GetRowCellValue(i, "ItemName"), stock.ItemName))
                    {
                        Messaging.DefaultMessaging.Show("Exists", "Already Exists " + stock.ItemName.ToString());
                        count = true;
                        break;
                    }
                // With an empty grid there are no bound columns yet, so the first manual item goes
                // through the collection source and the grid is bound; later items go in as new
                // grid rows instead.
                if (gvFeeDueList.RowCount == 0)
                {
                    // objectSpace here is the field, which List assigns. The button is enabled
                    // only after List, so the field is set by then.
                    SalesBillCollection billCollection = objectSpace.CreateObject<SalesBillCollection>();
                    billCollection.ItemType = stock.ItemType.ToString();
                    billCollection.ItemOid = stock;
                    billCollection.ItemName = stock.ItemName;
                    billCollection.ItemCode = stock.ItemCode;
                    billCollection.TaxName = stock.SalesTax;
                    // A hand-added item has no class quantity due, so ClassItemQty is 0 and
                    // Quantity starts at 1.
                    billCollection.ClassItemQty = 0;
                    billCollection.Quantity = 1;

                    collectionSource.Add(billCollection);
                    GridV.DataSource = null;
                    GridV.DataSource = collectionSource.Collection;
                    // Repeats the column setup from List because a fresh binding regenerates the
                    // columns.
                    gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[3], DevExpress.Data.ColumnSortOrder.Ascending);
                    gvFeeDueList.Columns[1].Visible = false;
                    gvFeeDueList.Columns[2].Visible =false;
                }
                else
                {
                    if (!count)
                    {
                        // The new row goes into the bound collection, so each field name below
                        // must match a SalesBillCollection property.
                        gvFeeDueList.AddNewRow();
                        // The new row is the focused row, since AddNewRow focuses it right
                        // after adding it.
                        int rowHandle = gvFeeDueList.FocusedRowHandle;
                        gvFeeDueList.SetRowCellValue(rowHandle, "ItemType", stock.ItemType.ToString());
                        gvFeeDueList.SetRowCellValue(rowHandle, "ItemOid", stock);
                        gvFeeDueList.SetRowCellValue(rowHandle, "ItemName", stock.ItemName);
                        gvFeeDueList.SetRowCellValue(rowHandle, "ItemCode", stock.ItemCode);
                        gvFeeDueList.SetRowCellValue(rowHandle, "TaxName", stock.SalesTax);
                        gvFeeDueList.SetRowCellValue(rowHandle, "ClassItemQty", 0);
                        gvFeeDueList.SetRowCellValue(rowHandle, "Quantity", 1);
                    }
                }
            }
            catch
            {
            }
        }

        #region InitializeComponent()
        /// <summary>
        /// Creates the controls, places them in the layout control, loads the button images from
        /// resources and attaches the event handlers above. The form is a fixed, centred dialog
        /// with no control box, with Ok as the accept button and Cancel as the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowSalesBill_frm));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.StudName = new System.Windows.Forms.Label();
            this.cboItem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.GridV = new DevExpress.XtraGrid.GridControl();
            this.gvFeeDueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.txtAdmnNo = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.cboAdmissionNo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cboClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemMaster = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblFinAdm = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinAdm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.StudName);
            this.lcFeeDueList.Controls.Add(this.cboItem);
            this.lcFeeDueList.Controls.Add(this.simpleButton2);
            this.lcFeeDueList.Controls.Add(this.simpleButton1);
            this.lcFeeDueList.Controls.Add(this.GridV);
            this.lcFeeDueList.Controls.Add(this.txtAdmnNo);
            this.lcFeeDueList.Controls.Add(this.label1);
            this.lcFeeDueList.Controls.Add(this.cboAdmissionNo);
            this.lcFeeDueList.Controls.Add(this.cboSection);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.cboClass);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(693, 159, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(675, 401);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // StudName
            // 
            this.StudName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.StudName.Location = new System.Drawing.Point(12, 60);
            this.StudName.Name = "StudName";
            this.StudName.Size = new System.Drawing.Size(267, 22);
            this.StudName.TabIndex = 26;
            // 
            // cboItem
            // 
            this.cboItem.Location = new System.Drawing.Point(83, 86);
            this.cboItem.Name = "cboItem";
            this.cboItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboItem.Size = new System.Drawing.Size(402, 20);
            this.cboItem.StyleController = this.lcFeeDueList;
            this.cboItem.TabIndex = 25;
            this.cboItem.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.ImageIndex = 2;
            this.simpleButton2.Location = new System.Drawing.Point(545, 86);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(118, 22);
            this.simpleButton2.StyleController = this.lcFeeDueList;
            this.simpleButton2.TabIndex = 24;
            this.simpleButton2.Text = "Add";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.ImageList = this.img;
            this.simpleButton1.Location = new System.Drawing.Point(545, 60);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(118, 22);
            this.simpleButton1.StyleController = this.lcFeeDueList;
            this.simpleButton1.TabIndex = 24;
            this.simpleButton1.Text = "List";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "5.ico");
            this.img.Images.SetKeyName(1, "db cancel.ico");
            this.img.Images.SetKeyName(2, "db post.ico");
            // 
            // GridV
            // 
            this.GridV.Cursor = System.Windows.Forms.Cursors.Default;
            this.GridV.Location = new System.Drawing.Point(12, 112);
            this.GridV.MainView = this.gvFeeDueList;
            this.GridV.Name = "GridV";
            this.GridV.Size = new System.Drawing.Size(651, 251);
            this.GridV.TabIndex = 23;
            this.GridV.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeeDueList});
            // 
            // gvFeeDueList
            // 
            this.gvFeeDueList.GridControl = this.GridV;
            this.gvFeeDueList.Name = "gvFeeDueList";
            this.gvFeeDueList.OptionsCustomization.AllowRowSizing = true;
            // 
            // txtAdmnNo
            // 
            this.txtAdmnNo.Location = new System.Drawing.Point(354, 36);
            this.txtAdmnNo.Name = "txtAdmnNo";
            this.txtAdmnNo.Size = new System.Drawing.Size(309, 20);
            this.txtAdmnNo.StyleController = this.lcFeeDueList;
            this.txtAdmnNo.TabIndex = 22;
            this.txtAdmnNo.TextChanged += new System.EventHandler(this.txtAdmnNo_TextChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(489, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 22);
            this.label1.TabIndex = 19;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboAdmissionNo
            // 
            this.cboAdmissionNo.EnterMoveNextControl = true;
            this.cboAdmissionNo.Location = new System.Drawing.Point(354, 12);
            this.cboAdmissionNo.Name = "cboAdmissionNo";
            this.cboAdmissionNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAdmissionNo.Properties.Sorted = true;
            this.cboAdmissionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAdmissionNo.Size = new System.Drawing.Size(309, 20);
            this.cboAdmissionNo.StyleController = this.lcFeeDueList;
            this.cboAdmissionNo.TabIndex = 10;
            this.cboAdmissionNo.SelectedIndexChanged += new System.EventHandler(this.cboAdmissionNo_SelectedIndexChanged);
            // 
            // cboSection
            // 
            this.cboSection.EnterMoveNextControl = true;
            this.cboSection.Location = new System.Drawing.Point(83, 36);
            this.cboSection.Name = "cboSection";
            this.cboSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSection.Properties.Sorted = true;
            this.cboSection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSection.Size = new System.Drawing.Size(196, 20);
            this.cboSection.StyleController = this.lcFeeDueList;
            this.cboSection.TabIndex = 7;
            this.cboSection.SelectedIndexChanged += new System.EventHandler(this.cboSection_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageOptions.ImageIndex = 1;
            this.btnCancel.ImageOptions.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(592, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.StyleController = this.lcFeeDueList;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboClass
            // 
            this.cboClass.EnterMoveNextControl = true;
            this.cboClass.Location = new System.Drawing.Point(83, 12);
            this.cboClass.Name = "cboClass";
            this.cboClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboClass.Properties.Sorted = true;
            this.cboClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboClass.Size = new System.Drawing.Size(196, 20);
            this.cboClass.StyleController = this.lcFeeDueList;
            this.cboClass.TabIndex = 1;
            this.cboClass.SelectedIndexChanged += new System.EventHandler(this.cboClass_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.ImageOptions.ImageIndex = 2;
            this.btnOk.ImageOptions.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(517, 367);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBtnOk,
            this.lciBtnCancel,
            this.layoutControlItem1,
            this.esiFeeDueList,
            this.layoutControlItem3,
            this.ItemMaster,
            this.layoutControlItem4,
            this.lblFinAdm,
            this.layoutControlItem14,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem5,
            this.layoutControlItem2});
            this.lcgFeeDueList.Name = "Root";
            this.lcgFeeDueList.Size = new System.Drawing.Size(675, 401);
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(505, 355);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(580, 355);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cboClass;
            this.layoutControlItem1.CustomizationFormText = "Class";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(271, 24);
            this.layoutControlItem1.Text = "Class";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(68, 13);
            // 
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(0, 355);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(505, 26);
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.GridV;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(655, 255);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // ItemMaster
            // 
            this.ItemMaster.Control = this.cboItem;
            this.ItemMaster.Location = new System.Drawing.Point(0, 74);
            this.ItemMaster.Name = "ItemMaster";
            this.ItemMaster.Size = new System.Drawing.Size(477, 26);
            this.ItemMaster.Text = "Item Master";
            this.ItemMaster.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.label1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(477, 74);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(56, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lblFinAdm
            // 
            this.lblFinAdm.AllowHotTrack = false;
            this.lblFinAdm.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblFinAdm.AppearanceItemCaption.Options.UseFont = true;
            this.lblFinAdm.CustomizationFormText = "LabelsimpleLabelItem1";
            this.lblFinAdm.Location = new System.Drawing.Point(271, 48);
            this.lblFinAdm.Name = "lblFinAdm";
            this.lblFinAdm.Size = new System.Drawing.Size(262, 26);
            this.lblFinAdm.Text = "-";
            this.lblFinAdm.TextSize = new System.Drawing.Size(68, 18);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.txtAdmnNo;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(271, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem14.Text = "Find Admin No";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton1;
            this.layoutControlItem6.Location = new System.Drawing.Point(533, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.StudName;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(271, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButton2;
            this.layoutControlItem11.Location = new System.Drawing.Point(533, 74);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(122, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cboAdmissionNo;
            this.layoutControlItem5.CustomizationFormText = "AdmissionNo";
            this.layoutControlItem5.Location = new System.Drawing.Point(271, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem5.Text = "AdmissionNo";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cboSection;
            this.layoutControlItem2.CustomizationFormText = "Section";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(271, 24);
            this.layoutControlItem2.Text = "Section";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(68, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(233, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(234, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ShowSalesBill_frm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(675, 401);
            this.ControlBox = false;
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowSalesBill_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sales Bill ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdmnNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAdmissionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinAdm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
       
        /// <summary>
        /// Owns the ImageList, so disposing the form also releases the images.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the owned components before the base form releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
