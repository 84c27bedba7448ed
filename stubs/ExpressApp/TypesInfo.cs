// Stand-in for the DevExpress library: the application framework's type information and domain components (DevExpress.ExpressApp.DC).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp.DC
{
    public interface ITypesInfo
    {
        ITypeInfo FindTypeInfo(Type type);
        ITypeInfo FindTypeInfo(string typeName);
        IEnumerable<ITypeInfo> PersistentTypes { get; }
    }

    public interface ITypeInfo
    {
        Type Type { get; }
        string Name { get; }
        string FullName { get; }
        bool IsInterface { get; }
        bool IsAbstract { get; }
        bool IsPersistent { get; }
        bool IsDomainComponent { get; }
        ITypeInfo Base { get; }
        IMemberInfo KeyMember { get; }
        IEnumerable<IMemberInfo> Members { get; }
        IEnumerable<IMemberInfo> OwnMembers { get; }
        IEnumerable<ITypeInfo> Implementors { get; }
        IMemberInfo FindMember(string name);
        T FindAttribute<T>() where T : Attribute;
        bool IsAssignableFrom(ITypeInfo info);
    }

    public interface IMemberInfo
    {
        string Name { get; }
        string BindingName { get; }
        string DisplayName { get; }
        Type MemberType { get; }
        ITypeInfo MemberTypeInfo { get; }
        ITypeInfo Owner { get; }
        bool IsReadOnly { get; }
        bool IsVisible { get; }
        bool IsPersistent { get; }
        bool IsList { get; }
        ITypeInfo ListElementTypeInfo { get; }
        Type ListElementType { get; }
        object GetValue(object obj);
        void SetValue(object obj, object value);
        T FindAttribute<T>() where T : Attribute;
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class XafDisplayNameAttribute : Attribute
    {
        public XafDisplayNameAttribute(string displayName) { DisplayName = displayName; }
        public string DisplayName { get; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class XafDefaultPropertyAttribute : Attribute
    {
        public XafDefaultPropertyAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All, Inherited = true)]
    public sealed class DomainComponentAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class DomainLogicAttribute : Attribute
    {
        public DomainLogicAttribute(Type interfaceType) { InterfaceType = interfaceType; }
        public Type InterfaceType { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NonPersistentDcAttribute : Attribute
    {
        public NonPersistentDcAttribute() { }
        public NonPersistentDcAttribute(bool isNonPersistent) { IsNonPersistent = isNonPersistent; }
        public bool IsNonPersistent { get; } = true;
    }

    /// <summary>A domain-component property computed from a criteria expression.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class CalculatedAttribute : Attribute
    {
        public CalculatedAttribute(string expression) { Expression = expression; }
        public string Expression { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class FieldSizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public FieldSizeAttribute(int size) { Size = size; }
        public int Size { get; }
    }

    /// <summary>The class generated for a domain-component interface (DevExpress.ExpressApp.DC.GeneratedClasses), found by reflection.</summary>
    public static class DomainComponentResolver
    {
        const string GeneratedNamespace = "DevExpress.ExpressApp.DC.GeneratedClasses";
        static readonly Dictionary<Type, Type> cache = new Dictionary<Type, Type>();
        /// <summary>Loads the assembly of the generated classes when the program has it beside itself and nothing has loaded it yet.</summary>
        public static void LoadGeneratedClasses()
        {
            if (AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == GeneratedNamespace)) return;
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GeneratedNamespace + ".dll"))) Assembly.Load(GeneratedNamespace);
        }
        public static Type Resolve(Type type)
        {
            if (type == null || !type.IsInterface) return type;
            lock (cache)
            {
                if (cache.TryGetValue(type, out Type found) && found != null) return found;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (var t in types)
                        if (t.IsClass && !t.IsAbstract && t.Namespace == GeneratedNamespace && type.IsAssignableFrom(t)
                            && (found == null || t.Name == type.Name.Substring(1))) found = t;
                }
                if (found != null) cache[type] = found;
                return found ?? type;
            }
        }
    }

    sealed class TypeInfo : ITypeInfo
    {
        readonly XafTypesInfo owner;
        List<IMemberInfo> members;
        internal TypeInfo(XafTypesInfo owner, Type type) { this.owner = owner; Type = type; }
        public Type Type { get; }
        public string Name => Type.Name;
        public string FullName => Type.FullName;
        public bool IsInterface => Type.IsInterface;
        public bool IsAbstract => Type.IsAbstract;
        public bool IsDomainComponent => Type.IsDefined(typeof(DomainComponentAttribute), true);
        public bool IsPersistent
        {
            get
            {
                if (IsDomainComponent) return !Type.IsDefined(typeof(NonPersistentDcAttribute), true);
                return typeof(DevExpress.Xpo.PersistentBase).IsAssignableFrom(Type) && DevExpress.Xpo.Metadata.XPClassInfo.Get(Type).IsPersistent;
            }
        }
        public ITypeInfo Base => Type.BaseType == null ? null : owner.FindTypeInfo(Type.BaseType);
        public IMemberInfo KeyMember => Members.FirstOrDefault(m => ((MemberInfo)m).IsKey) ?? FindMember("Oid");
        public IEnumerable<IMemberInfo> Members
        {
            get
            {
                if (members == null)
                {
                    var props = Type.IsInterface
                        ? new[] { Type }.Concat(Type.GetInterfaces()).SelectMany(i => i.GetProperties())
                        : Type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    members = props.GroupBy(p => p.Name).Select(g => (IMemberInfo)new MemberInfo(this, g.First())).ToList();
                }
                return members;
            }
        }
        public IEnumerable<IMemberInfo> OwnMembers => Members.Where(m => ((MemberInfo)m).Property.DeclaringType == Type);
        public IEnumerable<ITypeInfo> Implementors => owner.RegisteredTypes.Where(t => t != this && Type.IsAssignableFrom(t.Type) && !t.Type.IsInterface);
        public IMemberInfo FindMember(string name)
        {
            if (name == null) return null;
            int dot = name.IndexOf('.');
            if (dot < 0) return Members.FirstOrDefault(m => m.Name == name);
            var first = FindMember(name.Substring(0, dot));
            return first?.MemberTypeInfo.FindMember(name.Substring(dot + 1));
        }
        public T FindAttribute<T>() where T : Attribute => (T)Type.GetCustomAttributes(typeof(T), true).FirstOrDefault();
        public bool IsAssignableFrom(ITypeInfo info) => info != null && Type.IsAssignableFrom(info.Type);
        public override string ToString() => FullName;
    }

    sealed class MemberInfo : IMemberInfo
    {
        internal MemberInfo(TypeInfo owner, PropertyInfo property) { Owner = owner; Property = property; }
        internal PropertyInfo Property { get; }
        internal bool IsKey => Property.GetCustomAttributes(true).Any(a => a.GetType().Name == "KeyAttribute");
        public string Name => Property.Name;
        public string BindingName => Property.Name;
        public string DisplayName => Utils.CaptionHelper.GetDisplayName(Property);
        public Type MemberType => Property.PropertyType;
        public ITypeInfo MemberTypeInfo => XafTypesInfo.Instance.FindTypeInfo(MemberType);
        public ITypeInfo Owner { get; }
        public bool IsReadOnly => !Property.CanWrite;
        public bool IsVisible => !Property.GetCustomAttributes(typeof(System.ComponentModel.BrowsableAttribute), true).Cast<System.ComponentModel.BrowsableAttribute>().Any(b => !b.Browsable);
        public bool IsPersistent => Owner.IsPersistent && Property.CanWrite && !Property.GetCustomAttributes(true).Any(a => a.GetType().Name == "NonPersistentAttribute");
        public bool IsList => ListElementType != null;
        public Type ListElementType
        {
            get
            {
                if (MemberType == typeof(string)) return null;
                var list = MemberType.GetInterfaces().Concat(new[] { MemberType })
                    .FirstOrDefault(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(IEnumerable<>)));
                return list?.GetGenericArguments()[0];
            }
        }
        public ITypeInfo ListElementTypeInfo => ListElementType == null ? null : XafTypesInfo.Instance.FindTypeInfo(ListElementType);
        public object GetValue(object obj) => obj == null ? null : Property.GetValue(obj, null);
        public void SetValue(object obj, object value) => Property.SetValue(obj, value, null);
        /// <summary>The member's attribute, or, on a domain component's generated class, that of the interface member it implements.</summary>
        public T FindAttribute<T>() where T : Attribute => (T)Property.GetCustomAttributes(typeof(T), true).FirstOrDefault()
            ?? Property.DeclaringType.GetInterfaces().Where(i => i.IsDefined(typeof(DomainComponentAttribute), true)).Select(i => i.GetProperty(Name)?.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T).FirstOrDefault(a => a != null);
        public override string ToString() => Name;
    }
}

