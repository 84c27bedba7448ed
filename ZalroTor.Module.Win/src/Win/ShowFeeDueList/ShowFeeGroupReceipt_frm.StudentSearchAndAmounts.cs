/*
 * Part of a fee group receipt form that finds a student by admission number or by a free-text
 * search, lists that student's outstanding fee heads in a grid, and spreads an entered payment
 * across them. A student picked in the search panel is passed to the same Enter-key handler used
 * for typed admission numbers. That handler checks the student's status, can offer a transfer from
 * the previous academic year, and calls fnStudentFeeDetail to build FeeDueList rows from
 * StudentFeeDetails. Fill recomputes each row's PayableAmount and the total labels whenever the
 * amount, gift amount, auto-adjust box or grid filter changes. label1 holds the total being paid,
 * label2 the pending balance left over, and AdjBal the part of the entered amount not yet
 * allocated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Fees;
using System.Linq.Expressions;
using ZalroTor.Module.Win.Controllers.FeeDue;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraCharts;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using System.Reflection;
using DevExpress.ExpressApp.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Persistent.Base.General;
namespace ZalroTor.Module.Win.ShowFeeDueList
{
    public partial class ShowFeeGroupReceipt_frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds the due list for one StudentSection. It refreshes the student's stored fee
        /// details, reads them for the form's school and year, and turns each head with a non-zero
        /// balance into an unsaved FeeDueList in a fresh collection source. It then binds that
        /// collection to the grid and writes the summed balance into txtpending and label2. It
        /// returns without touching the grid when there is no object space.
        /// </summary>
        private void fnStudentFeeDetail(StudentSection StudentName)
        {
            
            IObjectSpace os = Captions.myObjectSpace;
            if (os == null) return;

           School SchoolId = objSchoolId;
            AcademicYearMaster AcademicYearId = objCurrentAcademicYear;

            // Runs before the query below, so the StudentFeeDetails rows read afterwards reflect
            // whatever this call recalculates for the student.
            BusinessObjects.StudentInfo.Func.UpdateStudentFeeDetails(StudentName.Oid.ToString());
            
            var c = new CollectionSource(os, typeof(FeeDueList));
            // With loading disabled the collection does not fetch stored FeeDueList records, so
            // the grid shows only the objects added in the loop below.
            if (c.Collection is XPBaseCollection) ((XPBaseCollection)c.Collection).LoadingEnabled = false;
            IList<BusinessObjects.StudentInfo.StudentFeeDetails> pr;

            UserAccess cUser = SecuritySystem.CurrentUser as UserAccess;

            // A user whose Receipt is 0 sees every fee detail row for the student. Any other user
            // sees only rows whose CollectOn is in their school's ShowReceipt list, appended to
            // the criteria text as an InOperator.
            if (cUser.Receipt == 0)
                @pr = new XPCollection<BusinessObjects.StudentInfo.StudentFeeDetails>(mySession, mySession.ParseCriteria("StudentName = '" + StudentName.Oid + "' And AcademicYearId='" + AcademicYearId.Oid + "' and SchoolId='" + SchoolId.Oid + "'"));
            else
                @pr = new XPCollection<StudentFeeDetails>(mySession, mySession.ParseCriteria("StudentName = '" + StudentName.Oid + "' And AcademicYearId='" + AcademicYearId.Oid + "' and SchoolId='" + SchoolId.Oid + "' And " + new InOperator("CollectOn", cUser.School.ShowReceipt)));

            if (@pr == null) return;

            if (@pr.Count > 0)
            {
                foreach (StudentFeeDetails pp in @pr)
                {
                    // When FormCalling is "R", the regular BalanceAmount decides whether a head is
                    // listed; otherwise CBalanceAmount does. Heads with zero balance or no FeeName
                    // are skipped.
                    double bal = Captions.FormCalling == "R" ? pp.BalanceAmount : pp.CBalanceAmount;
                    if (bal != 0 && pp.FeeName != null)
                    {
                        FeeDueList d = os.CreateObject<FeeDueList>();
                        d.IsAdd = false;
                        // Sorting on this value groups heads by fee index first and by fee name
                        // order second. For example, IndexValue 2 with name priority 5 gives 205,
                        // which sorts after every index-1 head as long as name priorities stay
                        // below 100.
                        d.priority = (pp.FeeIndex.IndexValue * 100) + pp.FeeName.priority;
                        d.FeeType = pp.FeeType.ToString();
                        d.FeeIndex = pp.FeeIndex.Description;
                        d.FeeName = pp.FeeName.FeeName;
                        d.OptionalSubjectFee = false;
                        // For a before-due-date challan, FormCalling "C" copies the full fee,
                        // concession, exclusion, refund, CPaidAmount and CBalanceAmount. Any other
                        // value shows CPaidAmount as both fee and net, zeroes concession,
                        // exclusion and refund, and keeps the regular paid and balance amounts.
                        if (Captions.ChallanType == eChallanType.BeforeDueDateChallan)
                        {
                            d.FeeAmount = (Captions.FormCalling == "C") ? pp.FeeAmount : pp.CPaidAmount;
                            d.ConcessionAmount = (Captions.FormCalling == "C") ? pp.ConcessionAmt : 0;
                            d.ExclusionAmount = (Captions.FormCalling == "C") ? pp.ExclusionAmount : 0;
                            d.NetAmount = (Captions.FormCalling == "C") ? pp.NetAmount : pp.CPaidAmount;
                            d.PaidAmount = (Captions.FormCalling == "C") ? pp.CPaidAmount : pp.PaidAmount;
                            d.RefundAmount = (Captions.FormCalling == "C") ? pp.RefundAmount : 0;
                            d.BalanceAmount = (Captions.FormCalling == "C") ? pp.CBalanceAmount : pp.BalanceAmount;
                        }
                        else
                        {
                            // Every other challan type copies the regular amounts unchanged.
                            d.FeeAmount = pp.FeeAmount;
                            d.ConcessionAmount = pp.ConcessionAmt;
                            d.ExclusionAmount = pp.ExclusionAmount;
                            d.NetAmount = pp.NetAmount;
                            d.PaidAmount = pp.PaidAmount;
                            d.RefundAmount = pp.RefundAmount;
                            d.BalanceAmount = pp.BalanceAmount;
                        }

                        if (bal == 0) continue;
                        c.Add(d);

                    }
                }
            }

            // Setting the source to null first detaches the previous student's collection before
            // the new one is bound.
            gcFeeDueList.DataSource = null;
            gcFeeDueList.DataSource = c.Collection;
            // Columns are addressed by position, so this depends on the column order the
            // FeeDueList binding produces. Column 8 becomes the ascending sort key and is then
            // hidden, along with columns 1 through 6.
            gvFeeDueList.SortInfo.Add(gvFeeDueList.Columns[8], ColumnSortOrder.Ascending);
            gvFeeDueList.Columns[1].Visible = false;
            gvFeeDueList.Columns[2].Visible = false;
            gvFeeDueList.Columns[3].Visible = false;
            gvFeeDueList.Columns[4].Visible = false;
            gvFeeDueList.Columns[5].Visible = false;
            gvFeeDueList.Columns[6].Visible = false;
            gvFeeDueList.Columns[8].Visible = false;
            // Sums BalanceAmount over the grid's rows. This total is the pending figure that Fill
            // and the focused-column handler later subtract the payment from.
            double hh = 0;
            GridColumn GC = gvFeeDueList.Columns["BalanceAmount"];
            for (int g = 0; g <= gvFeeDueList.RowCount - 1; g++)
            {
                hh = hh + (Convert.ToDouble(gvFeeDueList.GetRowCellValue(g, GC)));
            }
            this.txtpending.Text = hh.ToString();
            this.label2.Text = hh.ToString();
            // Focus moves to the amount box only when the student has at least one due row.
            if (gvFeeDueList.RowCount > 0) 
                this.txtAmount.Focus();
        }


        private void cboPaymentType_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the totals from PayableAmount as it currently stands in the grid, so hand
        /// edits are counted. label1 is the sum plus the gift, label2 is pending minus label1, and
        /// AdjBal is the amount minus the sum, without subtracting the gift. For example, pending
        /// 5000, payable 3000, gift 200 and amount 4000 give 3200, 1800 and 1000.
        /// </summary>
        private void gvFeeDueList_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            GridView view = (GridView)sender;
            bool b = view.CanShowEditor;
            double count = 0;
            GridColumn GC4 = gvFeeDueList.Columns["PayableAmount"];
            for (int g = 0; g <= gvFeeDueList.RowCount - 1; g++)
            {
                count = count + (Convert.ToDouble(gvFeeDueList.GetRowCellValue(g, GC4)));
            }

            if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
            label1.Text = (count + Convert.ToDouble(txtGiftAmt.Text)).ToString();
            label2.Text = (Convert.ToDouble(txtpending.Text) - Convert.ToDouble(label1.Text)).ToString();
            AdjBal.Text = ((txtAmount.Text == "" ? 0 : Convert.ToDouble(txtAmount.Text)) - count).ToString();

           }

        /// <summary>
        /// Fills the search grid with students of the current user's school and academic year whose
        /// name, admission number, Aadhar number or EMIS contains the txtSch text. If an exception
        /// occurs inside the try, the table built so far is still bound.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                dt.Columns.Add("Admission No", typeof(string)); dt.Columns.Add("Student Name", typeof(string));
                dt.Columns.Add("Class Name", typeof(string));
                dt.Columns.Add("Section Name", typeof(string));
                dt.Columns.Add("Aadhar No", typeof(string));dt.Columns.Add("Status", typeof(string));
                DataRow dr;
                IObjectSpace os = Captions.myObjectSpace;
                if (os == null) return;
                // School and year come from the CurrentUserSchoolId() and CurrentAcademicYearId()
                // criteria functions, not from the form's fields. If either lookup fails, the
                // method returns before rebinding, so the previous results stay on screen.
                School s = os.FindObject<School>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
                if (s == null) return;
                AcademicYearMaster a = os.FindObject<AcademicYearMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                if (a == null) return;
                IList<StudentSection> pr = null;
                // Wrapping the text in % makes LIKE a contains match. Empty text matches every
                // student section of that school and year.
                string pattern = "%" + txtSch.Text + "%";
                pr = os.GetObjects<StudentSection>(CriteriaOperator.Parse("SchoolId = ? And AcademicYearId = ? and (StudentName.StudentName like ? or StudentName.AdmissionNo Like ? or StudentName.AadharNo like ? or StudentName.EMIS like ? ) ", s.Oid, a.Oid, pattern, pattern, pattern, pattern));
                if (@pr != null)
                {
                    foreach (var item in @pr)
                    {
                        dr = dt.NewRow();
                        dr["Admission No"] = item.StudentName.AdmissionNo;
                        dr["Student Name"] = item.StudentName.StudentName;
                        // Class, section, Aadhar number and status are optional; when one is
                        // missing its cell keeps the DataRow default of DBNull.
                        if (item.ClassName != null)
                            dr["Class Name"] = item.ClassName.ClassName;
                        if (item.SectionName != null)
                            dr["Section Name"] = item.SectionName.SectionName;
                        if (item.StudentName.AadharNo != null)
                            dr["Aadhar No"] = item.StudentName.AadharNo;
                        if (item.Status != null)
                            dr["Status"] = item.Status.Description;
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch { }
            gridStudList.DataSource = dt;
     
            // Widths are set by column position first, then BestFitColumns resizes the columns to
            // their content.
            gridStud.Columns[0].Width = 45; gridStud.Columns[1].Width = 150;
            gridStud.Columns[2].Width = 20; gridStud.Columns[3].Width = 20;gridStud.Columns[4].Width = 70;
            gridStud.BestFitColumns();
        }

        private void gvFeeDueList_ShowFilterPopupListBox(object sender, DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventArgs e)
        {

            // Opening a column's filter popup reruns the allocation and totals.
            Fill();
        }


        /// <summary>
        /// F1 opens the search panel. Enter loads the student for the selected admission number.
        /// F12 switches the dropdown between a full list of admission numbers with typing disabled
        /// and an empty list with free typing.
        /// </summary>
        private void cboAdmissionNo_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            string val = "";
            if (e.KeyCode == Keys.F1)
            {
                panel1.Visible = true;
                txtSch.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    StudentSection ss;
                    // The loop runs the lookup again after a transfer is saved, through the
                    // continue at the end of that branch. Every other path either breaks with a
                    // student found or returns.
                    while (true)
                    {
                        val = ((object)cboAdmissionNo.SelectedItem).ToString();

                        gcFeeDueList.DataSource = null; pictureBox1.Image = null;

                        // The label starts as the invalid message and is replaced only if a
                        // student with an accepted status is found.
                        lblStudentName.Text = "         Invalid Admission No";
                        IObjectSpace os = Captions.myObjectSpace;
                        if (os == null) return;
                        if (((object)cboAdmissionNo.SelectedItem) == "") return;
                        // Finds the student section by admission number within the form's academic
                        // year and school.
                        ss = os.FindObject<StudentSection>(DevExpress.Data.Filtering.CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And StudentName.AdmissionNo=?", objCurrentAcademicYear, objSchoolId, val));

                        if (ss != null)
                            break;

                        else
                        {
                            // When the student is not found in the current year, myStudentName is
                            // cleared. The transfer path continues only when transfers are enabled
                            // and group receipts are allowed.
                            myStudentName = null;
                            if (Captions.StudentTransfer == false) return;
                            if (Captions.GroupReceipt == eGroupReceipt.NOTALLOW) return;
                            objCurrentAcademicYear = os.FindObject<AcademicYearMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
                            if (objCurrentAcademicYear == null) return;

                            // The previous year is found by subtracting one from both the start
                            // and end years: a year running from N to N+1 is matched with N-1 to
                            // N. If no such year exists, the method returns.
                            int s = Convert.ToInt32(objCurrentAcademicYear.StartYear) - 1;
                            int en = Convert.ToInt32(objCurrentAcademicYear.EndYear) - 1;
                            AcademicYearMaster pa = os.FindObject<AcademicYearMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("StartYear = ? and EndYear = ?", s, en));
                            if (pa == null) return;

                            // The Retry button counts as confirming the transfer; Cancel falls
                            // through to the return below.
                            DialogResult iii = DevExpress.XtraEditors.XtraMessageBox.Show("Are You Confirm Student Transfer ........ ? ", "Transfer", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
                            if (iii == DialogResult.Retry)
                            {
                                // The previous-year record must have status 'A'. The target class
                                // is the ClassMaster whose Hierarchy is one higher than the
                                // student's current class.
                                var ssss = os.FindObject<StudentSection>(DevExpress.Data.Filtering.CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", pa, objSchoolId, val));
                                ClassMaster dd = os.FindObject<ClassMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("Hierarchy=?", ssss.ClassName.Hierarchy + 1));
                                // A class that allows course completion ends here with a message
                                // instead of opening the transfer dialog.
                                if (ssss.ClassName.AllowToCourseCompletion == true)
                                {
                                    DevExpress.XtraEditors.XtraMessageBox.Show(ssss.StudentName.StudentName + " Course Completed ...... !", "OK"); return;
                                }
                                else
                                {
                                    // The transfer dialog opens with the admission number and
                                    // target class filled in, and the student and class pickers
                                    // locked.
                                    StudentTransfer_frm sf = new StudentTransfer_frm();
                                    sf.txtAdmnNo.Text = val; sf.cboToClass.Text = dd.ClassName;
                                    sf.txtAdmnNo.Enabled = false;
                                    sf.cboClass.Enabled = false; sf.cboSection.Enabled = false; sf.cboAdmissionNo.Enabled = false;
                                    if (sf.ShowDialog() == DialogResult.OK)
                                    {
                                        SplashScreenManager.ShowForm(typeof(WaitForm1));
                                        try
                                        {
                                        // After OK, the student section is read again using the
                                        // dialog's admission number. The target class is found by
                                        // the name in cboToClass, and the section group by
                                        // matching the dialog's Group text against ERPMaster.
                                        ss = os.FindObject<StudentSection>(DevExpress.Data.Filtering.CriteriaOperator.Parse("AcademicYearId=? And SchoolId=? And Status.ShortDesc='A' and StudentName.AdmissionNo=?", pa, objSchoolId, sf.cboAdmissionNo.Text)); ClassMaster a = os.FindObject<ClassMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("ClassName=?", sf.cboToClass.Text)); ERPMaster sg = os.FindObject<ERPMaster>(DevExpress.Data.Filtering.CriteriaOperator.Parse("MasterName =8 and Description=?", sf.Group.Text)); ClassMaster FromClassName = ss.ClassName; SectionMaster FromSectionName = ss.SectionName;

                                        // Lookup goes through mySession while creation uses os. An
                                        // existing transfer for the same student section and
                                        // previous year blocks a second one.
                                        StudentTransferForReceipt f = mySession.FindObject<StudentTransferForReceipt>(DevExpress.Data.Filtering.CriteriaOperator.Parse("StudentName=? and AcademicYearId=?", ss, pa));
                                        if (f == null)
                                        {
                                            try
                                            {
                                                // Records the from and to years, classes and
                                                // section, academic mode, school and group, then
                                                // commits at once; any failure is shown as a
                                                // warning.
                                                f = os.CreateObject<StudentTransferForReceipt>(); f.TransferDate = DateTime.Now.Date;
                                                f.StudentName = ss; f.AcademicYearId = pa; f.ToAcademicYear = objCurrentAcademicYear; f.FromClass = FromClassName; f.FromSection = FromSectionName; f.ToClass = a; f.Mode = TransferMode.Academic; f.SchoolId = objSchoolId; f.SectionGroup = sg; f.Save(); os.CommitChanges();
                                                DevExpress.XtraEditors.XtraMessageBox.Show(ss.StudentName.StudentName + " " + pa.AcademicYear + " To " + objCurrentAcademicYear.AcademicYear + "  Transferred....!", "OK");
                                            }
                                            catch (Exception ss1)
                                            {
                                                DevExpress.XtraEditors.XtraMessageBox.Show(ss1.Message, "Warning");
                                            }
                                        }
                                        else
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show("Already Exist Transfer Student Name", "OK");
                                        }
                                        }
                                        finally
                                        {
                                            // The wait form is closed in finally, so it goes away
                                            // even when one of the lookups throws.
                                            SplashScreenManager.CloseForm();
                                        }
                                        // Reruns the current-year lookup, so the student loads
                                        // normally if the saved transfer produced a record for
                                        // this year.
                                        continue;
                                    }
                                }
                            }

                            // Cancelling, or finding no previous-year data, leaves the
                            // invalid-admission message showing.
                            return;
                        }
                    }

                    // Only statuses A, T and N load fees; any other status is reported by its
                    // description.
                    if (ss.Status.ShortDesc == "A" || ss.Status.ShortDesc == "T" || ss.Status.ShortDesc == "N")
                    {
                        lblStudentName.Text = "          Please Wait.....";
                        // Processes pending Windows messages so the wait text is painted before
                        // the fee lookup starts.
                        System.Windows.Forms.SendKeys.Flush();
                        myStudentName = ss;

                        pictureBox1.Image = ss.StudentName.Photo;

                        cboPaymentType.Text = "Cash";
                        lblStudentName.Text = "  " + ss.StudentName.StudentName;
                        lblclasssec.Text = "  " + ss.ClassName.ClassName + "  -  " + ((ss.SectionName != null) ? ss.SectionName.SectionName : "");
                        // Loads the dues grid and pending total for the student just set as
                        // myStudentName.
                        fnStudentFeeDetail(ss);


                        // Turns on automatic allocation; if Auto was already checked, no
                        // CheckedChanged event follows.
                        Auto.Checked = true;

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Student Status : " + ss.Status.Description);
                    }
                }
                catch { }
            }
            else if (e.KeyCode == Keys.F12 && cboAdmissionNo.Properties.Items.Count == 0)
            {
                IObjectSpace os = Captions.myObjectSpace;
                if (os == null) return;
                // The first F12, when the dropdown is empty, lists the admission numbers of every
                // N, A or T student for the form's year and school.
                IList<StudentSection> pr = os.GetObjects<StudentSection>(CriteriaOperator.Parse("AcademicYearId=? and SchoolId=? and  Status.ShortDesc In ('N','A','T')", objCurrentAcademicYear, objSchoolId));
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(WaitForm1));
                try
                {
                    var ss = pr.AsEnumerable().Select(row => row.StudentName.AdmissionNo).ToArray();
                    cboAdmissionNo.Properties.Items.AddRange(ss);

                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch (Exception)
                {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                // With the text editor disabled, only entries from the list can be chosen.
                cboAdmissionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
            else if (e.KeyCode == Keys.F12 && cboAdmissionNo.Properties.Items.Count > 0)
            {
                // A second F12 empties the list and restores free typing.
                cboAdmissionNo.Properties.Items.Clear();
                cboAdmissionNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

            }
        }

        private void cboAdmissionNo_TextChanged(object sender, EventArgs e)
        {
            // Any change to the admission text clears the previous student's name, class and dues,
            // so no stale figures stay on screen.
            lblStudentName.Text = ""; gcFeeDueList.DataSource = null; lblclasssec.Text = "";
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {

            Fill();

        }

        /// <summary>
        /// An empty amount is set to 0 first. Checking Auto disables checkBox1 and reallocates.
        /// Unchecking it enables checkBox1 only when the amount is zero, and does not call Fill, so
        /// the last allocation stays in the grid.
        /// </summary>
        private void AutoAdj_CheckedChanged(object sender, EventArgs e)
        {
            if (txtAmount.Text == "") txtAmount.Text = "0";
            if (Auto.Checked)
            {
                checkBox1.Enabled = false;
                Fill();
            }
            else
                if (Convert.ToDouble(txtAmount.Text) == 0 && Auto.Checked == false) checkBox1.Enabled = true;
        }

        /// <summary>
        /// Manual mode leaves PayableAmount as the user typed it and only updates the totals. Auto
        /// mode clears every row, then hands out the entered amount minus the gift row by row in
        /// the grid's current order.
        /// </summary>
        private void Fill()
        {
             
            if (Auto.Checked == false)
            {
                // In manual mode label1 shows only the gift, label2 the full pending total, and
                // AdjBal the amount minus the gift.
                if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
                label1.Text = Convert.ToDouble(txtGiftAmt.Text).ToString();
                label2.Text = txtpending.Text;
                AdjBal.Text = ((txtAmount.Text == "" ? 0 : Convert.ToDouble(txtAmount.Text)) - Convert.ToDouble(txtGiftAmt.Text)).ToString();
            }
            else
            {
                double pay = 0.00;
                GridColumn hh = gvFeeDueList.Columns["BalanceAmount"];
                GridColumn PAmountt = gvFeeDueList.Columns["PayableAmount"];
                GridColumn IsAdd = gvFeeDueList.Columns["IsAdd"];
                // Every row's payable and IsAdd are reset first, so each call allocates from zero.
                for (int sk = 0; sk < gvFeeDueList.RowCount; sk++)
                {
                    gvFeeDueList.SetRowCellValue(sk, PAmountt, 0);
                    gvFeeDueList.SetRowCellValue(sk, IsAdd, 0);
                }
                if (txtAmount.Text != "")
                {
                    if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
                    // AdjBal serves as the running remainder during the loop below.
                    AdjBal.Text = (Convert.ToDouble(txtAmount.Text) - Convert.ToDouble(txtGiftAmt.Text)).ToString();
                    for (int sk = 0; sk < gvFeeDueList.RowCount; sk++)
                    {

                        // A row whose balance is strictly below the remainder is paid in full.
                        // Otherwise any positive remainder is placed on that row and the remainder
                        // becomes 0. Example: amount 1000, no gift, balances 400, 500, 300: the
                        // first two are paid in full, leaving 100, and the third gets 100.
                        if (Convert.ToDouble(gvFeeDueList.GetRowCellValue(sk, hh)) < Convert.ToDouble(AdjBal.Text))
                        {
                            gvFeeDueList.SetRowCellValue(sk, PAmountt, Convert.ToDouble(gvFeeDueList.GetRowCellValue(sk, hh)));
                            AdjBal.Text = (Convert.ToDouble(AdjBal.Text) - Convert.ToDouble(gvFeeDueList.GetRowCellValue(sk, hh))).ToString();
                            gvFeeDueList.SetRowCellValue(sk, IsAdd, 1);

                        }
                        else if (Convert.ToDouble(AdjBal.Text) > 0)
                        {
                            gvFeeDueList.SetRowCellValue(sk, PAmountt, Convert.ToDouble(AdjBal.Text));
                            gvFeeDueList.SetRowCellValue(sk, IsAdd, 1);
                            AdjBal.Text = "0";

                        }

                        // pay includes rows left at 0, so it equals the total actually allocated.
                        pay = pay + Convert.ToDouble(gvFeeDueList.GetRowCellValue(sk, PAmountt));
                    }
                    if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
                    // The leftover after allocation: amount 2000 against balances totalling 1200
                    // with no gift leaves 800.
                    AdjBal.Text = (Convert.ToDouble(txtAmount.Text) - pay - Convert.ToDouble(txtGiftAmt.Text)).ToString();
                }
                else
                    AdjBal.Text = "0";
                if (txtGiftAmt.Text == "") txtGiftAmt.Text = "0";
                // label1 is the allocated total plus the gift, and label2 is what stays pending
                // after it.
                label1.Text = (pay + Convert.ToDouble(txtGiftAmt.Text)).ToString();
                label2.Text = (Convert.ToDouble(txtpending.Text) - Convert.ToDouble(label1.Text)).ToString();
            }
        }

        private void gvFeeDueList_ColumnFilterChanged(object sender, EventArgs e)
        {
            // A filter change reruns the allocation, so it covers only the rows the filter leaves
            // in the view.
            Fill();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Hides the student search panel without loading anyone.
            panel1.Visible = false;
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search grid loads the focused student; marking the key handled stops
            // the grid from processing it as well.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                loadStudentDetails(sender);


            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Hides the search panel, as button1 does.
            panel1.Visible = false;
        }

        private void gridStud_Click(object sender, EventArgs e)
        {
            // Passes the grid to loadimage when a search row is clicked.
            loadimage(sender);
        }

        private void gridStud_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling every editor keeps the search grid read-only.
            e.Cancel = true;
        }

        private void gridStud_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a search row loads that student, as Enter does.
            loadStudentDetails(sender);

        }
        
        /// <summary>
        /// Copies the focused row's admission number into cboAdmissionNo and calls the Enter branch
        /// of the key handler directly, then hides the panel. Any exception is swallowed, which
        /// leaves the panel open.
        /// </summary>
        private void loadStudentDetails(object sender)
        {
            try
            {
                GridView view = sender as GridView;
                int RowHandle = view.FocusedRowHandle;
                GridColumn GC2 = view.Columns["Admission No"];

                cboAdmissionNo.Text = gridStud.GetRowCellValue(RowHandle, GC2).ToString();
                txtAmount.Focus();
                cboAdmissionNo_Properties_KeyDown(cboAdmissionNo, new KeyEventArgs(Keys.Enter));
               
                panel1.Visible = false;
            }
            catch { }
        }

        private void gridStud_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Passes the grid to loadimage whenever the search grid's selection changes.
            loadimage(sender);

        }

        
    }
}
