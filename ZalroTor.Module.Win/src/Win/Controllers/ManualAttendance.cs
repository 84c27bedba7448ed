/*
 * Runs a one-day attendance screen: a class is picked from the list filled on load, then a
 * section, and the section choice builds the student grid for the date in dctDate. Rows come from
 * the month's AttendanceRegisterMast when one exists, with each student's flag read from that
 * day's member. Otherwise they come from the section's StudentSection records, with every student
 * set to "Present". Mouse presses and the space key leave at most one of the four flag columns
 * true per student row, and GetValue then writes counts into the one-row GvSum grid. Class,
 * section and date stay locked once chosen and are unlocked only by the Clear button.
 */
#region Using Directives

using DevExpress.XtraEditors;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalroTor.Module.BusinessObjects;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentAttendance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.DB;

#endregion

namespace ZalroTor.Module.Win.Controllers
{
    public partial class ManualAttendance : XtraForm
    {
        /// <summary>
        /// Number drawn in the most recent gvStud row indicator; GvSum's indicator displays it
        /// instead of its own row number.
        /// </summary>
        private int Grow = 0;
        /// <summary>
        /// Session of the shared object space, fetched again by the load and combo handlers before
        /// their queries.
        /// </summary>
        private Session mySession = null;
        /// <summary>
        /// Class found by comboBoxEdit1_SelectedIndexChanged and read by the section handler, so a
        /// class must be chosen before a section.
        /// </summary>
        private ClassMaster objClassName = null;
        /// <summary>
        /// Section matched from cboSection; its Oid keys the attendance register lookup and the
        /// student query.
        /// </summary>
        private SectionMaster objSection = null;

        /// <summary>
        /// Builds the controls, then turns off the focus and selection highlights so a cell's check
        /// glyph alone shows its state. It also enables multi-select and wires the key and mouse
        /// handlers, which InitializeComponent does not hook up.
        /// </summary>
        public ManualAttendance()
        {
            InitializeComponent();


            gvStud.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvStud.OptionsSelection.EnableAppearanceFocusedRow = false;
            gvStud.OptionsSelection.EnableAppearanceHideSelection = false;
            gvStud.OptionsSelection.MultiSelect = true;

            gcStud.ProcessGridKey += new KeyEventHandler(gcStud_ProcessGridKey);
            gvStud.MouseDown += new MouseEventHandler(gvStud_MouseDown);
            // Date starts at today with the time part cleared; only its day, month and year are
            // used later.
            dctDate.DateTime = DateTime.Now.Date;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form, and the OK value is what the
            // FormClosing handler checks for.
            DialogResult = DialogResult.OK;
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any close not started by Ok, whether from Cancel, code or the system, ends with a Cancel
        /// result.
        /// </summary>
        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK) return;
            DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Hit-tests the point and returns unless it lies on a row cell whose column caption is not
        /// one of the identity captions or "Mark". The work is posted with BeginInvoke, so it runs
        /// after the current event finishes. The posted loop walks the flag columns, sets the
        /// focused flag true, clears any other flag that is true and refreshes the totals.
        /// </summary>
        private void DoRowDoubleClick(GridView view, Point pt)
        {
            GridHitInfo info = view.CalcHitInfo(pt);
            if (info.InRow || info.InRowCell)
            {
                string ColName = (info.Column == null) ? "N/A" : info.Column.GetCaption();
                if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark") return;
                BeginInvoke(new Action(() =>
                {
                    // Index 4 is the first flag column, because the DataTable puts Oid, Student
                    // Name, Admin No and Gender first.
                    for (int i = 4; i < view.Columns.Count; i++)
                    {
                        ColName = view.Columns[i].FieldName;
                        object Val = view.GetListSourceRowCellValue(info.RowHandle, ColName);
                        if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark") continue;
                        if (ColName.ToString() == view.FocusedColumn.FieldName)
                        {
                            view.SetRowCellValue(info.RowHandle, info.Column.FieldName, true);
                            continue;
                        }
                        if ((bool)Val) view.SetRowCellValue(view.FocusedRowHandle, ColName, false);
                    }
                    GetValue(view);
                }));
            }
        }


