/*
 * Gives an analysis a default pivot layout over ExamMarksEntryDetail records from the analysis's
 * session, with subject names as columns and student names as rows. Subclasses supply the control
 * and the settings store. Update builds the layout on that control, then saves it into the
 * analysis through the store.
 */
using DevExpress.ExpressApp.PivotChart;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraPivotGrid;

namespace ZalroTor.Module.DatabaseUpdate {
    public abstract class StudentListForMarksLayoutUpdaterBase {
        protected abstract IAnalysisControl CreateAnalysisControl();

        protected abstract IPivotGridSettingsStore CreatePivotGridSettingsStore(IAnalysisControl control);

        public void Update(Analysis analysis) {
            if (analysis != null) {
                // Layout is built only when none is saved yet, so an existing saved layout is left
                // unchanged.
                if (!PivotGridSettingsHelper.HasPivotGridSettings(analysis)) {
                    var control = CreateAnalysisControl();
                    control.DataSource =
                        new AnalysisDataSource(analysis,
                            new DevExpress.Xpo.XPCollection<BusinessObjects.StudentExam.ExamMarksEntryDetail>(
                                analysis.Session));

                    control.Fields.Add("ExamMarkEntry.SubjectName.SubjectName.SubjectName", PivotArea.ColumnArea);
                    // The student field is looked up by its path, not added, then moved to the row
                    // area.
                    control.Fields["StudentName.StudentName.StudentName"].Area = PivotArea.RowArea;

                    PivotGridSettingsHelper.SavePivotGridSettings(CreatePivotGridSettingsStore(control), analysis);
                }
            }
        }
    }
}
