/*
 * Lets staff give sections to one class's students who have none yet. Loading the form fills the
 * class box. Picking a class locks the box, queries that class's unsectioned students with status
 * N, A or T for the current year and school, and builds two DataTables: one row per student with a
 * bool column per active section plus a trailing blank row, and a one-row summary with an int
 * column per section. A mouse press goes through KeepSelection, and the space key goes through
 * gcStud_ProcessGridKey. Both tick one section per row and then call GetValue to recount the
 * summary. Grow carries the last drawn row number from the student grid's indicator to the summary
 * grid's indicator.
 */
namespace ZalroTor.Module.Win.Controllers.Section
{
    #region using_Statement
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.Drawing;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraLayout;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using ZalroTor.Module.BusinessObjects.Master;
    using ZalroTor.Module.BusinessObjects.StudentExam;
    using ZalroTor.Module.BusinessObjects.StudentInfo;
    #endregion using_Statement


    /// <summary>
    /// Dialog that lists the chosen class's students who have no section yet and lets staff tick
    /// one section per student. The student grid always starts with five fixed columns (Oid,
    /// Student Name, Admin No, Gender, Mark), and section columns begin at index 5. The summary
    /// grid mirrors those column positions, so column i in one matches column i in the other.
    /// </summary>
    public class ShowSectionAlloted : XtraForm
    {
        /// <summary>
        /// Taken from the shared object space on load and again on each class choice. Every
        /// XPCollection here reads through it.
        /// </summary>
        private DevExpress.Xpo.Session mySession;
        private DevExpress.XtraLayout.LayoutControl lcFeeDueList;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFeeDueList;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnOk;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnCancel;
        private DevExpress.XtraLayout.EmptySpaceItem esiFeeDueList;
        private ImageList img;
        /// <summary>
        /// Public, so code outside the form can reach the student grid and its DataTable of ticks.
        /// The data source is rebuilt on every class choice.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gcStud;
        public DevExpress.XtraGrid.Views.Grid.GridView gvStud;
        private DevExpress.XtraLayout.LayoutControlItem lciFeeDueList;
        private DevExpress.XtraGrid.Columns.GridColumn StudentName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Panel Panel222;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// The summary grid is created with Visible false in InitializeComponent. After a class is
        /// loaded, its one row holds the per-section counts.
        /// </summary>
        public DevExpress.XtraGrid.GridControl GcSum;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private GridView gridView5;
        private GridView GvSum;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Public. Holds class names only, not ClassMaster objects.
        /// </summary>
        public ComboBoxEdit comboBoxEdit1;
        private SimpleButton simpleButton2;
        private Label label1;
        /// <summary>
        /// Starts at 0, so the summary indicator shows 0 until the student grid has drawn at least
        /// one row indicator.
        /// </summary>
        int Grow = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Turns off focused-cell and focused-row highlighting and the hide-selection look, and
        /// turns on multi-select. The key and mouse handlers are attached here, not in
        /// InitializeComponent.
        /// </summary>
        public ShowSectionAlloted()
        {
            InitializeComponent();
            this.gvStud.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvStud.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvStud.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvStud.OptionsSelection.MultiSelect = true;
            // The handler works on gvStud directly rather than through its sender.
            this.gcStud.ProcessGridKey += gcStud_ProcessGridKey;
            this.gvStud.MouseDown += gvStud_MouseDown;
        }

        private void CreateCheckedListBoxControl(CheckedListBoxItem[] items)
        {
        }

        /// <summary>
        /// On a modal form, setting DialogResult closes it, and the FormClosing handler then sees
        /// OK and leaves it unchanged.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnCancel also has DialogResult Cancel set in InitializeComponent, so a click closes
        /// with Cancel either way.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any close that is not through Ok reports Cancel to the caller.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
                return;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Hit-tests pt in view. Points outside a row, and clicks on any of the five fixed columns
        /// (matched by caption), leave the row unchanged.
        /// </summary>
        private void DoRowDoubleClick(GridView view, Point pt)
        {
            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {

                // A hit with no column gets the caption "N/A", which matches none of the fixed
                // captions.
                string ColName = info.Column == null ? "N/A" : info.Column.GetCaption();
                if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark")
                {

                }
                else
                {
                    // The tick is applied after the grid has finished its own handling of the
                    // click, so the grid's processing does not overwrite the value set here.
                    this.BeginInvoke(new Action(() => {

                        // Starts at 5 to skip the five fixed columns. Every section column other
                        // than the clicked one is cleared, so each row keeps at most one ticked
                        // section.
                        for (int i = 5; i < view.Columns.Count; i++)
                        {
                            ColName = view.Columns[i].FieldName;
                            object _obj = view.GetListSourceRowCellValue(info.RowHandle, ColName);
                            if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark")
                            {

                            }
                            else if (ColName.ToString() == view.FocusedColumn.FieldName)
                            {
                                view.SetRowCellValue(info.RowHandle, info.Column.FieldName, true);
                            }
                            else if ((bool)_obj)
                                view.SetRowCellValue(view.FocusedRowHandle, ColName, false);
                        }
                        // Recounts only after every section cell of the row has been updated.
                        GetValue(view);
                    }));
                }
            }
        }

