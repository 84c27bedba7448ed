// Stand-in for the DevExpress library: the reporting and printing libraries.
// Each namespace that the code imports exists here, so that its using lines resolve.
namespace DevExpress.Persistent.Base.Reports { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Native.ExtensionsProviders { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.UserDesigner { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Wizard { internal static class NamespaceMarker { } }
