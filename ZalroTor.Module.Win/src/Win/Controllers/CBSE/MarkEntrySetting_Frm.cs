using System;
using System.Collections.Generic;
using System.Data;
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
    public partial class MarkEntrySetting_Frm : DevExpress.XtraEditors.XtraForm
    {
        School objSchoolId;
        AcademicYearMaster objCurrentAcademicYear;
        public MarkEntrySetting_Frm()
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
        /// Fills the classes of the user's school, the assessments of the active pattern (as the
        /// import dialog lists them) and the four scales MarkEntrySettingGen matches by name.
        /// </summary>
        void loadCombo()
        {
            IObjectSpace os = Captions.myObjectSpace;
            cboClass.Properties.Items.Clear(); cboClass.SelectedIndex = -1;
            foreach (ClassMaster objClass in os.GetObjects<ClassMaster>(CriteriaOperator.Parse("SchoolId = ?", objSchoolId)).OrderBy(c => c.Hierarchy))
                cboClass.Properties.Items.Add(objClass.ClassName);

            cboAssess.Properties.Items.Clear(); cboAssess.SelectedIndex = -1;
            IList<ConstantInfo> lstConstat;
            if (Captions.CCEPattern == CCEPattern.NEP2020)
                lstConstat = os.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName in (141,121,142)"));
            else
                lstConstat = os.GetObjects<ConstantInfo>(CriteriaOperator.Parse("constantName in (141) and Pattern =?", Captions.CCEPattern));
            for (int j = 0; j <= lstConstat.Count - 1; j++)
                cboAssess.Properties.Items.Add(lstConstat[j].Description);

            cboScaleType.Properties.Items.Clear();
            cboScaleType.Properties.Items.AddRange(new object[] { PointScale.FiveBandAlpha.ToString(), PointScale.Marks.ToString(), PointScale.ThreebandAlpha.ToString(), PointScale.TwoBandAlpha.ToString() });
        }

        /// <summary>
        /// Lists one row per section planning of the chosen class and assessment, subject of that
        /// section and scholastic area of the subject's rubrics for the class, with the maximum
        /// mark and exam date already set for that planning and subject (else the area's
        /// conversion mark and the assessment's first day). MarkEntrySettingGen reads the ticked
        /// rows by the field names of the hidden Oid columns.
        /// </summary>
        private void cboClassAssess_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                gridControl1.DataSource = null;
                if (Convert.ToString(cboClass.SelectedItem) == "" || Convert.ToString(cboAssess.SelectedItem) == "")
                    return;
                IObjectSpace os = Captions.myObjectSpace;
                // Outside NEP2020 the constant name and current pattern are matched too, as in the combo's list.
                ConstantInfo objConstantInfo = Captions.CCEPattern == CCEPattern.NEP2020
                    ? os.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=?", cboAssess.SelectedItem))
                    : os.FindObject<ConstantInfo>(CriteriaOperator.Parse("Description=? and constantName in (141) and Pattern =?", cboAssess.SelectedItem, Captions.CCEPattern));
                DataTable dtPlan = new DataTable();
                dtPlan.Columns.Add("Select", typeof(bool));
                dtPlan.Columns.Add("Planning", typeof(string));
                dtPlan.Columns.Add("Subject", typeof(string));
                dtPlan.Columns.Add("ScholasticArea", typeof(string));
                dtPlan.Columns.Add("Mark", typeof(double));
                dtPlan.Columns.Add("ExamPlanDate", typeof(DateTime));
                dtPlan.Columns.Add("PlanningOid", typeof(Guid));
                dtPlan.Columns.Add("SubjectOid", typeof(Guid));
                dtPlan.Columns.Add("ScholasticAreaOid", typeof(Guid));
                var lstPlanning = os.GetObjects<SectionExamPlanning>(CriteriaOperator.Parse("MasterId.ClassName.ClassName=? and MasterId.Assessments=? and MasterId.SchoolId =? and MasterId.AcademicYearId =? ", cboClass.SelectedItem, objConstantInfo, objSchoolId, objCurrentAcademicYear)).OrderBy(p => p.SectionName.OrderNo);
                foreach (SectionExamPlanning objPlan in lstPlanning)
                {
                    foreach (SectionSubject objSubject in os.GetObjects<SectionSubject>(CriteriaOperator.Parse("SectionName = ? and SubjectClosing = 'False'", objPlan.SectionName)).OrderBy(s => s.SlNo))
                    {
                        MarkEntrySetting objSetting = os.FindObject<MarkEntrySetting>(CriteriaOperator.Parse("PlanningName=? and SubjectName=?", objPlan, objSubject));
                        List<ERPMaster> lstArea = new List<ERPMaster>();
                        foreach (RubricsClassDetails objRubric in os.GetObjects<RubricsClassDetails>(CriteriaOperator.Parse("ClassName=? and RubricSubject.SubjectName=? and RubricSubject.Rubrics.Pattern =?", objPlan.ClassName, objSubject.SubjectName, Captions.CCEPattern)))
                        {
                            ERPMaster objArea = objRubric.RubricSubject.ScholasticArea;
                            if (objArea == null || lstArea.Contains(objArea)) continue;
                            lstArea.Add(objArea);
                            MarkEntrySettingDetail objDetail = objSetting == null ? null : os.FindObject<MarkEntrySettingDetail>(CriteriaOperator.Parse("MasterId=? and ScholasticArea=?", objSetting, objArea));
                            dtPlan.Rows.Add(false, objPlan.PlanningName, objSubject.SubjectName.SubjectName, objArea.Description,
                                objDetail == null ? objArea.ConversionMark : objDetail.ExamMarks,
                                objSetting == null ? objPlan.MasterId.AssessmentFromDate : objSetting.ExamPlanDate,
                                objPlan.Oid, objSubject.Oid, objArea.Oid);
                        }
                    }
                }
                gridControl1.DataSource = dtPlan;
                gridView1.Columns["PlanningOid"].Visible = false;
                gridView1.Columns["SubjectOid"].Visible = false;
                gridView1.Columns["ScholasticAreaOid"].Visible = false;
            }
            catch
            {

            }
        }
    }
}
