using System.Data.Common;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;
using ZalroTor.Module;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Controllers;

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
            // The module's raw SQL (Func) runs on the database of the connection string, without XPO's provider key,
            // in the dialect of the provider it names; the receipt criteria function reads through the data layer.
            SetupComplete += (sender, e) =>
            {
                var connection = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                connection.TryGetValue("XpoProvider", out object provider);
                connection.Remove("XpoProvider");
                Captions.ConnectionString = connection.ConnectionString;
                if ("MSSqlServer".Equals(provider)) Captions.DBF = DBFormat.Sql;
                else if ("MySql".Equals(provider)) Captions.DBF = DBFormat.MySql;
                CurrentReceiptOperator.DefaultDataLayer = XpoDefault.DataLayer;
            };
            // The module's helpers and session criteria functions read the current data through Captions.
            LoggedOn += (sender, e) => Captions.myObjectSpace = CreateObjectSpace();
        }

        // Closing the program stamps the logout time of the session's UserTracking row.
        protected override ShowViewStrategyBase CreateDefaultShowViewStrategy()
        {
            return new MyShowViewStrategy(this);
        }
    }
}