        /// <summary>
        /// Fills the class list with the ClassName of each class in the current user's school whose
        /// RoomCategory.ShortName is 'CR', ordered by Hierarchy. Only the names are kept, and the
        /// class handler finds the class again by name.
        /// </summary>
        private void ShowCBSEMark_Load(object sender, EventArgs e)
        {
            //used to fill ddl values
            IObjectSpace os = Captions.myObjectSpace;
            // The cast requires the shared object space to be an XPObjectSpace, because
            // XPCollection needs its Session.
            mySession = ((XPObjectSpace)(os)).Session;
            IList<ClassMaster> collClassDate = new XPCollection<ClassMaster>(mySession, CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId()  and RoomCategory.ShortName = 'CR' and ClassName IS Not Null"),
                                                                             new SortProperty("Hierarchy", SortingDirection.Ascending));
            foreach (ClassMaster clsMaster in collClassDate)
                comboBoxEdit1.Properties.Items.Add(clsMaster.ClassName);
        }

        /// <summary>
        /// Routes a press on the student grid. On a student row the press goes to KeepSelection. On
        /// the last data row, the blank row appended after the students, a press over a column
        /// blanks that row: identity columns and "Mark" get empty strings and every other column
        /// gets false. Presses while an identity column is focused do nothing.
        /// </summary>
        private void gvStud_MouseDown(object sender, MouseEventArgs e)
        {
            if (gvStud.FocusedColumn == null) return;
            string ColName = gvStud.FocusedColumn.FieldName;
            if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark") return;
            // DataRowCount - 1 is the blank row's handle. With 30 students DataRowCount is 31, so
            // handles 0 to 29 take the KeepSelection path.
            if (gvStud.FocusedRowHandle < gvStud.DataRowCount - 1)
            {
                GridView view = sender as GridView;
                KeepSelection(view);
            }
            else
            {
                // Control.MousePosition is in screen coordinates and has to be turned into grid
                // client coordinates before CalcHitInfo.
                Point pt2 = gvStud.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo info2 = gvStud.CalcHitInfo(pt2);
                if (info2.Column == null) return;
                ColName = info2.Column.FieldName;
                for (int i = 0; i < gvStud.Columns.Count; i++)
                {
                    ColName = gvStud.Columns[i].FieldName;
                    if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark")
                    {
                        gvStud.SetRowCellValue(gvStud.FocusedRowHandle, ColName, "");
                        continue;
                    }
                    gvStud.SetRowCellValue(gvStud.FocusedRowHandle, ColName, false);
                }
            }
        }

