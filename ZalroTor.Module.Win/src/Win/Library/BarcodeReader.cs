/*
 * Runs a library lending desk in two steps. A borrower code entered in textBox2 is matched first
 * as a student admission number and then as a staff code. The matching eligibility rule sets
 * DueDays, Noofbooks and fineAmt, and the borrower's open or unpaid lendings are loaded into
 * dtMainExist (shown in GcExist). Book barcodes entered in textBox1 then either mark one of those
 * lendings as returned or add a row to dtMain (shown in GcNew). An empty Enter or the Update
 * button calls BarcodeUpdate, which writes new LendingBooks, returns and losses, sets each item's
 * status and commits once. The chosen borrower's and book's Oids travel between handlers in the
 * Tag of txtStudentBarcode, txtStaffBarcode and txtbookBarcode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;

namespace ZalroTor.Module.Win.Library
{
    public partial class BarcodeReader : XtraForm
    {
        /// <summary>
        /// Books picked for lending in the current session. ResetMain rebuilds it, and GetData and
        /// BarcodeUpdate read it by column index (0 item Oid, 1 staff Oid, 2 student Oid, 4 title),
        /// so the column order in ResetMain must not change.
        /// </summary>
        public DataTable dtMain;
        /// <summary>
        /// The borrower's current lendings. Other methods read it by index: 0 item Oid, 9 Status,
        /// 10 Loss, 11 days, 12 fine, 13 extra fine, 14 price, 15 lending Oid, 17 ExReturn.
        /// Reordering columns in ResetMain would break GetData, BarcodeUpdate and the grid
        /// handlers.
        /// </summary>
        public DataTable dtMainExist;
        /// <summary>
        /// The eligibility rule found by the last borrower lookup in textBox2_KeyDown.
        /// BarcodeUpdate stores it on every new lending.
        /// </summary>
        public Eligibility Eligible;

        /// <summary>
        /// Loan length in days from the borrower's eligibility rule. It is also the day count after
        /// which fines start. textBox2_KeyDown resets it to 0 before each lookup.
        /// </summary>
        public int DueDays = 0;
        /// <summary>
        /// Maximum number of books a borrower may hold, counting existing and new rows. While it is
        /// 0, which is the case when no eligibility rule matched, GetData never adds a new book.
        /// </summary>
        public int Noofbooks = 0;

        /// <summary>
        /// Fine charged per day beyond DueDays, taken from the eligibility rule.
        /// </summary>
        public double fineAmt = 0;

        Dictionary<int, List<string>> datasources = new Dictionary<int, List<string>>();

        public BarcodeReader()
        {
            InitializeComponent();
        }

        private void MSComm1_OnComm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prepares an empty form for the first borrower scan. Both tables are built here because
        /// GetData, BarcodeUpdate and the grid handlers dereference dtMain and dtMainExist.
        /// </summary>
        private void BarcodeReader_Load(object sender, EventArgs e)
        {
            IObjectSpace os = Captions.myObjectSpace;
            DataLocation CurrentDataInput = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));

            // Only the borrower code box starts out usable. textBox2_KeyDown enables the book
            // barcode box once a borrower is found.
            textBox1.Enabled = false;
            textBox2.Enabled = true;
            GB1.Visible = false;
            ResetMain("Exist");
            ResetMain("New");
            textBox1.Text = "";
            textBox2.Text = "";
            textBox2.Focus();
        }

        /// <summary>
        /// Binds the three manual-mode lookups to the tables from GetLookData. Each is sorted by
        /// its display name, uses Oid as the value and hides the Oid column. Every source starts
        /// with the blank row that GetLookData inserts, and because the Oid column is a string, the
        /// selected values are strings.
        /// </summary>
        private void loaddata()
        {
            //Student to Book
            RepositoryItemLookUpEdit edLookup = new RepositoryItemLookUpEdit();
            DataView BindList = new DataView(GetLookData("Stud"));
            BindList.Sort = "StudentName";
            lookUpStudent.Properties.DataSource = BindList;
            lookUpStudent.Properties.ValueMember = "Oid";
            lookUpStudent.Properties.DisplayMember = "StudentName";
            // Columns must be populated before they can be hidden by name on the next line;
            // otherwise Columns["Oid"] has nothing to return.
            lookUpStudent.Properties.PopulateColumns();
            lookUpStudent.Properties.Columns["Oid"].Visible = false;
            //Staff to Book
            RepositoryItemLookUpEdit edLookup1 = new RepositoryItemLookUpEdit();
            DataView BindList1 = new DataView(GetLookData("Staff"));
            BindList1.Sort = "StaffName";
            lookUpStaff.Properties.DataSource = BindList1;
            lookUpStaff.Properties.ValueMember = "Oid";
            lookUpStaff.Properties.DisplayMember = "StaffName";
            lookUpStaff.Properties.PopulateColumns();
            lookUpStaff.Properties.Columns["Oid"].Visible = false;
            //Book
            RepositoryItemLookUpEdit edLookup2 = new RepositoryItemLookUpEdit();
            DataView BindList2 = new DataView(GetLookData("Book"));
            BindList2.Sort = "ItemName";
            lookUpBook.Properties.DataSource = BindList2;
            lookUpBook.Properties.ValueMember = "Oid";
            lookUpBook.Properties.DisplayMember = "ItemName";
            lookUpBook.Properties.PopulateColumns();
            lookUpBook.Properties.Columns["Oid"].Visible = false;
        }

        /// <summary>
        /// Replaces the chosen table ("Exist", or anything else for "New") with a fresh empty one
        /// and rebinds the grid, which drops every unsaved mark or pending book. Hiding columns by
        /// index relies on the grid creating its columns in table order when the DataSource is set.
        /// </summary>
        private void ResetMain(string NewExist)
        {
            if (NewExist == "Exist")
            {
                dtMainExist = new DataTable();
                dtMainExist.Columns.Add("BarCodeOid",typeof(Guid));
                dtMainExist.Columns.Add("StaffName",typeof(Guid));
                dtMainExist.Columns.Add("StudentName", typeof(Guid));
                dtMainExist.Columns.Add("Meterial",typeof(string));
                dtMainExist.Columns.Add("Title Of Book",typeof(string));
                dtMainExist.Columns.Add("Edition",typeof(string));
                dtMainExist.Columns.Add("Author",typeof(string));
                dtMainExist.Columns.Add("Lending Date",typeof(DateTime));
                dtMainExist.Columns.Add("Due Date",typeof(DateTime));
                dtMainExist.Columns.Add("Status",typeof(string));
                dtMainExist.Columns.Add("Loss",typeof(bool));
                dtMainExist.Columns.Add("Due Days",typeof(string));
                dtMainExist.Columns.Add("FineAmount",typeof(double));
                dtMainExist.Columns.Add("Extra Fine Amount",typeof(double));
                dtMainExist.Columns.Add("Book Price",typeof(double));
                dtMainExist.Columns.Add("Oid",typeof(Guid));
                dtMainExist.Columns.Add("BarCode",typeof(string));
                dtMainExist.Columns.Add("ExReturn", typeof(bool));
                GcExist.DataSource = dtMainExist;
                // Hides BarCodeOid, StaffName, StudentName, Book Price, Oid, BarCode and ExReturn.
                // These stay in the row for BarcodeUpdate and the grid handlers to read.
                GvExistData.Columns[0].Visible = false;
                GvExistData.Columns[1].Visible = false;
                GvExistData.Columns[2].Visible = false;
                GvExistData.Columns[14].Visible = false;
                GvExistData.Columns[15].Visible = false;
                GvExistData.Columns[16].Visible = false;
                GvExistData.Columns[17].Visible = false;
                GvExistData.OptionsBehavior.Editable = true;
                // Only Loss and Extra Fine Amount accept edits or focus. Every other column of the
                // existing list is read-only, so return and loss marks come from scans or the Loss
                // checkbox.
                for (int i = 0; i < GvExistData.Columns.Count; i++)
                {
                    GridColumn col = GvExistData.Columns[i];

                    if (GvExistData.Columns[i].ToString() == "Loss" || GvExistData.Columns[i].ToString() == "Extra Fine Amount")
                    {
                        col.OptionsColumn.AllowEdit = true;
                        col.OptionsColumn.AllowFocus = true;
                    }
                    else
                    {
                        col.OptionsColumn.AllowEdit = false;
                        col.OptionsColumn.AllowFocus = false;
                    }
                }
            }
            else
            {
                // The new-lending grid is fully read-only; rows get there only through
                // GetData("New"), and column 9 (BarCode) is hidden.
                dtMain = new DataTable();
                dtMain.Columns.Add("Oid", typeof(Guid));
                dtMain.Columns.Add("StaffName",typeof(Guid));
                dtMain.Columns.Add("StudentName", typeof(Guid));
                dtMain.Columns.Add("Meterial",typeof(string));
                dtMain.Columns.Add("Title Of Book",typeof(string));
                dtMain.Columns.Add("Edition",typeof(string));
                dtMain.Columns.Add("Author",typeof(string));
                dtMain.Columns.Add("Lending Date",typeof(DateTime));
                dtMain.Columns.Add("Due Date",typeof(DateTime));
                dtMain.Columns.Add("BarCode",typeof(string));
                GcNew.DataSource = dtMain;
                GvNewdata.Columns[0].Visible = false;
                GvNewdata.Columns[1].Visible = false;
                GvNewdata.Columns[2].Visible = false;
                GvNewdata.Columns[9].Visible = false;
                GvNewdata.OptionsBehavior.Editable = false;
            }
        }

        /// <summary>
        /// Builds a lookup table for "Stud", "Staff" or "Book" and returns an empty table for any
        /// other key. Students and staff are limited to records whose status constant has ShortDesc
        /// 'A'. Books are limited to the two status constants the code names BookAvail and
        /// BookIssued. Each table begins with a row of empty strings so the lookup offers a blank
        /// choice.
        /// </summary>
        private DataTable GetLookData(string Val)
        {
            IObjectSpace os = Captions.myObjectSpace;

            DataTable Tb = new DataTable();
            if (Val == "Stud")
            {
                // The enum member is cast to int because the criteria text compares constantName
                // to a number.
                ConstantInfo StudentData = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", (int)ConstantInfo.ConstantName.StudentAdmissionStatus, "A")));
                var sc = new XPCollection<StudentMaster>(((XPObjectSpace)os).Session, CriteriaOperator.Parse("Status =?", StudentData));
                var qc = from row in sc.AsEnumerable()
                         select new
                         {
                             row.StudentName,
                             row.AdmissionNo,
                             row.Oid
                         };
                Tb.Columns.Add("Oid", typeof(string));
                Tb.Columns.Add("RollNo", typeof(string));
                Tb.Columns.Add("StudentName", typeof(string));
                // The blank first row is what makes a cleared student lookup give an Oid of ""
                // rather than a missing row.
                Tb.Rows.Add("", "", "");
                foreach (var i in qc)
                {
                    Tb.Rows.Add(i.Oid, i.AdmissionNo, i.StudentName);
                }
            }
            else if (Val == "Staff")
            {
                ConstantInfo StaffData = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = '{0}' and ShortDesc = '{1}'", (int)ConstantInfo.ConstantName.StaffStatus, 'A')));
                var sc = new XPCollection<StaffMaster>(((XPObjectSpace)os).Session, CriteriaOperator.Parse("Status =?", StaffData));
                var qc = from row in sc.AsEnumerable()
                         select new
                         {
                             row.StaffName,
                             row.StaffCode,
                             row.Oid
                         };
                Tb.Columns.Add("Oid", typeof(string));
                Tb.Columns.Add("StaffCode", typeof(string));
                Tb.Columns.Add("StaffName", typeof(string));
                Tb.Rows.Add("", "", "");
                foreach (var i in qc)
                {
                    Tb.Rows.Add(i.Oid, i.StaffCode, i.StaffName);
                }
            }
            else if (Val == "Book")
            {
                ConstantInfo BookAvail = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'A'")));
                ConstantInfo BookIssued = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'I'")));
                var sc = new XPCollection<LibraryItems>(((XPObjectSpace)os).Session, CriteriaOperator.Parse("Status =? or Status =?", BookAvail, BookIssued));
                var qc = from row in sc.AsEnumerable()
                         select new
                         {
                             ItemName = row.TitleOfBook.ItemName,
                             row.Barcode,
                             row.Oid
                         };
                Tb.Columns.Add("Oid", typeof(string));
                Tb.Columns.Add("Barcode", typeof(string));
                Tb.Columns.Add("ItemName", typeof(string));
                Tb.Rows.Add("", "", "");
                foreach (var i in qc)
                {
                    Tb.Rows.Add(i.Oid, i.Barcode, i.ItemName);
                }
            }
            return Tb;
        }

        /// <summary>
        /// "Exist" reloads the borrower's lendings into dtMainExist; any other value tries to add
        /// the book in txtbookBarcode.Tag. The Exist branch chooses student or staff by
        /// RB1.Checked, so RB1 must already reflect the borrower before this is called.
        /// </summary>
        private void GetData(string NewExist)
        {
            IObjectSpace os = Captions.myObjectSpace;
            if (NewExist == "Exist")
            {
                ResetMain(NewExist);
                IList<LendingBooks> On = os.GetObjects<LendingBooks>();
                if (RB1.Checked)
                    On = os.GetObjects<LendingBooks>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()  and StudentName.Oid = ? and LendingToWhom = 0", txtStudentBarcode.Tag));
                else On = os.GetObjects<LendingBooks>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()  and StaffName.Oid = ? and LendingToWhom = 1", txtStaffBarcode.Tag));
                if (On != null)
                {
                    foreach (LendingBooks LP in On)
                    {
                        bool Onreturn = LP.Returned;
                        // A returned lending is skipped once FineAmount plus ExtraFineAmount is no
                        // more than PaidAmount, so only returned books with an unpaid balance stay
                        // listed. For example, a fine of 10 and extra 0 with 10 paid is skipped;
                        // with 5 paid it is shown.
                        if (Onreturn)
                        {
                            if (LP.FineAmount + LP.ExtraFineAmount <= LP.PaidAmount)
                                continue;
                        }

                        string StaffName = LP.StaffName == null ? null : LP.StaffName.Oid.ToString();
                        string StuName = LP.StudentName == null ? null : LP.StudentName.Oid.ToString();
                        string Author = LP.Author == null ? "" : LP.Author.Description;
                        string Edition = LP.Edition == null ? "" : LP.Edition;
                        string Returns = LP.Returned == true ? "Return" : "";
                        bool ExReturn = LP.Returned;
                        bool Loss = LP.Lost;
                        double ExtraAmt = LP.ExtraFineAmount;
                        double FineAmt = 0;
                        int Days = 0;
                        double Price = 0;
                        DateTime Dt = DateTime.Today;
                        // Fines start once the loan reaches DueDays and cover only the days past
                        // it. For example, DueDays 7, fineAmt 2 and a lending 10 days ago give (10
                        // - 7) * 2 = 6. A loan of exactly 7 days gives 0.
                        if (!LP.Returned)
                        {
                            Days = Dt.Subtract(LP.LendingDate).Days;
                            if (Days >= DueDays)
                            {
                                int Totdays = Days - DueDays;
                                FineAmt = fineAmt * (Convert.ToDouble(Totdays));
                            }
                        }
                        else
                        {
                            // For returned but unpaid lendings the day count ends at ReturnedDate.
                            // When that is under DueDays, the fine and extra fine stored on the
                            // lending are shown instead.
                            Days = LP.ReturnedDate.Subtract(LP.LendingDate).Days;
                            if (Days >= DueDays)
                            {
                                int Totdays = Days - DueDays;
                                FineAmt = fineAmt * (Convert.ToDouble(Totdays));
                            }
                            else
                            {
                                FineAmt = LP.FineAmount;
                                ExtraAmt = LP.ExtraFineAmount;
                            }
                        }
                        string Meterial = "";
                        // Price and material come from the lent item. If it is not found they stay
                        // 0 and "", and the Loss handler would then set the extra fine to 0.
                        LibraryItems Lib = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Oid = ?", LP.Barcode));
                        if (Lib != null)
                        {
                            Price = Lib.Price;
                            Meterial = Lib.LibraryItemType.ToString();
                        }

                        // Values follow the ResetMain column order. ExReturn records that the
                        // lending was already returned before this session, which BarcodeUpdate
                        // uses to avoid returning it again.
                        dtMainExist.Rows.Add(LP.Barcode.Oid.ToString(), StaffName, StuName, Meterial, LP.TitleOfBook.ItemName, Edition, Author, LP.LendingDate.Date, LP.DueDate.Date, Returns, Loss, Days, FineAmt, ExtraAmt, Price, LP.Oid, LP.Barcode.Barcode, ExReturn);
                    }
                }
                GcExist.DataSource = dtMainExist;
            }
            else
            {
                //New Data
                string Btitle = "";
                Msg.Text = "";

                // An empty Tag means no book is selected (textBox1_KeyDown sets "" before its
                // search), so nothing is added.
                if (txtbookBarcode.Tag.ToString() == "")
                    return;
                LibraryItems Bk = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Oid = ?", txtbookBarcode.Tag));
                if (Bk != null)
                {
                    Btitle = Bk.TitleOfBook.ItemName;
                    if (Bk.Referencebook)
                    {
                        Msg.Text = "Reference Book Not Allowed";
                        return;
                    }
                }
                bool Returned = false;
                int TotBook = dtMainExist.Rows.Count;
                // A row matching both this item's Oid and its title means the borrower is handing
                // this copy back: its Status becomes "Return", and BarcodeUpdate will save that. A
                // match on only one of the two is refused, which stops a borrower taking a second
                // copy of a title they hold.
                foreach (DataRow Dr in dtMainExist.Rows)
                {
                    if (Dr[0].ToString() == txtbookBarcode.Tag.ToString() && Btitle.Trim() == Dr[4].ToString().Trim())//To be Returned to library
                    {
                        Msg.Text = "This Book Return ( " + Dr[4].ToString() + " )";
                        Dr[9] = "Return";
                        Returned = true;
                        return;
                    }
                    else
                    {
                        if (Dr[0].ToString() == txtbookBarcode.Tag.ToString() || Btitle.Trim() == Dr[4].ToString().Trim())
                        {
                            Msg.Text = "This Book Already Exist ";
                            return;
                        }
                    }
                }

                if (Returned)
                    GcExist.DataSource = dtMainExist;

                // The same copy-or-title check is applied to the books already picked in this
                // session.
                foreach (DataRow Dr in dtMain.Rows)
                {
                    if (Dr[0].ToString() == txtbookBarcode.Tag || Btitle.Trim() == Dr[4].ToString().Trim())
                    {
                        Msg.Text = "This Book Already Exist ";
                        return;
                    }
                }

                // The limit counts every listed lending plus the new picks. With Noofbooks 3, one
                // existing row and one pick, 2 < 3 adds a book; the next scan makes 3, which is
                // refused.
                TotBook += dtMain.Rows.Count;

                if (TotBook < Noofbooks)
                {
                    IList<LibraryItems> BookData = os.GetObjects<LibraryItems>(CriteriaOperator.Parse("Oid = ?", txtbookBarcode.Tag));
                    if (BookData != null)
                    {
                        foreach (LibraryItems B in BookData)
                            dtMain.Rows.Add(B.Oid, txtStaffBarcode.Tag == "" ? null : txtStaffBarcode.Tag, txtStudentBarcode.Tag == "" ? null : txtStudentBarcode.Tag, B.LibraryItemType, B.TitleOfBook.ItemName, B.Edition, B.Author, DateTime.Today, DateTime.Today.AddDays(7), B.Barcode);
                        Msg.Text = "";
                    }

                    GcNew.DataSource = dtMain;
                }
                else
                {
                    Msg.Text = "More than Books No Eligibility";
                    return;
                }
            }
        }

        /// <summary>
        /// Manual selection of a book copies the chosen row's Oid into txtbookBarcode.Tag and its
        /// title into the text, the same places the barcode scan fills.
        /// </summary>
        private void lookUpBook_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit editor = sender as LookUpEdit;
            DataRowView DRV = editor.Properties.GetDataSourceRowByKeyValue(editor.EditValue) as DataRowView;
            txtbookBarcode.Tag = DRV["Oid"].ToString();
            txtbookBarcode.Text = DRV["ItemName"].ToString();
        }

        /// <summary>
        /// Selecting a staff member stores the Oid in txtStaffBarcode.Tag, which GetData("Exist")
        /// and the new rows read, and then reloads the existing list.
        /// </summary>
        private void lookUpStaff_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit editor = sender as LookUpEdit;
            DataRowView DRV = editor.Properties.GetDataSourceRowByKeyValue(editor.EditValue) as DataRowView;
            txtStaffBarcode.Tag = DRV["Oid"].ToString();
            txtStaffBarcode.Text = DRV["StaffName"].ToString();
            if (txtStaffBarcode.Tag != "")
                GetData("Exist");
        }

        /// <summary>
        /// Works the same way as the staff lookup, but for students through txtStudentBarcode.Tag.
        /// </summary>
        private void lookUpStudent_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit editor = sender as LookUpEdit;
            DataRowView DRV = editor.Properties.GetDataSourceRowByKeyValue(editor.EditValue) as DataRowView;
            txtStudentBarcode.Tag = DRV["Oid"].ToString();
            txtStudentBarcode.Text = DRV["StudentName"].ToString();
            if (txtStudentBarcode.Tag != "")
                GetData("Exist");
        }

        /// <summary>
        /// Switching borrower type always discards both grids. textBox2_KeyDown therefore sets RB1
        /// or RB2 before calling GetData("Exist"), so that this reset, when it fires, runs before
        /// the list is loaded.
        /// </summary>
        private void RB1_CheckedChanged(object sender, EventArgs e)
        {
            if (CBManual.Checked)
            {
                if (RB1.Checked)
                {
                    lookUpStudent.Enabled = true;
                    lookUpStaff.Enabled = false;
                }
                else
                {
                    lookUpStudent.Enabled = false;
                    lookUpStaff.Enabled = true;
                }
                // In manual mode the previous borrower and book texts are cleared, so no selection
                // of the other borrower type is carried over.
                txtStudentBarcode.Text = "";
                txtStaffBarcode.Text = "";
                txtbookBarcode.Text = "";
                lookUpBook.Text = ".";
                lookUpStaff.Text = ".";
                lookUpStudent.Text = ".";
            }
            else
            {
                textBox1.Focus();
            }
            ResetMain("Exist");
            ResetMain("New");
        }

        /// <summary>
        /// Asks for confirmation. Cancel returns focus to the book box, No discards the session
        /// through ClearData, and Yes saves. All writes go through the shared object space and are
        /// committed once at the end, after which the existing list is reloaded for the same
        /// borrower.
        /// </summary>
        private void BarcodeUpdate()
        {
            DialogResult Dr = XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default, "Current Taken & Return Book Confirm BarcodeUpdate ...........? ", "Information!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (Dr == DialogResult.Cancel)
                textBox1.Focus();
            else if (Dr == DialogResult.No)
                ClearData();
            else if (Dr == DialogResult.Yes)
            {
                IObjectSpace os = Captions.myObjectSpace;
                DataRow Rs = dtMain.NewRow();
                ConstantInfo BookIssued = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'I'")));
                // Each picked book becomes a LendingBooks record dated today and due after
                // DueDays. It is tied to the current school and academic year and to the student
                // (with that year's StudentSection) or staff member, depending on RB1.
                for (int i = 0; i < dtMain.Rows.Count; i++)
                {
                    Rs = dtMain.Rows[i];
                    LibraryItems Bk = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Oid = ?", Rs[0]));
                    LendingBooks LB = os.CreateObject<LendingBooks>();
                    LB.LendingDate = DateTime.Today;
                    LB.Eligible = Eligible;
                    LB.DueDate = DateTime.Today.AddDays(DueDays);
                    LB.Barcode = Bk;
                    LB.SchoolId = os.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
                    LB.AcademicYearId = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid=CurrentAcademicYearId()"));
                    if (RB1.Checked)
                    {
                        LB.LendingToWhom = LendingBooks.eLendToWhom.Student;
                        LB.StudentName = os.FindObject<StudentMaster>(CriteriaOperator.Parse("Oid=?", Rs[2]));
                        LB.Student = os.FindObject<StudentSection>(CriteriaOperator.Parse("StudentName=? and SchoolId=? and AcademicYearId=?", LB.StudentName, LB.SchoolId, LB.AcademicYearId));
                    }
                    else
                    {
                        LB.LendingToWhom = LendingBooks.eLendToWhom.Staff;
                        LB.StaffName = os.FindObject<StaffMaster>(CriteriaOperator.Parse("Oid=?", Rs[1]));
                    }
                    LB.DataInputI = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                    LB.IssueUser = os.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                    // The issuing staff member is filled only when the current user account is
                    // linked to one.
                    if (LB.IssueUser.StaffName != null)
                        LB.IssueStaff = LB.IssueUser.StaffName;
                    LB.Save();
                    // The item is switched to the issued status constant and points to this
                    // lending as its last taking.
                    Bk.Status = BookIssued;
                    Bk.LastTaken = LB;
                    Bk.Save();
                }

                foreach (DataRow DrExist in dtMainExist.Rows)
                {
                    // Only rows with an item, not returned before this session (ExReturn false)
                    // and marked "Return" or Loss are written. A loss is saved as both lost and
                    // returned.
                    if (DrExist[0].ToString() != "" && !(bool)DrExist[17] && (Convert.ToString(DrExist[9]) == "Return" || (bool)DrExist[10]))
                    {
                        LendingBooks LBReturned = os.FindObject<LendingBooks>(CriteriaOperator.Parse("Oid=?", DrExist[15]));
                        if (LBReturned != null)
                        {
                            if (Convert.ToString(DrExist[9]) == "Return" && (bool)DrExist[10] == false)
                            {
                                LBReturned.Returned = true;
                                LBReturned.Lost = false;
                            }
                            else if ((bool)DrExist[10] == true)
                            {
                                LBReturned.Lost = true;
                                LBReturned.Returned = true;
                            }
                            else
                            {
                                LBReturned.Lost = false;
                                LBReturned.Returned = false;
                            }
                            // The fine and extra fine the grid shows, including any extra fine
                            // typed by hand, become the stored amounts, and the return is dated
                            // today.
                            LBReturned.FineAmount = (double)DrExist[12];
                            LBReturned.ExtraFineAmount = (double)DrExist[13];
                            LBReturned.ReturnedDate = DateTime.Today;
                            if (LBReturned.IssueStaff == null)
                                if (LBReturned.IssueUser.StaffName != null)
                                    LBReturned.IssueStaff = LBReturned.IssueUser.StaffName;
                            // The receiving user, and their linked staff member when there is one,
                            // are recorded together with the current data input location.
                            LBReturned.ReceivedUser = os.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
                            if (LBReturned.ReceivedUser.StaffName != null)
                                LBReturned.ReceivedStaff = LBReturned.ReceivedUser.StaffName;
                            LBReturned.DataInputR = os.FindObject<DataLocation>(CriteriaOperator.Parse("Oid = CurrentDataInput()"));
                            LBReturned.Save();
                            LibraryItems BkReturned = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Oid = ?", DrExist[0]));
                            if (BkReturned != null)
                            {
                                // A lost item gets the status constant with ShortDesc 'L'; a
                                // returned one goes back to the 'A' constant used for available
                                // books.
                                if (LBReturned.Lost == true)
                                {
                                    ConstantInfo BookLost = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'L'")));
                                    BkReturned.Status = BookLost;
                                    BkReturned.Save();
                                    //loss
                                }
                                else if (LBReturned.Lost == false)
                                {
                                    ConstantInfo BookAvail = os.FindObject<ConstantInfo>(CriteriaOperator.Parse(string.Format("constantName = 138 And ShortDesc = 'A'")));
                                    BkReturned.Status = BookAvail;
                                    BkReturned.Save();
                                    //return
                                }
                            }
                        }
                    }
                }
                // Everything from both loops is committed here together. Nothing reaches the
                // database before this call, so an exception earlier leaves the object space
                // holding the uncommitted changes.
                os.CommitChanges();
                ResetMain("Exist");
                ResetMain("New");
                GetData("Exist");
            }
        }

        /// <summary>
        /// Manual mode shows the lookup panel and disables the barcode box. The lookups are
        /// reloaded on every toggle, so they reflect current data.
        /// </summary>
        private void CBManual_CheckedChanged(object sender, EventArgs e)
        {
            GB1.Visible = CBManual.Checked;
            textBox1.Enabled = CBManual.Checked ? false : true;
            loaddata();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            BarcodeUpdate();
        }

        /// <summary>
        /// Enter on an empty book box saves the session through BarcodeUpdate. Enter with text
        /// searches for that barcode among items whose status ShortDesc is 'A' or 'I'.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            IObjectSpace os = Captions.myObjectSpace;
            if (e.KeyCode == Keys.Return && textBox1.Text == string.Empty)
            {
                BarcodeUpdate();
            }
            else if (e.KeyCode == Keys.Return && textBox1.Text != string.Empty)
            {
                string val = textBox1.Text;
                txtbookBarcode.Text = "";
                // The book Tag is cleared first so that a failed search leaves no earlier book
                // selected for GetData.
                txtbookBarcode.Tag = "";
                LibraryItems Bk = os.FindObject<LibraryItems>(CriteriaOperator.Parse("Barcode = ?  and Status.ShortDesc In('A','I') ", val));
                if (Bk != null)
                {
                    if (Bk.Referencebook)
                    {
                        Msg.Text = "Reference Book Not Allowed";
                        textBox1.Text = "";
                        textBox1.Focus();
                        return;
                    }
                    if (CBManual.Checked)
                        lookUpBook.Text = Bk.TitleOfBook.ItemName + " ( " + Bk.Barcode + " ) ";
                    else
                    {
                        txtbookBarcode.Text = Bk.TitleOfBook.ItemName + " ( " + Bk.Barcode + " ) ";
                        txtbookBarcode.Tag = Bk.Oid;
                    }
                    // Looks for an open lending of this item to anyone other than the current
                    // borrower. Guid.Empty fills the unused borrower slot, so only lendings of the
                    // opposite kind, or to another person of the same kind, match.
                    LendingBooks LB = os.FindObject<LendingBooks>(CriteriaOperator.Parse("Barcode = ? and (Returned = 'False' or Returned is null) and ((StudentName <> ? and StaffName is null) or (StudentName is null and  StaffName <> ?))", txtbookBarcode.Tag, RB1.Checked ? txtStudentBarcode.Tag : (object)Guid.Empty, RB1.Checked ? (object)Guid.Empty : txtStaffBarcode.Tag));
                    // With no such lending, GetData("New") either marks the borrower's own copy as
                    // returned or adds it as a new lending.
                    if (LB == null)
                        GetData("New");
                    else
                    {
                        if (LB.LendingToWhom == LendingBooks.eLendToWhom.Student)
                            Msg.Text = "This Book Other Person Taken By " + LB.StudentName.StudentName + "";
                        else
                            Msg.Text = "This Book Other Person Taken By " + LB.StaffName + "";
                    }
                }
                else
                {
                    Msg.Text = "This Book Not Avaiable";
                }
                // The box is cleared and refocused after every scan, so the next barcode can be
                // read straight away.
                textBox1.Text = "";
                textBox1.Focus();
            }
        }

        private void RB2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On Enter, identifies the borrower and loads their lending rules. The rule is read from
        /// the eligibility records of the first librarian association with an EffectiveDate before
        /// today. Students are tried unless RB2 is checked; if no student matches, the staff rule
        /// and search run and overwrite DueDays, Noofbooks and fineAmt.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                IObjectSpace os = Captions.myObjectSpace;
                DateTime dt = DateTime.Today.Date;
                // The limits are zeroed first, so a borrower with no eligibility rule can neither
                // add books nor accrue fines.
                DueDays = 0;
                Noofbooks = 0;
                fineAmt = 0;
                LibrarianAssociation Library = os.FindObject<LibrarianAssociation>(CriteriaOperator.Parse("EffectiveDate < ?", dt));
                string LicenseNo = textBox2.Text;
                txtStaffBarcode.Text = "";
                txtStudentBarcode.Text = "";
                Msg.Text = "";
                //Student Search
                Eligibility Eligibile;
                StudentSection StuSe;
                StaffMaster StaSe;
                if (!RB2.Checked)
                {
                    Eligibile = os.FindObject<Eligibility>(CriteriaOperator.Parse("LibraryName=? and EligibilityType = 0", Library));
                    StuSe = os.FindObject<StudentSection>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()  and AcademicYearId = CurrentAcademicYearId() and StudentName.AdmissionNo=?", LicenseNo));

                    if (Eligibile != null)
                    {
                        Eligible = Eligibile;
                        DueDays = Eligibile.DaysEligible;
                        Noofbooks = Eligibile.BooksEligible;
                        fineAmt = Eligibile.FineAmount;
                        ClassMaster[] DB = Eligibile.StudentEligibiltyClasses.Select(row => row.ClassName).ToArray();
                        School SchoolData = os.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
                        AcademicYearMaster AcademicData = os.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid=CurrentAcademicYearId()"));
                        // When a student rule exists, the first match is discarded and the search
                        // is repeated, limited to the classes listed in the rule. Students in
                        // other classes are then not found as students.
                        StuSe = os.FindObject<StudentSection>(new GroupOperator(new InOperator("ClassName", DB), new BinaryOperator("StudentName.AdmissionNo", LicenseNo), new BinaryOperator("SchoolId", SchoolData), new BinaryOperator("AcademicYearId", AcademicData)));
                    }
                    if (StuSe != null)
                    {
                        if (CBManual.Checked)
                            lookUpStudent.Text = StuSe.StudentName.StudentName + " ( " + StuSe.ClassName + " - " + StuSe.SectionName + " ) ";
                        else
                        {
                            txtStudentBarcode.Text = StuSe.StudentName.StudentName + " ( " + StuSe.ClassName + " - " + StuSe.SectionName + " ) ";
                            txtStudentBarcode.Tag = StuSe.StudentName.Oid;
                            // Setting RB1 before GetData matters: it fires RB1_CheckedChanged,
                            // whose reset would otherwise wipe the list just loaded.
                            RB1.Checked = true;
                            GetData("Exist");
                            // Moves the desk to the book stage: the borrower box is locked until
                            // ClearData or the Load handler re-enables it.
                            textBox2.Enabled = false;
                            textBox1.Enabled = true;
                            textBox1.Focus();
                        }
                        // A matched student ends the lookup here, even in manual mode, where only
                        // the lookup text is set.
                        return;
                    }
                }
                //Student Search Exit
                //Staff Search
                Eligibile = os.FindObject<Eligibility>(CriteriaOperator.Parse("LibraryName=? and EligibilityType = 1", Library));
                StaSe = os.FindObject<StaffMaster>(CriteriaOperator.Parse("StaffCode = ?", LicenseNo));

                if (Eligibile != null)
                {
                    Eligible = Eligibile;
                    DueDays = Eligibile.DaysEligible;
                    Noofbooks = Eligibile.BooksEligible;
                    fineAmt = Eligibile.FineAmount;
                    ClassMaster[] DB = Eligibile.StudentEligibiltyClasses.Select(row => row.ClassName).ToArray();
                    StaSe = os.FindObject<StaffMaster>(new GroupOperator(new NotOperator(new InOperator("Oid", DB)), new BinaryOperator("StaffCode", LicenseNo)));
                }

                if (StaSe != null)
                {
                    if (CBManual.Checked)
                        lookUpStaff.Text = StaSe.StaffName + " ( " + StaSe.StaffCategories + " ) ";
                    else
                    {
                        txtStaffBarcode.Text = StaSe.StaffName + " ( " + StaSe.StaffCategories + " ) ";
                        txtStaffBarcode.Tag = StaSe.Oid;
                        // Checking RB2 unchecks RB1, since the radio buttons share panel2, so
                        // GetData("Exist") queries staff lendings.
                        RB2.Checked = true;
                        GetData("Exist");
                        textBox2.Enabled = false;
                        textBox1.Enabled = true;
                        textBox1.Focus();
                    }
                }
                else
                {
                    // With no student or staff found, the whole session is cleared before the
                    // message is set, so the message stays visible.
                    ClearData();
                    Msg.Text = "This Student / Staff Not Eligibility";
                }
                //Staff Search Exit
            }
        }

        private void GvExistData_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void GvExistData_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs before the edited value is stored, so e.Value holds the new value. Turning Loss on
        /// sets Status to "No Return", recomputes days and fine as in GetData, and sets the extra
        /// fine to the book price. For example, a price of 250 gives an extra fine of 250. Turning
        /// it off clears Status and sets the extra fine to 0.
        /// </summary>
        private void GvExistData_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow Dr = dtMainExist.NewRow();
            Dr = GvExistData.GetDataRow(e.RowHandle);
            if (e.Column.FieldName == "Loss")
            {
                DateTime Dt = DateTime.Today;
                int Days = (Dt - (DateTime)Dr["Lending Date"]).Days;
                double Tot = 0;
                if (Days >= DueDays)
                {
                    int Totdays = Days - DueDays;
                    Tot = fineAmt * (Convert.ToDouble(Totdays));
                }
                if ((bool)e.Value)
                {
                    Dr[9] = "No Return";
                    Dr[10] = true;
                    Dr[11] = Days;
                    Dr[12] = Tot;
                    Dr[13] = Dr[14];
                }
                else
                {
                    Dr[9] = "";
                    Dr[10] = false;
                    Dr[11] = Days;
                    Dr[12] = Tot;
                    Dr[13] = 0;
                }
            }
            else if (e.Column.FieldName == "Extra Fine Amount")
            {
                // A typed extra fine is copied into the row straight away, so BarcodeUpdate saves
                // it even if the editor is still open.
                Dr[13] = e.Value;
            }
            GcExist.DataSource = dtMainExist;
        }

        /// <summary>
        /// Refuses to add the selected book while any lending of it is marked not returned;
        /// otherwise it goes through GetData("New").
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            IObjectSpace os = Captions.myObjectSpace;
            //Check book not issued by other borrower
            IList<LendingBooks> OtherPersonChk = os.GetObjects<LendingBooks>(CriteriaOperator.Parse("Barcode = ? and Returned = 'False'", txtbookBarcode.Tag));
            if (OtherPersonChk != null)
            {
                if (OtherPersonChk.Count() > 0)
                    return;
            }
            GetData("New");
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            ClearData();
        }

        /// <summary>
        /// Returns the form to the borrower stage. Checking RB3 unchecks RB1 and RB2 because all
        /// three share panel2, so no borrower type stays selected.
        /// </summary>
        private void ClearData()
        {
            ResetMain("Exist");
            ResetMain("New");
            RB3.Checked = true;
            txtStaffBarcode.Text = "";
            txtStudentBarcode.Text = "";
            txtbookBarcode.Text = "";
            textBox1.Text = "";
            textBox2.Text = "";
            textBox2.Focus();
            Msg.Text = "";
            textBox2.Enabled = true;
            textBox1.Enabled = false;
        }

        /// <summary>
        /// label5, label6 and label7 are placed over the same area of panel2 as txtStudentBarcode,
        /// txtStaffBarcode and txtbookBarcode, and mirror their text.
        /// </summary>
        private void txtStudentBarcode_TextChanged(object sender, EventArgs e)
        {
            label5.Text = txtStudentBarcode.Text;
        }

        private void txtStaffBarcode_TextChanged(object sender, EventArgs e)
        {
            label6.Text = txtStaffBarcode.Text;
        }

        private void txtbookBarcode_TextChanged(object sender, EventArgs e)
        {
            label7.Text = txtbookBarcode.Text;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancels editing of the Loss cell when the focused row's Status is "Return", Loss is
        /// already true, and the ExReturn value's string form is not "Checked".
        /// </summary>
        private void GvExistData_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView GV = sender as GridView;
            GridColumn ColumnE = GV.Columns["Loss"];
            bool BoolVal = Convert.ToBoolean(GV.GetRowCellValue(GV.FocusedRowHandle, ColumnE));
            string ColUmn = GV.FocusedColumn.FieldName;
            object Val = GV.FocusedValue;

            string CellVal = GvExistData.GetFocusedRowCellValue("Status").ToString();
            string CellExRe = GvExistData.GetFocusedRowCellValue("ExReturn").ToString();
            if (ColUmn == "Loss" && CellVal == "Return" && Convert.ToBoolean(Val)==true && CellExRe != "Checked")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Colours rows in the existing list. RowHandle below zero covers rows not tied to a data
        /// row, which are skipped. Rows whose Status and ExReturn display text read "Return" and
        /// "Checked" are shaded salmon. Lost rows are then shaded blue and struck out; this comes
        /// second, so it replaces the salmon shading.
        /// </summary>
        private void GvExistData_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView GV = sender as GridView;

            if (e.RowHandle >= 0)
            {
                string CellValue = GV.GetRowCellDisplayText(e.RowHandle, GV.Columns["Status"]);
                string CellExRe = GV.GetRowCellDisplayText(e.RowHandle, GV.Columns["ExReturn"]);
                if (CellValue == "Return" && CellExRe == "Checked")
                {
                    e.Appearance.BackColor = System.Drawing.Color.Salmon;
                    e.Appearance.BackColor2 = System.Drawing.Color.SeaShell;
                }


                GridColumn ColumnE = GV.Columns["Loss"];
                bool BoolVal = Convert.ToBoolean(GV.GetRowCellValue(e.RowHandle, ColumnE));
                if (BoolVal)
                {
                    e.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
                    e.Appearance.BackColor2 = System.Drawing.Color.LightCyan;
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Strikeout;
                }
            }
        }
    }
}
