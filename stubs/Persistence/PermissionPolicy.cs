// Stand-in for the DevExpress library: the framework's persistent security classes (PermissionPolicy users, roles and permissions; the older SecuritySystem classes).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl.PermissionPolicy
{
    [DefaultProperty("UserName")]
    public class PermissionPolicyUser : BaseObject, IAuthenticationStandardUser
    {
        string userName, storedPassword, roleKeys;
        bool isActive = true, changePasswordOnFirstLogon;
        XPCollection<PermissionPolicyRole> roles;
        public PermissionPolicyUser(Session session) : base(session) { }

        public string UserName { get { return userName; } set { SetPropertyValue("UserName", ref userName, value); } }
        public bool IsActive { get { return isActive; } set { SetPropertyValue("IsActive", ref isActive, value); } }
        public bool ChangePasswordOnFirstLogon { get { return changePasswordOnFirstLogon; } set { SetPropertyValue("ChangePasswordOnFirstLogon", ref changePasswordOnFirstLogon, value); } }
        [Browsable(false), Size(SizeAttribute.Unlimited)]
        public string StoredPassword { get { return storedPassword; } set { SetPropertyValue("StoredPassword", ref storedPassword, value); } }

        /// <summary>The user's roles; stored as the roles' keys with the user.</summary>
        public XPCollection<PermissionPolicyRole> Roles
        {
            get
            {
                if (roles == null)
                {
                    roles = new XPCollection<PermissionPolicyRole>(Session, false);
                    foreach (var k in (roleKeys ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var r = Session.GetObjectByKey<PermissionPolicyRole>(new Guid(k));
                        if (r != null) roles.Add(r);
                    }
                    roles.CollectionChanged += (s, e) => OnChanged("Roles");
                }
                return roles;
            }
        }
        [Persistent("Roles"), Browsable(false)]
        string RoleKeys { get { return roleKeys; } set { roleKeys = value; roles = null; } }

        protected override void OnSaving()
        {
            base.OnSaving();
            if (roles != null) roleKeys = string.Join(";", roles.Cast<PermissionPolicyRole>().Select(r => r.Oid.ToString()));
        }

        public bool ComparePassword(string password)
        {
            if (string.IsNullOrEmpty(storedPassword)) return string.IsNullOrEmpty(password);
            var parts = storedPassword.Split('$');
            if (parts.Length != 2) return false;
            return Hash(password ?? "", Convert.FromBase64String(parts[0])) == parts[1];
        }
        public void SetPassword(string password)
        {
            if (string.IsNullOrEmpty(password)) { StoredPassword = null; return; }
            var salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            StoredPassword = Convert.ToBase64String(salt) + "$" + Hash(password, salt);
        }
        static string Hash(string password, byte[] salt)
        {
            using (var kdf = new Rfc2898DeriveBytes(password, salt, 10000)) return Convert.ToBase64String(kdf.GetBytes(32));
        }
        public override string ToString() { return UserName; }
    }

    public class PermissionPolicyRole : BaseObject
    {
        string name; bool isAdministrative, canEditModel; SecurityPermissionPolicy policy;
        public PermissionPolicyRole(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        public bool IsAdministrative { get { return isAdministrative; } set { SetPropertyValue("IsAdministrative", ref isAdministrative, value); } }
        public bool CanEditModel { get { return canEditModel; } set { SetPropertyValue("CanEditModel", ref canEditModel, value); } }
        public SecurityPermissionPolicy PermissionPolicy { get { return policy; } set { SetPropertyValue("PermissionPolicy", ref policy, value); } }
        [Association("PermissionPolicyRole-TypePermissions"), Aggregated]
        public XPCollection<PermissionPolicyTypePermissionObject> TypePermissions { get { return GetCollection<PermissionPolicyTypePermissionObject>("TypePermissions"); } }
        /// <summary>The users that have this role.</summary>
        public IList<PermissionPolicyUser> Users
        {
            get { return new XPCollection<PermissionPolicyUser>(Session).Cast<PermissionPolicyUser>().Where(u => u.Roles.Contains(this)).ToList(); }
        }

        PermissionPolicyTypePermissionObject TypePermission(Type type)
        {
            var p = TypePermissions.Cast<PermissionPolicyTypePermissionObject>().FirstOrDefault(x => x.TargetType == type);
            if (p == null) { p = new PermissionPolicyTypePermissionObject(Session) { TargetType = type }; TypePermissions.Add(p); }
            return p;
        }
        static bool Has(string operations, string op) { return (operations ?? "").Split(';', ',').Any(x => string.Equals(x.Trim(), op, StringComparison.OrdinalIgnoreCase)); }

        public PermissionPolicyTypePermissionObject AddTypePermission<T>(string operations, SecurityPermissionState state) { return AddTypePermission(typeof(T), operations, state); }
        public PermissionPolicyTypePermissionObject AddTypePermission(Type type, string operations, SecurityPermissionState state)
        {
            var p = TypePermission(type);
            if (Has(operations, "Read")) p.ReadState = state;
            if (Has(operations, "Write")) p.WriteState = state;
            if (Has(operations, "Create")) p.CreateState = state;
            if (Has(operations, "Delete")) p.DeleteState = state;
            if (Has(operations, "Navigate")) p.NavigateState = state;
            return p;
        }
        /// <summary>Type permission that also covers the classes derived from T (checked with IsAssignableFrom).</summary>
        public PermissionPolicyTypePermissionObject AddTypePermissionsRecursively<T>(string operations, SecurityPermissionState state) { return AddTypePermission(typeof(T), operations, state); }
        public PermissionPolicyObjectPermissionsObject AddObjectPermission<T>(string operations, string criteria, SecurityPermissionState state)
        {
            var o = new PermissionPolicyObjectPermissionsObject(Session) { Criteria = criteria };
            if (Has(operations, "Read")) o.ReadState = state;
            if (Has(operations, "Write")) o.WriteState = state;
            if (Has(operations, "Delete")) o.DeleteState = state;
            if (Has(operations, "Navigate")) o.NavigateState = state;
            TypePermission(typeof(T)).ObjectPermissions.Add(o);
            return o;
        }
        public PermissionPolicyMemberPermissionsObject AddMemberPermission<T>(string operations, string members, string criteria, SecurityPermissionState state)
        {
            var m = new PermissionPolicyMemberPermissionsObject(Session) { Members = members, Criteria = criteria };
            if (Has(operations, "Read")) m.ReadState = state;
            if (Has(operations, "Write")) m.WriteState = state;
            TypePermission(typeof(T)).MemberPermissions.Add(m);
            return m;
        }
        public override string ToString() { return Name; }
    }

    public class PermissionPolicyTypePermissionObject : BaseObject
    {
        string targetTypeName; PermissionPolicyRole role;
        SecurityPermissionState? read, write, create, delete, navigate;
        public PermissionPolicyTypePermissionObject(Session session) : base(session) { }
        public string TargetTypeFullName { get { return targetTypeName; } set { SetPropertyValue("TargetTypeFullName", ref targetTypeName, value); } }
        [NonPersistent]
        public Type TargetType
        {
            get { return string.IsNullOrEmpty(targetTypeName) ? null : targetTypeName == typeof(object).FullName ? typeof(object) : TypeRegistry.Find(targetTypeName); }
            set { TargetTypeFullName = value == null ? null : value.FullName; }
        }
        [Association("PermissionPolicyRole-TypePermissions")]
        public PermissionPolicyRole Role { get { return role; } set { SetPropertyValue("Role", ref role, value); } }
        public SecurityPermissionState? ReadState { get { return read; } set { SetPropertyValue("ReadState", ref read, value); } }
        public SecurityPermissionState? WriteState { get { return write; } set { SetPropertyValue("WriteState", ref write, value); } }
        public SecurityPermissionState? CreateState { get { return create; } set { SetPropertyValue("CreateState", ref create, value); } }
        public SecurityPermissionState? DeleteState { get { return delete; } set { SetPropertyValue("DeleteState", ref delete, value); } }
        public SecurityPermissionState? NavigateState { get { return navigate; } set { SetPropertyValue("NavigateState", ref navigate, value); } }
        [Association("PermissionPolicyTypePermissionObject-MemberPermissions"), Aggregated]
        public XPCollection<PermissionPolicyMemberPermissionsObject> MemberPermissions { get { return GetCollection<PermissionPolicyMemberPermissionsObject>("MemberPermissions"); } }
        [Association("PermissionPolicyTypePermissionObject-ObjectPermissions"), Aggregated]
        public XPCollection<PermissionPolicyObjectPermissionsObject> ObjectPermissions { get { return GetCollection<PermissionPolicyObjectPermissionsObject>("ObjectPermissions"); } }
    }

    public class PermissionPolicyObjectPermissionsObject : BaseObject
    {
        string criteria; PermissionPolicyTypePermissionObject owner;
        SecurityPermissionState? read, write, delete, navigate;
        public PermissionPolicyObjectPermissionsObject(Session session) : base(session) { }
        [Size(SizeAttribute.Unlimited)] public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
        [Association("PermissionPolicyTypePermissionObject-ObjectPermissions")]
        public PermissionPolicyTypePermissionObject TypePermissionObject { get { return owner; } set { SetPropertyValue("TypePermissionObject", ref owner, value); } }
        public SecurityPermissionState? ReadState { get { return read; } set { SetPropertyValue("ReadState", ref read, value); } }
        public SecurityPermissionState? WriteState { get { return write; } set { SetPropertyValue("WriteState", ref write, value); } }
        public SecurityPermissionState? DeleteState { get { return delete; } set { SetPropertyValue("DeleteState", ref delete, value); } }
        public SecurityPermissionState? NavigateState { get { return navigate; } set { SetPropertyValue("NavigateState", ref navigate, value); } }
    }

    public class PermissionPolicyMemberPermissionsObject : BaseObject
    {
        string members, criteria; PermissionPolicyTypePermissionObject owner;
        SecurityPermissionState? read, write;
        public PermissionPolicyMemberPermissionsObject(Session session) : base(session) { }
        [Size(SizeAttribute.Unlimited)] public string Members { get { return members; } set { SetPropertyValue("Members", ref members, value); } }
        [Size(SizeAttribute.Unlimited)] public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
        [Association("PermissionPolicyTypePermissionObject-MemberPermissions")]
        public PermissionPolicyTypePermissionObject TypePermissionObject { get { return owner; } set { SetPropertyValue("TypePermissionObject", ref owner, value); } }
        public SecurityPermissionState? ReadState { get { return read; } set { SetPropertyValue("ReadState", ref read, value); } }
        public SecurityPermissionState? WriteState { get { return write; } set { SetPropertyValue("WriteState", ref write, value); } }
    }
}

namespace DevExpress.ExpressApp.Security.Strategy
{
    // The older security classes, read once by the project's updater to copy them into the PermissionPolicy classes.
    public class SecuritySystemUser : BaseObject
    {
        string userName; bool isActive = true, changePasswordOnFirstLogon;
        public SecuritySystemUser(Session session) : base(session) { }
        public string UserName { get { return userName; } set { SetPropertyValue("UserName", ref userName, value); } }
        public bool IsActive { get { return isActive; } set { SetPropertyValue("IsActive", ref isActive, value); } }
        public bool ChangePasswordOnFirstLogon { get { return changePasswordOnFirstLogon; } set { SetPropertyValue("ChangePasswordOnFirstLogon", ref changePasswordOnFirstLogon, value); } }
        [Association("SecuritySystemUser-Roles")]
        public XPCollection<SecuritySystemRole> Roles { get { return GetCollection<SecuritySystemRole>("Roles"); } }
    }
    public class SecuritySystemRole : BaseObject
    {
        string name; bool isAdministrative, canEditModel; SecuritySystemUser user; SecuritySystemRole childRole;
        public SecuritySystemRole(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        public bool IsAdministrative { get { return isAdministrative; } set { SetPropertyValue("IsAdministrative", ref isAdministrative, value); } }
        public bool CanEditModel { get { return canEditModel; } set { SetPropertyValue("CanEditModel", ref canEditModel, value); } }
        [Association("SecuritySystemUser-Roles")]
        public SecuritySystemUser User { get { return user; } set { SetPropertyValue("User", ref user, value); } }
        [Association("SecuritySystemRole-ParentRoles")]
        public SecuritySystemRole ChildRole { get { return childRole; } set { SetPropertyValue("ChildRole", ref childRole, value); } }
        [Association("SecuritySystemRole-ParentRoles")]
        public XPCollection<SecuritySystemRole> ParentRoles { get { return GetCollection<SecuritySystemRole>("ParentRoles"); } }
        [Association("SecuritySystemRole-TypePermissions"), Aggregated]
        public XPCollection<SecuritySystemTypePermissionObject> TypePermissions { get { return GetCollection<SecuritySystemTypePermissionObject>("TypePermissions"); } }
    }
    public class SecuritySystemTypePermissionObject : BaseObject
    {
        string targetTypeName; SecuritySystemRole owner; bool read, write, create, delete, navigate;
        public SecuritySystemTypePermissionObject(Session session) : base(session) { }
        public string TargetTypeFullName { get { return targetTypeName; } set { SetPropertyValue("TargetTypeFullName", ref targetTypeName, value); } }
        [NonPersistent]
        public Type TargetType { get { return string.IsNullOrEmpty(targetTypeName) ? null : TypeRegistry.Find(targetTypeName); } set { TargetTypeFullName = value == null ? null : value.FullName; } }
        [Association("SecuritySystemRole-TypePermissions")]
        public SecuritySystemRole Owner { get { return owner; } set { SetPropertyValue("Owner", ref owner, value); } }
        public bool AllowRead { get { return read; } set { SetPropertyValue("AllowRead", ref read, value); } }
        public bool AllowWrite { get { return write; } set { SetPropertyValue("AllowWrite", ref write, value); } }
        public bool AllowCreate { get { return create; } set { SetPropertyValue("AllowCreate", ref create, value); } }
        public bool AllowDelete { get { return delete; } set { SetPropertyValue("AllowDelete", ref delete, value); } }
        public bool AllowNavigate { get { return navigate; } set { SetPropertyValue("AllowNavigate", ref navigate, value); } }
        [Association("SecuritySystemTypePermissionObject-ObjectPermissions"), Aggregated]
        public XPCollection<SecuritySystemObjectPermissionsObject> ObjectPermissions { get { return GetCollection<SecuritySystemObjectPermissionsObject>("ObjectPermissions"); } }
        [Association("SecuritySystemTypePermissionObject-MemberPermissions"), Aggregated]
        public XPCollection<SecuritySystemMemberPermissionsObject> MemberPermissions { get { return GetCollection<SecuritySystemMemberPermissionsObject>("MemberPermissions"); } }
    }
    public class SecuritySystemObjectPermissionsObject : BaseObject
    {
        string criteria; SecuritySystemTypePermissionObject owner; bool read, write, delete, navigate;
        public SecuritySystemObjectPermissionsObject(Session session) : base(session) { }
        [Size(SizeAttribute.Unlimited)] public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
        [Association("SecuritySystemTypePermissionObject-ObjectPermissions")]
        public SecuritySystemTypePermissionObject Owner { get { return owner; } set { SetPropertyValue("Owner", ref owner, value); } }
        public bool AllowRead { get { return read; } set { SetPropertyValue("AllowRead", ref read, value); } }
        public bool AllowWrite { get { return write; } set { SetPropertyValue("AllowWrite", ref write, value); } }
        public bool AllowDelete { get { return delete; } set { SetPropertyValue("AllowDelete", ref delete, value); } }
        public bool AllowNavigate { get { return navigate; } set { SetPropertyValue("AllowNavigate", ref navigate, value); } }
    }
    public class SecuritySystemMemberPermissionsObject : BaseObject
    {
        string members, criteria; SecuritySystemTypePermissionObject owner; bool read, write;
        public SecuritySystemMemberPermissionsObject(Session session) : base(session) { }
        [Size(SizeAttribute.Unlimited)] public string Members { get { return members; } set { SetPropertyValue("Members", ref members, value); } }
        [Size(SizeAttribute.Unlimited)] public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
        [Association("SecuritySystemTypePermissionObject-MemberPermissions")]
        public SecuritySystemTypePermissionObject Owner { get { return owner; } set { SetPropertyValue("Owner", ref owner, value); } }
        public bool AllowRead { get { return read; } set { SetPropertyValue("AllowRead", ref read, value); } }
        public bool AllowWrite { get { return write; } set { SetPropertyValue("AllowWrite", ref write, value); } }
    }
}
