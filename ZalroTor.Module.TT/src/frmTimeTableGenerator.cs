/*
 * Generates a school timetable by running a fixed series of fill passes. The passes read
 * allotments, day settings and existing slots through the SP data objects and write slots back one
 * period at a time. Every pass that places a period calls TimetableEdit (or TimetableAdd) and then
 * Allotment_EditRemainPeriods, and most re-read RemainingPeriods from the store rather than
 * trusting a local count, so each pass sees what earlier ones wrote. Generate runs blocked-teacher
 * rows first, then the locked kinds (bifurcation, lab, charge, combined), then ordinary periods by
 * priority, then interchange passes that move existing periods to make room, and last the passes
 * without the continuity check. The four Step buttons run the same passes in four slices, and
 * schoolsp.StepEdit/StepView persist how far those slices have got. The field inCurrentPeriod is a
 * period cursor shared by the passes and CurrentPeriodSettings, so each pass sets its own starting
 * value before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public partial class frmTimeTableGenerator : XtraForm
    {

        public frmTimeTableGenerator()
        {
            // The controls must exist before any handler runs, because the fill passes reach
            // rbtnAll, the labels and the progress bar through RemainingShow.
            InitializeComponent();
        }
        /// <summary>
        /// Slot-level store access. It holds the emptiness and continuity checks every pass makes
        /// before writing, and TimetableEdit/TimetableAdd, which do the writes.
        /// </summary>
        private TimeTableSP timetablesp = new TimeTableSP();

        /// <summary>
        /// Set to the instance in frmTimeTableGenerator_Load, so it refers to the most recently
        /// loaded form; nothing in this class clears it when the form closes.
        /// </summary>
        public static frmTimeTableGenerator generatorObj;
        /// <summary>
        /// Count of remaining allotment rows, not periods, refreshed from RemainingAllotment by the
        /// button handlers before each guarded pass. Several methods declare a local inRemain that
        /// hides this field inside their bodies.
        /// </summary>
        private int inRemain = 0;
        /// <summary>
        /// Period cursor shared across passes. CurrentPeriodSettings advances and wraps it.
        /// BifurcationFill and LabFill reset it to 2, and the combined, charge and priority passes
        /// reset it to 1, because the previous pass leaves it wherever it stopped.
        /// </summary>
        private int inCurrentPeriod = 0;
        /// <summary>
        /// Holds the persisted step value, written by StepEdit and read by StepSettings, and the
        /// school row whose column 7 LowPriorityAllotmentFill uses to order periods.
        /// </summary>
        SchoolSP schoolsp = new SchoolSP();
        /// <summary>
        /// Allotment queries by kind and priority, plus the per-allotment remaining counter that
        /// every placement decrements.
        /// </summary>
        AllotmentSP allotmentsp = new AllotmentSP();
        /// <summary>
        /// Day settings per division, room or combined master; column 1 of these rows is used as
        /// the day's last period number throughout.
        /// </summary>
        RoomDaySettingsSP roomdaysettingssp = new RoomDaySettingsSP();
        /// <summary>
        /// Gives the room of a division, which the priority passes use to count day-setting rows
        /// for that room.
        /// </summary>
        DivisionSP divisionsp = new DivisionSP();
        /// <summary>
        /// Generate: runs every pass in one call. All writes go straight to the store, so an
        /// exception midway leaves the periods placed by earlier passes in place; the catch only
        /// reports it.
        /// </summary>
        private void btngenerate_Click(object sender, EventArgs e)
        {
            try
            {
                int count = 0;
                // Adds the row counts of the four special kinds: lab outside bifurcation, combined
                // entry, bifurcation and charge. The result only feeds the guard below, so
                // generation still runs when every row counted by RemainingAllotment is placed but
                // special rows are still listed.
                count = allotmentsp.LabExceptBifurcationViewAll().Rows.Count + allotmentsp.CombinedEntryAllotmentViewAll().Rows.Count;
                count = count + allotmentsp.BifurcationAllotmentViewAll().Rows.Count + allotmentsp.ChargeViewAll().Rows.Count;
                inRemain = RemainingAllotment();
                // With no remaining rows and no special rows the click does nothing, not even the
                // completion message.
                if (inRemain > 0 || count > 0)
                {
                    // Storing step 4 makes StepSettings at the end enable all four step buttons,
                    // since this run has gone through every slice.
                    schoolsp.StepEdit(4);
                    pbarTimetableGenerator.Visible = true;
                    // Allotments of blocked teachers go first, before any pass fills the ordinary
                    // grid, so their slots are chosen while the most periods are free. BlockFill
                    // sends each row to the B variant of its kind.
                    BlockFill();
                    BifurcationFill();
                    // Labs are tried first with starts from period 2 upward. A second pass that
                    // may also start a lab at period 1 runs only if LabExceptBifurcationViewAll
                    // still returns rows afterwards.
                    LabFill(2);
                    if (allotmentsp.LabExceptBifurcationViewAll().Rows.Count > 0)
                    {
                        LabFill(1);
                    }
                    // Charge rows are pinned to period 1 and combined entries go next.
                    // FirstPeriodFill then puts ordinary allotments into any period 1 still empty
                    // in each division, all before the priority passes spread the rest.
                    ChargeFill();
                    CombinedEntryFill();
                    FirstPeriodFill();
                    // Arguments are (priority, count). With count 1 the subject-in-day rule
                    // applies where the room has spare days, and count 2 drops it. So priorities 1
                    // and 2 each get a strict pass, with priority 3 handled by
                    // LowPriorityAllotmentFill between them, and then both get the relaxed pass.
                    PeriodsWithConstrainsFillByPriority(1, 1);
                    LowPriorityAllotmentFill();
                    PeriodsWithConstrainsFillByPriority(2, 1);
                    PeriodsWithConstrainsFillByPriority(1, 2);
                    PeriodsWithConstrainsFillByPriority(2, 2);

                    // These three passes move unlocked periods of other teachers to make room,
                    // still applying the continuity checks.
                    Interchage1WithConstainsFill();
                    Interchage2WithConstainsFill();
                    Interchage3WithConstainsFill();
                    // Snapshot of the remaining row count that bounds the InterChange4 loop below.
                    inRemain = RemainingAllotment();
                    int i = 0;
                    // InterChange4WithConstrainsFill handles at most one allotment per call, so it
                    // is repeated up to the snapshot count and stops as soon as RemainingAllotment
                    // reports none. For example, 4 rows remaining allow at most 4 calls.
                    while (i < inRemain)
                    {
                        if (RemainingAllotment() > 0)
                        {
                            InterChange4WithConstrainsFill();
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The last-resort passes follow. Each runs only if rows still remain,
                    // re-counted before each one, and none of them applies the continuous-period
                    // check.
                    inRemain = RemainingAllotment();
                    if (inRemain > 0)
                    {
                        // Single free periods are filled wherever the teacher is free.
                        PeriodsWithoutConstrainsFill();
                    }
                    inRemain = RemainingAllotment();
                    if (inRemain > 0)
                    {
                        // A rotation inside another division frees a busy teacher.
                        Intechage2WithOutConstrainsFill();
                    }
                    inRemain = RemainingAllotment();
                    if (inRemain > 0)
                    {
                        // A two-way move with another teacher of the same division.
                        Intechage1WithOutConstrainsFill();
                    }
                    // Refreshes the totals. StepSettings then enables the step buttons from the
                    // step stored above.
                    RemainingShow();
                    pbarTimetableGenerator.Visible = false;
                    StepSettings();

                    XtraMessageBox.Show("Generation completed...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text. Nothing here undoes periods already written by
                // the passes that ran before the failure.
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Shows the total and remaining periods from the first row of TotalAndRemainigPeriodsView,
        /// with column 0 as total and column 1 as remaining. Almost every pass calls it after each
        /// group or allotment, and during Generate those calls are what move the progress bar.
        /// </summary>
        public void RemainingShow()
        {
            DataTable dtblTotalAndRemainingPeriods = new DataTable();
            dtblTotalAndRemainingPeriods = allotmentsp.TotalAndRemainigPeriodsView();
            // A result with no rows leaves both labels and the bar as they were.
            if (dtblTotalAndRemainingPeriods.Rows.Count > 0)
            {
                // A database null becomes an empty string through ToString, so an empty value in
                // either column resets both labels to 0.
                if (dtblTotalAndRemainingPeriods.Rows[0].ItemArray[0].ToString() != "" &&
                    dtblTotalAndRemainingPeriods.Rows[0].ItemArray[1].ToString() != "")
                {
                    lblTotalSum.Text = dtblTotalAndRemainingPeriods.Rows[0].ItemArray[0].ToString();
                    lblRemainingSum.Text = dtblTotalAndRemainingPeriods.Rows[0].ItemArray[1].ToString();
                    // Only while All is checked is the bar rescaled to the period total and set to
                    // the placed count. For example, total 240 and remaining 30 give Maximum 240
                    // and Value 210. Otherwise the step handlers keep their own fixed scale.
                    if (rbtnAll.Checked)
                    {
                        pbarTimetableGenerator.Maximum = int.Parse(dtblTotalAndRemainingPeriods.Rows[0].ItemArray[0].ToString());
                        int inTotal = int.Parse(dtblTotalAndRemainingPeriods.Rows[0].ItemArray[0].ToString()) - int.Parse(dtblTotalAndRemainingPeriods.Rows[0].ItemArray[1].ToString());
                        pbarTimetableGenerator.Value = inTotal;
                    }
                }
                else
                {
                    lblTotalSum.Text = "0";
                    lblRemainingSum.Text = "0";
                }
            }
        }
        /// <summary>
        /// Returns the number of rows RemainingAllotmentViewAll yields, so an allotment with 3
        /// periods left counts as 1. Callers use it only as a zero/non-zero guard and as a loop
        /// bound.
        /// </summary>
        public int RemainingAllotment()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            return dtblRemainingAllotment.Rows.Count;
        }
        /// <summary>
        /// Places bifurcation groups. Rows sharing the master id in column 11 are written into the
        /// same periods together, one entry per row, all locked. Each group moves one block of
        /// min(remaining, continuous count) periods per day visit, rotating over the division's
        /// days.
        /// </summary>
        public void BifurcationFill()
        {
            string strBifurcationMaster = "";
            // Starting the cursor at 2 keeps period 1 out of the first probe; with inContPeriod 2
            // below it is never a start at all.
            inCurrentPeriod = 2;
            DataTable dtblAllAllotment = new DataTable();
            dtblAllAllotment = allotmentsp.BifurcationAllotmentViewAll();
            // dtblRes gets the same columns as the full list so rows can be imported into it.
            DataTable dtblRes = dtblAllAllotment.Clone();
            // Rows are consumed from the front of dtblAllAllotment. Each outer turn takes the
            // first row's master id and moves every following row with the same id into dtblRes,
            // so a group is only whole if the view returns its rows next to each other.
            while (dtblAllAllotment.Rows.Count > 0)
            {
                dtblRes.Clear();
                strBifurcationMaster = dtblAllAllotment.Rows[0].ItemArray[11].ToString();
                // inRotate is the index of the day being visited, inRotateCount counts days passed
                // over, inLooping remembers the last day counted, and inTotalLooping counts misses
                // for the give-up test.
                int inRotate = -1, inLooping = -1, inTotalLooping = 0, inRotateCount = 0;

                if (dtblRes.Rows.Count == 0)
                {
                    while (dtblAllAllotment.Rows.Count > 0)
                    {
                        if (strBifurcationMaster == dtblAllAllotment.Rows[0].ItemArray[11].ToString())
                        {
                            dtblRes.ImportRow(dtblAllAllotment.Rows[0]);
                            dtblAllAllotment.Rows.Remove(dtblAllAllotment.Rows[0]);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                if (dtblRes.Rows.Count > 0)
                {
                    // The group uses the first row's division (column 1), continuous count (column
                    // 10) and remaining count (column 9). Only the first row's remaining count
                    // steers the loop, while each placement decrements every row of the group.
                    string strDivision = dtblRes.Rows[0].ItemArray[1].ToString();
                    int inPeriods = int.Parse(dtblRes.Rows[0].ItemArray[10].ToString());

                    // Column 1 of each day row is the day's last period number and column 3 the
                    // day id. inTotalFreePeriods adds the column 1 values, so five days of 8 give
                    // 40, which sets the give-up limits below.
                    DataTable dtblDays = new DataTable();
                    dtblDays = roomdaysettingssp.ViewAllDaysBasedOnDivisionID(strDivision);
                    int inTotalFreePeriods = 0;
                    foreach (DataRow drowRoom in dtblDays.Rows)
                    {
                        inTotalFreePeriods += int.Parse(drowRoom.ItemArray[1].ToString());
                    }
                    int inDayCount = dtblDays.Rows.Count;
                    int remainingPeriods = int.Parse(dtblRes.Rows[0].ItemArray[9].ToString());
                    int inRemain1 = 0;
                    // Each turn moves to the next day, wrapping after the last, and sizes the
                    // block: remaining 5 with continuous 2 gives blocks of 2, 2 and 1.
                    while (remainingPeriods > 0)
                    {

                        if (inRotate < (inDayCount - 1))
                            inRotate += 1;
                        else
                            inRotate = 0;
                        if (remainingPeriods > inPeriods)
                            inRemain1 = inPeriods;
                        else
                            inRemain1 = remainingPeriods;
                        int inMaxPeriodNo = int.Parse(dtblDays.Rows[inRotate].ItemArray[1].ToString());
                        string strDayId = dtblDays.Rows[inRotate].ItemArray[3].ToString();

                        // A day is searched only if CheckLabInDayForDivision returns true for it,
                        // or once inRotateCount shows that a full round of days has been passed
                        // over. Any other day just raises inRotateCount.
                        bool bAlreadyLabInDay = timetablesp.CheckLabInDayForDivision(strDivision, strDayId);
                        int inContPeriod = 0;
                        if (bAlreadyLabInDay || inRotateCount == inDayCount)
                        {
                            // inContPeriod is 1 when the block fills the whole day, so all starts
                            // from 1 to max are tried. Otherwise it is 2, and because
                            // CurrentPeriodSettings wraps to 2, period 1 is never a start and only
                            // max−1 starts are tried. With 8 periods and a block of 2 the cursor
                            // visits 3, 4, ..., 8, 2.
                            int inLoop = 0;
                            if (inMaxPeriodNo == inRemain1)
                                inContPeriod = 1;
                            else
                                inContPeriod = 2;
                            while (((inLoop < (inMaxPeriodNo - 1)) && (inContPeriod == 2)) || ((inLoop < inMaxPeriodNo) && (inContPeriod == 1)))
                            {
                                inLoop += 1;
                                // The cursor is advanced before the check, so the first start
                                // tried on a day is one past where the cursor stood.
                                CurrentPeriodSettings(inMaxPeriodNo, inContPeriod);
                                // CheckEmptyForBifurcation is called with column 4 of the first
                                // row and the whole block length, so a start is accepted only if
                                // the full run of inRemain1 periods fits.
                                if (timetablesp.CheckEmptyForBifurcation(dtblRes.Rows[0].ItemArray[4].ToString(), strDayId, inCurrentPeriod, inRemain1))
                                {
                                    // A placement resets all failure counters, so the give-up
                                    // limits count only consecutive misses.
                                    inRotateCount = 0;
                                    inTotalLooping = 0;
                                    inLooping = -1;
                                    // Lock is true here, as in every locked kind (bifurcation,
                                    // lab, charge, combined); the ordinary passes write false.
                                    TimeTableInfo timetableinfo = new TimeTableInfo();
                                    {
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.BifurcationMasterId = strBifurcationMaster;

                                        timetableinfo.Block = false;
                                        timetableinfo.CombinedMasterId = "";
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.Lock = true;
                                    }
                                    // Writes period by period. For each period every group row
                                    // gets its own entry with that row's lab division (6), subject
                                    // (2) and teacher (5), sharing the day, period and master id.
                                    // The re-read after each period stops the block once the first
                                    // row reaches zero.
                                    for (int i = 0; i < inRemain1; i++)
                                    {
                                        if (remainingPeriods > 0)
                                        {
                                            foreach (DataRow drow in dtblRes.Rows)
                                            {
                                                timetableinfo.AllotmentId = drow.ItemArray[0].ToString();
                                                timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                                timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                                timetableinfo.TeacherId = drow.ItemArray[5].ToString();
                                                timetableinfo.PeriodNo = inCurrentPeriod + i;
                                                timetablesp.TimetableEdit(timetableinfo);
                                                allotmentsp.Allotment_EditRemainPeriods(drow.ItemArray[0].ToString());
                                            }
                                            remainingPeriods = allotmentsp.AllotmentView(dtblRes.Rows[0].ItemArray[0].ToString()).RemainingPeriods;
                                           
                                        }
                                        else
                                            break;
                                    }
                                    // Only one block is placed per day visit; the outer loop then
                                    // moves to the next day.
                                    break;
                                }
                                else
                                {

                                    // Misses are counted in inTotalLooping while no day has been
                                    // passed over, or once a full round has. In between, a miss on
                                    // a day whose period count equals the continuous count records
                                    // that day once in inRotateCount.
                                    if (inRotateCount == 0 || inRotateCount == inDayCount)
                                    {
                                        inTotalLooping += 1;
                                    }
                                    else if (inRotate != inLooping && inPeriods == inMaxPeriodNo)
                                    {
                                        inLooping = inRotate;
                                        inRotateCount += 1;
                                    }
                                    // Give-up limit. With inContPeriod 2 the search stops after
                                    // total−days misses, which for five days of 8 is 35, or every
                                    // allowed start on every day once. With inContPeriod 1 the
                                    // limit is the full total.
                                    if (((inTotalLooping == (inTotalFreePeriods - inDayCount)) && (inContPeriod == 2)) || ((inTotalLooping == inTotalFreePeriods) && (inContPeriod == 1)))
                                    {
                                        break;
                                    }
                                }

                            }
                            // The cursor carries over to the next day visit; pulling it back to 2
                            // when it is past this day's last period keeps it in range.
                            if (inCurrentPeriod > inMaxPeriodNo)
                            {
                                inCurrentPeriod = 2;
                            }
                        }
                        else
                        {
                            // Days skipped by the lab-in-day test add up here until a full round
                            // lets the next day be searched anyway.
                            inRotateCount += 1;
                        }
                        // The same limit also ends the whole group, leaving its unplaced periods
                        // remaining for later passes.
                        if (((inTotalLooping == (inTotalFreePeriods - inDayCount)) && (inContPeriod == 2)) || ((inTotalLooping == inTotalFreePeriods) && (inContPeriod == 1)))
                        {
                            inTotalLooping = 0;
                            inRotateCount = 0;
                            break;
                        }

                    }

                }
                // Refreshes the totals once per group.
                RemainingShow();
            }
        }
        /// <summary>
        /// BifurcationFill for the single group named by a blocked-teacher row. The master id is
        /// looked up from column 4 of drowBlock, and every matching row in the bifurcation list is
        /// gathered, whether adjacent or not. Placement, rotation and give-up rules are those of
        /// BifurcationFill.
        /// </summary>
        public void BifurcationFillB(DataRow drowBlock)
        {
            
            string strBifurcationMaster = "";
            inCurrentPeriod = 2;
            DataTable dtblAllAllotment = new DataTable();
            dtblAllAllotment = allotmentsp.BifurcationAllotmentViewAll();
            DataTable dtblRes = dtblAllAllotment.Clone();
            // If the bifurcation list is empty nothing happens, and RemainingShow is not called.
            if (dtblAllAllotment.Rows.Count > 0)
            {
                dtblRes.Clear();
                LabBifurcationDetailsSP bifurcationsp = new LabBifurcationDetailsSP();
                // LabBifurcationDetailsView maps the row's column 4 value to the master id
                // compared against column 11 of the list.
                strBifurcationMaster = bifurcationsp.LabBifurcationDetailsView(drowBlock.ItemArray[4].ToString()).BifurcationMasterId;
                int inRotate = -1, inLooping = -1, inTotalLooping = 0, inRotateCount = 0;

                if (dtblRes.Rows.Count == 0)
                {
                    if (dtblAllAllotment.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtblAllAllotment.Rows.Count; i++)
                        {
                            if (strBifurcationMaster == dtblAllAllotment.Rows[i].ItemArray[11].ToString())
                            {
                                dtblRes.ImportRow(dtblAllAllotment.Rows[i]);
                            }
                        }
                    }
                }
                if (dtblRes.Rows.Count > 0)
                {
                    string strDivision = dtblRes.Rows[0].ItemArray[1].ToString();
                    int inPeriods = int.Parse(dtblRes.Rows[0].ItemArray[10].ToString());

                    DataTable dtblDays = new DataTable();
                    dtblDays = roomdaysettingssp.ViewAllDaysBasedOnDivisionID(strDivision);
                    int inTotalFreePeriods = 0;
                    foreach (DataRow drowRoom in dtblDays.Rows)
                    {
                        inTotalFreePeriods += int.Parse(drowRoom.ItemArray[1].ToString());
                    }
                    int inDayCount = dtblDays.Rows.Count;
                    int remainingPeriods = int.Parse(dtblRes.Rows[0].ItemArray[9].ToString());
                    // This local inRemain hides the field of the same name for the rest of the
                    // method.
                    int inRemain = 0;
                    while (remainingPeriods > 0)
                    {

                        if (inRotate < (inDayCount - 1))
                            inRotate += 1;
                        else
                            inRotate = 0;
                        if (remainingPeriods > inPeriods)
                            inRemain = inPeriods;
                        else
                            inRemain = remainingPeriods;
                        int inMaxPeriodNo = int.Parse(dtblDays.Rows[inRotate].ItemArray[1].ToString());
                        string strDayId = dtblDays.Rows[inRotate].ItemArray[3].ToString();
                        bool bAlreadyLabInDay = timetablesp.CheckLabInDayForDivision(strDivision, strDayId);

                        int inContPeriod = 0;
                        if (bAlreadyLabInDay || inRotateCount == inDayCount)
                        {
                            int inLoop = 0;
                            if (inMaxPeriodNo == inRemain)
                                inContPeriod = 1;
                            else
                                inContPeriod = 2;
                            while (((inLoop < (inMaxPeriodNo - 1)) && (inContPeriod == 2)) || ((inLoop < inMaxPeriodNo) && (inContPeriod == 1)))
                            {
                                inLoop += 1;
                                CurrentPeriodSettings(inMaxPeriodNo, inContPeriod);
                                // The same whole-block check as in BifurcationFill, against column
                                // 4 of the first gathered row.
                                if (timetablesp.CheckEmptyForBifurcation(dtblRes.Rows[0].ItemArray[4].ToString(), strDayId, inCurrentPeriod, inRemain))
                                {
                                    inRotateCount = 0;
                                    inTotalLooping = 0;
                                    inLooping = -1;
                                    TimeTableInfo timetableinfo = new TimeTableInfo();
                                    {
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.BifurcationMasterId = strBifurcationMaster;

                                        timetableinfo.Block = false;
                                        timetableinfo.CombinedMasterId = "";
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.Lock = true;
                                    }
                                    for (int i = 0; i < inRemain; i++)
                                    {
                                        if (remainingPeriods > 0)
                                        {
                                            foreach (DataRow drow in dtblRes.Rows)
                                            {
                                                timetableinfo.AllotmentId = drow.ItemArray[0].ToString();
                                                timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                                timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                                timetableinfo.TeacherId = drow.ItemArray[5].ToString();
                                                timetableinfo.PeriodNo = inCurrentPeriod + i;
                                                timetablesp.TimetableEdit(timetableinfo);
                                                allotmentsp.Allotment_EditRemainPeriods(drow.ItemArray[0].ToString());
                                            }
                                          
                                            // The first gathered row's remaining count decides
                                            // whether the block continues.
                                            remainingPeriods = allotmentsp.AllotmentView(dtblRes.Rows[0].ItemArray[0].ToString()).RemainingPeriods;
                                            
                                        }
                                        else
                                            break;
                                    }
                                    break;
                                }
                                else
                                {

                                    if (inRotateCount == 0 || inRotateCount == inDayCount)
                                    {
                                        inTotalLooping += 1;
                                    }
                                    else if (inRotate != inLooping && inPeriods == inMaxPeriodNo)
                                    {
                                        inLooping = inRotate;
                                        inRotateCount += 1;
                                    }
                                    // Give-up rule as in BifurcationFill: 35 consecutive misses
                                    // for five 8-period days when period 1 is excluded.
                                    if (((inTotalLooping == (inTotalFreePeriods - inDayCount)) && (inContPeriod == 2)) || ((inTotalLooping == inTotalFreePeriods) && (inContPeriod == 1)))
                                    {
                                        break;
                                    }
                                }

                            }
                            if (inCurrentPeriod > inMaxPeriodNo)
                            {
                                inCurrentPeriod = 2;
                            }
                        }
                        else
                        {
                            inRotateCount += 1;
                        }
                        if (((inTotalLooping == (inTotalFreePeriods - inDayCount)) && (inContPeriod == 2)) || ((inTotalLooping == inTotalFreePeriods) && (inContPeriod == 1)))
                        {
                            inTotalLooping = 0;
                            inRotateCount = 0;
                            break;
                        }

                    }

                }
                RemainingShow();
            }
        }
        /// <summary>
        /// Places combined entries. Rows sharing the master id in column 11 are written into one
        /// period together, one period per day visit, rotating over the days returned for the
        /// master. The search starts at period 1 and may use every period, and entries are locked.
        /// </summary>
        public void CombinedEntryFill()
        {

            string strCombinedMaster = "";
            inCurrentPeriod = 1;
            DataTable dtblAllAllotment = new DataTable();
            dtblAllAllotment = allotmentsp.CombinedEntryAllotmentViewAll();
            DataTable dtblRes = dtblAllAllotment.Clone();
            // Groups are taken from the front of the list by consecutive equal master ids, as in
            // BifurcationFill.
            while (dtblAllAllotment.Rows.Count > 0)
            {
                dtblRes.Clear();
                strCombinedMaster = dtblAllAllotment.Rows[0].ItemArray[11].ToString();
                int inRotate = -1;
                if (dtblRes.Rows.Count == 0)
                {
                    while (dtblAllAllotment.Rows.Count > 0)
                    {
                        if (strCombinedMaster == dtblAllAllotment.Rows[0].ItemArray[11].ToString())
                        {
                            dtblRes.ImportRow(dtblAllAllotment.Rows[0]);
                            dtblAllAllotment.Rows.Remove(dtblAllAllotment.Rows[0]);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                if (dtblRes.Rows.Count > 0)
                {
                    int inLooping = 0;
                    string strDivision = dtblRes.Rows[0].ItemArray[1].ToString();
                    int inPeriods = int.Parse(dtblRes.Rows[0].ItemArray[10].ToString());

                    DataTable dtblDays = new DataTable();
                    // Days come from the combined master rather than a division. Here the day id
                    // is column 2 of each day row, not column 3 as in the division-based view.
                    dtblDays = roomdaysettingssp.ViewAllDaysByCombinedMasterId(strCombinedMaster);
                    int inTotalFreePeriods = 0;
                    foreach (DataRow drowRoom in dtblDays.Rows)
                    {
                        inTotalFreePeriods += int.Parse(drowRoom.ItemArray[1].ToString());
                    }
                    int inDayCount = dtblDays.Rows.Count;
                    int remainingPeriods = int.Parse(dtblRes.Rows[0].ItemArray[9].ToString());
                    // Each placement writes a single period whatever the continuous count, so a
                    // group needing 3 periods is spread over three day visits.
                    while (remainingPeriods > 0)
                    {
                        if (inRotate < (inDayCount - 1))
                            inRotate += 1;
                        else
                            inRotate = 0;
                        int inMaxPeriodNo = int.Parse(dtblDays.Rows[inRotate].ItemArray[1].ToString());
                        string strDayId = dtblDays.Rows[inRotate].ItemArray[2].ToString();

                        int inLoop = 0;
                        // Up to one probe per period of the day; the cursor wraps to 1 past the
                        // last period.
                        while (inLoop < inMaxPeriodNo)
                        {
                            inLoop += 1;
                            CurrentPeriodSettings(inMaxPeriodNo, 1);
                            // Emptiness is checked once for the slot, using column 3 of the first
                            // row. Each row then decides separately whether it needs a new
                            // timetable row.
                            if (timetablesp.CheckEmptyForCombinedEntry(dtblRes.Rows[0].ItemArray[3].ToString(), strDayId, inCurrentPeriod))
                            {
                                inLooping = 0;

                                TimeTableInfo timetableinfo = new TimeTableInfo();
                                {
                                    timetableinfo.BifurcationMasterId = "";
                                    timetableinfo.Block = false;
                                    timetableinfo.CombinedMasterId = strCombinedMaster;
                                    timetableinfo.DayId = strDayId;
                                    timetableinfo.Description = "";
                                    timetableinfo.Lock = true;
                                    timetableinfo.LabDivisionId = "";
                                    timetableinfo.PeriodNo = inCurrentPeriod;
   
                                    
                                }
                                // Each group row gets its own entry at the same day and period,
                                // with its own division, allotment, subject and teacher.
                                foreach (DataRow drow in dtblRes.Rows)
                                {
                                    timetableinfo.DivisionId = drow.ItemArray[1].ToString();
                                    timetableinfo.AllotmentId = drow.ItemArray[0].ToString();
                                    timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                    timetableinfo.TeacherId = drow.ItemArray[5].ToString();
                                    // CheckCombinedAddRow chooses between adding a fresh row, with
                                    // its id from MaxOfTimetableId, and editing the existing slot.
                                    // timetableinfo is shared by every row of the group, so fields
                                    // not set per row, such as TimetableId, keep the last value
                                    // assigned.
                                    if (timetablesp.CheckCombinedAddRow(timetableinfo.TeacherId, strDayId, inCurrentPeriod))
                                    {
                                        timetableinfo.TimetableId = timetablesp.MaxOfTimetableId();
                                        timetablesp.TimetableAdd(timetableinfo);
                                    }
                                    else
                                    {
                                        timetablesp.TimetableEdit(timetableinfo);
                                    }
                                    // Every row of the group loses one remaining period per
                                    // placement.
                                    allotmentsp.Allotment_EditRemainPeriods(drow.ItemArray[0].ToString());
                                }
                                // The cursor goes to the period after the one filled, and the next
                                // day visit advances it once more. So a placement at period 3
                                // makes the next day start probing at 5.
                                inCurrentPeriod = timetableinfo.PeriodNo + 1;
                                inLoop += 1;
                                remainingPeriods = allotmentsp.AllotmentView(dtblRes.Rows[0].ItemArray[0].ToString()).RemainingPeriods;
                                break;
                            }
                            else
                            {
                                // inLooping counts consecutive misses across day visits. Reaching
                                // inTotalFreePeriods, which is every period of every day once (35
                                // for five days of 7), abandons the group.
                                inLooping += 1;
                                if (inLooping == inTotalFreePeriods)
                                {
                                    break;
                                }
                            }
                        }
                        // Keeps the cursor inside the next day's range. With 1 as the start,
                        // period 1 can be reached here, unlike in the bifurcation search.
                        if (inCurrentPeriod > inMaxPeriodNo)
                        {
                            inCurrentPeriod = 1;
                        }

                        if (inLooping == inTotalFreePeriods)
                        {
                            inLooping = 0;
                            break;
                        }
                    }
                    // Refreshes the totals after each group that had rows.
                    RemainingShow();
                }
            }

        }
        /// <summary>
        /// CombinedEntryFill for the single combined master found from column 3 of drowBlock. All
        /// rows of that master are gathered from the whole list, adjacent or not, and placed by the
        /// same rules.
        /// </summary>
        public void CombinedEntryFillB(DataRow drowBlock)
        {

            string strCombinedMaster = "";
            inCurrentPeriod = 1;
            DataTable dtblAllAllotment = new DataTable();
            dtblAllAllotment = allotmentsp.CombinedEntryAllotmentViewAll();
            DataTable dtblRes = dtblAllAllotment.Clone();
            // With an empty combined list nothing is placed and the totals are not refreshed.
            if (dtblAllAllotment.Rows.Count > 0)
            {
                dtblRes.Clear();
                CombinedTeacherClassDetailsSP combinedteacherclassdetailssp = new CombinedTeacherClassDetailsSP();
                // CombinedTeacherClassDetailsView maps the row's column 3 value to the master id
                // matched against column 11.
                strCombinedMaster = combinedteacherclassdetailssp.CombinedTeacherClassDetailsView(drowBlock.ItemArray[3].ToString()).CombinedMasterId;
                int inRotate = -1;
                if (dtblRes.Rows.Count == 0)
                {
                    if (dtblAllAllotment.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtblAllAllotment.Rows.Count; i++)
                        {
                            if (strCombinedMaster == dtblAllAllotment.Rows[i].ItemArray[11].ToString())
                            {
                                dtblRes.ImportRow(dtblAllAllotment.Rows[i]);
                            }
                        }
                    }
                }
                if (dtblRes.Rows.Count > 0)
                {
                    int inLooping = 0;
                    string strDivision = dtblRes.Rows[0].ItemArray[1].ToString();
                    int inPeriods = int.Parse(dtblRes.Rows[0].ItemArray[10].ToString());

                    DataTable dtblDays = new DataTable();
                    dtblDays = roomdaysettingssp.ViewAllDaysByCombinedMasterId(strCombinedMaster);
                    int inTotalFreePeriods = 0;
                    foreach (DataRow drowRoom in dtblDays.Rows)
                    {
                        inTotalFreePeriods += int.Parse(drowRoom.ItemArray[1].ToString());
                    }
                    int inDayCount = dtblDays.Rows.Count;
                    int remainingPeriods = int.Parse(dtblRes.Rows[0].ItemArray[9].ToString());
                    while (remainingPeriods > 0)
                    {
                        if (inRotate < (inDayCount - 1))
                            inRotate += 1;
                        else
                            inRotate = 0;
                        int inMaxPeriodNo = int.Parse(dtblDays.Rows[inRotate].ItemArray[1].ToString());
                        string strDayId = dtblDays.Rows[inRotate].ItemArray[2].ToString();

                        int inLoop = 0;
                        while (inLoop < inMaxPeriodNo)
                        {
                            inLoop += 1;
                            CurrentPeriodSettings(inMaxPeriodNo, 1);
                            if (timetablesp.CheckEmptyForCombinedEntry(dtblRes.Rows[0].ItemArray[3].ToString(), strDayId, inCurrentPeriod))
                            {
                                inLooping = 0;

                                TimeTableInfo timetableinfo = new TimeTableInfo();
                                {
                                    timetableinfo.BifurcationMasterId = "";
                                    timetableinfo.Block = false;
                                    timetableinfo.CombinedMasterId = strCombinedMaster;
                                    timetableinfo.DayId = strDayId;
                                    timetableinfo.Description = "";
                                    timetableinfo.Lock = true;
                                    timetableinfo.LabDivisionId = "";
                                    timetableinfo.PeriodNo = inCurrentPeriod;
                                }
                                foreach (DataRow drow in dtblRes.Rows)
                                {
                                    timetableinfo.DivisionId = drow.ItemArray[1].ToString();
                                    timetableinfo.AllotmentId = drow.ItemArray[0].ToString();
                                    timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                    timetableinfo.TeacherId = drow.ItemArray[5].ToString();
                                    if (timetablesp.CheckCombinedAddRow(timetableinfo.TeacherId, strDayId, inCurrentPeriod))
                                    {
                                        timetableinfo.TimetableId = timetablesp.MaxOfTimetableId();
                                        timetablesp.TimetableAdd(timetableinfo);
                                    }
                                    else
                                    {
                                        timetablesp.TimetableEdit(timetableinfo);
                                    }
                                    allotmentsp.Allotment_EditRemainPeriods(drow.ItemArray[0].ToString());
                                }
                                inCurrentPeriod = timetableinfo.PeriodNo + 1;
                                inLoop += 1;
                             
                                // The first row's count decides whether the group needs another
                                // day visit.
                                remainingPeriods = allotmentsp.AllotmentView(dtblRes.Rows[0].ItemArray[0].ToString()).RemainingPeriods;
                                break;
                            }
                            else
                            {
                                inLooping += 1;
                                if (inLooping == inTotalFreePeriods)
                                {
                                    break;
                                }
                            }
                        }
                        if (inCurrentPeriod > inMaxPeriodNo)
                        {
                            inCurrentPeriod = 1;
                        }
                        if (inLooping == inTotalFreePeriods)
                        {
                            inLooping = 0;
                            break;
                        }
                    }
                    RemainingShow();
                }
            }
        }
        /// <summary>
        /// LabFill for one blocked-teacher row, using drowBlock's own values; see LabFill for the
        /// search. inStart must be 1 or 2, the only values the give-up test checks, and BlockFill
        /// passes 2.
        /// </summary>
        public void LabFillB(int inStart, DataRow drowBlock)
        {

            inCurrentPeriod = 2;
            int inNoofPeriods = int.Parse(schoolsp.SchoolViewAll().Rows[0].ItemArray[7].ToString()) + 1;
            DataTable dtblRes = new DataTable();
            string strAllotmentId = drowBlock.ItemArray[0].ToString();
            string strTeacherId = drowBlock.ItemArray[5].ToString();
            string strDivision = drowBlock.ItemArray[1].ToString();
            int inPeriods = int.Parse(drowBlock.ItemArray[10].ToString());
            int inRemainingPeriods = int.Parse(drowBlock.ItemArray[9].ToString());
            bool bLab1st = bool.Parse(drowBlock.ItemArray[7].ToString());
            int inTotFreePeriod = 0;

            // Day rows for the division and teacher: column 1 is the day's last period and column
            // 3 the day id. inTotFreePeriod sums column 1.
            dtblRes = roomdaysettingssp.ViewAllDaysByDivisionIDOrderByEmptyField(strDivision, strTeacherId);
            foreach (DataRow drowRoom in dtblRes.Rows)
            {
                inTotFreePeriod += int.Parse(drowRoom.ItemArray[1].ToString());
            }
            int inDayCount = dtblRes.Rows.Count;
            // inExit counts consecutive failed period-1 attempts, and inLooping1 counts days
            // passed over by the lab-in-day test. inRotateCount is the last day index counted into
            // inLooping1, and inLooping counts the misses used by the give-up test.
            int inLooping = 0, inRotate = -1, inLooping1 = 0, inExit = 0, inRotateCount = -1, inRemain = 0;

            while (inRemainingPeriods > 0)
            {
                if (inRotate < (inDayCount - 1))
                    inRotate += 1;
                else
                    inRotate = 0;
                int inMaxPeriodNo = int.Parse(dtblRes.Rows[inRotate].ItemArray[1].ToString());
                string strDayId = dtblRes.Rows[inRotate].ItemArray[3].ToString();
                // Block size is min(remaining, continuous count); for example, 3 remaining with
                // continuous 2 gives 2, then 1.
                if (inRemainingPeriods > inPeriods)
                    inRemain = inPeriods;
                else
                    inRemain = inRemainingPeriods;

                // When column 7 is true, the block is first tried only at period 1 on each day.
                // After as many consecutive failures as there are days, inExit equals inDayCount
                // and the general search below takes over.
                if ((bLab1st == true) && (inExit < inDayCount))
                {
                    inCurrentPeriod = 1;
                    bool bEmptyTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain);
                    bool bEmptyLab = timetablesp.CheckLabEmpty(drowBlock.ItemArray[6].ToString(), strDayId, inCurrentPeriod, inRemain);
                    // Both the teacher-and-division check and the lab-room check, with the lab id
                    // in column 6, must hold for the whole block length.
                    if (bEmptyTeacher && bEmptyLab == true)
                    {
                        inExit = 0;
                        TimeTableInfo timetableinfo = new TimeTableInfo();
                        {
                            timetableinfo.AllotmentId = strAllotmentId;
                            timetableinfo.BifurcationMasterId = "";
                            timetableinfo.Block = false;
                            timetableinfo.CombinedMasterId = "";
                            timetableinfo.DayId = strDayId;
                            timetableinfo.Description = "";
                            timetableinfo.DivisionId = strDivision;
                            timetableinfo.LabDivisionId = drowBlock.ItemArray[6].ToString();
                            timetableinfo.Lock = true;
                            timetableinfo.SubjectId = drowBlock.ItemArray[2].ToString();
                            timetableinfo.TeacherId = strTeacherId;
                        }
                        // Each period re-reads RemainingPeriods from the store before writing, so
                        // a block ends early once the allotment is used up.
                        for (int i = 0; i < inRemain; i++)
                        {
                            AllotmentInfo info = new AllotmentInfo();
                            info = allotmentsp.AllotmentView(strAllotmentId);
                            inRemainingPeriods = info.RemainingPeriods;
                            if (info.RemainingPeriods > 0)
                            {
                                timetableinfo.PeriodNo = inCurrentPeriod + i;
                                timetablesp.TimetableEdit(timetableinfo);
                                allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                            }
                            else
                                break;
                        }
                    }
                    else
                        inExit += 1;
                }

                // The general search, which is also entered in the same turn in which inExit
                // reaches the day count.
                if ((bLab1st == false) || (inExit == inDayCount))
                {
                    int inLoopCount = 0;
                    bool bAlreadyLabInDay = timetablesp.CheckLabInDayForDivision(strDivision, strDayId);
                    // As in BifurcationFill, a day is searched only if CheckLabInDayForDivision
                    // returns true or inLooping1 shows a full round of passed-over days.
                    if (bAlreadyLabInDay || (inLooping1 == inDayCount))
                    {
                        // Tries max − inStart + 1 starts, for example 7 on an 8-period day with
                        // inStart 2; CurrentPeriodSettings wraps the cursor back to inStart.
                        while (inLoopCount < (inMaxPeriodNo - inStart + 1))
                        {
                            
                            inLoopCount += 1;

                            CurrentPeriodSettings(inMaxPeriodNo, inStart);

                            bool bEmptyTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain);
                            bool bEmptyLab = timetablesp.CheckLabEmpty(drowBlock.ItemArray[6].ToString(), strDayId, inCurrentPeriod, inRemain);

                            if (bEmptyTeacher && bEmptyLab == true)
                            {
                                // A placement resets the failure state, so the limits count only
                                // consecutive misses.
                                inRotateCount = -1;
                                inLooping1 = 0;
                                inLooping = 0;

                                TimeTableInfo timetableinfo = new TimeTableInfo();
                                {
                                    timetableinfo.AllotmentId = strAllotmentId;
                                    timetableinfo.BifurcationMasterId = "";
                                    timetableinfo.Block = false;
                                    timetableinfo.CombinedMasterId = "";
                                    timetableinfo.DayId = strDayId;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = strDivision;
                                    timetableinfo.LabDivisionId = drowBlock.ItemArray[6].ToString();
                                    timetableinfo.Lock = true;
                                    timetableinfo.SubjectId = drowBlock.ItemArray[2].ToString();
                                    timetableinfo.TeacherId = strTeacherId;
                                }
                                for (int i = 0; i < inRemain; i++)
                                {
                                    AllotmentInfo info = new AllotmentInfo();
                                    info = allotmentsp.AllotmentView(strAllotmentId);
                                    inRemainingPeriods = info.RemainingPeriods;
                                    if (info.RemainingPeriods > 0)
                                    {
                                        timetableinfo.PeriodNo = inCurrentPeriod + i;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                        inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                    }
                                    else
                                        break;
                                }
                                // One block per day visit; the outer loop rotates to the next day.
                                break;
                            }
                            else
                            {
                                // Misses raise inLooping only while inLooping1 is 0 or a full
                                // round. In between, reaching the day's last period records that
                                // day once in inLooping1.
                                if (inLooping1 == 0 || inLooping1 == inDayCount)
                                {
                                    inLooping += 1;
                                }
                                else
                                {
                                    if (inRotateCount != inRotate && (inCurrentPeriod == inMaxPeriodNo))
                                    {
                                        inRotateCount = inRotate;
                                        inLooping1 += 1;
                                    }
                                }
                                // Give-up limit: the total periods of all days when starting at 1,
                                // or the total minus one per day when starting at 2, since period
                                // 1 is then never a start. That gives 40 or 35 for five days of 8.
                                if (((inLooping == inTotFreePeriod) && (inStart == 1)) || ((inLooping == (inTotFreePeriod - inDayCount)) && (inStart == 2)))
                                {
                                    break;
                                }

                            }
                        }
                        // Keeps the carried cursor within this day's range.
                        if (inCurrentPeriod > inMaxPeriodNo)
                        {
                            inCurrentPeriod = inStart;
                        }
                    }
                    else
                    {
                        // A day skipped by the lab-in-day test; after a full round of such skips
                        // the next day is searched anyway.
                        inLooping1 += 1;
                    }
                }
                if (((inLooping == inTotFreePeriod) && (inStart == 1)) || ((inLooping == (inTotFreePeriod - inDayCount)) && (inStart == 2)))
                {
                    inLooping = 0;
                    inLooping1 = 0;
                    break;
                }
            }
            // Refreshes the totals once, after the single row.
            RemainingShow();
        }
        /// <summary>
        /// Handles allotments of blocked teachers before the general passes. Each row goes to the
        /// first matching kind: a non-empty column 4 to bifurcation, column 6 to lab, a true column
        /// 7 to charge, column 3 to combined entry, and anything else to ordinary priority
        /// placement. Column 7 is parsed as a bool, so text that is not a bool throws, and the
        /// calling handler's catch reports it.
        /// </summary>
        public void BlockFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.BlockedTeacherRemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                if (drow.ItemArray[4].ToString()!="")
                {
                    BifurcationFillB(drow);
                }
                else if (drow.ItemArray[6].ToString() != "")
                {
                    // Lab rows are placed with starts from period 2 upward, after trying period 1
                    // when column 7 is true.
                    LabFillB(2, drow);
                }
                else if (bool.Parse(drow.ItemArray[7].ToString()) == true)
                {
                    ChargeFillB(drow);
                }
                else if (drow.ItemArray[3].ToString() != "")
                {
                    CombinedEntryFillB(drow);
                }
                else
                {
                    // Ordinary rows use the candidate-slot placement with its own continuity
                    // rules.
                    PeriodsWithConstrainsFillByPriorityB(drow);
                }
            }
        }
        /// <summary>
        /// Places charge allotments at period 1. For each charge row, the days are taken in order
        /// and each gets one block of min(remaining, continuous count) starting at period 1, if
        /// teacher and division are free there, until the row is used up. For example, remaining 5
        /// with continuous 1 fills period 1 on the first five free days. Entries are locked.
        /// </summary>
        public void ChargeFill()
        {
            // The cursor stays 1 for the whole pass; nothing inside changes it.
            inCurrentPeriod = 1;
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.ChargeViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblRes = new DataTable();
                dtblRes = roomdaysettingssp.ViewAllDaysBasedOnDivisionID(strDivision);

                int inRemain = 0;
                // At most one block per day, always from period 1, so a charge row never ends up
                // in a later period here.
                foreach (DataRow drowPeriods in dtblRes.Rows)
                {
                    if (inRemainingPeriods > 0)
                    {
                        if (inRemainingPeriods > inPeriods)
                            inRemain = inPeriods;
                        else
                            inRemain = inRemainingPeriods;
                        string strDayId = drowPeriods.ItemArray[3].ToString();

                        // The teacher-and-division check covers the whole block, so a block of 2
                        // needs periods 1 and 2 free.
                        if (timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain))
                        {

                            TimeTableInfo timetableinfo = new TimeTableInfo();
                            {
                                timetableinfo.AllotmentId = strAllotmentId;
                                timetableinfo.BifurcationMasterId = "";
                                timetableinfo.Block = false;
                                timetableinfo.CombinedMasterId = "";
                                timetableinfo.DayId = strDayId;
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = strDivision;

                                timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                timetableinfo.Lock = true;

                                timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                timetableinfo.TeacherId = strTeacherId;
                            }
                            // Each period re-reads RemainingPeriods, so the block stops when the
                            // allotment reaches zero.
                            for (int i = 0; i < inRemain; i++)
                            {
                                AllotmentInfo info = new AllotmentInfo();
                                info = allotmentsp.AllotmentView(strAllotmentId);
                                inRemainingPeriods = info.RemainingPeriods;
                                if (info.RemainingPeriods > 0)
                                {
                                    timetableinfo.PeriodNo = inCurrentPeriod + i;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                }
                                else
                                    break;
                            }
                        }
                    }
                }
                // Refreshes the totals after each charge row.
                RemainingShow();
            }
        }
        /// <summary>
        /// ChargeFill for one blocked-teacher row, with the same rule of period-1 blocks on each
        /// day in order.
        /// </summary>
        public void ChargeFillB(DataRow drowBlock)
        {
            inCurrentPeriod = 1;
                string strAllotmentId = drowBlock.ItemArray[0].ToString();
                string strTeacherId = drowBlock.ItemArray[5].ToString();
                string strDivision = drowBlock.ItemArray[1].ToString();
                int inPeriods = int.Parse(drowBlock.ItemArray[10].ToString());
                int inRemainingPeriods = int.Parse(drowBlock.ItemArray[9].ToString());
                DataTable dtblRes = new DataTable();
                dtblRes = roomdaysettingssp.ViewAllDaysBasedOnDivisionID(strDivision);

                int inRemain = 0;
                foreach (DataRow drowPeriods in dtblRes.Rows)
                {
                    if (inRemainingPeriods > 0)
                    {
                        if (inRemainingPeriods > inPeriods)
                            inRemain = inPeriods;
                        else
                            inRemain = inRemainingPeriods;
                        string strDayId = drowPeriods.ItemArray[3].ToString();

                        if (timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain))
                        {

                            TimeTableInfo timetableinfo = new TimeTableInfo();
                            {
                                timetableinfo.AllotmentId = strAllotmentId;
                                timetableinfo.BifurcationMasterId = "";
                                timetableinfo.Block = false;
                                timetableinfo.CombinedMasterId = "";
                                timetableinfo.DayId = strDayId;
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = strDivision;

                                timetableinfo.LabDivisionId = drowBlock.ItemArray[6].ToString();
                                timetableinfo.Lock = true;

                                timetableinfo.SubjectId = drowBlock.ItemArray[2].ToString();
                                timetableinfo.TeacherId = strTeacherId;
                            }
                            for (int i = 0; i < inRemain; i++)
                            {
                                AllotmentInfo info = new AllotmentInfo();
                                info = allotmentsp.AllotmentView(strAllotmentId);
                                inRemainingPeriods = info.RemainingPeriods;
                                if (info.RemainingPeriods > 0)
                                {
                                    timetableinfo.PeriodNo = inCurrentPeriod + i;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                }
                                else
                                    break;
                            }
                        }
                    }
                }
                RemainingShow();
        }
        /// <summary>
        /// Fills each empty first period of each division with an ordinary allotment. For every
        /// free (division, day) pair, the division's remaining allotments are tried in order, and
        /// the first whose teacher is free and passes the continuous-period check for a block
        /// starting at 1 is placed there. Entries are unlocked, so later interchange passes may
        /// move them.
        /// </summary>
        public void FirstPeriodFill()
        {
            DataTable dtblFreePeriods = new DataTable();
            // Column 0 of each row is the division and column 1 the day with period 1 free.
            dtblFreePeriods = timetablesp.FreeFirstPeriodInDivisionsViewAll();
            foreach (DataRow drow in dtblFreePeriods.Rows)
            {
                string strDayId = drow.ItemArray[1].ToString();
                string strDivision = drow.ItemArray[0].ToString();
                DataTable dtblDivision = new DataTable();
                // Re-queried for every free slot, so placements made for earlier days are
                // reflected in the counts read here.
                dtblDivision = allotmentsp.RemainingAllotmentByDivisionId(strDivision);
              
                foreach (DataRow drowDivision in dtblDivision.Rows)
                {
                    string strAllotmentId = drowDivision.ItemArray[0].ToString();
                    string strTeacherId = drowDivision.ItemArray[5].ToString();
                    int inPeriods = int.Parse(drowDivision.ItemArray[10].ToString());
                    int inRemainingPeriods = int.Parse(drowDivision.ItemArray[9].ToString());
                    int inRemain = 0;
                    if (inRemainingPeriods > inPeriods)
                        inRemain = inPeriods;
                    else
                        inRemain = inRemainingPeriods;
                    // Both checks start at period 1 and cover the whole block length.
                    bool bChkTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, 1, inRemain);
                    bool bChkConstrainsPeriod = timetablesp.CheckContinuousPeriodForTeacher(strTeacherId, strDayId, 1, inRemain);
                    if (bChkTeacher && bChkConstrainsPeriod)
                    {
                        TimeTableInfo timetableinfo = new TimeTableInfo();
                        {
                            timetableinfo.AllotmentId = strAllotmentId;
                            timetableinfo.BifurcationMasterId = "";
                            timetableinfo.Block = false;
                            timetableinfo.CombinedMasterId = "";
                            timetableinfo.DayId = strDayId;
                            timetableinfo.Description = "";
                            timetableinfo.DivisionId = strDivision;

                            timetableinfo.LabDivisionId = "";
                            timetableinfo.Lock = false;

                            timetableinfo.SubjectId = drowDivision.ItemArray[2].ToString();
                            timetableinfo.TeacherId = strTeacherId;
                        }
                        // Writes inRemain periods from 1 upward without re-reading the store,
                        // since inRemain is already capped by the row's remaining count.
                        for (int i = 0; i < inRemain; i++)
                        {
                            timetableinfo.PeriodNo = 1 + i;
                            timetablesp.TimetableEdit(timetableinfo);
                            allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                        }
                        // One allotment per free first period; the loop moves on to the next free
                        // slot.
                        break;
                    }
                    // Runs after each candidate that did not fit; a placement skips it through the
                    // break.
                    RemainingShow();
                }
            }
        }
        /// <summary>
        /// Places lab allotments that are not bifurcations, one row at a time, in locked blocks of
        /// min(remaining, continuous count). inStart is the lowest period a block may start at in
        /// the general search, 1 or 2. Rows whose column 7 is true try period 1 on each day first.
        /// Days rotate, and a row stops at its give-up limit, leaving its periods for later passes.
        /// </summary>
        public void LabFill(int inStart)
        {
            DataTable dtblLabAllotment = new DataTable();
            inCurrentPeriod = 2;
            dtblLabAllotment = allotmentsp.LabExceptBifurcationViewAll();
            int inNoofPeriods = int.Parse(schoolsp.SchoolViewAll().Rows[0].ItemArray[7].ToString()) + 1;
            foreach (DataRow drow in dtblLabAllotment.Rows)
            {
                DataTable dtblRoomSettings = new DataTable();
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                bool bLab1st = bool.Parse(drow.ItemArray[7].ToString());
                int inTotFreePeriod = 0;
                // Day rows as in LabFillB: column 1 is the last period and column 3 the day id;
                // inTotFreePeriod sums column 1.
                dtblRoomSettings = roomdaysettingssp.ViewAllDaysByDivisionIDOrderByEmptyField(strDivision, strTeacherId);
                foreach (DataRow drowRoom in dtblRoomSettings.Rows)
                {
                    inTotFreePeriod += int.Parse(drowRoom.ItemArray[1].ToString());
                }
                int inDayCount = dtblRoomSettings.Rows.Count;
                // Counters restart for every lab row; their meanings are as in LabFillB.
                int inLooping = 0, inRotate = -1, inLooping1 = 0, inExit = 0, inRotateCount = -1, inRemain = 0;

                while (inRemainingPeriods > 0)
                {
                    if (inRotate < (inDayCount - 1))
                        inRotate += 1;
                    else
                        inRotate = 0;
                    int inMaxPeriodNo = int.Parse(dtblRoomSettings.Rows[inRotate].ItemArray[1].ToString());
                    string strDayId = dtblRoomSettings.Rows[inRotate].ItemArray[3].ToString();
                    if (inRemainingPeriods > inPeriods)
                        inRemain = inPeriods;
                    else
                        inRemain = inRemainingPeriods;

                    // Period-1 attempts for rows with column 7 true, with inExit counting
                    // consecutive failures up to the day count.
                    if ((bLab1st == true) && (inExit < inDayCount))
                    {
                        inCurrentPeriod = 1;
                        bool bEmptyTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain);
                        bool bEmptyLab = timetablesp.CheckLabEmpty(drow.ItemArray[6].ToString(), strDayId, inCurrentPeriod, inRemain);
                        if (bEmptyTeacher && bEmptyLab == true)
                        {
                            inExit = 0;
                            TimeTableInfo timetableinfo = new TimeTableInfo();
                            {
                                timetableinfo.AllotmentId = strAllotmentId;
                                timetableinfo.BifurcationMasterId = "";
                                timetableinfo.Block = false;
                                timetableinfo.CombinedMasterId = "";
                                timetableinfo.DayId = strDayId;
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = strDivision;
                                timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                timetableinfo.Lock = true;
                                timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                timetableinfo.TeacherId = strTeacherId;
                            }
                            // Each period re-reads the store, so the block stops when the
                            // allotment is used up.
                            for (int i = 0; i < inRemain; i++)
                            {
                                AllotmentInfo info = new AllotmentInfo();
                                info = allotmentsp.AllotmentView(strAllotmentId);
                                inRemainingPeriods = info.RemainingPeriods;
                                if (info.RemainingPeriods > 0)
                                {
                                    timetableinfo.PeriodNo = inCurrentPeriod + i;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                }
                                else
                                    break;
                            }
                        }
                        else
                            inExit += 1;
                    }

                    if ((bLab1st == false) || (inExit == inDayCount))
                    {
                        int inLoopCount = 0;
                        bool bAlreadyLabInDay = timetablesp.CheckLabInDayForDivision(strDivision, strDayId);

                        // A day is searched only if the lab-in-day test holds for it or inLooping1
                        // has reached a full round of skipped days.
                        if (bAlreadyLabInDay || (inLooping1 == inDayCount))
                        {
                            // Up to max − inStart + 1 starts per day visit, with
                            // CurrentPeriodSettings wrapping the cursor to inStart.
                            while (inLoopCount < (inMaxPeriodNo - inStart + 1))
                            {
                                inLoopCount += 1;

                                CurrentPeriodSettings(inMaxPeriodNo, inStart);

                                bool bEmptyTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain);
                                bool bEmptyLab = timetablesp.CheckLabEmpty(drow.ItemArray[6].ToString(), strDayId, inCurrentPeriod, inRemain);

                                // The teacher, division and lab room (column 6) must all be free
                                // for the whole block.
                                if (bEmptyTeacher && bEmptyLab == true)
                                {
                                    inRotateCount = -1;
                                    inLooping1 = 0;
                                    inLooping = 0;

                                    TimeTableInfo timetableinfo = new TimeTableInfo();
                                    {
                                        timetableinfo.AllotmentId = strAllotmentId;
                                        timetableinfo.BifurcationMasterId = "";
                                        timetableinfo.Block = false;
                                        timetableinfo.CombinedMasterId = "";
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                        timetableinfo.Lock = true;
                                        timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                        timetableinfo.TeacherId = strTeacherId;
                                    }
                                    for (int i = 0; i < inRemain; i++)
                                    {
                                        AllotmentInfo info = new AllotmentInfo();
                                        info = allotmentsp.AllotmentView(strAllotmentId);
                                        inRemainingPeriods = info.RemainingPeriods;
                                        if (info.RemainingPeriods > 0)
                                        {
                                            timetableinfo.PeriodNo = inCurrentPeriod + i;
                                            timetablesp.TimetableEdit(timetableinfo);
                                            allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                            inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                        }
                                        else
                                            break;
                                    }
                                    break;
                                }
                                else
                                {
                                    // Miss accounting and the give-up limit are the same as in
                                    // LabFillB.
                                    if (inLooping1 == 0 || inLooping1 == inDayCount)
                                    {
                                        inLooping += 1;
                                    }
                                    else
                                    {
                                        if (inRotateCount != inRotate && (inCurrentPeriod == inMaxPeriodNo))
                                        {
                                            inRotateCount = inRotate;
                                            inLooping1 += 1;
                                        }
                                    }
                                    if (((inLooping == inTotFreePeriod) && (inStart == 1)) || ((inLooping == (inTotFreePeriod - inDayCount)) && (inStart == 2)))
                                    {
                                        break;
                                    }

                                }
                            }
                            if (inCurrentPeriod > inMaxPeriodNo)
                            {
                                inCurrentPeriod = inStart;
                            }
                        }
                        else
                        {
                            inLooping1 += 1;
                        }
                    }
                    // Give-up test. The loop for this row ends, leaving its remaining periods for
                    // later passes.
                    if (((inLooping == inTotFreePeriod) && (inStart == 1)) || ((inLooping == (inTotFreePeriod - inDayCount)) && (inStart == 2)))
                    {
                        inLooping = 0;
                        inLooping1 = 0;
                        break;
                    }
                }
                // Refreshes the totals after each lab row.
                RemainingShow();
            }
        }
        /// <summary>
        /// Places priority 3 allotments over up to two rounds. The first round respects
        /// CheckSubjectInDay on rooms with spare days, the second drops that rule, and the second
        /// runs only if priority 3 rows are still left. Periods are tried in a fixed order that
        /// starts at the last period of the longest day and never uses period 1.
        /// </summary>
        public void LowPriorityAllotmentFill()
        {
            int inRep = 1;
            while (inRep < 3)
            {
                DataTable dtblLabAllotment = new DataTable();
                // Re-queried each round, so the second round sees only rows still remaining.
                dtblLabAllotment = allotmentsp.RemainingAllotmentWihPriorityViewAll(3);
                foreach (DataRow drow in dtblLabAllotment.Rows)
                {
                    DataTable dtblRoomSettings = new DataTable();
                    string strDivision = drow.ItemArray[1].ToString();
                    string strAllotmentId = drow.ItemArray[0].ToString();
                    string strTeacherId = drow.ItemArray[5].ToString();
                    int inPerd = int.Parse(drow.ItemArray[10].ToString());
                    int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                    int inRemain = 0;
                    dtblRoomSettings = roomdaysettingssp.ViewAllDaysByDivisionIDOrderByEmptyField(strDivision, strTeacherId);
                    int inDayCount = dtblRoomSettings.Rows.Count;
                    // inMaxPerd becomes the largest last-period value over the division's days.
                    int inMaxPerd = 0;
                    foreach (DataRow drowRoom in dtblRoomSettings.Rows)
                    {
                        if (int.Parse(drowRoom.ItemArray[1].ToString()) > inMaxPerd)
                            inMaxPerd = int.Parse(drowRoom.ItemArray[1].ToString());
                    }
                    

                    int inNoofPeriods = int.Parse(schoolsp.SchoolViewAll().Rows[0].ItemArray[7].ToString());
                    // Period order: inMaxPerd, then the school's column 7 value, then inMaxPerd−1
                    // down to that value+1, then that value−1 down to 2. With inMaxPerd 8 and
                    // school value 5 the array of length 7 is [8,5,7,6,4,3,2]. The array size
                    // matches when the school value lies between 2 and inMaxPerd−1.
                    int[] inPeriodsForFreeAllotment = new int[inMaxPerd - 1];
                    inPeriodsForFreeAllotment[0] = inMaxPerd;
                    inPeriodsForFreeAllotment[1] = inNoofPeriods;
                    int J = 2;
                    int inPeriodNo = inMaxPerd - 1;
                    for (; inPeriodNo > inNoofPeriods; inPeriodNo--)
                    {
                        inPeriodsForFreeAllotment[J] = inPeriodNo;
                        J++;
                    }
                    // Steps past the school value, which already sits in slot 1 of the array.
                    inPeriodNo--;
                    for (; inPeriodNo > 1; inPeriodNo--)
                    {
                        inPeriodsForFreeAllotment[J] = inPeriodNo;
                        J++;
                    }
                    // For each period in that order every day is tried before the next period, so
                    // allotments spread across days at the same time of day first.
                    foreach (int inPriorityPeriod in inPeriodsForFreeAllotment)
                    {
                        if (inRemainingPeriods <= 0)
                        {
                            break;
                        }
                        foreach (DataRow drowRoom in dtblRoomSettings.Rows)
                        {
                            if (inRemainingPeriods <= 0)
                            {
                                break;
                            }
                            // The block is min(remaining, continuous count), with the count in
                            // column 10.
                            if (inRemainingPeriods > inPerd)
                                inRemain = inPerd;
                            else
                                inRemain = inRemainingPeriods;
                            string strDayId = drowRoom.ItemArray[3].ToString();
                            bool bChkTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inPriorityPeriod, inRemain);
                            bool bChkCostrainsTcr = timetablesp.CheckContinuousPeriodForTeacher(strTeacherId, strDayId, inPriorityPeriod, inRemain);
                            bool bPriorityDay = true;
                            // Round 1 only. When the room has more day-setting rows than
                            // NoOfPeriods / ContinousPeriods (integer division), for example 6
                            // rows against 4/2 = 2, the day must also pass CheckSubjectInDay.
                            // Otherwise any day qualifies.
                            if (inRep == 1)
                            {
                                DivisionInfo divinfo = divisionsp.DivisionView(strDivision);
                                DataTable dtblRoomSettings1 = roomdaysettingssp.RoomDaySettingsViewByRoomId(divinfo.RoomId);
                                AllotmentInfo allotmentinfo = allotmentsp.AllotmentView(strAllotmentId);
                                if (dtblRoomSettings1.Rows.Count > (allotmentinfo.NoOfPeriods / allotmentinfo.ContinousPeriods))
                                {
                                    bPriorityDay = timetablesp.CheckSubjectInDay(strDivision, strDayId, drow.ItemArray[2].ToString());
                                }
                            }
                            // The teacher must be free, the continuity check must pass and, in
                            // round 1, the day rule must hold.
                            if (bChkTeacher && bChkCostrainsTcr != false && bPriorityDay == true)
                            {
                                // The cursor is set so the block starts at the priority period.
                                // The shared cursor is left there, and the next pass resets it.
                                inCurrentPeriod = inPriorityPeriod;

                                TimeTableInfo timetableinfo = new TimeTableInfo();
                                {
                                    timetableinfo.AllotmentId = strAllotmentId;
                                    timetableinfo.BifurcationMasterId = "";
                                    timetableinfo.Block = false;
                                    timetableinfo.CombinedMasterId = "";
                                    timetableinfo.DayId = strDayId;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = strDivision;

                                    timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                    timetableinfo.Lock = false;

                                    timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                    timetableinfo.TeacherId = strTeacherId;

                                    
                                }
                                // Writes inRemain periods without checking the store between them;
                                // inRemain was capped by the count read after the previous block.
                                for (int i = 0; i < inRemain; i++)
                                {
                                    timetableinfo.PeriodNo = inCurrentPeriod + i;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                }
                            }
                        }
                    }
                    RemainingShow();
                }
                // A third round never runs. Rows still remaining move inRep to 2 after round 1 and
                // to 3 after round 2, and no rows left sets it to 3 at once.
                if (allotmentsp.RemainingAllotmentWihPriorityViewAll(3).Rows.Count > 0)
                {
                    inRep += 1;
                }
                else
                    inRep = 3;
            }
                
        }
        /// <summary>
        /// Places allotments of one priority with the continuity checks. Days rotate, and each
        /// allotment gets at most one block per day visit until its periods run out or it misses on
        /// every period of every day in a row. count 1 adds the subject-in-day rule for divisions
        /// whose rooms have spare days; count 2 does not. Entries are unlocked.
        /// </summary>
        public void PeriodsWithConstrainsFillByPriority(int inPriority,int count)
        {
            inCurrentPeriod = 1;
            // inRotate and the cursor are set once for the whole pass, so the next allotment
            // continues from the day and period where the previous one stopped. That spreads
            // allotments over days and periods.
            int inRotate = -1;
            DataTable dtblAllotment = new DataTable();
            dtblAllotment = allotmentsp.RemainingAllotmentWihPriorityViewAll(inPriority);
            foreach (DataRow drow in dtblAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                int inLooping = 0, inTotFreePeriod = 0;
                bool bChecktech = false, bExit = false;
                DivisionInfo divinfo = divisionsp.DivisionView(strDivision);
                // Spare-day test: the division's room has more day-setting rows than column 8
                // divided by the continuous count (integer division). For example, 6 rows against
                // 10/2 = 5 sets bChecktech.
                if (roomdaysettingssp.RoomDaySettingsViewByRoomId(divinfo.RoomId).Rows.Count > (int.Parse(drow.ItemArray[8].ToString()) / inPeriods))
                {
                    bChecktech = true;
                }
                DataTable dtblRes = new DataTable();
                dtblRes = roomdaysettingssp.ViewAllDaysByDivisionIDOrderByEmptyField(strDivision, strTeacherId);
                foreach (DataRow drowRoom in dtblRes.Rows)
                {
                    inTotFreePeriod += int.Parse(drowRoom.ItemArray[1].ToString());
                }
                int inDayCount = dtblRes.Rows.Count;
                int inRemain = 0;
                while (inRemainingPeriods > 0)
                {
                    if (inRotate < (inDayCount - 1))
                        inRotate += 1;
                    else
                        inRotate = 0;
                    // Block is min(remaining, continuous count), recomputed for every day visit.
                    if (inRemainingPeriods > inPeriods)
                        inRemain = inPeriods;
                    else
                        inRemain = inRemainingPeriods;
                    string strDayId = dtblRes.Rows[inRotate].ItemArray[3].ToString();
                    int inMaxPeriodNo = int.Parse(dtblRes.Rows[inRotate].ItemArray[1].ToString());
                    int inPer = 0;
                    // Probes at most one full day's worth of periods per visit; the cursor wraps
                    // to 1 past the day's last period.
                    while (inPer < inMaxPeriodNo)
                    {
                        bool bChkTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inCurrentPeriod, inRemain);
                        bool bChkCostrainsTcr = timetablesp.CheckContinuousPeriodForTeacher(strTeacherId, strDayId, inCurrentPeriod, inRemain);
                        bool bExitForStatPeri = false;
                        // With count 1 on a spare-day division, a day where CheckSubjectInDay is
                        // not true is refused for every period.
                        if (count==1 && bChecktech != false &&  (timetablesp.CheckSubjectInDay(strDivision, strDayId, drow.ItemArray[2].ToString()) != true))
                        {
                            bExitForStatPeri = true;
                        }

                        if (bChkTeacher && (bChkCostrainsTcr != false) && (bExitForStatPeri != true))
                        {
                            inLooping = 0;

                            TimeTableInfo timetableinfo = new TimeTableInfo();
                            {
                                timetableinfo.AllotmentId = strAllotmentId;
                                timetableinfo.BifurcationMasterId = "";
                                timetableinfo.Block = false;
                                timetableinfo.CombinedMasterId = "";
                                timetableinfo.DayId = strDayId;
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = strDivision;

                                timetableinfo.LabDivisionId = drow.ItemArray[6].ToString();
                                timetableinfo.Lock = false;

                                timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                                timetableinfo.TeacherId = strTeacherId;


                            }
                            // Writing stops once the re-read remaining count reaches zero.
                            for (int i = 0; i < inRemain; i++)
                            {
                                if (inRemainingPeriods > 0)
                                {


                                    timetableinfo.PeriodNo = inCurrentPeriod + i;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                }
                                else
                                    break;
                            }
                            // After a placement the cursor moves one step and inPer is set to the
                            // day's maximum to leave this day, so the next block goes to the next
                            // day.
                            CurrentPeriodSettings(inMaxPeriodNo, 1);
                            inPer = inMaxPeriodNo;
                        }
                        else
                        {
                            // Misses count consecutively and are reset on success. Reaching
                            // inTotFreePeriod, the sum of the days' last periods, gives up on this
                            // allotment; for example, 40 misses for five 8-period days.
                            inLooping += 1;
                            CurrentPeriodSettings(inMaxPeriodNo, 1);
                            inPer += 1;
                            if (inLooping == inTotFreePeriod)
                            {
                                inLooping = 0;
                                bExit = true;
                                break;
                            }
                        }
                    }
                    // Ends this allotment's day rotation; its periods stay remaining for the later
                    // passes.
                    if (bExit == true)
                    {
                        bExit = false;
                        break;
                    }
                }
                // Refreshes the totals after each allotment of this priority.
                RemainingShow();
            }
            
        }
        /// <summary>
        /// Ordinary placement for one blocked-teacher row over candidate slots from
        /// ViewAllDaysByDivisionIDOrderByEmptyFieldNew. Those rows give the start period in column
        /// 0 and the day id in column 1. Each candidate is tried once in the order returned,
        /// placing a block of min(remaining, continuous count) there; entries are unlocked.
        /// </summary>
        public void PeriodsWithConstrainsFillByPriorityB(DataRow drowBlock)
        {
            string strAllotmentId = drowBlock.ItemArray[0].ToString();
            string strTeacherId = drowBlock.ItemArray[5].ToString();
            string strDivision = drowBlock.ItemArray[1].ToString();
            int inPeriods = int.Parse(drowBlock.ItemArray[10].ToString());
            int inRemainingPeriods = int.Parse(drowBlock.ItemArray[9].ToString());
            DataTable dtblRes = new DataTable();
            dtblRes = roomdaysettingssp.ViewAllDaysByDivisionIDOrderByEmptyFieldNew(strDivision, strTeacherId);
            int inRemain = 0;
            foreach (DataRow drowRoom in dtblRes.Rows)
            {
                if (inRemainingPeriods <= 0)
                {
                    break;
                }

                if (inRemainingPeriods > inPeriods)
                    inRemain = inPeriods;
                else
                    inRemain = inRemainingPeriods;
                // Teacher and division must be free for the whole block from the candidate's start
                // period.
                bool bChkTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, drowRoom.ItemArray[1].ToString(), int.Parse(drowRoom.ItemArray[0].ToString()), inRemain);
                bool bChkCostrainsTcr = false;
                // When AllotmentTimetableEqualityCheck returns true for the teacher, the
                // continuity check is skipped and only the teacher-and-division check applies.
                if (timetablesp.AllotmentTimetableEqualityCheck(strTeacherId))
                {
                    bChkCostrainsTcr = true;
                }
                else
                    bChkCostrainsTcr = timetablesp.CheckContinuousPeriodForTeacher(strTeacherId, drowRoom.ItemArray[1].ToString(), int.Parse(drowRoom.ItemArray[0].ToString()), inRemain);
               
                if (bChkTeacher && bChkCostrainsTcr != false)
                {
                    TimeTableInfo timetableinfo = new TimeTableInfo();
                    {
                        timetableinfo.AllotmentId = strAllotmentId;
                        timetableinfo.BifurcationMasterId = "";
                        timetableinfo.Block = false;
                        timetableinfo.CombinedMasterId = "";
                        timetableinfo.DayId = drowRoom.ItemArray[1].ToString();
                        timetableinfo.Description = "";
                        timetableinfo.DivisionId = strDivision;

                        timetableinfo.LabDivisionId = drowBlock.ItemArray[6].ToString();
                        timetableinfo.Lock = false;

                        timetableinfo.SubjectId = drowBlock.ItemArray[2].ToString();
                        timetableinfo.TeacherId = strTeacherId;
                    }
                    // Each period checks the remaining count refreshed after the previous write.
                    for (int i = 0; i < inRemain; i++)
                    {
                        if (inRemainingPeriods > 0)
                        {
                            timetableinfo.PeriodNo = int.Parse(drowRoom.ItemArray[0].ToString()) + i;
                            timetablesp.TimetableEdit(timetableinfo);
                            allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                            inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                        }
                        else
                            break;
                    }
                }
                // Refreshes the totals after every candidate slot, placed or not.
                RemainingShow();
            }
        }
        /// <summary>
        /// Fills single free periods of each division with remaining allotments. It checks only
        /// that teacher and division are free at that one period, with no continuity check and no
        /// block length. Each free-slot row gives the day in column 0 and the period in column 1,
        /// and entries are unlocked.
        /// </summary>
        public void PeriodsWithoutConstrainsFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblRes = new DataTable();
                // Re-read for each allotment, so slots taken by earlier allotments are no longer
                // offered.
                dtblRes = timetablesp.FreePeriodsInaDivisionViewAll(strDivision);
                foreach (DataRow drowPeriods in dtblRes.Rows)
                {
                    if (inRemainingPeriods <= 0)
                    {
                        break;
                    }
                    string strDayId = drowPeriods.ItemArray[0].ToString();
                    int inMaxPeriodNo = int.Parse(drowPeriods.ItemArray[1].ToString());
                    // inMaxPeriodNo holds the free slot's period number, not a day maximum; the
                    // length-1 check matches the single-period write.
                    bool bChkTeacher = timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, inMaxPeriodNo, 1);
                    if (bChkTeacher)
                    {
                        TimeTableInfo timetableinfo = new TimeTableInfo();
                        {
                            timetableinfo.AllotmentId = strAllotmentId;
                            timetableinfo.BifurcationMasterId = "";
                            timetableinfo.Block = false;
                            timetableinfo.CombinedMasterId = "";
                            timetableinfo.DayId = strDayId;
                            timetableinfo.Description = "";
                            timetableinfo.DivisionId = strDivision;

                            timetableinfo.LabDivisionId = "";
                            timetableinfo.Lock = false;

                            timetableinfo.SubjectId = drow.ItemArray[2].ToString();
                            timetableinfo.TeacherId = strTeacherId;

                            timetableinfo.PeriodNo = inMaxPeriodNo;
                        }
                        timetablesp.TimetableEdit(timetableinfo);
                        allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                        inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                    }
                }
            }
        }
        /// <summary>
        /// Places one period of the first remaining allotment that has ready slots, by displacing
        /// another teacher's single class entry. The displaced allotment gets its remaining count
        /// raised by one, and the three interchange passes run straight after, which may place it
        /// elsewhere. Only one allotment is handled per call, which is why callers repeat it.
        /// </summary>
        public void InterChange4WithConstrainsFill()
        {
            int i = 0;
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            do
            {
                string strAllotmentId = dtblRemainingAllotment.Rows[i].ItemArray[0].ToString();
                string strTeacherId = dtblRemainingAllotment.Rows[i].ItemArray[5].ToString();
                string strDivision = dtblRemainingAllotment.Rows[i].ItemArray[1].ToString();
                int inPeriods = int.Parse(dtblRemainingAllotment.Rows[i].ItemArray[10].ToString());
                string strSubject = dtblRemainingAllotment.Rows[i].ItemArray[2].ToString();

                string strDayId = "";
                int intPeriodNo = 0;
                int inRemain = int.Parse(dtblRemainingAllotment.Rows[i].ItemArray[9].ToString());
                DataTable dtblRes = new DataTable();
                // Ready slots for this teacher in the division: day in column 0, period in column
                // 1.
                dtblRes = timetablesp.PeriodsReadyToFillForATeacherViewAll(strDivision, strTeacherId);
                // Allotments with no ready slots are skipped. The first one that has any ends the
                // outer loop through the break below, whether or not a swap happened.
                if (dtblRes.Rows.Count != 0)
                {
                    foreach (DataRow drow in dtblRes.Rows)
                    {
                        strDayId = drow.ItemArray[0].ToString();
                        intPeriodNo = int.Parse(drow.ItemArray[1].ToString());
                        DataTable dtblRes1 = new DataTable();
                        // The class's entry at the ready slot: its teacher is column 4, its
                        // allotment column 6, and column 3 must be false before it can be
                        // displaced.
                        dtblRes1 = timetablesp.ViewClassTimetableofSinglePeriod(strDivision, strDayId, intPeriodNo);
                        if (dtblRes1.Rows.Count > 0)
                        {
                            DataTable dtblDays = new DataTable();
                            // bBreak becomes true if any slot of that teacher has a true column 2
                            // in its single-period view. The day rows give the day in column 0 and
                            // the period in column 2, and only the first row of each view is read.
                            dtblDays = timetablesp.ViewAllDaysBasedOnTeacherID(dtblRes1.Rows[0].ItemArray[4].ToString());
                            bool bBreak = false;
                            foreach (DataRow drowDays in dtblDays.Rows)
                            {
                                if (bool.Parse(timetablesp.ViewTeacherTimetableofSinglePeriod(dtblRes1.Rows[0].ItemArray[4].ToString(), drowDays.ItemArray[0].ToString(), int.Parse(drowDays.ItemArray[2].ToString())).Rows[0].ItemArray[2].ToString()))
                                {
                                    bBreak = true;
                                }
                            }
                            // Displaces only when the class slot holds exactly one entry, column 3
                            // is false and no slot of the teacher set bBreak.
                            if ((dtblRes1.Rows.Count == 1) && !bool.Parse(dtblRes1.Rows[0].ItemArray[3].ToString()) && !bBreak)
                            {
                                TimeTableInfo timetableinfo = new TimeTableInfo();
                                {
                                    timetableinfo.AllotmentId = "";
                                    timetableinfo.BifurcationMasterId = "";
                                    timetableinfo.Block = false;
                                    timetableinfo.CombinedMasterId = "";
                                    timetableinfo.DayId = strDayId;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = "";
                                    timetableinfo.LabDivisionId = "";
                                    timetableinfo.Lock = false;
                                    timetableinfo.SubjectId = "";
                                    timetableinfo.TeacherId = dtblRes1.Rows[0].ItemArray[4].ToString();
                                    timetableinfo.PeriodNo = intPeriodNo;
                                }
                                // Writes an entry for the other teacher at the slot with empty
                                // allotment, division and subject, then gives one period back to
                                // their allotment through AllotmentEdit.
                                timetablesp.TimetableEdit(timetableinfo);
                                AllotmentInfo info = new AllotmentInfo();
                                info = allotmentsp.AllotmentView(dtblRes1.Rows[0].ItemArray[6].ToString());
                                info.RemainingPeriods += 1;
                                allotmentsp.AllotmentEdit(info);
                                timetableinfo.AllotmentId = strAllotmentId;
                                timetableinfo.BifurcationMasterId = "";
                                timetableinfo.Block = false;
                                timetableinfo.CombinedMasterId = "";
                                timetableinfo.DayId = strDayId;
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = strDivision;
                                timetableinfo.LabDivisionId = "";
                                timetableinfo.Lock = false;
                                timetableinfo.SubjectId = strSubject;
                                timetableinfo.TeacherId = strTeacherId;
                                timetableinfo.PeriodNo = intPeriodNo;
                                // Places the current allotment at the slot and takes a period off
                                // it, so one period moves from the displaced allotment to this
                                // one.
                                timetablesp.TimetableEdit(timetableinfo);
                                allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                // The interchange passes run at once so the allotment just given a
                                // period back can be placed elsewhere.
                                Interchage1WithConstainsFill();
                                Interchage2WithConstainsFill();
                                Interchage3WithConstainsFill();
                                break;
                            }
                        }
                    }
                    break;
                }
                else
                    i += 1;
            } while (i < dtblRemainingAllotment.Rows.Count);

        }

        /// <summary>
        /// Fills free class periods by a two-way move without the continuity check. Take a
        /// remaining allotment A with teacher T and a free slot S in its division. Another plain
        /// allotment B of that division, whose different teacher T1 is free at S, lends one of its
        /// placed periods P: B's entry moves from P to S, T1's entry at P is blanked, and A takes
        /// P.
        /// </summary>
        public void Intechage1WithOutConstrainsFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                string strSubject = drow.ItemArray[2].ToString();
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblFreePeriods = new DataTable();
                // Free slots of A's division: day in column 0, period in column 1.
                dtblFreePeriods = timetablesp.FreePeriodsInaDivisionViewAll(strDivision);
                foreach (DataRow drowFreePeriods in dtblFreePeriods.Rows)
                {
                    if (inRemainingPeriods <= 0)
                    {
                        break;
                    }
                    string strDayId = drowFreePeriods.ItemArray[0].ToString();
                    int intPeriodNo = int.Parse(drowFreePeriods.ItemArray[1].ToString());
                    DataTable dtblAllotments = new DataTable();
                    // Every allotment of the division is a possible partner B; the condition below
                    // filters them.
                    dtblAllotments = allotmentsp.AllotmentViewByDivisionId(strDivision);
                    foreach (DataRow drowAllotments in dtblAllotments.Rows)
                    {
                        bool bChkValue = false;
                        string strTeacherId1 = drowAllotments.ItemArray[5].ToString();
                        // B must have a different teacher, at least one period placed (remaining
                        // in column 9 below total in column 8) and be plain (columns 3, 4 and 6
                        // empty), and T1 must be free at S for one period.
                        if ((strTeacherId != strTeacherId1) && (int.Parse(drowAllotments.ItemArray[9].ToString()) < int.Parse(drowAllotments.ItemArray[8].ToString())) && (((drowAllotments.ItemArray[3].ToString() == "") && (drowAllotments.ItemArray[4].ToString() == "") && (drowAllotments.ItemArray[6].ToString() == "")) && timetablesp.CheckEmpty(strTeacherId1, strDivision, strDayId, intPeriodNo, 1)))
                        {
                            DataTable dtblTComplete = new DataTable();
                            // T1's periods in this division: day id in column 6, period in column
                            // 9, owning allotment in column 1, subject in column 3, description in
                            // column 12.
                            dtblTComplete = timetablesp.ViewAllPeriodsOfTeacherInDivision(strDivision, strTeacherId1);
                            foreach (DataRow drowTComplete in dtblTComplete.Rows)
                            {
                                string strDayIdt = drowTComplete.ItemArray[6].ToString();
                                int intPeriodNoT = int.Parse(drowTComplete.ItemArray[9].ToString());
                                // Only the partner allotment's own unlocked periods (column 11 is
                                // the lock) are moved, and the vacated period only works if the
                                // allotment's own teacher is free then.
                                if ((drowTComplete.ItemArray[1].ToString() == drowAllotments.ItemArray[0].ToString()) && !bool.Parse(drowTComplete.ItemArray[11].ToString()) && timetablesp.CheckTeacherFree(strTeacherId, strDayIdt, intPeriodNoT, 1))
                                {
                                    // Three writes in order: B's entry is written at S keeping its
                                    // description, T1 is blanked at P, then A is written at P. B's
                                    // remaining count is unchanged and A's drops by one.
                                    TimeTableInfo timetableinfo = new TimeTableInfo();
                                    {
                                        timetableinfo.BifurcationMasterId = "";
                                        timetableinfo.CombinedMasterId = "";
                                        timetableinfo.Block = false;
                                        timetableinfo.Lock = false;
                                        timetableinfo.LabDivisionId = "";
                                        timetableinfo.AllotmentId = drowTComplete.ItemArray[1].ToString();
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = drowTComplete.ItemArray[12].ToString();
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.SubjectId = drowTComplete.ItemArray[3].ToString();
                                        timetableinfo.TeacherId = strTeacherId1;
                                        timetableinfo.PeriodNo = intPeriodNo;
                                    }
                                    timetablesp.TimetableEdit(timetableinfo);
                                    timetableinfo.AllotmentId = "";
                                    timetableinfo.DayId = strDayIdt;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = "";
                                    timetableinfo.SubjectId = "";
                                    timetableinfo.TeacherId = strTeacherId1;
                                    timetableinfo.PeriodNo = intPeriodNoT;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    timetableinfo.AllotmentId = strAllotmentId;
                                    timetableinfo.DayId = strDayIdt;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = strDivision;
                                    timetableinfo.SubjectId = strSubject;
                                    timetableinfo.TeacherId = strTeacherId;
                                    timetableinfo.PeriodNo = intPeriodNoT;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                    bChkValue = true;
                                    break;
                                }
                            }
                        }
                        // One move per free slot; bChkValue stops the scan of other partners B for
                        // this slot.
                        if (bChkValue)
                        {
                            break;
                        }
                    }
                }
                // Refreshes the totals after each remaining allotment.
                RemainingShow();
            }
        }
        /// <summary>
        /// Frees a busy teacher by a rotation inside another division, without continuity checks.
        /// For a remaining allotment A with teacher T and a free slot (d,p) in A's division where T
        /// already teaches division D1, T's D1 entry swaps with another D1 entry of teacher T1 at a
        /// slot R where T is ready, if T1 is free at (d,p). T, now free at (d,p), then takes A
        /// there.
        /// </summary>
        public void Intechage2WithOutConstrainsFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                string strSubject = drow.ItemArray[2].ToString();
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblFreePeriods = new DataTable();
                dtblFreePeriods = timetablesp.FreePeriodsInaDivisionViewAll(strDivision);
                foreach (DataRow drowFreePeriods in dtblFreePeriods.Rows)
                {
                    if (inRemainingPeriods <= 0)
                    {
                        break;
                    }
                    string strDayId = drowFreePeriods.ItemArray[0].ToString();
                    int intPeriodNo = int.Parse(drowFreePeriods.ItemArray[1].ToString());
                    // Only slots where T is busy are of interest; a free T would have been placed
                    // by the earlier passes.
                    if (timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, intPeriodNo, 1) != true)
                    {
                        DataTable dtblTable = new DataTable();
                        // T's single entry at (d,p): column 4 must be false, column 5 is its
                        // division D1, column 8 its allotment, column 7 its subject and column 14
                        // its description.
                        dtblTable = timetablesp.ViewTeacherTimetableofSinglePeriod(strTeacherId, strDayId, intPeriodNo);
                        if ((dtblTable.Rows.Count == 1) && (!bool.Parse(dtblTable.Rows[0].ItemArray[4].ToString())))
                        {
                            string strDivision1 = dtblTable.Rows[0].ItemArray[5].ToString();
                            DataTable dtbl = new DataTable();
                            DataTable dtbl2;
                            // Collects T's ready slots on every day of D1 into dtbl, with the
                            // period in column 0 and the day in column 1. The first non-empty day
                            // result becomes dtbl itself, and later days' rows are appended to it.
                            DataTable dtblDays = roomdaysettingssp.ViewAllDaysBasedOnDivisionID(strDivision1);
                            foreach (DataRow drowDays in dtblDays.Rows)
                            {
                                if (dtbl.Rows.Count == 0)
                                {
                                    dtbl = timetablesp.PeriodsReadyToFillForATeacherInADayViewAll(drowDays.ItemArray[3].ToString(), strTeacherId);
                                }
                                else
                                {
                                    dtbl2 = dtbl.Clone();
                                    dtbl2 = timetablesp.PeriodsReadyToFillForATeacherInADayViewAll(drowDays.ItemArray[3].ToString(), strTeacherId);
                                    if (dtbl2.Rows.Count > 0)
	                                {
                                        foreach (DataRow drow1 in dtbl2.Rows )
	                                    {
		                                    dtbl.ImportRow(drow1);
	                                    }
	                                }
                                }
                            }
                            foreach (DataRow drowReady in dtbl.Rows)
                            {
                                int intPeriodNo1 = int.Parse(drowReady.ItemArray[0].ToString());
                                string strDayId1 = drowReady.ItemArray[1].ToString();
                                DataTable dtblTable1 = new DataTable();
                                // D1's entry at R must be a single entry with column 3 false; its
                                // teacher T1 is column 4.
                                dtblTable1 = timetablesp.ViewClassTimetableofSinglePeriod(strDivision1, strDayId1, intPeriodNo1);
                                if ((dtblTable1.Rows.Count == 1) && !bool.Parse(dtblTable1.Rows[0].ItemArray[3].ToString()))
                                {
                                    string strTeacherId1 = dtblTable1.Rows[0].ItemArray[4].ToString();
                                    // T1 must be free at (d,p), where it is about to take T's old
                                    // place in D1.
                                    if (timetablesp.CheckTeacherFree(strTeacherId1, strDayId, intPeriodNo, 1) != false)
                                    {
                                        TimeTableInfo timetableinfo = new TimeTableInfo();
                                        {
                                            timetableinfo.BifurcationMasterId = "";
                                            timetableinfo.CombinedMasterId = "";
                                            timetableinfo.Block = false;
                                            timetableinfo.Lock = false;
                                            timetableinfo.LabDivisionId = "";
                                            timetableinfo.AllotmentId = dtblTable1.Rows[0].ItemArray[6].ToString();
                                            timetableinfo.DayId = strDayId;
                                            timetableinfo.Description = dtblTable1.Rows[0].ItemArray[14].ToString();
                                            timetableinfo.DivisionId = dtblTable1.Rows[0].ItemArray[7].ToString();
                                            timetableinfo.SubjectId = dtblTable1.Rows[0].ItemArray[5].ToString();
                                            timetableinfo.TeacherId = strTeacherId1;
                                            timetableinfo.PeriodNo = intPeriodNo;
                                        }
                                        // Five writes in order: T1's entry moves to (d,p), T1 is
                                        // blanked at R, T's D1 entry moves to R, T is blanked at
                                        // (d,p), then A is written at (d,p). The counts of both D1
                                        // allotments stay the same and A's drops by one.
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = "";
                                        timetableinfo.DayId = strDayId1;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = "";
                                        timetableinfo.SubjectId = "";
                                        timetableinfo.TeacherId = strTeacherId1;
                                        timetableinfo.PeriodNo = intPeriodNo1;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = dtblTable.Rows[0].ItemArray[8].ToString();
                                        timetableinfo.DayId = strDayId1;
                                        timetableinfo.Description = dtblTable.Rows[0].ItemArray[14].ToString();
                                        timetableinfo.DivisionId = strDivision1;
                                        timetableinfo.SubjectId = dtblTable.Rows[0].ItemArray[7].ToString();
                                        timetableinfo.TeacherId = strTeacherId;
                                        timetableinfo.PeriodNo = intPeriodNo1;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = "";
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = "";
                                        timetableinfo.SubjectId = "";
                                        timetableinfo.TeacherId = strTeacherId;
                                        timetableinfo.PeriodNo = intPeriodNo;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = strAllotmentId;
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.SubjectId = strSubject;
                                        timetableinfo.TeacherId = strTeacherId;
                                        timetableinfo.PeriodNo = intPeriodNo;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                        inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                        // One rotation per free slot; the scan of ready slots
                                        // stops here.
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
                // Refreshes the totals after each remaining allotment.
                RemainingShow();
            }
        }

        /// <summary>
        /// Same-day swap inside A's own division, with continuity checks. For a remaining allotment
        /// A with teacher T and a free class slot (d,p), each period q where T is ready on day d is
        /// examined. If the class's entry at q belongs to a teacher T2 who is free at p and passes
        /// CheckContinuousPeriodForInterchage, that entry moves from q to p and A takes q.
        /// </summary>
        public void Interchage1WithConstainsFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                string strSubject = drow.ItemArray[2].ToString();
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblFreePeriods = new DataTable();
                dtblFreePeriods = timetablesp.FreePeriodsInaDivisionViewAll(strDivision);
                foreach (DataRow drowFreePeriods in dtblFreePeriods.Rows)
                {
                    if (inRemainingPeriods <= 0)
                    {
                        break;
                    }
                    string strDayId = drowFreePeriods.ItemArray[0].ToString();
                    int intPeriodNo = int.Parse(drowFreePeriods.ItemArray[1].ToString());
                    DataTable dtblClassTimetable = new DataTable();
                    // T's ready periods on day d only, with the period in column 0, so every swap
                    // stays within one day.
                    dtblClassTimetable = timetablesp.PeriodsReadyToFillForATeacherInADayViewAll(strDayId,strTeacherId);
                    foreach (DataRow drowClassTimetable in dtblClassTimetable.Rows)
                    {
                        DataTable dtblTable = new DataTable();
                        // The class entry at q must be single with column 3 false. Its columns are
                        // 4 teacher, 6 allotment, 5 subject, 7 division, 9 day, 12 period and 14
                        // description.
                        dtblTable = timetablesp.ViewClassTimetableofSinglePeriod(strDivision, strDayId, int.Parse(drowClassTimetable.ItemArray[0].ToString()));
                        if ((dtblTable.Rows.Count == 1) && !bool.Parse(dtblTable.Rows[0].ItemArray[3].ToString()))
                        {
                            bool bChkfree1 = timetablesp.CheckEmpty(dtblTable.Rows[0].ItemArray[4].ToString(), strDivision, strDayId, intPeriodNo, 1);
                            // The interchange check is given both p and q for T2.
                            bool bChkCostCh1 = timetablesp.CheckContinuousPeriodForInterchage(dtblTable.Rows[0].ItemArray[4].ToString(), strDayId, intPeriodNo, 1, int.Parse(drowClassTimetable.ItemArray[0].ToString()));
                            if (bChkfree1 && (bChkCostCh1 != false))
                            {
                                TimeTableInfo timetableinfo = new TimeTableInfo();
                                {
                                    timetableinfo.BifurcationMasterId = "";
                                    timetableinfo.CombinedMasterId = "";
                                    timetableinfo.Block = false;
                                    timetableinfo.Lock = false;
                                    timetableinfo.LabDivisionId = "";
                                    timetableinfo.AllotmentId = dtblTable.Rows[0].ItemArray[6].ToString();
                                    timetableinfo.DayId = dtblTable.Rows[0].ItemArray[9].ToString();
                                    timetableinfo.Description = dtblTable.Rows[0].ItemArray[14].ToString();
                                    timetableinfo.DivisionId = dtblTable.Rows[0].ItemArray[7].ToString();
                                    timetableinfo.SubjectId = dtblTable.Rows[0].ItemArray[5].ToString();
                                    timetableinfo.TeacherId = dtblTable.Rows[0].ItemArray[4].ToString();
                                    timetableinfo.PeriodNo = intPeriodNo;
 
                                }
                                // Three writes: T2's entry at p, T2 blanked at the period in
                                // column 12, and A at that period on day d.
                                timetablesp.TimetableEdit(timetableinfo);
                                timetableinfo.AllotmentId = "";
                                timetableinfo.DayId = dtblTable.Rows[0].ItemArray[9].ToString();
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = "";
                                timetableinfo.SubjectId = "";
                                timetableinfo.TeacherId = dtblTable.Rows[0].ItemArray[4].ToString();
                                timetableinfo.PeriodNo = int.Parse(dtblTable.Rows[0].ItemArray[12].ToString());
                                timetablesp.TimetableEdit(timetableinfo);
                                timetableinfo.AllotmentId = strAllotmentId;
                                
                                timetableinfo.DayId = strDayId;
                                timetableinfo.Description = "";
                                timetableinfo.DivisionId = strDivision;
                                timetableinfo.SubjectId = strSubject;
                                timetableinfo.TeacherId = strTeacherId;
                                timetableinfo.PeriodNo = int.Parse(dtblTable.Rows[0].ItemArray[12].ToString());
                                timetablesp.TimetableEdit(timetableinfo);
                                allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                // Leaves the scan of ready periods for this free slot; the next
                                // free slot is then tried with the refreshed remaining count.
                                break;
                            }
                        }
                    }
                }
                // Refreshes the totals after each remaining allotment.
                RemainingShow();
            }
        }
        /// <summary>
        /// The same rotation as Intechage2WithOutConstrainsFill, except that T1 is not checked with
        /// CheckTeacherFree. Instead T1 must pass a continuity check at (d,p):
        /// CheckContinuousPeriodForInterchage with R's period when R falls on day d, otherwise
        /// CheckContinuousPeriodForTeacher.
        /// </summary>
        public void Interchage2WithConstainsFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                string strSubject = drow.ItemArray[2].ToString();
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblFreePeriods = new DataTable();
                dtblFreePeriods = timetablesp.FreePeriodsInaDivisionViewAll(strDivision);
                foreach (DataRow drowFreePeriods in dtblFreePeriods.Rows)
                {
                    if (inRemainingPeriods <= 0)
                    {
                        break;
                    }
                    string strDayId = drowFreePeriods.ItemArray[0].ToString();
                    int intPeriodNo = int.Parse(drowFreePeriods.ItemArray[1].ToString());
                    if (timetablesp.CheckEmpty(strTeacherId, strDivision, strDayId, intPeriodNo, 1) != true)
                    {
                        DataTable dtblTable = new DataTable();
                        dtblTable = timetablesp.ViewTeacherTimetableofSinglePeriod(strTeacherId, strDayId, intPeriodNo);
                        if ((dtblTable.Rows.Count == 1) && (!bool.Parse(dtblTable.Rows[0].ItemArray[4].ToString())))
                        {
                            string strDivision1 = dtblTable.Rows[0].ItemArray[5].ToString();
                            // Ready slots of T over all days of D1 are collected exactly as in
                            // Intechage2WithOutConstrainsFill.
                            DataTable dtbl = new DataTable();
                            DataTable dtbl2;
                            DataTable dtblDays = roomdaysettingssp.ViewAllDaysBasedOnDivisionID(strDivision1);
                            foreach (DataRow drowDays in dtblDays.Rows)
                            {
                                if (dtbl.Rows.Count == 0)
                                {
                                    dtbl = timetablesp.PeriodsReadyToFillForATeacherInADayViewAll(drowDays.ItemArray[3].ToString(), strTeacherId);
                                }
                                else
                                {
                                     dtbl2 = dtbl.Clone();
                                    dtbl2 = timetablesp.PeriodsReadyToFillForATeacherInADayViewAll(drowDays.ItemArray[3].ToString(), strTeacherId);
                                    if (dtbl2.Rows.Count > 0)
	                                {
                                        foreach (DataRow drow1 in dtbl2.Rows )
	                                    {
		                                    dtbl.ImportRow(drow1);
	                                    }
	                                }
                                }
                            }
                            foreach (DataRow drowReady in dtbl.Rows)
                            {
                                int intPeriodNo1 = int.Parse(drowReady.ItemArray[0].ToString());
                                string strDayId1 = drowReady.ItemArray[1].ToString();
                                DataTable dtblTable1 = new DataTable();
                                dtblTable1 = timetablesp.ViewClassTimetableofSinglePeriod(strDivision1, strDayId1, intPeriodNo1);
                                bool bChkCostCh = false;
                                if ((dtblTable1.Rows.Count == 1) && !bool.Parse(dtblTable1.Rows[0].ItemArray[3].ToString()))
                                {
                                    string strTeacherId1 = dtblTable1.Rows[0].ItemArray[4].ToString();
                                    if (strDayId == strDayId1)
                                    {
                                        bChkCostCh = timetablesp.CheckContinuousPeriodForInterchage(strTeacherId1, strDayId, intPeriodNo, 1, intPeriodNo1);
                                    }
                                    else
                                    {
                                        bChkCostCh = timetablesp.CheckContinuousPeriodForTeacher(strTeacherId1, strDayId, intPeriodNo, 1);
                                    }
                                    if (bChkCostCh != false)
                                    {
                                        TimeTableInfo timetableinfo = new TimeTableInfo();
                                        {
                                            timetableinfo.BifurcationMasterId = "";
                                            timetableinfo.CombinedMasterId = "";
                                            timetableinfo.Block = false;
                                            timetableinfo.Lock = false;
                                            timetableinfo.LabDivisionId = "";
                                            timetableinfo.AllotmentId = dtblTable1.Rows[0].ItemArray[6].ToString();
                                            timetableinfo.DayId = strDayId;
                                            timetableinfo.Description = dtblTable1.Rows[0].ItemArray[14].ToString();
                                            timetableinfo.DivisionId = dtblTable1.Rows[0].ItemArray[7].ToString();
                                            timetableinfo.SubjectId = dtblTable1.Rows[0].ItemArray[5].ToString();
                                            timetableinfo.TeacherId = strTeacherId1;
                                            timetableinfo.PeriodNo = intPeriodNo;
                                        }
                                        // Five writes in the same order as in
                                        // Intechage2WithOutConstrainsFill; only A's remaining
                                        // count changes.
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = "";
                                        timetableinfo.DayId = strDayId1;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = "";
                                        timetableinfo.SubjectId = "";
                                        timetableinfo.TeacherId = strTeacherId1;
                                        timetableinfo.PeriodNo = intPeriodNo1;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = dtblTable.Rows[0].ItemArray[8].ToString();
                                        timetableinfo.DayId = strDayId1;
                                        timetableinfo.Description = dtblTable.Rows[0].ItemArray[14].ToString();
                                        timetableinfo.DivisionId = strDivision1;
                                        timetableinfo.SubjectId = dtblTable.Rows[0].ItemArray[7].ToString();
                                        timetableinfo.TeacherId = strTeacherId;
                                        timetableinfo.PeriodNo = intPeriodNo1;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = "";
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = "";
                                        timetableinfo.SubjectId = "";
                                        timetableinfo.TeacherId = strTeacherId;
                                        timetableinfo.PeriodNo = intPeriodNo;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        timetableinfo.AllotmentId = strAllotmentId;
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = "";
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.SubjectId = strSubject;
                                        timetableinfo.TeacherId = strTeacherId;
                                        timetableinfo.PeriodNo = intPeriodNo;
                                        timetablesp.TimetableEdit(timetableinfo);
                                        allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                        inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                        // One rotation per free slot.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                RemainingShow();
            }
        }
        /// <summary>
        /// A two-way move like Intechage1WithOutConstrainsFill, but with continuity checks in place
        /// of the free checks. B's teacher T1 must pass CheckContinuousPeriodForTeacher at the free
        /// slot S. The first of T1's periods P in the division at which T passes the same check is
        /// taken; B's entry moves to S and A takes P.
        /// </summary>
        public void Interchage3WithConstainsFill()
        {
            DataTable dtblRemainingAllotment = new DataTable();
            dtblRemainingAllotment = allotmentsp.RemainingAllotmentViewAll();
            foreach (DataRow drow in dtblRemainingAllotment.Rows)
            {
                string strAllotmentId = drow.ItemArray[0].ToString();
                string strTeacherId = drow.ItemArray[5].ToString();
                string strDivision = drow.ItemArray[1].ToString();
                int inPeriods = int.Parse(drow.ItemArray[10].ToString());
                string strSubject = drow.ItemArray[2].ToString();
                int inRemainingPeriods = int.Parse(drow.ItemArray[9].ToString());
                DataTable dtblFreePeriods = new DataTable();
                dtblFreePeriods = timetablesp.FreePeriodsInaDivisionViewAll(strDivision);
                foreach (DataRow drowFreePeriods in dtblFreePeriods.Rows)
                {
                    if (inRemainingPeriods <= 0)
                    {
                        break;
                    }
                    string strDayId = drowFreePeriods.ItemArray[0].ToString();
                    int intPeriodNo = int.Parse(drowFreePeriods.ItemArray[1].ToString());
                    DataTable dtblAllotments = new DataTable();
                    dtblAllotments = allotmentsp.AllotmentViewByDivisionId(strDivision);
                    foreach (DataRow drowAllotments in dtblAllotments.Rows)
                    {
                        bool bChkValue = false;
                        string strTeacherId1 = drowAllotments.ItemArray[5].ToString();
                        // B is filtered as in the without-constraints version: different teacher,
                        // some period placed and plain, with T1's continuity check at S in place
                        // of the free check.
                        if ((strTeacherId != strTeacherId1) && (int.Parse(drowAllotments.ItemArray[9].ToString()) < int.Parse(drowAllotments.ItemArray[8].ToString())) && (((drowAllotments.ItemArray[3].ToString() == "") && (drowAllotments.ItemArray[4].ToString() == "") && (drowAllotments.ItemArray[6].ToString() == "")) && timetablesp.CheckContinuousPeriodForTeacher(strTeacherId1, strDayId, intPeriodNo, 1)))
                        {
                            DataTable dtblTComplete = new DataTable();
                            dtblTComplete = timetablesp.ViewAllPeriodsOfTeacherInDivision(strDivision, strTeacherId1);
                            foreach (DataRow drowTComplete in dtblTComplete.Rows)
                            {
                                string strDayIdt = drowTComplete.ItemArray[6].ToString();
                                int intPeriodNoT = int.Parse(drowTComplete.ItemArray[9].ToString());
                                // Any of T1's periods in the division qualifies once T passes the
                                // continuity check there. The entry written to S takes its
                                // allotment, subject and description from that period's row.
                                if (timetablesp.CheckContinuousPeriodForTeacher(strTeacherId, strDayIdt, intPeriodNoT, 1))
                                {
                                    TimeTableInfo timetableinfo = new TimeTableInfo();
                                    {
                                        timetableinfo.BifurcationMasterId = "";
                                        timetableinfo.CombinedMasterId = "";
                                        timetableinfo.Block = false;
                                        timetableinfo.Lock = false;
                                        timetableinfo.LabDivisionId = "";
                                        timetableinfo.AllotmentId = drowTComplete.ItemArray[1].ToString();
                                        timetableinfo.DayId = strDayId;
                                        timetableinfo.Description = drowTComplete.ItemArray[12].ToString();
                                        timetableinfo.DivisionId = strDivision;
                                        timetableinfo.SubjectId = drowTComplete.ItemArray[3].ToString();
                                        timetableinfo.TeacherId = strTeacherId1;
                                        timetableinfo.PeriodNo = intPeriodNo;
                                    }
                                    // Three writes, as in Intechage1WithOutConstrainsFill: T1's
                                    // entry at S, T1 blanked at P, A at P.
                                    timetablesp.TimetableEdit(timetableinfo);
                                    timetableinfo.AllotmentId = "";
                                    timetableinfo.DayId = strDayIdt;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = "";
                                    timetableinfo.SubjectId = "";
                                    timetableinfo.TeacherId = strTeacherId1;
                                    timetableinfo.PeriodNo = intPeriodNoT;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    timetableinfo.AllotmentId = strAllotmentId;
                                    timetableinfo.DayId = strDayIdt;
                                    timetableinfo.Description = "";
                                    timetableinfo.DivisionId = strDivision;
                                    timetableinfo.SubjectId = strSubject;
                                    timetableinfo.TeacherId = strTeacherId;
                                    timetableinfo.PeriodNo = intPeriodNoT;
                                    timetablesp.TimetableEdit(timetableinfo);
                                    allotmentsp.Allotment_EditRemainPeriods(strAllotmentId);
                                    inRemainingPeriods = allotmentsp.AllotmentView(strAllotmentId).RemainingPeriods;
                                    bChkValue = true;
                                    break;
                                }
                            }
                        }
                        // One move per free slot; the partner scan stops.
                        if (bChkValue)
                        {
                            break;
                        }
                    }
                }
                RemainingShow();
            }
        }
        /// <summary>
        /// Advances the shared cursor by one within a day of inNoOfPeriods periods and wraps to
        /// inStart from the last period or beyond. With 8 periods and start 2, 7 becomes 8, 8
        /// becomes 2, and a carried-over 9 also becomes 2.
        /// </summary>
        public void CurrentPeriodSettings(int inNoOfPeriods, int inStart)
        {
            if (inCurrentPeriod < inNoOfPeriods)
            {
                inCurrentPeriod += 1;
            }
            else
            {
                inCurrentPeriod = inStart;
            }
        }

        /// <summary>
        /// Step 1 runs the same opening sequence as Generate: blocked teachers, bifurcation, labs,
        /// charge, combined entries and first periods. It uses the same guard on special rows or
        /// remaining rows.
        /// </summary>
        private void btnStep1_Click(object sender, EventArgs e)
        {
            try
            {
                int count = 0;
                count = allotmentsp.LabExceptBifurcationViewAll().Rows.Count + allotmentsp.CombinedEntryAllotmentViewAll().Rows.Count;
                count = count + allotmentsp.BifurcationAllotmentViewAll().Rows.Count + allotmentsp.ChargeViewAll().Rows.Count;
                inRemain = RemainingAllotment();
                if (inRemain > 0 || count > 0)
                {
                    // Stores step 2, so StepSettings at the end enables buttons 1 and 2.
                    schoolsp.StepEdit(2);
                    pbarTimetableGenerator.Visible = true;
                    // Fixed scale for this step: the bar starts at 1 and six increments bring it
                    // to exactly 7. While Step is checked, RemainingShow calls inside the passes
                    // leave the bar alone, so these counts hold.
                    pbarTimetableGenerator.Maximum = 7;
                    pbarTimetableGenerator.Value = 1;
                    BlockFill();
                    BifurcationFill();
                    pbarTimetableGenerator.Value += 1;
                    LabFill(2);
                    // As in Generate, the period-1 lab pass runs only while lab rows are still
                    // listed.
                    if (allotmentsp.LabExceptBifurcationViewAll().Rows.Count > 0)
                    {
                        LabFill(1);
                    }
                    pbarTimetableGenerator.Value += 1;
                    ChargeFill();
                    pbarTimetableGenerator.Value += 1;
                    CombinedEntryFill();
                    pbarTimetableGenerator.Value += 1;
                    FirstPeriodFill();
                    pbarTimetableGenerator.Value += 1;
                    RemainingShow();
                    pbarTimetableGenerator.Value += 1;
                    pbarTimetableGenerator.Visible = false;
                    StepSettings();
                    // Shown only when the guard passed; otherwise the click has no visible effect.
                    XtraMessageBox.Show("Step1 completed...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Step 2 runs the priority passes in the same order as Generate, and only while remaining
        /// rows exist.
        /// </summary>
        private void btnStep2_Click(object sender, EventArgs e)
        {
            try
            {
                inRemain = RemainingAllotment();
                if (inRemain > 0)
                {
                    // Stores step 3, unlocking the Step 3 button.
                    schoolsp.StepEdit(3);
                    pbarTimetableGenerator.Visible = true;
                    // Starts at 1, and three increments reach the maximum of 4.
                    pbarTimetableGenerator.Maximum = 4;
                    pbarTimetableGenerator.Value = 1;
                    PeriodsWithConstrainsFillByPriority(1, 1);
                    pbarTimetableGenerator.Value += 1;
                    LowPriorityAllotmentFill();
                    pbarTimetableGenerator.Value += 1;
                    PeriodsWithConstrainsFillByPriority(2, 1);
                    PeriodsWithConstrainsFillByPriority(1, 2);
                    PeriodsWithConstrainsFillByPriority(2, 2);
                    pbarTimetableGenerator.Value += 1;
                    RemainingShow();
                    pbarTimetableGenerator.Visible = false;
                    StepSettings();
                    XtraMessageBox.Show("Step2 completed...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Step 3 runs the three interchange passes, then repeats InterChange4WithConstrainsFill,
        /// bounded by the remaining count as in Generate.
        /// </summary>
        private void btnStep3_Click(object sender, EventArgs e)
        {
            try
            {
                inRemain = RemainingAllotment();
                if (inRemain > 0)
                {
                    // Stores step 4, unlocking the Step 4 button.
                    schoolsp.StepEdit(4);
                    pbarTimetableGenerator.Visible = true;
                    // 1 plus four increments reaches 5.
                    pbarTimetableGenerator.Maximum = 5;
                    pbarTimetableGenerator.Value = 1;
                    Interchage1WithConstainsFill();
                    pbarTimetableGenerator.Value += 1;
                    Interchage2WithConstainsFill();
                    pbarTimetableGenerator.Value += 1;
                    Interchage3WithConstainsFill();
                    pbarTimetableGenerator.Value += 1;
                    inRemain = RemainingAllotment();
                    int i = 0;
                    // At most one InterChange4 call per row counted above, stopping early once
                    // none remain.
                    while (i < inRemain)
                    {
                        if (RemainingAllotment() > 0)
                        {
                            InterChange4WithConstrainsFill();
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    pbarTimetableGenerator.Value += 1;
                    RemainingShow();
                    pbarTimetableGenerator.Visible = false;
                    StepSettings();
                    XtraMessageBox.Show("Step3 completed...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Step 4 runs the passes without continuity checks, each guarded by a fresh remaining
        /// count. No step is stored and StepSettings is not called, so the button states stay as
        /// Step 3 left them.
        /// </summary>
        private void btnStep4_Click(object sender, EventArgs e)
        {
            try
            {
                inRemain = RemainingAllotment();
                if (inRemain > 0)
                {
                    pbarTimetableGenerator.Visible = true;
                    // 1 plus three increments reaches 4, whether or not each pass actually runs.
                    pbarTimetableGenerator.Maximum = 4;
                    pbarTimetableGenerator.Value = 1;
                    inRemain = RemainingAllotment();
                    if (inRemain > 0)
                    {
                        PeriodsWithoutConstrainsFill();
                    }
                    pbarTimetableGenerator.Value += 1;
                    inRemain = RemainingAllotment();
                    if (inRemain > 0)
                    {
                        Intechage2WithOutConstrainsFill();
                    }
                    pbarTimetableGenerator.Value += 1;
                    inRemain = RemainingAllotment();
                    if (inRemain > 0)
                    {
                        Intechage1WithOutConstrainsFill();
                    }
                    pbarTimetableGenerator.Value += 1;
                    RemainingShow();
                    pbarTimetableGenerator.Visible = false;
                    XtraMessageBox.Show("Step4 completed...", "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), "BRILARO TalviRio Time Table", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Enables step buttons from the stored step: a value of n enables buttons 1 through n, and
        /// any other value leaves all four disabled. If StepView throws after the buttons were
        /// disabled, the empty catch leaves them all disabled.
        /// </summary>
        public void StepSettings()
        {
            try
            {
                btnStep1.Enabled = false;
                btnStep2.Enabled = false;
                btnStep3.Enabled = false;
                btnStep4.Enabled = false;
                switch (schoolsp.StepView())
                {
                    case 1:
                        btnStep1.Enabled = true;
                        break;
                    case 2:
                        btnStep1.Enabled = true;
                        btnStep2.Enabled = true;
                        break;
                    case 3:
                        btnStep1.Enabled = true;
                        btnStep2.Enabled = true;
                        btnStep3.Enabled = true;
                        break;
                    case 4:
                        btnStep1.Enabled = true;
                        btnStep2.Enabled = true;
                        btnStep3.Enabled = true;
                        btnStep4.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes only after the user confirms with Yes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even when a child control
        /// has focus; the same confirmation as the Close button applies.
        /// </summary>
        private void frmTimeTableGenerator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (XtraMessageBox.Show("Do you want to close?", "BRILARO TalviRio Time Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// The All and Step group boxes sit at the same place on the form, so exactly one is shown
        /// at a time. Checking All unchecks Step and also fires this handler. Switching to Step
        /// refreshes the button states from the stored step.
        /// </summary>
        private void rbtnStep_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnStep.Checked == true)
            {
                gbxAll.Visible = false;
                gbxStep.Visible = true;
                StepSettings();
            }
            else
            {
                gbxAll.Visible = true;
                gbxStep.Visible = false;
            }
        }

        /// <summary>
        /// Registers this instance in generatorObj, hides the progress bar until a run starts,
        /// starts in the All layout and shows the current totals.
        /// </summary>
        private void frmTimeTableGenerator_Load(object sender, EventArgs e)
        {
            generatorObj = this;
            pbarTimetableGenerator.Visible = false;
            gbxAll.Visible = true;
            gbxStep.Visible = false;
            RemainingShow();
        }

    }
}
