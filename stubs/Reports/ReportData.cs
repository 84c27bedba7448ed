// Stand-in for the DevExpress library: the framework's stored report classes of DevExpress.Persistent.BaseImpl
// (ReportData for the v1 reports module, ReportDataV2 for ReportsV2). Each keeps its report's layout as bytes.
using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;

namespace DevExpress.Persistent.BaseImpl
{
    public class ReportData : BaseObject, IReportData
    {
        private string reportName;
        private string dataTypeName;
        private string parametersObjectTypeName;
        private byte[] content;

        public ReportData(Session session) : base(session) { }

        public string ReportName { get { return reportName; } set { SetPropertyValue("ReportName", ref reportName, value); } }
        /// <summary>The report's name, as the code looks reports up by "Name" as well.</summary>
        [NonPersistent]
        public string Name { get { return ReportName; } }
        public string DataTypeName { get { return dataTypeName; } set { SetPropertyValue("DataTypeName", ref dataTypeName, value); } }
        [NonPersistent]
        public Type DataType { get { return ReportTypes.Find(DataTypeName); } set { DataTypeName = value == null ? null : value.FullName; } }
        public string ParametersObjectTypeName { get { return parametersObjectTypeName; } set { SetPropertyValue("ParametersObjectTypeName", ref parametersObjectTypeName, value); } }
        [NonPersistent]
        public Type ParametersObjectType { get { return ReportTypes.Find(ParametersObjectTypeName); } set { ParametersObjectTypeName = value == null ? null : value.FullName; } }
        public byte[] Content { get { return content; } set { SetPropertyValue("Content", ref content, value); } }

        /// <summary>Builds the stored report, reading its rows through the given object space.</summary>
        public XtraReport LoadReport(IObjectSpace objectSpace)
        {
            var report = new XafReport { ObjectSpace = objectSpace, DataType = DataType };
            if (Content != null)
                using (var stream = new MemoryStream(Content))
                    report.LoadLayout(stream);
            report.DisplayName = ReportName;
            return report;
        }

        /// <summary>Stores the report's layout, name and data type.</summary>
        public void SaveReport(XafReport report)
        {
            using (var stream = new MemoryStream())
            {
                report.SaveLayout(stream);
                Content = stream.ToArray();
            }
            if (!string.IsNullOrEmpty(report.DisplayName))
                ReportName = report.DisplayName;
            if (report.DataType != null)
                DataType = report.DataType;
        }

        public override string ToString() { return ReportName; }
    }

    public class ReportDataV2 : BaseObject, IReportDataV2
    {
        private string displayName;
        private string dataTypeName;
        private string parametersObjectTypeName;
        private byte[] content;

        public ReportDataV2(Session session) : base(session) { }

        public string DisplayName { get { return displayName; } set { SetPropertyValue("DisplayName", ref displayName, value); } }
        public string DataTypeName { get { return dataTypeName; } set { SetPropertyValue("DataTypeName", ref dataTypeName, value); } }
        [NonPersistent]
        public Type DataType { get { return ReportTypes.Find(DataTypeName); } set { DataTypeName = value == null ? null : value.FullName; } }
        public string ParametersObjectTypeName { get { return parametersObjectTypeName; } set { SetPropertyValue("ParametersObjectTypeName", ref parametersObjectTypeName, value); } }
        [NonPersistent]
        public Type ParametersObjectType { get { return ReportTypes.Find(ParametersObjectTypeName); } set { ParametersObjectTypeName = value == null ? null : value.FullName; } }
        public byte[] Content { get { return content; } set { SetPropertyValue("Content", ref content, value); } }

        public override string ToString() { return DisplayName; }
    }

    /// <summary>Finds a type by full name in the loaded assemblies.</summary>
    internal static class ReportTypes
    {
        public static Type Find(string fullName)
        {
            if (string.IsNullOrEmpty(fullName))
                return null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var type = assembly.GetType(fullName);
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