        /// <summary>
        /// Handles keys before the grid does. Space on a student row makes the focused column the
        /// only true flag, or clears every flag when the focused column is not a flag column, then
        /// refreshes the totals. Space on the blank last row is swallowed. Other keys are swallowed
        /// while an identity column is focused, so those cells take no typing. Any exception, such
        /// as from a null focused column, ends the handler silently.
        /// </summary>
        private void gcStud_ProcessGridKey(object sender, KeyEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                string ColName = gvStud.FocusedColumn.FieldName;
                // Group rows hold no student data, so keys on them are left to the grid.
                if (gvStud.IsGroupRow(gvStud.FocusedRowHandle)) return;
                if (e.KeyCode == Keys.Space)
                {
                    if (gvStud.FocusedRowHandle < gvStud.DataRowCount - 1)
                    {
                        ColName = "";
                        for (int i = 4; i < gvStud.Columns.Count; i++)
                        {
                            ColName = gvStud.Columns[i].FieldName;
                            object Val = gvStud.GetListSourceRowCellValue(gvStud.FocusedRowHandle, ColName);
                            if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark") continue;
                            if (ColName.ToString() == gvStud.FocusedColumn.FieldName)
                            {
                                gvStud.SetRowCellValue(gvStud.FocusedRowHandle, gvStud.FocusedColumn.FieldName, true);
                                continue;
                            }
                            if ((bool)Val) gvStud.SetRowCellValue(gvStud.FocusedRowHandle, ColName, false);
                        }
                        // Marks the key as handled so the grid does not act on the space as well.
                        e.Handled = true;
                        // Focus moves one row down and back, leaving the same row focused. This
                        // branch runs only for handles below DataRowCount - 1, so the first arm is
                        // the one taken.
                        if (gvStud.FocusedRowHandle < gvStud.DataRowCount)
                        {
                            gvStud.FocusedRowHandle = gvStud.FocusedRowHandle + 1;
                            gvStud.FocusedRowHandle = gvStud.FocusedRowHandle - 1;
                        }
                        else
                        {
                            gvStud.FocusedRowHandle = gvStud.FocusedRowHandle - 1;
                            gvStud.FocusedRowHandle = gvStud.FocusedRowHandle + 1;
                        }
                        GetValue(gvStud);
                    }
                    else e.SuppressKeyPress = true;
                }
                else if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark")
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Applies a press at the current mouse position. In a student row's flag cell it clears
        /// every other true flag of that row, sets the pressed one true and refreshes the totals.
        /// Presses on identity columns or "Mark" change nothing. An exception ends the method
        /// silently and keeps any flags already changed.
        /// </summary>
        private void KeepSelection(GridView view)
        {
            try
            {
                Point pt = view.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo info = view.CalcHitInfo(pt);
                if (info.InRow || info.InRowCell)
                {
                    GridColumn colNameNew = new GridColumn();
                    string colName = info.Column.FieldName;
                    if (colName.ToString() == "Oid" || colName.ToString() == "Student Name" || colName.ToString() == "Admin No" || colName.ToString() == "Gender" || colName.ToString() == "Mark")
                        return;

                    int[] selectedRows = view.GetSelectedRows();
                    bool rowSelected = view.IsRowSelected(info.RowHandle);

                    for (int i = 4; i < view.Columns.Count; i++)
                    {
                        colName = view.Columns[i].FieldName;
                        // Values are read from gvStud while writes go to view; the MouseDown path
                        // passes gvStud itself, so both name the same grid.
                        object Val = gvStud.GetListSourceRowCellValue(info.RowHandle, colName);
                        if (colName.ToString() == "Oid" || colName.ToString() == "Student Name" || colName.ToString() == "Admin No" || colName.ToString() == "Gender" || colName.ToString() == "Mark") continue;
                        if (colName.ToString() == info.Column.FieldName) continue;
                        // Val is cast to bool, so a cell holding no bool throws and the catch ends
                        // the method.
                        if ((bool)Val) view.SetRowCellValue(info.RowHandle, colName, false);
                    }
                    // The pressed column is skipped in the loop and set last, so pressing a flag
                    // that is already true keeps it true.
                    view.SetRowCellValue(info.RowHandle, info.Column.FieldName, true);
                    GetValue(view);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Recounts the flags into row 0 of GvSum. Each column from index 4 is counted over rows 0
        /// to RowCount - 2, leaving out the blank row, and the counts add up in TotalSum. With 30
        /// students marked 27 "Present", 2 "Absent" and 1 "PA", column 1 gets 30 and column 3 gets
        /// 30. GvSum's five columns share only index 4, so "Mark" gets the "Present" count of 27.
        /// Errors are swallowed.
        /// </summary>
        private void GetValue(GridView view)
        {
            try
            {
                string ColName = "";
                string ColSum = "";
                int sum = 0;
                int TotalSum = 0;
                // Index i is used on both grids. Where GvSum has no column at that index, the
                // count still goes into the total but is not written on its own.
                for (int i = 4; i < view.Columns.Count; i++)
                {
                    ColName = view.Columns[i].FieldName;
                    ColSum = i < GvSum.Columns.Count ? GvSum.Columns[i].FieldName : "";
                    sum = 0;
                    if (ColSum != "") GvSum.SetRowCellValue(0, ColSum, 0);
                    for (int j = 0; j < view.RowCount - 1; j++)
                    {
                        if (ColName.ToString() == "Oid" || ColName.ToString() == "Student Name" || ColName.ToString() == "Admin No" || ColName.ToString() == "Gender" || ColName.ToString() == "Mark") continue;
                        object Val = view.GetListSourceRowCellValue(j, ColName);
                        if ((bool)Val) sum++;
                    }
                    TotalSum = TotalSum + sum;
                    if (ColSum != "") GvSum.SetRowCellValue(0, ColSum, sum);
                }
                // Columns 1 and 3 are "Total Strenth" and "Total Section", the two GvSum columns
                // the section handler leaves visible.
                ColSum = GvSum.Columns[1].FieldName;
                GvSum.SetRowCellValue(0, ColSum, view.RowCount - 1);
                ColSum = GvSum.Columns[3].FieldName;
                GvSum.SetRowCellValue(0, ColSum, TotalSum);
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Widens the row indicator to fit the row count: the count's text width rounded up, plus
        /// the indicator image width, plus 10 pixels. If "31" measures 14.2 wide, the width is 15
        /// plus the image width plus 10.
        /// </summary>
        private void gvStud_RowCountChanged(object sender, EventArgs e)
        {

            GridView view = (GridView)sender;
            if (view == null) return;
            Graphics grfx = Graphics.FromHwnd(view.GridControl.Handle);
            SizeF maxString = grfx.MeasureString(view.RowCount.ToString(), view.PaintAppearance.Row.GetFont());
            view.IndicatorWidth = Convert.ToInt32(maxString.Width + 0.999f) + DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.Indicator.ImageSize.Width + 10;
        }

        /// <summary>
        /// Shows 1-based, right-aligned numbers on data rows; negative handles keep their default
        /// text. Each draw stores its number in Grow, which GvSum's indicator reads.
        /// </summary>
        private void gvStud_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView View = (GridView)sender;
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
                Grow = e.RowHandle + 1;
            }
        }

        /// <summary>
        /// Shows Grow instead of this grid's own row number. Before gvStud has drawn any data row
        /// indicator, it shows 0.
        /// </summary>
        private void GvSum_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridView View = (GridView)sender;
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                e.Info.DisplayText = Grow.ToString();
            }
        }

        /// <summary>
        /// Same indicator sizing as gvStud_RowCountChanged, applied to the sum grid.
        /// </summary>
        private void GvSum_RowCountChanged(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            if (view == null) return;
            Graphics grfx = Graphics.FromHwnd(view.GridControl.Handle);
            SizeF maxString = grfx.MeasureString(view.RowCount.ToString(), view.PaintAppearance.Row.GetFont());
            view.IndicatorWidth = Convert.ToInt32(maxString.Width + 0.999f) + DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.Indicator.ImageSize.Width + 10;
        }

        /// <summary>
        /// Returns on index -1, the state left after the combo is blanked. Otherwise it locks the
        /// class combo, finds the current school's ClassMaster with the chosen name and lists that
        /// class's sections whose DeActive is 'false'. The name must match a class, because
        /// objClassName.Oid is read without a null check.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit1.SelectedIndex == -1)
                return;
            comboBoxEdit1.Enabled = false;
            label1.Text = "Class Name : " + comboBoxEdit1.Text;
            IObjectSpace os = Captions.myObjectSpace;
            mySession = ((XPObjectSpace)(os)).Session;
            objClassName = os.FindObject<ClassMaster>(CriteriaOperator.Parse("SchoolId = CurrentUserSchoolId() and ClassName =? ", comboBoxEdit1.Text));
            cboSection.Properties.Items.Clear();
            // Blanking the text drops an earlier section choice before the list is rebuilt for
            // this class.
            cboSection.Text = "";
            IList<SectionMaster> collClassDate = os.GetObjects<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID = ? ", objClassName.Oid));
            for (int i = 0; i <= collClassDate.Count - 1; i++)
            {
                cboSection.Properties.Items.Add(collClassDate[i].SectionName);
            }
        }

        /// <summary>
        /// Locks section and date, then rebuilds both grids. Student rows carry Oid, Student Name,
        /// Admin No and Gender, followed by the flag columns "Present", "Absent", "PA" and "AP".
        /// One blank row follows the students, and the other handlers leave it out through their -
        /// 1 bounds. The sum table is one row of five string columns.
        /// </summary>
        private void cboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSection.SelectedIndex == -1)
                return;
            cboSection.Enabled = false;
            dctDate.Enabled = false;
            // No separator is inserted, so "Class Name : VI" becomes "Class Name : VISection: A".
            label1.Text = label1.Text + "Section: " + cboSection.Text;
            IObjectSpace os = Captions.myObjectSpace;
            mySession = ((XPObjectSpace)(os)).Session;
            string strClassName = objClassName.Oid.ToString();
            string strClass = objClassName.ClassName;
            bool SectionGroup = objClassName.IsSectionGroupAvailable;
            // The section is matched by name within the chosen class; objSection.Oid is read on
            // the next line without a null check.
            objSection = os.FindObject<SectionMaster>(CriteriaOperator.Parse("DeActive = 'false' and ClassID = ? and SectionName=?  ", objClassName.Oid, cboSection.Text));
            string strScetionID = objSection.Oid.ToString();
            string strSection = objSection.SectionName;
            DataTable dt = new DataTable();
            DataRow dr;
            DataTable dtSum = new DataTable();
            DataRow drSum;
            string str = "";
            GridColumn gridColumn3 = new GridColumn();
            dtSum.Columns.Add("Oid", typeof(string));
            dtSum.Columns.Add("Total Strenth", typeof(string));
            dtSum.Columns.Add("Admin No", typeof(string));
            dtSum.Columns.Add("Total Section", typeof(string));
            dtSum.Columns.Add("Mark", typeof(string));
            dt.Columns.Add("Oid", typeof(string));
            dt.Columns.Add("Student Name", typeof(string));
            dt.Columns.Add("Admin No", typeof(string));
            dt.Columns.Add("Gender", typeof(string));
            dt.Columns.Add("Present", typeof(bool));
            dt.Columns.Add("Absent", typeof(bool));
            dt.Columns.Add("PA", typeof(bool));
            dt.Columns.Add("AP", typeof(bool));
            // Registers are kept per class, section, month and year, so the date's month and year
            // pick one. A date on the 7th picks that month's register and the member D7 below.
            AttendanceRegisterMast AttReg = os.FindObject<AttendanceRegisterMast>(CriteriaOperator.Parse("ClassName = ? and SectionName = ? and Month=? and Year=? ", objClassName.Oid, objSection.Oid, dctDate.DateTime.Month, dctDate.DateTime.Year));
            if (AttReg != null)
            {
                IList<AttendanceRegisterDet> collAttDet = os.GetObjects<AttendanceRegisterDet>(CriteriaOperator.Parse("MasterID = ? ", AttReg));
                foreach (AttendanceRegisterDet AttDet in collAttDet)
                {
                    eAttend Val = eAttend.P;
                    int Day = dctDate.DateTime.Day; ;
                    // Reads the day member by name and casts it to eAttend. Only the flag equal to
                    // that value is set true, and any other eAttend value leaves all four false.
                    Val = (eAttend)AttDet.GetMemberValue("D" + Day.ToString());

                    dr = dt.NewRow();
                    dr["Oid"] = AttDet.Oid;
                    dr["Student Name"] = AttDet.StudentName.StudentName.ApplicationNo.ApplicantName;
                    dr["Admin No"] = AttDet.StudentName.StudentName.AdmissionNo;
                    dr["Gender"] = AttDet.StudentName.StudentName.ApplicationNo.Gender.Description;
                    dr["Present"] = (Val == eAttend.P ? true : false);
                    dr["Absent"] = (Val == eAttend.A ? true : false);
                    dr["PA"] = (Val == eAttend.PA ? true : false);
                    dr["AP"] = (Val == eAttend.AP ? true : false);
                    foreach (var item in dt.Columns)
                    {
                        if (item.ToString() == "Oid" || item.ToString() == "Student Name" || item.ToString() == "Admin No" || item.ToString() == "Gender" || item.ToString() == "Present" || item.ToString() == "Absent" || item.ToString() == "PA" || item.ToString() == "AP")
                            continue;
                        dr[item.ToString()] = false;
                    }
                    dt.Rows.Add(dr);
                }
                // The blank trailing row that every - 1 bound in this form relies on.
                dr = dt.NewRow();
                dt.Rows.Add(dr);

                try
                {
                    // Clearing the columns lets the grid build new ones from the DataTable when it
                    // is bound.
                    gvStud.Columns.Clear();
                    gcStud.DataSource = null;
                }
                finally { gcStud.EndUpdate(); }
                gcStud.DataSource = dt;
            }
            else
            {
                // With no register for the month, students come from StudentSection for the
                // current academic year and school, matched to the section and class by Oid text
                // and to Status.ShortDesc in the listed codes. They are ordered by gender
                // description descending, then by name ascending.
                IList<StudentSection> collDueno;
                if (SectionGroup)
                {
                    collDueno = new XPCollection<StudentSection>(mySession, CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and SectionName=? and ClassName = ? and Status.ShortDesc In ('N','A','T')", strScetionID, strClassName), new SortProperty("StudentName.ApplicationNo.Gender.Description", SortingDirection.Descending),
                                                                      new SortProperty("StudentName.ApplicationNo.ApplicantName", SortingDirection.Ascending));
                }
                else
                {
                    collDueno = new XPCollection<StudentSection>(mySession, CriteriaOperator.Parse("AcademicYearId=CurrentAcademicYearId() And SchoolId=CurrentUserSchoolId() and SectionName =?  and ClassName =? and Status.ShortDesc In ('N','A','T')", strScetionID, strClassName), new SortProperty("StudentName.ApplicationNo.Gender.Description", SortingDirection.Descending),
                                                                        new SortProperty("StudentName.ApplicationNo.ApplicantName", SortingDirection.Ascending));
                }
                if (collDueno != null)
                {
                    foreach (StudentSection collDue in collDueno)
                    {
                        dr = dt.NewRow();
                        dr["Oid"] = collDue.Oid;
                        dr["Student Name"] = collDue.StudentName.ApplicationNo.ApplicantName;
                        dr["Admin No"] = collDue.StudentName.AdmissionNo;
                        dr["Gender"] = collDue.StudentName.ApplicationNo.Gender.Description;
                        // New students start as "Present"; after binding, the loop below sets the
                        // same value through the grid.
                        dr["Present"] = true;
                        foreach (object item in dt.Columns)
                        {
                            if (item.ToString() == "Oid" || item.ToString() == "Student Name" || item.ToString() == "Admin No" || item.ToString() == "Gender" || item.ToString() == "Present" || item.ToString() == "Absent" || item.ToString() == "PA" || item.ToString() == "AP")
                                continue;
                            dr[item.ToString()] = false;
                        }
                        dt.Rows.Add(dr);
                    }
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    try
                    {
                        gvStud.Columns.Clear();
                        gcStud.DataSource = null;
                    }
                    finally { gcStud.EndUpdate(); }
                    gcStud.DataSource = dt;
                    // RowCount - 1 leaves the blank row without a flag.
                    for (int i = 0; i < gvStud.RowCount - 1; i++)
                    {
                        gvStud.SetRowCellValue(i, gvStud.Columns["Present"], true);
                    }

                }
            }
            // Indices follow the DataTable order: column 0, Oid, is hidden, and columns 1 to 3 are
            // sized to fit and made read-only.
            gvStud.RefreshData();
            gvStud.Columns[0].Visible = false;
            gvStud.Columns[1].BestFit();
            gvStud.Columns[2].BestFit();
            gvStud.Columns[3].BestFit();
            gvStud.Columns[0].OptionsColumn.AllowEdit = false;
            gvStud.Columns[1].OptionsColumn.AllowEdit = false;
            gvStud.Columns[2].OptionsColumn.AllowEdit = false;
            gvStud.Columns[3].OptionsColumn.AllowEdit = false;

