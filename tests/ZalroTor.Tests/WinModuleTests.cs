using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.Persistent.BaseImpl;
using Xunit;
using ZalroTor.Module.Win.Controllers.ReportV2;

namespace ZalroTor.Tests
{
    public class WinModuleTests
    {
        // "Convert V2" on a stored v1 report makes a v2 report of the same name and data type; run again
        // after saving, it finds the v2 report by name and makes no copy.
        [Fact]
        public void ConvertV2MakesOneV2ReportPerV1ReportName()
        {
            using (var app = new XafApplication())
            {
                IObjectSpace os = app.CreateObjectSpace();
                ReportData v1 = os.CreateObject<ReportData>();
                v1.SaveReport(new XafReport { DisplayName = "Fee Register", DataType = typeof(ReportData) });

                var controller = app.CreateController<ConvertV1toV2>();
                Window window = app.CreateWindow(TemplateContext.View, new Controller[] { controller }, false, true);
                window.SetView(app.CreateDetailView(os, v1));
                var convert = (SimpleAction)controller.Actions["ConvertV2"];
                convert.DoExecute();
                os.CommitChanges();
                convert.DoExecute();
                os.CommitChanges();

                var converted = os.GetObjects<ReportDataV2>(CriteriaOperator.Parse("DisplayName = ?", "Fee Register"));
                Assert.Single(converted);
                Assert.Equal(typeof(ReportData).FullName, converted.Single().DataTypeName);
            }
        }
    }
}
