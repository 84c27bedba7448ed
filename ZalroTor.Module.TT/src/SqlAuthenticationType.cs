using System.Web;
using System.Security.Cryptography;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using DevExpress.ExpressApp.Security;
using Microsoft.SqlServer;
using System.Reflection;
using Microsoft.SqlServer.Management.Smo.Agent;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Win is the first member, so default(SqlAuthenticationType) and an unset field are Win.
    /// </summary>
    public enum SqlAuthenticationType { Win, Sql }
}