            drSum = dtSum.NewRow();
            dtSum.Rows.Add(drSum);
            try
            {
                GvSum.Columns.Clear();

                GcSum.DataSource = null;
            }
            finally { GcSum.EndUpdate(); }
            GcSum.DataSource = dtSum;
            GvSum.RefreshData();
            GvSum.Columns[0].Visible = false;
            GvSum.Columns[1].BestFit();
            GvSum.Columns[2].BestFit();
            GvSum.Columns[3].BestFit();
            GvSum.Columns[4].BestFit();
            // Widths follow the student grid so the visible totals line up under it. "Total
            // Strenth" spans student columns 1 and 2 less 5 pixels, and "Total Section" spans
            // columns 3 and 4 less 10. Widths of 150, 80, 60 and 70 give 225 and 120.
            GvSum.Columns[1].Width = gvStud.Columns[1].Width + gvStud.Columns[2].Width - 5;
            GvSum.Columns[3].Width = gvStud.Columns[3].Width + gvStud.Columns[4].Width - 10;
            GvSum.Columns[2].Visible = false;
            GvSum.Columns[4].Visible = false;

            for (int i = 0; i < GvSum.Columns.Count; i++)
                GvSum.Columns[i].OptionsColumn.AllowEdit = false;
            // Each flag column gets its own check editor, which shows Check.png when true and no
            // picture when false, with display text "0" when checked and "1" when unchecked.
            for (int i = 4; i < gvStud.Columns.Count; i++)
            {
                RepositoryItemCheckEdit gridColumn1 = new RepositoryItemCheckEdit();
                gridColumn1.DisplayValueChecked = "0";
                gridColumn1.DisplayValueGrayed = "";
                gridColumn1.DisplayValueUnchecked = "1";
                gridColumn1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
                gridColumn1.Caption = "";
                gridColumn1.PictureUnchecked = null;
                // The image is loaded from an Images folder beside the executable, and loading
                // throws if the file is absent. The path is joined with the system's separator, which
                // the image loader needs as it is.
                gridColumn1.PictureChecked = Image.FromFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Images", "Check.png"));
                gridColumn1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
                gvStud.Columns[i].ColumnEdit = gridColumn1;
                gcStud.RepositoryItems.AddRange(new RepositoryItem[] { gridColumn1 });

            }

        }

        /// <summary>
        /// After a Yes answer, unlocks class, section and date, empties both combos and both grids,
        /// and resets the label. The SelectedIndexChanged handlers return early on index -1, so
        /// blanking the combos reloads nothing. The section list keeps its old items until another
        /// class is chosen.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to Clear the Student List ", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                comboBoxEdit1.Enabled = true;
                comboBoxEdit1.Text = "";
                comboBoxEdit1.SelectedItem = "";
                cboSection.Enabled = true;
                cboSection.Text = "";
                cboSection.SelectedItem = "";
                gvStud.Columns.Clear();
                gcStud.DataSource = null;
                GvSum.Columns.Clear();
                GcSum.DataSource = null;
                dctDate.Enabled = true;
                label1.Text = "Class Name : ";
            }
        }
    }
}
