using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;

namespace ZalroTor.Module.Win.Controllers.CBSE
{
    public partial class StuProgress_Frm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Number of constant subjects and the constant subject's name.</summary>
        public int intConstantsub;
        public string strconstantsub = "";
        School objSchoolId;
        AcademicYearMaster objCurrentAcademicYear;
        public StuProgress_Frm()
        {
            InitializeComponent();
            // With no shared object space, or no current academic year, the lists stay empty.
            if (Captions.myObjectSpace == null) return;
            objSchoolId = Captions.myObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid=CurrentUserSchoolId()"));
            objCurrentAcademicYear = Captions.myObjectSpace.FindObject<AcademicYearMaster>(CriteriaOperator.Parse("Oid = CurrentAcademicYearId()"));
            if (objCurrentAcademicYear == null) return;
            loadCombo();
        }

        /// <summary>
        /// Fills the assessments of the active pattern (as the import dialog lists them), the
        /// classes of the user's school, and one category row per SubjectCategory, whose name
        /// StudentProgress parses back; main subjects are included by default.
        /// </summary>
        void loadCombo()
        {
            IObjectSpace os = Captions.myObjectSpace;
            IList<ConstantInfo> lstConstat;
            if (Captions.CCEPattern == CCEPattern.NEP2020)
                lstConstat = os.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName in (141,121,142)"));
            else
                lstConstat = os.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName in (141) and Pattern =?", Captions.CCEPattern));
            for (int j = 0; j <= lstConstat.Count - 1; j++)
                cboAssess.Items.Add(lstConstat[j].Description);

            foreach (ClassMaster objClass in os.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId = ?", objSchoolId)).OrderBy(c => c.Hierarchy))
                cboClass.Items.Add(objClass.ClassName);

            foreach (SubjectCategory sCatagory in Enum.GetValues(typeof(SubjectCategory)))
                dataGridView1.Rows.Add(sCatagory.ToString(), sCatagory == SubjectCategory.MainSubjects, false);
            txtBestof.Text = "0";
        }

        private void cboAssess_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                IObjectSpace os = Captions.myObjectSpace;
                cboPlan.Items.Clear(); cboPlan.SelectedIndex = -1;
                if (Convert.ToString(cboAssess.SelectedItem) == "")
                    return;
                // Outside NEP2020 the constant name and current pattern are matched too, as in the combo's list.
                ConstantInfo objConstantInfo = Captions.CCEPattern == CCEPattern.NEP2020
                    ? os.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=?", cboAssess.SelectedItem))
                    : os.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=? and constantName in (141) and Pattern =?", cboAssess.SelectedItem, Captions.CCEPattern));
                if (objConstantInfo == null) return;
                // The plans of the chosen assessment for the user's school and the current year,
                // by class and section.
                var lstSelection = os.GetObjects<SectionExamPlanning>(CriteriaOperator.Parse("MasterId.Assessments=? and MasterId.SchoolId =? and MasterId.AcademicYearId =? ", objConstantInfo, objSchoolId, objCurrentAcademicYear)).OrderBy(p => p.ClassName.Hierarchy).ThenBy(p => p.SectionName.OrderNo);
                foreach (SectionExamPlanning objPlan in lstSelection)
                    cboPlan.Items.Add(objPlan.PlanningName);
            }
            catch
            {

            }
        }

        private void cboClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            IObjectSpace os = Captions.myObjectSpace;
            cboSection.Items.Clear(); cboSection.SelectedIndex = -1;
            if (Convert.ToString(cboClass.SelectedItem) == "")
                return;
            foreach (SectionMaster objSection in os.GetObjects<SectionMaster>(CriteriaOperator.Parse("ClassID.ClassName=? and ClassID.SchoolId=? and DeActive = 'false'", cboClass.SelectedItem, objSchoolId)).OrderBy(s => s.OrderNo))
                cboSection.Items.Add(objSection.SectionName);
        }

        private void cboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(cboSection.SelectedItem) == "")
                return;
            SectionMaster objSection = Captions.myObjectSpace.FindObject<SectionMaster>(CriteriaOperator.Parse("ClassID.ClassName=? and ClassID.SchoolId=? and SectionName=?", cboClass.SelectedItem, objSchoolId, cboSection.SelectedItem));
            loadSubject(objSection);
        }

        private void cboPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(cboPlan.SelectedItem) == "")
                return;
            SectionExamPlanning objPlan = Captions.myObjectSpace.FindObject<SectionExamPlanning>(CriteriaOperator.Parse("PlanningName=? and MasterId.SchoolId = ? and MasterId.AcademicYearId=?", cboPlan.SelectedItem, objSchoolId, objCurrentAcademicYear));
            if (objPlan != null)
                loadSubject(objPlan.SectionName);
        }

        /// <summary>
        /// Lists the section's main subjects; one of them may be ticked as the constant subject
        /// that always counts, the others then count by best of.
        /// </summary>
        void loadSubject(SectionMaster objSection)
        {
            dataGridView3.Rows.Clear();
            if (objSection == null) return;
            foreach (SectionSubject objSubject in Captions.myObjectSpace.GetObjects<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and SubjectCategory = ? and SubjectClosing = 'False' and Optional = 'False'", objSection, SubjectCategory.MainSubjects)).OrderBy(s => s.SlNo))
                dataGridView3.Rows.Add(objSubject.ToString(), false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            intConstantsub = 0;
            strconstantsub = "";
            foreach (DataGridViewRow dr in dataGridView3.Rows)
            {
                if (!Convert.ToBoolean(dr.Cells[1].Value)) continue;
                intConstantsub++;
                strconstantsub = Convert.ToString(dr.Cells[0].Value);
            }
            lblMsg.Text = intConstantsub > 0 ? strconstantsub + " + Best of " + txtBestof.Text : "All Subjects";
        }
    }
}
