/*
 * Extends the XAF permission-policy user with an IsAdmin flag computed from the user's roles.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    public class UserAccounts : PermissionPolicyUser
    {
        public UserAccounts(Session session) : base(session) { }
        public bool IsAdmin
        {
            get
            {
                // Evaluates the criteria against this user: true when any linked role has
                // IsAdministrative set or is named SecurityStrategy.AdministratorRoleName; with no
                // setter it is recalculated on each read and nothing is stored.
                return Convert.ToBoolean(Evaluate(CriteriaOperator.Or(CriteriaOperator.Parse("Roles[IsAdministrative=?]", true), CriteriaOperator.Parse("Roles[Name=?]", SecurityStrategy.AdministratorRoleName))));
            }
        }
    }

}
