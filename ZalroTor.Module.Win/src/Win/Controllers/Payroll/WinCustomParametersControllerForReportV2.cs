/*
 * Passes the data type of the report being previewed to its custom parameters object.
 * ShowReportPreview records the type from the selected IReportDataV2 before calling the base
 * preview. The CreateCustomParametersDetailView handler then copies that type into the parameters
 * object's ReportDataType.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.ReportsV2.Win;
using ZalroTor.Module.BusinessObjects.Payroll;

namespace ZalroTor.Module.Win.Controllers.Payroll
{
        public class WinCustomParametersControllerForReportV2 : WinReportsController
        {
            private Type CurrentReportType;
            protected override void OnActivated()
            {
                base.OnActivated();
                if (View.Id != "ReportDataV2_ListView")
                    Frame.GetController<ReportServiceController>().CreateCustomParametersDetailView += Controller_CreateCustomParametersDetailView;
            }

            protected override void ShowReportPreview(SimpleActionExecuteEventArgs args)
            {
                // The type is stored before the base call so it is already set when parameter
                // views are created during the preview.
                CurrentReportType = ((IReportDataV2)args.CurrentObject).DataType;
                base.ShowReportPreview(args);
            }

            /// <summary>
            /// The cast accepts only CriteriaReportParametersObject; any other parameters object
            /// throws InvalidCastException.
            /// </summary>
            private void Controller_CreateCustomParametersDetailView(object sender, CreateCustomParametersDetailViewEventArgs args)
            {
                ((CriteriaReportParametersObject)args.ReportParametersObject).ReportDataType = CurrentReportType;
            }
        }
}
