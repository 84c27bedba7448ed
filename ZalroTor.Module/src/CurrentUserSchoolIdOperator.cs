/*
 * Supplies a criteria function named CurrentUserSchoolId that returns the Oid of the School
 * assigned to the logged-on user, so filters can limit rows to that school. Register adds the one
 * shared static instance to CustomFunctionOperatorHelper, and Evaluate ignores its operands and
 * reads SecuritySystem.CurrentUser on each call.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using System;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Validation;
using ZalroTor.Module.BusinessObjects;
using DevExpress.Data.Filtering.Helpers;
using System.Windows.Forms;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.Security;
namespace ZalroTor.Module
{
    public class CurrentUserSchoolIdOperator : ICustomFunctionOperator
    {
        public const string OperatorName = "CurrentUserSchoolId";
        static CurrentUserSchoolIdOperator instance = new CurrentUserSchoolIdOperator();
        public static void Register()
        {
            CustomFunctionOperatorHelper.Register(instance);
        }

        public object Evaluate(params object[] operands)
        {
            // The result is null when nobody is logged on yet or the current user is not a
            // UserAccess.
            UserAccess User = SecuritySystem.CurrentUser as UserAccess;
            if (User != null)
            {
                // Null if the user has no School assigned, so comparisons against it match nothing.
                return User.School == null ? null : (object)User.School.Oid;
            }
            else
            {
                return null;
            }
        }

        public string Name
        {
            get { return OperatorName; }
        }

        public Type ResultType(params Type[] operands)
        {
            return typeof(Object);
        }
    }
}