namespace DevExpress.ExpressApp.DC.ClassGeneration
{
    /// <summary>Receives the property changes of a domain component's generated class.</summary>
    public interface IPropertyChangeNotificationReceiver
    {
        void PropertyChanging(string propertyName, object newValue);
        void PropertyChanged(string propertyName, object oldValue, object newValue);
    }

    /// <summary>A part of a domain component shared by several components: it knows the entity it belongs to.</summary>
    public interface ISharedPart
    {
        object Entity { get; }
    }

    /// <summary>The link object of a many-to-many association between two domain components.</summary>
    public abstract class DCIntermediateObject : DevExpress.ExpressApp.DC.DCBaseObject
    {
        protected DCIntermediateObject(DevExpress.Xpo.Session session) : base(session) { }
        public abstract object LeftObject { get; }
        public abstract Type LeftObjectType { get; }
        public abstract object RightObject { get; }
        public abstract Type RightObjectType { get; }
    }
}

namespace DevExpress.ExpressApp
{
    /// <summary>Type information of every class the modules export.</summary>
    public class XafTypesInfo : ITypesInfo
    {
        public static XafTypesInfo Instance { get; } = new XafTypesInfo();
        readonly Dictionary<Type, DC.TypeInfo> types = new Dictionary<Type, DC.TypeInfo>();
        internal IEnumerable<ITypeInfo> RegisteredTypes { get { lock (types) return types.Values.ToList(); } }
        public ITypeInfo FindTypeInfo(Type type)
        {
            if (type == null) return null;
            lock (types)
            {
                if (!types.TryGetValue(type, out var info)) types[type] = info = new DC.TypeInfo(this, type);
                return info;
            }
        }
        public ITypeInfo FindTypeInfo(string typeName)
        {
            lock (types)
            {
                var found = types.Values.FirstOrDefault(t => t.FullName == typeName) ?? types.Values.FirstOrDefault(t => t.Name == typeName);
                if (found != null) return found;
            }
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(t => t != null);
            return FindTypeInfo(type);
        }
        public IEnumerable<ITypeInfo> PersistentTypes => RegisteredTypes.Where(t => t.IsPersistent);
        public void RegisterEntity(Type type) => FindTypeInfo(type);
    }
}
