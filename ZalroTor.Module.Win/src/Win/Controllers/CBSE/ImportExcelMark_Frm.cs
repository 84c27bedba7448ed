/*
 * Runs a modal dialog in which the user picks an assessment and then an exam planning for the
 * current user's school and academic year, and sees that planning's class and section. The
 * constructor reads the school and year through the shared Captions.myObjectSpace and fills the
 * assessment combo. Choosing an assessment refills the planning combo, and choosing a planning
 * fills the class and section labels. OK closes the dialog with DialogResult.OK only when both
 * combos have a selection. cboAssess and cboPlan are public, so their selections can still be read
 * after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using ZalroTor.Module.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class ImportExcelMark_Frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These six fields are filled from the shared object space. The later lookups use them as
        /// filter values.
        /// </summary>
        ZalroTor.Module.BusinessObjects.Master.School objSchoolId;
        ZalroTor.Module.BusinessObjects.Master.AcademicYearMaster objCurrentAcademicYear;
        ZalroTor.Module.BusinessObjects.Master.ConstantInfo objConstantInfo;
        ZalroTor.Module.BusinessObjects.Scholastic.SectionExamPlanning objstu;
        ZalroTor.Module.BusinessObjects.Master.ClassMaster objClass;
        ZalroTor.Module.BusinessObjects.Master.SectionMaster objSection;
        protected IObjectSpace ObjectSpace { get; set; }
        bool valid = true;
        public ImportExcelMark_Frm()
        {
            InitializeComponent();
            // Without a shared object space the combos stay empty, so validation can never pass
            // and OK never closes the dialog.
            if (Captions.myObjectSpace == null) return;
            objSchoolId = Captions.myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objCurrentAcademicYear = Captions.myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            // The academic year is checked but the school is not. A null school goes into the
            // planning criteria as is.
            if (objCurrentAcademicYear == null) return;
            loadCombo();
        }

        void loadCombo()
        {
            IObjectSpace os = Captions.myObjectSpace;
            cboAssess.Properties.Items.Clear(); cboAssess.SelectedIndex = -1;
            IList<ConstantInfo> lstConstat;
            // Under NEP2020 the three listed constants are loaded whatever their Pattern. Every
            // other pattern loads only constant 141 for the current pattern.
            if (Captions.CCEPattern == CCEPattern.NEP2020)
                lstConstat = os.GetObjects<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName in (141,121,142)"));
            else
                lstConstat = os.GetObjects<ZalroTor.Module.BusinessObjects.Master.ConstantInfo>(CriteriaOperator.Parse("constantName in (141) and Pattern =?",Captions.CCEPattern)); 

            for (int j = 0; j <= lstConstat.Count - 1; j++)
            {
                // Only the Description text is stored, so cboAssess_SelectedIndexChanged must find
                // the constant again from that text. Because the combo is Sorted, the display
                // order can differ from the query order.
                cboAssess.Properties.Items.Add(lstConstat[j].Description);

            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Resetting here makes each click judge only the current selections and not an
                // earlier failed attempt.
                valid = true;
                validation();
                if (valid)
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
            }
        }

        void validation()
        {
            valid = true;
            // Convert.ToString turns a null SelectedItem into "", so this test catches an empty
            // selection.
            if (Convert.ToString(cboAssess.SelectedItem) == "")
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Assessment  Not Selected", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            }
            else if (Convert.ToString(cboPlan.SelectedItem) == "")
            {
                DevExpress.ExpressApp.Win.Core.Messaging.DefaultMessaging.Show("Assessment  Not Selected", "Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                valid = false;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;
        }

        private void ShowFeeDueList_frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A DialogResult.OK set by btnOk_Click is kept. Any other close, such as Escape
            // through CancelButton, ends as Cancel.
            if (this.DialogResult == DialogResult.OK)
                return;
            this.DialogResult = DialogResult.Cancel;
        }

        private void cboAssess_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                IObjectSpace os = Captions.myObjectSpace;
                if (Convert.ToString(cboAssess.SelectedItem) == "")
                    return;
                // For NEP2020 the assessment is found again by its Description text alone, so two constants
                // sharing a description resolve to whichever FindObject returns. Other patterns also
                // match the constant name and current pattern, as in loadCombo.
                if (Captions.CCEPattern == CCEPattern.NEP2020)
                    objConstantInfo = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=?", cboAssess.SelectedItem));
                else
                    objConstantInfo = os.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=? and constantName in (141) and Pattern =?", cboAssess.SelectedItem, Captions.CCEPattern));
                if (objConstantInfo == null) return;

                // Only plannings whose ProcessCompleted is null and which match the chosen
                // assessment, school and year are listed.
                var lstSelection = os.GetObjects<ZalroTor.Module.BusinessObjects.Scholastic.SectionExamPlanning>(CriteriaOperator.Parse("ProcessCompleted is null and MasterId.Assessments=? and MasterId.SchoolId =? and MasterId.AcademicYearId =? ", objConstantInfo, objSchoolId, objCurrentAcademicYear, new SortProperty("MasterId.ClassName.Hierarchy", DevExpress.Xpo.DB.SortingDirection.Ascending), new SortProperty("MasterId.SectionName.OrderNo", DevExpress.Xpo.DB.SortingDirection.Ascending)));
                if (lstSelection == null) return;
                // Clearing removes the previous assessment's plannings, so a planning from another
                // assessment cannot stay selected.
                cboPlan.Properties.Items.Clear(); cboPlan.SelectedIndex = -1;
                for (int j = 0; j <= lstSelection.Count - 1; j++)
                {
                    cboPlan.Properties.Items.Add(lstSelection[j].PlanningName);

                }
            }
            catch
            {

            }

        }

        private void cboPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The labels are blanked first, so an empty selection or a failed lookup leaves them
            // empty rather than stale.
            lblClass.Text = "";
            lblSection.Text = "";
            btnOk.Enabled = true;
            IObjectSpace os = Captions.myObjectSpace;
            if (Convert.ToString(cboPlan.SelectedItem) == "")
                return;
            // This lookup matches on PlanningName, school and year but not on assessment. Two
            // plannings with the same name therefore resolve to whichever one FindObject returns.
            objstu = os.FindObject<ZalroTor.Module.BusinessObjects.Scholastic.SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=? and MasterId.SchoolId = ? and MasterId.AcademicYearId=?", cboPlan.SelectedItem, objSchoolId, objCurrentAcademicYear));
            if (objstu != null)
            {
                lblClass.Text = objstu.ClassName.ClassName;
                lblSection.Text = objstu.SectionName.SectionName;

            }
        }


    }
}
