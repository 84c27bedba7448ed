using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Win
{
    /// <summary>
    /// The application: the core module, the WinForms module and the report modules, with the module's own logon
    /// (CustomLogonParameters, CustomAuthentication) under the security system.
    /// </summary>
    public class ZalroTorWindowsFormsApplication : WinApplication
    {
        public ZalroTorWindowsFormsApplication()
        {
            ApplicationName = "ZalroTor";
            Title = "ZalroTor";
            Modules.Add(new ZalroTorModule());
            Modules.Add(new ZalroTor.Module.Win.ZalroTorWindowsFormsModule());
            Modules.Add(new DevExpress.ExpressApp.ReportsV2.Win.ReportsWindowsFormsModuleV2());
            Modules.Add(new DevExpress.ExpressApp.Reports.Win.ReportsWindowsFormsModule());
            Security = new SecurityStrategyComplex(typeof(UserAccess), typeof(PermissionPolicyRole), new CustomAuthentication());
            // The logon parameters list schools, years and users through the logon window's object space.
            CreateCustomLogonWindowObjectSpace += (sender, e) =>
            {
                e.ObjectSpace = CreateObjectSpace();
                ((CustomLogonParameters)e.LogonParameters).ObjectSpace = e.ObjectSpace;
            };
        }
    }
}
