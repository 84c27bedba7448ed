using DevExpress.ExpressApp.PivotChart;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraPivotGrid;

namespace ZalroTor.Module.DatabaseUpdate {
    /// <summary>
    /// Builds a default pivot layout that counts the student enquiries per class enquired and
    /// enquiry type. Subclasses supply the control and the settings store.
    /// </summary>
    public abstract class EnquiryAnalysisLayoutUpdaterBase {
        protected abstract IAnalysisControl CreateAnalysisControl();

        protected abstract IPivotGridSettingsStore CreatePivotGridSettingsStore(IAnalysisControl control);

        public void Update(Analysis analysis) {
            if (analysis != null) {
                if (!PivotGridSettingsHelper.HasPivotGridSettings(analysis)) {
                    var control = CreateAnalysisControl();
                    control.DataSource =
                        new AnalysisDataSource(analysis,
                            new DevExpress.Xpo.XPCollection<BusinessObjects.StudentInfo.StudentEnquiry>(
                                analysis.Session));

                    control.Fields["EnquiryNo"].Area = PivotArea.DataArea;
                    control.Fields.Add("ClassEnquired.ClassName", PivotArea.RowArea);
                    control.Fields["EnquiryTyoe"].Area = PivotArea.ColumnArea;

                    PivotGridSettingsHelper.SavePivotGridSettings(CreatePivotGridSettingsStore(control), analysis);
                }
            }
        }
    }
}
