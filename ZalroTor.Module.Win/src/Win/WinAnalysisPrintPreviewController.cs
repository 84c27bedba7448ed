/*
 * Replaces the chart and pivot grid print previews of analysis views with a custom preview on
 * Legal paper. The header carries the school's logo, the analysis name, the view caption and the
 * criteria; the footer carries page, user and date fields. Both overrides go to one method with a
 * "PC" or "PG" flag. Only "PG" selects the pivot grid and sets its print options; any other value
 * prints the chart control.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.PivotChart.Win;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Data.Filtering;
using ZalroTor.Module.Utils;
using DevExpress.Utils;

namespace ZalroTor.Module.Win
{
    public class WinAnalysisPrintPreviewController : AnalysisPrintPreviewController
    {
        private System.ComponentModel.IContainer components = null;

        public WinAnalysisPrintPreviewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        /// <summary>
        /// Builds a print link over the chosen editor control, registers it with a new
        /// PrintingSystem, adds the header and footer, and shows the result in a preview dialog.
        /// </summary>
        private void fnShowCustomPreview(string PivotGridChart)
        {
            // Each footer part joins a fixed label with a localized page-info template, so the
            // printing system fills in the page numbers, user name and date when it renders.
            string strFooter1 = String.Concat("Pages: ", DevExpress.XtraPrinting.Localization.PreviewLocalizer.GetString(DevExpress.XtraPrinting.Localization.PreviewStringId.FooterTemplate_PageInfo_PageOfTotal));
            string strFooter2 = String.Concat("User: ", DevExpress.XtraPrinting.Localization.PreviewLocalizer.GetString(DevExpress.XtraPrinting.Localization.PreviewStringId.FooterTemplate_PageInfo_UserName));
            string strFooter3 = String.Concat("Date: ", DevExpress.XtraPrinting.Localization.PreviewLocalizer.GetString(DevExpress.XtraPrinting.Localization.PreviewStringId.FooterTemplate_PageInfo_DateTime));

            Analysis PrintPivotChart = (Analysis)View.CurrentObject;


            PrintableComponentLink link = new PrintableComponentLink();

            PrintingSystem ps = new PrintingSystem();
            ps.Links.AddRange(new object[] { link });

            if (PivotGridChart == "PG")
            {
                PivotGridControl pivotGrid = ((AnalysisEditorWin)analysisEditor).Control.PivotGrid;

                pivotGrid.OptionsPrint.PrintColumnHeaders = DefaultBoolean.True;
                pivotGrid.OptionsPrint.PrintFilterHeaders = DefaultBoolean.True;
                pivotGrid.OptionsPrint.PrintUnusedFilterFields = false;
                pivotGrid.OptionsPrint.PrintHeadersOnEveryPage = true;

                link.Component = pivotGrid;
            }
            else
                link.Component = ((AnalysisEditorWin)analysisEditor).Control.ChartControl;

            link.PaperKind = PaperKind.Legal;
            link.Margins = new Margins(20, 20, 40, 30);

            link.CreateDocument();


            // The school is found with the criteria function CurrentUserSchoolId. Its Photo is
            // added as image 0 of the link, which the header text refers to as [Image 0].
            var sMaster = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

            link.Images.Add(PhotoTo.ConvertImage(sMaster.Photo));

            PageHeaderFooter phf = (PageHeaderFooter)link.PageHeaderFooter;
            phf.IncreaseMarginsByContent = true;
            phf.Header.Font = new System.Drawing.Font("Segoe UI", AppearanceObject.DefaultFont.Size, System.Drawing.FontStyle.Bold);
            // The header has three sections and only the middle one is filled. For example,
            // analysis "Sales" in a view captioned "Analysis" gives the logo, then "Sales
            // Analysis", then "Criteria : " followed by the stored criteria.
            phf.Header.Content.AddRange(new string[] { "", String.Format("[Image 0]{0}{1} {2}{0}Criteria : {3}", Environment.NewLine, PrintPivotChart.Name, View.Caption, PrintPivotChart.Criteria), "" });
            phf.Footer.Content.AddRange(new string[] { strFooter1, strFooter2, strFooter3 });
            phf.Footer.LineAlignment = BrickAlignment.Center;

            // The document is created a second time after the header and footer are set, so the
            // preview includes them.
            link.CreateDocument();
            link.ShowPreviewDialog();

        }

        protected override void PreviewChart()
        {
            fnShowCustomPreview("PC");
        }

        protected override void PreviewPivotGrid()
        {
            fnShowCustomPreview("PG");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