        /// <summary>
        /// Fills the class box with the current school's classes of room category CR that have a
        /// name, in Hierarchy order.
        /// </summary>
        private void ShowCBSEMark_Load(object sender, EventArgs e)
        {
            // Captions.myObjectSpace is shared with the rest of the module. Its session backs
            // every query in this form.
            IObjectSpace myObjectSpace = Captions.myObjectSpace;
            mySession = ((XPObjectSpace)myObjectSpace).Session;

            // The text chosen here is used later to look up the class by name in the current
            // school.
            IList<ClassMaster> test = new XPCollection<ClassMaster>(this.mySession, CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR' and ClassName IS Not Null"), new SortProperty("Hierarchy", SortingDirection.Ascending));
            // Only the name goes into the box. The class is found again by name when it is picked,
            // so within one school the name must identify the class.
            foreach (ClassMaster b in test)
                comboBoxEdit1.Properties.Items.Add(b.ClassName);
        }

        /// <summary>
        /// Routes a press by the focused column and row. Fixed columns do nothing, student rows go
        /// to KeepSelection, and the trailing blank row is reset.
        /// </summary>
        private void gvStud_MouseDown(object sender, MouseEventArgs e)
        {
            if (gvStud.FocusedColumn == null)
                return;
            string ColName = gvStud.FocusedColumn.FieldName;
            if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark")
            {

            }
            else if (gvStud.FocusedRowHandle < gvStud.DataRowCount - 1)
            {
                // The sender is gvStud, because this handler is attached to gvStud.MouseDown.
                GridView view = sender as GridView;
                KeepSelection(view);

            }
            else
            {
                // Takes the current mouse position and converts it to grid coordinates before
                // hit-testing.
                Point pt = gcStud.PointToClient(Control.MousePosition);
                GridHitInfo info = gvStud.CalcHitInfo(pt);
                // A press outside any column leaves the blank row as it is.
                if (info.Column == null)
                    return;
                ColName = info.Column.FieldName;
                // Resets the trailing blank row: text columns get an empty string and section
                // columns get false. This keeps it from being counted by GetValue.
                for (int i = 0; i < gvStud.Columns.Count; i++)
                {
                    ColName = gvStud.Columns[i].FieldName;
                    if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark")
                    {
                        gvStud.SetRowCellValue(gvStud.FocusedRowHandle, ColName, "");
                    }
                    else
                    {
                        gvStud.SetRowCellValue(gvStud.FocusedRowHandle, ColName, false);
                    }
                }
            }
        }

        #region "Keyprocess code"
        /// <summary>
        /// Space is the keyboard way to tick the focused section cell. Other keys are blocked in
        /// the five fixed columns. Any exception, for example when no column is focused, is
        /// swallowed, so a key press never surfaces an error.
        /// </summary>
        private void gcStud_ProcessGridKey(object sender, KeyEventArgs e)
        {
            //Check if the user pressed the space key
            try
            {
                GridView view = sender as GridView;
                string _sName = gvStud.FocusedColumn.FieldName;
                // Group rows have no cells to tick.
                if (gvStud.IsGroupRow(gvStud.FocusedRowHandle))
                    return;
                if (e.KeyCode == Keys.Space)
                {

                    // Space only ticks real student rows. On the trailing blank row the key press
                    // is swallowed.
                    if (gvStud.FocusedRowHandle < gvStud.DataRowCount - 1)
                    {
                        _sName = "";
                        // Same one-tick-per-row rule as the mouse path. Starting at 5 skips the
                        // fixed columns, and every other ticked section in the focused row is
                        // cleared.
                        for (int i = 5; i < gvStud.Columns.Count; i++)
                        {
                            _sName = gvStud.Columns[i].FieldName;
                            object objTmp = gvStud.GetRowCellValue(gvStud.FocusedRowHandle, _sName);
                            if (_sName.ToString() == "Oid" || _sName.ToString() == "Student Name" || _sName.ToString() == "Admin No" || _sName.ToString() == "Gender" || _sName.ToString() == "Mark")
                            {

                            }
                            else if (_sName.ToString() == this.gvStud.FocusedColumn.FieldName)
                            {
                                gvStud.SetRowCellValue(gvStud.FocusedRowHandle, this.gvStud.FocusedColumn.FieldName, true);
                            }
                            else if ((bool)objTmp)
                                gvStud.SetRowCellValue(gvStud.FocusedRowHandle, _sName, false);
                        }
                        // Marks Space as handled so the grid does not also process it on the check
                        // editor and flip the value back.
                        e.Handled = true;
                        // Moves focus off the row and straight back, so the same row ends up
                        // focused after the tick has been written.
                        if (gvStud.FocusedRowHandle < gvStud.DataRowCount)
                        {
                            gvStud.FocusedRowHandle++;
                            gvStud.FocusedRowHandle--;
                        }
                        else
                        {
                            gvStud.FocusedRowHandle--;
                            gvStud.FocusedRowHandle++;
                        }
                        // Recounts after the focus round trip, once the new tick is in the row.
                        GetValue(gvStud);
                    }
                    else
                        e.SuppressKeyPress = true;
                }
                else if (_sName.ToString() == "Oid" || _sName.ToString() == "Student Name" || _sName.ToString() == "Admin No" || _sName.ToString() == "Gender" || _sName.ToString() == "Mark")
                    e.SuppressKeyPress = true;

            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Ticks the clicked section cell for the row under the mouse and clears any other section
        /// ticked in that row. Afterwards it refreshes the summary counts.
        /// </summary>
        private void KeepSelection(GridView view)
        {
            // Any exception ends the update silently, and GetValue is then not reached, so the
            // summary keeps its old counts.
            try
            {
                Point pt = view.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo info = view.CalcHitInfo(pt);
                if (info.InRow || info.InRowCell)
                {
                    GridColumn column1 = new GridColumn();
                    string _sName = info.Column.FieldName;
                    if (_sName.ToString() == "Oid" || _sName.ToString() == "Student Name" || _sName.ToString() == "Admin No" || _sName.ToString() == "Gender" || _sName.ToString() == "Mark")
                    {

                    }
                    else
                    {
                        int[] iList = view.GetSelectedRows();
                        bool bo = view.IsRowSelected(info.RowHandle);
                        for (int i = 5; i < view.Columns.Count; i++)
                        {
                            _sName = view.Columns[i].FieldName;
                            // Reads through gvStud and writes through view. Both are the same
                            // grid, because KeepSelection is called only from gvStud_MouseDown.
                            object objTmp = gvStud.GetRowCellValue(info.RowHandle, _sName);
                            if (_sName.ToString() == "Oid" || _sName.ToString() == "Student Name" || _sName.ToString() == "Admin No" || _sName.ToString() == "Gender" || _sName.ToString() == "Mark")
                            {

                            }
                            else
                            {
                                // The clicked column is skipped here and written once after the
                                // loop.
                                if (_sName.ToString() == info.Column.FieldName)
                                {

                                }
                                else if ((bool)objTmp)
                                    view.SetRowCellValue(info.RowHandle, _sName, false);
                            }
                        }

                        // Written after the others are cleared, so the clicked section ends ticked
                        // even if it was already ticked, and the row holds exactly that one
                        // section.
                        view.SetRowCellValue(info.RowHandle, info.Column.FieldName, true);
                        // Recounts the summary so its counts include this change.
                        GetValue(view);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Rebuilds the single summary row. For each section column it counts the ticked rows, then
        /// writes the student count into summary column 1 and the total ticks into column 3. For
        /// example, 30 students with 12 ticked in A and 10 in B gives column 1 = 30, A = 12, B = 10
        /// and column 3 = 22.
        /// </summary>
        private void GetValue(GridView view)
        {
            // Any exception stops the recount where it is, and later summary cells keep their
            // previous values.
            try
            {
                string _sName = "";
                string _column = "";
                int iCount = 0;
                int iTotSelectCount = 0;

                for (int i = 5; i < view.Columns.Count; i++)
                {
                    _sName = view.Columns[i].FieldName;
                    // Reads the same column index from the summary grid. This relies on both
                    // tables having identical column order.
                    _column = GvSum.Columns[i].FieldName;
                    iCount = 0;
                    // Resets the count to zero first, so a section with no ticks shows 0 and does
                    // not keep its previous value.
                    GvSum.SetRowCellValue(0, _column, 0);
                    // RowCount - 1 leaves out the trailing blank row added when the grid is
                    // filled.
                    for (int j = 0; j < view.RowCount - 1; j++)
                    {
                        if (_sName.ToString() == "Oid" || _sName.ToString() == "Student Name" || _sName.ToString() == "Admin No" || _sName.ToString() == "Gender" || _sName.ToString() == "Mark")
                        {

                        }
                        else
                        {
                            // GetListSourceRowCellValue takes a DataTable row index, so j walks
                            // the rows in stored order whatever sort the grid shows.
                            object objTMp = view.GetListSourceRowCellValue(j, _sName);
                            // The cast needs a bool. Every student row's section cells are set to
                            // false when the table is built.
                            if ((bool)objTMp)
                                iCount = iCount + 1;
                        }
                    }
                    // Running total across sections. For example, counts 12 and 10 give 22.
                    iTotSelectCount = iTotSelectCount + iCount;
                    GvSum.SetRowCellValue(0, _column, iCount);
                }
                // Summary column 1 is "Total Strenth".
                _column = GvSum.Columns[1].FieldName;

                // The student total excludes the blank row for the same reason.
                GvSum.SetRowCellValue(0, _column, view.RowCount - 1);

                // Summary column 3 is "Total Section" and receives the sum of all section counts.
                _column = GvSum.Columns[3].FieldName;
                GvSum.SetRowCellValue(0, _column, iTotSelectCount);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs whenever the row count changes, including each time a class is loaded and the table
        /// is rebound.
        /// </summary>
        private void gvStud_RowCountChanged(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            if (view == null) return;
            // Sizes the row indicator to fit the widest row number. Adding 0.999 before converting
            // rounds the text width up, so 12.3 px becomes 13. The default indicator image width
            // and 10 px of padding are then added.
            Graphics gr = Graphics.FromHwnd(view.GridControl.Handle);
            // Measures the row count as text, which is the widest number shown. For example,
            // RowCount 31 measures "31".
            SizeF s = gr.MeasureString(view.RowCount.ToString(), view.PaintAppearance.Row.GetFont());
            view.IndicatorWidth = Convert.ToInt32(s.Width + 0.999f) + GridPainter.Indicator.ImageSize.Width + 10;

        }

        /// <summary>
        /// Replaces the indicator text with 1-based row numbers, right aligned. For example, handle
        /// 0 shows 1.
        /// </summary>
        private void gvStud_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            if (e.Info.IsRowIndicator)
            {
                // Negative handles, such as group rows and the new item row, keep the default
                // indicator.
                if (e.RowHandle < 0) return;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
                // Stores the last row number drawn so the summary grid's indicator can show the
                // same figure.
                Grow = e.RowHandle + 1;
            }
        }

        /// <summary>
        /// Draws the summary's one indicator with Grow instead of a row number.
        /// </summary>
        private void GvSum_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle < 0) return;
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                // The summary grid has one row, so its indicator shows the student grid's last
                // drawn row number instead of 1.
                e.Info.DisplayText = Grow.ToString();

            }
        }

        /// <summary>
        /// Applies the same width rule to the summary grid's own row count, which is 1 after a
        /// class is loaded.
        /// </summary>
        private void GvSum_RowCountChanged(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            if (view == null) return;
            Graphics gr = Graphics.FromHwnd(view.GridControl.Handle);
            SizeF s = gr.MeasureString(view.RowCount.ToString(), view.PaintAppearance.Row.GetFont());
            view.IndicatorWidth = Convert.ToInt32(s.Width + 0.999f) + GridPainter.Indicator.ImageSize.Width + 10;
        }

        /// <summary>
        /// Loads the picked class. It finds the class by name, queries its unsectioned students,
        /// builds the student and summary tables, binds them, then sets column visibility, widths,
        /// read-only flags and check editors.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the reset to no selection that happens when Clear empties the box.
            if (comboBoxEdit1.SelectedIndex == -1) return;
            // The class stays locked until Clear is pressed, so the grids always belong to the
            // class shown in label1.
            comboBoxEdit1.Enabled = false;
            label1.Text = "Class Name : " + comboBoxEdit1.Text;

            IObjectSpace myObjectSpace = Captions.myObjectSpace;
            mySession = ((XPObjectSpace)myObjectSpace).Session;
            XPCollection<StudentSection> STDS;

            ClassMaster myClass = myObjectSpace.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and ClassName =? ", comboBoxEdit1.Text));
            string ClassId = myClass.Oid.ToString();
            string ClassName = myClass.ClassName;

            // Both branches build the same filter and sort. The flag's real effect is on how
            // section column names are formed below.
            var Available = myClass.IsSectionGroupAvailable;

            if (Available)
            {
                // Girls and boys are grouped by gender description descending, then by applicant
                // name ascending. Only StudentSection rows with no SectionName qualify.
                STDS = new XPCollection<StudentSection>(mySession
                    , CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and SectionName is null and ClassName = ? and Status.ShortDesc In ('N','A','T')", ClassId),
                    new SortProperty("StudentName.ApplicationNo.Gender.Description", SortingDirection.Descending),
                    new SortProperty("StudentName.ApplicationNo.ApplicantName", SortingDirection.Ascending));

            }
            else
            {
                STDS = new XPCollection<StudentSection>(mySession, CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and SectionName is null and ClassName =? and Status.ShortDesc In ('N','A','T')", ClassId),
                    new SortProperty("StudentName.ApplicationNo.Gender.Description", SortingDirection.Descending),
                    new SortProperty("StudentName.ApplicationNo.ApplicantName", SortingDirection.Ascending));
            }

            DataTable dtSDetail = new DataTable();
            DataRow dtRow;

            DataTable dtSum = new DataTable();
            DataRow dtSumRow;

            string _columnName = "";
            GridColumn view2 = new GridColumn();
            if (STDS != null)
            {
                // These five summary columns line up with the five fixed student columns by
                // position. Only columns 1 and 3 stay visible, holding strength and tick total.
                dtSum.Columns.Add("Oid", typeof(string));
                dtSum.Columns.Add("Total Strenth", typeof(string));
                dtSum.Columns.Add("Admin No", typeof(string));
                dtSum.Columns.Add("Total Section", typeof(string));
                dtSum.Columns.Add("Mark", typeof(string));

                // These five names are also the fixed-column checks in every handler, so renaming
                // one means changing each of those comparisons.
                dtSDetail.Columns.Add("Oid", typeof(string));
                dtSDetail.Columns.Add("Student Name", typeof(string));
                dtSDetail.Columns.Add("Admin No", typeof(string));
                dtSDetail.Columns.Add("Gender", typeof(string));
                dtSDetail.Columns.Add("Mark", typeof(string));

                // Only active sections of this class are loaded, in OrderNo order. Each one
                // becomes a bool tick column in the student table and an int count column in the
                // summary table.
                XPCollection<SectionMaster> tt = new XPCollection<SectionMaster>(mySession, CriteriaOperator.Parse("DeActive = 'false' and ClassID.Oid = ?", ClassId), new SortProperty("OrderNo", SortingDirection.Ascending));
                foreach (SectionMaster item in tt)
                {
                    // When the class uses section groups, the column name is
                    // "SectionName(GroupDescription)". Otherwise it is the section name alone. Two
                    // sections that produce the same name would clash when their columns are
                    // added.
                    if (item.ClassID.IsSectionGroupAvailable)
                        _columnName = item.SectionName + "(" + item.SectionGroup.Description + ")";
                    else
                        _columnName = item.SectionName;

                    dtSDetail.Columns.Add(_columnName, typeof(bool));
                    dtSum.Columns.Add(_columnName, typeof(int));
                }
                foreach (StudentSection item in STDS)
                {
                    #region "Grid initilazed code"
                    dtRow = dtSDetail.NewRow();
                    // Oid is the StudentSection's key, not the student's, so each row maps back to
                    // the StudentSection record it came from.
                    dtRow["Oid"] = item.Oid;
                    dtRow["Student Name"] = item.StudentName.ApplicationNo.ApplicantName;
                    dtRow["Admin No"] = item.StudentName.AdmissionNo;
                    dtRow["Gender"] = item.StudentName.ApplicationNo.Gender.Description;
                    try
                    {
                        // Mark is the percentage from this year's promotion record. It is 0 when
                        // there is no record or when the lookup throws.
                        StudentClasspromotionDetail info = myObjectSpace.FindObject<StudentClasspromotionDetail>(CriteriaOperator.Parse("StudentName =? and PromotionNo.ToAcademicYear=CurrentAcademicYearId()", item));
                        if (info == null)
                            dtRow["Mark"] = 0;
                        else
                            dtRow["Mark"] = info.Percentage;
                    }
                    catch
                    {
                        dtRow["Mark"] = 0;
                    }

                    // Every section cell starts unticked, so later (bool) casts never see DBNull
                    // for a real student row.
                    foreach (object field in dtSDetail.Columns)
                    {
                        // Same five fixed names. Every other column here is a section column.
                        if (field.ToString() == "Oid" || field.ToString() == "Student Name" || field.ToString() == "Admin No" || field.ToString() == "Gender" || field.ToString() == "Mark")
                        {

                        }
                        else
                        {
                            dtRow[field.ToString()] = false;
                        }
                    }
                    dtSDetail.Rows.Add(dtRow);
                    #endregion

                }
                // Appends one blank row at the end. The counting and key handling elsewhere treat
                // the last row as this blank row.
                dtRow = dtSDetail.NewRow();
                // The blank row's section cells are left DBNull.
                dtSDetail.Rows.Add(dtRow);

                var view = gvStud;
                try
                {
                    // Clears all columns in the View.
                    view.Columns.Clear();

                    // Prevents providing data to columns.
                    this.gcStud.DataSource = null;
                }
                finally
                {
                    this.gcStud.EndUpdate();
                }
                // Binding after Columns.Clear lets the grid create one column per DataTable column
                // in table order. The index-based code relies on that order.
                this.gcStud.DataSource = dtSDetail;

                view.RefreshData();
                // The first five columns are read-only, and Oid is hidden. Only the section
                // columns can be edited.
                view.Columns[0].Visible = false;
                view.Columns[1].BestFit();
                view.Columns[2].BestFit();
                view.Columns[3].BestFit();
                view.Columns[4].BestFit();
                // Fixed columns are read-only. The key handler also suppresses typing in them.
                view.Columns[0].OptionsColumn.AllowEdit = false;
                view.Columns[1].OptionsColumn.AllowEdit = false;
                view.Columns[2].OptionsColumn.AllowEdit = false;
                view.Columns[3].OptionsColumn.AllowEdit = false;
                view.Columns[4].OptionsColumn.AllowEdit = false;
            }

            // Exactly one summary row, handle 0, which GetValue writes into.
            dtSumRow = dtSum.NewRow();
            dtSum.Rows.Add(dtSumRow);
            var view1 = GvSum;
            try
            {
                // Clears all columns in the View.
                view1.Columns.Clear();
                // Prevents providing data to columns.
                this.GcSum.DataSource = null;
            }
            finally
            {
                this.GcSum.EndUpdate();
            }
            this.GcSum.DataSource = dtSum;
            view1.RefreshData();
            // The summary's Oid column is hidden to match the student grid.
            view1.Columns[0].Visible = false;
            view1.Columns[1].BestFit();
            view1.Columns[2].BestFit();
            view1.Columns[3].BestFit();
            view1.Columns[4].BestFit();

            // Summary column 1 spans the width of the student grid's name and admission columns,
            // and column 3 spans its gender and mark columns. Columns 2 and 4 are hidden, so the
            // totals line up under the student grid.
            view1.Columns[1].Width = gvStud.Columns[1].Width + gvStud.Columns[2].Width - 5;
            view1.Columns[3].Width = gvStud.Columns[3].Width + gvStud.Columns[4].Width - 10;
            view1.Columns[2].Visible = false;
            view1.Columns[4].Visible = false;
            // Every summary cell is read-only. Counts change only through GetValue.
            for (int i = 0; i < view1.Columns.Count; i++)
                view1.Columns[i].OptionsColumn.AllowEdit = false;

            // Check editors are attached from index 5 onward. The picture is loaded from the
            // Images folder under the startup path, and a missing file throws here.
            for (int i = 5; i < gvStud.Columns.Count; i++)
            {
                RepositoryItemCheckEdit InPlus2 = new RepositoryItemCheckEdit();
                // These strings are display text only. The cell values stay bool.
                InPlus2.DisplayValueChecked = "0";
                InPlus2.DisplayValueGrayed = "";
                InPlus2.DisplayValueUnchecked = "1";
                InPlus2.GlyphAlignment = HorzAlignment.Default;
                InPlus2.Caption = "";
                InPlus2.PictureUnchecked = null;
                // A new Image is loaded for each section column.
                InPlus2.PictureChecked = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Images", "Check.png"));
                InPlus2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style15;
                gvStud.Columns[i].ColumnEdit = InPlus2;
                // Registers the editor with gcStud so the grid holds it along with its other
                // repository items.
                gcStud.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { InPlus2 });
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }

        private void gcStud_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After confirmation, empties both grids and unlocks the class box so another class can be
        /// loaded.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless the user answers Yes.
            DialogResult dr = MessageBox.Show("Do you want to Clear the Student List ", "", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                // Unlocking and blanking the box sets SelectedIndex to -1, which
                // comboBoxEdit1_SelectedIndexChanged ignores.
                comboBoxEdit1.Enabled = true;
                comboBoxEdit1.Text = "";
                comboBoxEdit1.SelectedItem = "";
                // Both grids lose their columns and data, so the next class choice rebuilds them
                // from new tables.
                gvStud.Columns.Clear();
                gcStud.DataSource = null;
                GvSum.Columns.Clear();
                GcSum.DataSource = null;
                label1.Text = "Class Name : ";
            }
        }

        /// <summary>
        /// Disposes the container that holds the image list and tooltip controller, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. It wires the FormClosing, Load, button, combo box and
        /// indicator handlers, while the key and mouse handlers are attached in the constructor.
        /// gvStud allows added rows and shows a footer, and GcSum starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowSectionAlloted));
            this.lcFeeDueList = new DevExpress.XtraLayout.LayoutControl();
            this.GcSum = new DevExpress.XtraGrid.GridControl();
            this.GvSum = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.gcStud = new DevExpress.XtraGrid.GridControl();
            this.gvStud = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Panel222 = new System.Windows.Forms.Panel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcgFeeDueList = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFeeDueList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBtnCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiFeeDueList = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.StudentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).BeginInit();
            this.lcFeeDueList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GcSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStud)).BeginInit();
            this.Panel222.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // lcFeeDueList
            // 
            this.lcFeeDueList.Controls.Add(this.GcSum);
            this.lcFeeDueList.Controls.Add(this.btnCancel);
            this.lcFeeDueList.Controls.Add(this.btnOk);
            this.lcFeeDueList.Controls.Add(this.gcStud);
            this.lcFeeDueList.Controls.Add(this.Panel222);
            this.lcFeeDueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcFeeDueList.Name = "lcFeeDueList";
            this.lcFeeDueList.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(339, 576, 250, 350);
            this.lcFeeDueList.OptionsView.AllowHotTrack = true;
            this.lcFeeDueList.OptionsView.DrawItemBorders = true;
            this.lcFeeDueList.Root = this.lcgFeeDueList;
            this.lcFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcFeeDueList.TabIndex = 0;
            this.lcFeeDueList.Text = "Fee Due List";
            // 
            // GcSum
            // 
            this.GcSum.Cursor = System.Windows.Forms.Cursors.Default;
            this.GcSum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GcSum.Location = new System.Drawing.Point(12, 576);
            this.GcSum.MainView = this.GvSum;
            this.GcSum.Name = "GcSum";
            this.GcSum.Size = new System.Drawing.Size(1276, 46);
            this.GcSum.TabIndex = 0;
            this.GcSum.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GvSum});
            this.GcSum.Visible = false;
            // 
            // GvSum
            // 
            this.GvSum.GridControl = this.GcSum;
            this.GvSum.Name = "GvSum";
            this.GvSum.OptionsView.ShowGroupPanel = false;
            this.GvSum.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GvSum_CustomDrawRowIndicator);
            this.GvSum.RowCountChanged += new System.EventHandler(this.GvSum_RowCountChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.ImageList = this.img;
            this.btnCancel.Location = new System.Drawing.Point(1217, 626);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 22);
            this.btnCancel.StyleController = this.lcFeeDueList;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "5.ico");
            this.img.Images.SetKeyName(1, "db cancel.ico");
            this.img.Images.SetKeyName(2, "db post.ico");
            // 
            // btnOk
            // 
            this.btnOk.ImageIndex = 2;
            this.btnOk.ImageList = this.img;
            this.btnOk.Location = new System.Drawing.Point(1142, 626);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(71, 22);
            this.btnOk.StyleController = this.lcFeeDueList;
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gcStud
            // 
            this.gcStud.Cursor = System.Windows.Forms.Cursors.Default;
            this.gcStud.Location = new System.Drawing.Point(12, 52);
            this.gcStud.MainView = this.gvStud;
            this.gcStud.Name = "gcStud";
            this.gcStud.Size = new System.Drawing.Size(1276, 520);
            this.gcStud.TabIndex = 4;
            this.gcStud.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStud});
            this.gcStud.Click += new System.EventHandler(this.gcStud_Click);
            // 
            // gvStud
            // 
            this.gvStud.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvStud.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvStud.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gvStud.Appearance.DetailTip.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.DetailTip.Options.UseFont = true;
            this.gvStud.Appearance.Empty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.Empty.Options.UseFont = true;
            this.gvStud.Appearance.EvenRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.EvenRow.Options.UseFont = true;
            this.gvStud.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvStud.Appearance.FilterPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FilterPanel.Options.UseFont = true;
            this.gvStud.Appearance.FixedLine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FixedLine.Options.UseFont = true;
            this.gvStud.Appearance.FocusedCell.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FocusedCell.Options.UseFont = true;
            this.gvStud.Appearance.FocusedRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FocusedRow.Options.UseFont = true;
            this.gvStud.Appearance.FooterPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.FooterPanel.Options.UseFont = true;
            this.gvStud.Appearance.GroupButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupButton.Options.UseFont = true;
            this.gvStud.Appearance.GroupFooter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupFooter.Options.UseFont = true;
            this.gvStud.Appearance.GroupPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupPanel.Options.UseFont = true;
            this.gvStud.Appearance.GroupRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.GroupRow.Options.UseFont = true;
            this.gvStud.Appearance.HeaderPanel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvStud.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvStud.Appearance.HorzLine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.HorzLine.Options.UseFont = true;
            this.gvStud.Appearance.OddRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.OddRow.Options.UseFont = true;
            this.gvStud.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.Preview.Options.UseFont = true;
            this.gvStud.Appearance.Row.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.Row.Options.UseFont = true;
            this.gvStud.Appearance.RowSeparator.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.RowSeparator.Options.UseFont = true;
            this.gvStud.Appearance.SelectedRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.SelectedRow.Options.UseFont = true;
            this.gvStud.Appearance.TopNewRow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.TopNewRow.Options.UseFont = true;
            this.gvStud.Appearance.VertLine.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.VertLine.Options.UseFont = true;
            this.gvStud.Appearance.ViewCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvStud.Appearance.ViewCaption.Options.UseFont = true;
            this.gvStud.GridControl = this.gcStud;
            this.gvStud.Name = "gvStud";
            this.gvStud.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvStud.OptionsView.ShowFooter = true;
            this.gvStud.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvStud_CustomDrawRowIndicator);
            this.gvStud.RowCountChanged += new System.EventHandler(this.gvStud_RowCountChanged);
            // 
            // Panel222
            // 
            this.Panel222.Controls.Add(this.label1);
            this.Panel222.Controls.Add(this.simpleButton2);
            this.Panel222.Controls.Add(this.labelControl1);
            this.Panel222.Controls.Add(this.comboBoxEdit1);
            this.Panel222.Location = new System.Drawing.Point(12, 12);
            this.Panel222.Name = "Panel222";
            this.Panel222.Size = new System.Drawing.Size(1276, 36);
            this.Panel222.TabIndex = 7;
            this.Panel222.Tag = "36";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(436, 10);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(82, 22);
            this.simpleButton2.TabIndex = 9;
            this.simpleButton2.Text = "Clear";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Location = new System.Drawing.Point(154, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(138, 18);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Class Name Selection";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(320, 6);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(110, 24);
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // lcgFeeDueList
            // 
            this.lcgFeeDueList.CustomizationFormText = "lcgFeeDueList";
            this.lcgFeeDueList.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgFeeDueList.GroupBordersVisible = false;
            this.lcgFeeDueList.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFeeDueList,
            this.lciBtnOk,
            this.lciBtnCancel,
            this.esiFeeDueList,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.lcgFeeDueList.Location = new System.Drawing.Point(0, 0);
            this.lcgFeeDueList.Name = "lcgFeeDueList";
            this.lcgFeeDueList.Size = new System.Drawing.Size(1300, 660);
            this.lcgFeeDueList.Text = "lcgFeeDueList";
            this.lcgFeeDueList.TextVisible = false;
            // 
            // lciFeeDueList
            // 
            this.lciFeeDueList.Control = this.gcStud;
            this.lciFeeDueList.CustomizationFormText = "lciFeeDueList";
            this.lciFeeDueList.Location = new System.Drawing.Point(0, 40);
            this.lciFeeDueList.Name = "lciFeeDueList";
            this.lciFeeDueList.Size = new System.Drawing.Size(1280, 524);
            this.lciFeeDueList.Text = "lciFeeDueList";
            this.lciFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            this.lciFeeDueList.TextToControlDistance = 0;
            this.lciFeeDueList.TextVisible = false;
            // 
            // lciBtnOk
            // 
            this.lciBtnOk.Control = this.btnOk;
            this.lciBtnOk.CustomizationFormText = "lciBtnOk";
            this.lciBtnOk.Location = new System.Drawing.Point(1130, 614);
            this.lciBtnOk.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnOk.Name = "lciBtnOk";
            this.lciBtnOk.Size = new System.Drawing.Size(75, 26);
            this.lciBtnOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnOk.Text = "lciBtnOk";
            this.lciBtnOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnOk.TextToControlDistance = 0;
            this.lciBtnOk.TextVisible = false;
            // 
            // lciBtnCancel
            // 
            this.lciBtnCancel.Control = this.btnCancel;
            this.lciBtnCancel.CustomizationFormText = "lciBtnCancel";
            this.lciBtnCancel.Location = new System.Drawing.Point(1205, 614);
            this.lciBtnCancel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.MinSize = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.Name = "lciBtnCancel";
            this.lciBtnCancel.Size = new System.Drawing.Size(75, 26);
            this.lciBtnCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBtnCancel.Text = "lciBtnCancel";
            this.lciBtnCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciBtnCancel.TextToControlDistance = 0;
            this.lciBtnCancel.TextVisible = false;
            // 
            // esiFeeDueList
            // 
            this.esiFeeDueList.AllowHotTrack = false;
            this.esiFeeDueList.CustomizationFormText = "esiFeeDueList";
            this.esiFeeDueList.Location = new System.Drawing.Point(0, 614);
            this.esiFeeDueList.Name = "esiFeeDueList";
            this.esiFeeDueList.Size = new System.Drawing.Size(1130, 26);
            this.esiFeeDueList.Text = "esiFeeDueList";
            this.esiFeeDueList.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.Panel222;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1280, 40);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.GcSum;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 564);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1280, 50);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.Name = "gridView5";
            // 
            // StudentName
            // 
            this.StudentName.Caption = "gridColumn1";
            this.StudentName.Name = "StudentName";
            this.StudentName.Visible = true;
            this.StudentName.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.Rounded = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(545, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 19);
            this.label1.TabIndex = 10;
            this.label1.Text = "Class Name";
            // 
            // ShowSectionAlloted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 660);
            this.Controls.Add(this.lcFeeDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowSectionAlloted";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Section Alloted";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowFeeDueList_frm_FormClosing);
            this.Load += new System.EventHandler(this.ShowCBSEMark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeeDueList)).EndInit();
            this.lcFeeDueList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GcSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStud)).EndInit();
            this.Panel222.ResumeLayout(false);
            this.Panel222.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiFeeDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
