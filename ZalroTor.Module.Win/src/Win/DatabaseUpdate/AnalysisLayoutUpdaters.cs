/*
 * Supplies the Windows Forms half of three pivot layout updaters whose base classes live in the
 * shared DatabaseUpdate namespace. Each class answers the same two calls: CreateAnalysisControl
 * returns a new AnalysisControlWin, and CreatePivotGridSettingsStore wraps that control's
 * PivotGrid in a PivotGridControlSettingsStore. The cast in the second method assumes the control
 * passed in is an AnalysisControlWin, and any other IAnalysisControl throws InvalidCastException.
 */
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.PivotChart.Win;
using DevExpress.Persistent.Base;
using ZalroTor.Module.Win.Design_Report.Controller;
using ZalroTor.Module.DatabaseUpdate;
namespace ZalroTor.Module.Win.DatabaseUpdate
{
    #region ZalroTor.Module.DatabaseUpdate.EnquiryAnalysisLayoutUpdaterBase
    public class EnquiryAnalysisLayoutUpdater : EnquiryAnalysisLayoutUpdaterBase
    {
        protected override IAnalysisControl CreateAnalysisControl()
        {
            return new AnalysisControlWin();
        }

        protected override IPivotGridSettingsStore CreatePivotGridSettingsStore(IAnalysisControl control)
        {
            // A new store is created on each call and tied to the grid of the control it is given,
            // not to a cached instance.
            return new PivotGridControlSettingsStore(((AnalysisControlWin)control).PivotGrid);
        }
    }
    #endregion
    #region ZalroTor.Module.DatabaseUpdate.StudentListForMarksLayoutUpdaterBase
    public class StudentListForMarksLayoutUpdater : StudentListForMarksLayoutUpdaterBase
    {
        protected override IAnalysisControl CreateAnalysisControl()
        {
            return new AnalysisControlWin();
        }

        protected override IPivotGridSettingsStore CreatePivotGridSettingsStore(IAnalysisControl control)
        {
            return new PivotGridControlSettingsStore(((AnalysisControlWin)control).PivotGrid);
        }
    }
    #endregion
    #region ZalroTor.Module.DatabaseUpdate.StudentMarksLayoutUpdaterBase
    public class StudentMarksAnalysisLayoutUpdater : StudentMarksLayoutUpdaterBase
    {
        protected override IAnalysisControl CreateAnalysisControl()
        {
            return new AnalysisControlWin();
        }

        protected override IPivotGridSettingsStore CreatePivotGridSettingsStore(IAnalysisControl control)
        {
            return new PivotGridControlSettingsStore(((AnalysisControlWin)control).PivotGrid);
        }
    }
    #endregion
}
