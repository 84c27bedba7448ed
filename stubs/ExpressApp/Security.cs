// Stand-in for the DevExpress library: the application framework's security system (authentication, current user, CurrentUserId()).
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Security;

namespace DevExpress.ExpressApp
{
    public interface ISecurityStrategyBase
    {
        AuthenticationBase Authentication { get; }
        object User { get; }
        string UserName { get; }
        object UserId { get; }
        bool IsAuthenticated { get; }
        Type UserType { get; }
        object LogonParameters { get; }
        void Logon(IObjectSpace objectSpace);
        void Logoff();
    }

    /// <summary>The signed-in user of the running application.</summary>
    public static class SecuritySystem
    {
        public static ISecurityStrategyBase Instance { get; private set; }
        public static void SetInstance(ISecurityStrategyBase instance) { Instance = instance; }
        public static object CurrentUser => Instance?.User;
        public static string CurrentUserName => Instance?.UserName;
        public static object CurrentUserId => Instance?.UserId;
        public static object LogonParameters => Instance?.LogonParameters;
        public static Type UserType => Instance?.UserType;
        public static bool IsAuthenticated => Instance != null && Instance.IsAuthenticated;
    }

    /// <summary>The criteria function CurrentUserId(): the key of the signed-in user.</summary>
    public class CurrentUserIdOperator : ICustomFunctionOperator
    {
        public const string OperatorName = "CurrentUserId";
        static readonly CurrentUserIdOperator instance = new CurrentUserIdOperator();
        static bool registered;
        public static void Register()
        {
            if (registered) return;
            registered = true;
            CustomFunctionOperatorHelper.Register(instance);
        }
        public string Name => OperatorName;
        public object Evaluate(params object[] operands) => SecuritySystem.CurrentUserId;
        public Type ResultType(params Type[] operands) => typeof(object);
    }
}

namespace DevExpress.ExpressApp.Security
{
    public enum SecurityPermissionState { Allow, Deny }
    public enum SecurityPermissionPolicy { DenyAllByDefault, ReadOnlyAllByDefault, AllowAllByDefault }

    /// <summary>Checks logon parameters and returns the user who signs in.</summary>
    public abstract class AuthenticationBase
    {
        public abstract object Authenticate(IObjectSpace objectSpace);
        public virtual void Logoff() { }
        public virtual void ClearSecuredLogonParameters() { }
        public virtual IList<Type> GetBusinessClasses() => new Type[0];
        public virtual bool AskLogonParametersViaUI => false;
        public virtual object LogonParameters => null;
        public virtual bool IsLogoffEnabled => false;
        public virtual void SetLogonParameters(object logonParameters) { }
        public Type UserType { get; set; }
    }

    /// <summary>Marks an authentication by user name and password.</summary>
    public interface IAuthenticationStandard { }

    public class AuthenticationException : Exception
    {
        public AuthenticationException(string userName) : base("Logon failed for " + userName) { UserName = userName; }
        public AuthenticationException(string userName, string message) : base(message) { UserName = userName; }
        public string UserName { get; }
    }

    /// <summary>Security by users and roles; logon goes through the authentication.</summary>
    public class SecurityStrategy : ISecurityStrategyBase
    {
        public const string AdministratorRoleName = "Administrators";
        public SecurityStrategy(Type userType, Type roleType, AuthenticationBase authentication)
        {
            UserType = userType; RoleType = roleType; Authentication = authentication;
            if (authentication != null && authentication.UserType == null) authentication.UserType = userType;
        }
        public AuthenticationBase Authentication { get; set; }
        public Type UserType { get; set; }
        public Type RoleType { get; set; }
        public object User { get; private set; }
        public object UserId { get; private set; }
        public string UserName => User?.GetType().GetProperty("UserName")?.GetValue(User, null) as string;
        public bool IsAuthenticated => User != null;
        public object LogonParameters => Authentication?.LogonParameters;
        public SecurityPermissionPolicy PermissionPolicy { get; set; }
        public event EventHandler<EventArgs> LoggedOn;

        /// <summary>Authenticates; the returned user becomes the current user, else the logon fails.</summary>
        public virtual void Logon(IObjectSpace objectSpace)
        {
            var user = Authentication.Authenticate(objectSpace);
            if (user == null || user is bool) throw new AuthenticationException(null, "Logon failed.");
            User = user;
            UserId = objectSpace.GetKeyValue(user);
            Authentication.ClearSecuredLogonParameters();
            LoggedOn?.Invoke(this, EventArgs.Empty);
        }
        public virtual void Logoff()
        {
            Authentication?.Logoff();
            User = null; UserId = null;
        }
    }

    public class SecurityStrategyComplex : SecurityStrategy
    {
        public SecurityStrategyComplex(Type userType, Type roleType, AuthenticationBase authentication) : base(userType, roleType, authentication) { }
        public SecurityStrategyComplex() : base(null, null, null) { }
        public bool AllowAnonymousAccess { get; set; }
    }

    /// <summary>Security modules that the application names among its required modules.</summary>
    public sealed class SecurityModule : ModuleBase { }
}
