/*
 * Supports a fee-receipt form by showing the focused student's admission number, name and photo,
 * and by wiring keyboard shortcuts between the search box, the student grid and the receipt
 * fields. Each focus change in the student grid calls loadimage, which reads the row and looks up
 * the student's section record through a shared object space.
 */
using System;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using System.Windows.Forms;
using ZalroTor.Module.Controllers;
using DevExpress.XtraGrid.Columns;

namespace ZalroTor.Module.Win.ShowFeeDueList
{
    public partial class ShowFeeGroupReceipt_frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads the focused row's "Admission No" and "Student Name" cells into label5 and label7,
        /// then shows that student's photo in pictureBox2. Any exception is swallowed, so a failure
        /// midway leaves whatever was already set.
        /// </summary>
        private void loadimage(object sender)
        {
            try
            {
                DevExpress.ExpressApp.IObjectSpace os = Captions.myObjectSpace;
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                int RowHandle = view.FocusedRowHandle;

                GridColumn colAdmisNo = view.Columns["Admission No"];
                GridColumn colStudName = view.Columns["Student Name"];
               
                string admisno = gridStud.GetRowCellValue(RowHandle, colAdmisNo).ToString();
              
                this.label5.Text = admisno;
                this.label7.Text = gridStud.GetRowCellValue(RowHandle, colStudName).ToString();
                
                // The match must agree on the current academic year, the school and the admission
                // number; if there is no match, the result is null and no photo is shown.
                StudentSection objStudentSection = os.FindObject<StudentSection>(CriteriaOperator.Parse
                    ("AcademicYearId=? And SchoolId=? And StudentName.AdmissionNo=?"
                           , objCurrentAcademicYear, this.objSchoolId, admisno));
                
                // Cleared first so the previous student's photo does not remain when no section or
                // photo is found.
                pictureBox2.Image = null;
                if (objStudentSection != null)
                    if (objStudentSection.StudentName.Photo != null)
                        pictureBox2.Image = objStudentSection.StudentName.Photo;
            }
            catch
            {
            }
        }
        private void txtSch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                gridStud.Focus();
        }

        /// <summary>
        /// F1 opens the search panel and focuses its text box; Enter moves on to the admission
        /// number box.
        /// </summary>
        private void RecDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.panel1.Visible = true;
                txtSch.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
                this.cboAdmissionNo.Focus();
        }

        private void gridStud_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            loadimage(sender);
        }

        /// <summary>
        /// Every edit of the gift amount reruns Fill.
        /// </summary>
        private void txtGiftAmt_TextChanged(object sender, EventArgs e)
        {
            Fill();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
