/*
 * Gives an analysis a default pivot layout over ExamMarksEntryDetail records from the analysis's
 * session, showing marks for each student and subject. Subclasses supply the control and the
 * store. Unlike the list layout, Marks goes in the data area, which fills the cells.
 */
using DevExpress.ExpressApp.PivotChart;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraPivotGrid;

namespace ZalroTor.Module.DatabaseUpdate {
    public abstract class StudentMarksLayoutUpdaterBase {
        protected abstract IAnalysisControl CreateAnalysisControl();

        protected abstract IPivotGridSettingsStore CreatePivotGridSettingsStore(IAnalysisControl control);

        public void Update(Analysis analysis) {
            if (analysis != null) {
                if (!PivotGridSettingsHelper.HasPivotGridSettings(analysis)) {
                    var control = CreateAnalysisControl();
                    control.DataSource =
                        new AnalysisDataSource(analysis,
                            new DevExpress.Xpo.XPCollection<BusinessObjects.StudentExam.ExamMarksEntryDetail>(
                                analysis.Session));

                    // Marks and student name are looked up by path, while the subject field is
                    // added.
                    control.Fields["Marks"].Area = PivotArea.DataArea;
                    control.Fields["StudentName.StudentName.StudentName"].Area = PivotArea.RowArea;
                    control.Fields.Add("ExamMarkEntry.SubjectName.SubjectName.SubjectName", PivotArea.ColumnArea);

                    // Saving comes last, so the stored settings include all three field placements
                    // above.
                    PivotGridSettingsHelper.SavePivotGridSettings(CreatePivotGridSettingsStore(control), analysis);
                }
            }
        }
    }
}
