// Stand-in for the DevExpress library: class and member metadata of the persistence library (XPClassInfo, XPMemberInfo, value converters).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DevExpress.Xpo.Metadata
{
    public abstract class ValueConverter
    {
        public abstract Type StorageType { get; }
        public abstract object ConvertToStorageType(object value);
        public abstract object ConvertFromStorageType(object value);
    }

    public class ImageValueConverter : ValueConverter
    {
        public override Type StorageType { get { return typeof(byte[]); } }
        public override object ConvertToStorageType(object value)
        {
            var image = value as Image;
            if (image == null) return null;
            using (var ms = new MemoryStream()) { image.Save(ms, ImageFormat.Png); return ms.ToArray(); }
        }
        public override object ConvertFromStorageType(object value)
        {
            var bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            return Image.FromStream(new MemoryStream(bytes));
        }
    }

    public class XPMemberInfo
    {
        readonly PropertyInfo property;
        readonly FieldInfo fieldInfo;
        internal XPMemberInfo(XPClassInfo owner, PropertyInfo property, FieldInfo fieldInfo)
        {
            Owner = owner; this.property = property; this.fieldInfo = fieldInfo;
            MemberInfo mi = (MemberInfo)property ?? fieldInfo;
            Name = mi.Name;
            MemberType = property != null ? property.PropertyType : fieldInfo.FieldType;
            Association = mi.GetCustomAttribute<AssociationAttribute>(true);
            IsAggregated = mi.IsDefined(typeof(AggregatedAttribute), true);
            var alias = mi.GetCustomAttribute<PersistentAliasAttribute>(true);
            AliasExpression = alias != null ? alias.AliasExpression : null;
            var key = mi.GetCustomAttribute<KeyAttribute>(true);
            IsKey = key != null;
            var vc = mi.GetCustomAttribute<ValueConverterAttribute>(true);
            Converter = vc != null ? vc.Converter : (typeof(Image).IsAssignableFrom(MemberType) ? new ImageValueConverter() : null);
            var delayed = mi.GetCustomAttribute<DelayedAttribute>(true);
            if (delayed != null && !string.IsNullOrEmpty(delayed.FieldName))
                DelayedField = FindField(property.DeclaringType, delayed.FieldName);
            var m2m = mi.GetCustomAttribute<ManyToManyAliasAttribute>(true);
            if (m2m != null) ManyToMany = m2m;
            IsCollection = MemberType != typeof(string) && MemberType != typeof(byte[]) && typeof(System.Collections.IEnumerable).IsAssignableFrom(MemberType);
            IsPersistent = ComputePersistent(mi);
        }

        internal static FieldInfo FindField(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        bool ComputePersistent(MemberInfo mi)
        {
            if (mi.IsDefined(typeof(NonPersistentAttribute), true) || AliasExpression != null || IsCollection || ManyToMany != null) return false;
            if (fieldInfo != null) return mi.IsDefined(typeof(PersistentAttribute), true);
            if (property.GetIndexParameters().Length > 0 || !property.CanRead) return false;
            return property.GetSetMethod() != null || mi.IsDefined(typeof(PersistentAttribute), true) && property.CanWrite;
        }

        public XPClassInfo Owner { get; private set; }
        public string Name { get; private set; }
        public Type MemberType { get; private set; }
        public bool IsPersistent { get; private set; }
        public bool IsKey { get; private set; }
        public bool IsAggregated { get; private set; }
        public bool IsCollection { get; private set; }
        public bool IsAssociation { get { return Association != null; } }
        public bool IsAssociationList { get { return Association != null && IsCollection; } }
        public string AliasExpression { get; private set; }
        public bool IsAliased { get { return AliasExpression != null; } }
        public AssociationAttribute Association { get; private set; }
        internal ManyToManyAliasAttribute ManyToMany { get; private set; }
        public ValueConverter Converter { get; private set; }
        internal FieldInfo DelayedField { get; private set; }
        public bool IsDelayed { get { return DelayedField != null; } }
        public bool IsReadOnly { get { return property != null && !property.CanWrite; } }
        public bool IsPublic { get { return property != null && property.GetGetMethod() != null; } }
        public string MappingField { get { var a = ((MemberInfo)property ?? fieldInfo).GetCustomAttribute<PersistentAttribute>(true); return a != null && a.MapTo != null ? a.MapTo : Name; } }
        public string DisplayName { get { var a = ((MemberInfo)property ?? fieldInfo).GetCustomAttribute<DisplayNameAttribute>(true); return a != null ? a.DisplayName : Name; } }
        public Type CollectionElementType
        {
            get
            {
                if (!IsCollection) return null;
                if (Association != null && Association.ElementType != null) return Association.ElementType;
                var t = MemberType;
                if (t.IsGenericType) return t.GetGenericArguments()[0];
                var i = t.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>));
                return i != null ? i.GetGenericArguments()[0] : typeof(object);
            }
        }
        public XPClassInfo ReferenceType { get { return IsCollection || !(typeof(PersistentBase).IsAssignableFrom(MemberType) || MemberType.IsInterface) ? null : XPClassInfo.Get(MemberType); } }
        public bool HasAttribute(Type attributeType) { return ((MemberInfo)property ?? fieldInfo).IsDefined(attributeType, true); }
        public Attribute FindAttributeInfo(Type attributeType) { return ((MemberInfo)property ?? fieldInfo).GetCustomAttribute(attributeType, true); }

        public object GetValue(object theObject)
        {
            if (DelayedField != null) return ((XPDelayedProperty)DelayedField.GetValue(theObject)).Value;
            return property != null ? property.GetValue(theObject, null) : fieldInfo.GetValue(theObject);
        }

        public void SetValue(object theObject, object value)
        {
            if (property != null && property.CanWrite) property.SetValue(theObject, value, null);
            else if (fieldInfo != null) fieldInfo.SetValue(theObject, value);
            else if (DelayedField != null) ((XPDelayedProperty)DelayedField.GetValue(theObject)).Value = value;
        }

        /// <summary>The member on the other side of the association: the reference for a collection, or the collection for a reference.</summary>
        public XPMemberInfo GetAssociatedMember()
        {
            if (Association == null) return null;
            var other = IsCollection ? XPClassInfo.Get(CollectionElementType) : XPClassInfo.Get(MemberType);
            foreach (var m in other.Members)
                if (m != this && m.Association != null && m.Association.Name == Association.Name && m.IsCollection != IsCollection) return m;
            return null;
        }

        XPMemberInfo partner;
        bool partnerFound;
        /// <summary>The collection at the other end of a many-to-many association (both ends collections), or null.</summary>
        internal XPMemberInfo ManyToManyPartner
        {
            get
            {
                if (!partnerFound && IsAssociationList)
                    partner = XPClassInfo.Get(CollectionElementType).Members.FirstOrDefault(m => m != this && m.IsAssociationList && m.Association.Name == Association.Name);
                partnerFound = true;
                return partner;
            }
        }

        public override string ToString() { return Name; }
    }

    public class XPClassInfo
    {
        static readonly Dictionary<Type, XPClassInfo> cache = new Dictionary<Type, XPClassInfo>();
        readonly Dictionary<string, XPMemberInfo> members = new Dictionary<string, XPMemberInfo>();
        readonly List<XPMemberInfo> ordered = new List<XPMemberInfo>();
        readonly Dictionary<string, XPMemberInfo> hidden = new Dictionary<string, XPMemberInfo>();

        public static XPClassInfo Get(Type type)
        {
            lock (cache)
            {
                XPClassInfo ci;
                if (!cache.TryGetValue(type, out ci)) { ci = new XPClassInfo(type); cache[type] = ci; ci.Init(); }
                return ci;
            }
        }

        XPClassInfo(Type type) { ClassType = type; }

        void Init()
        {
            var t = ClassType;
            var seen = new HashSet<string>();
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var cur = t; cur != null && cur != typeof(object); cur = cur.BaseType)
            {
                foreach (var p in cur.GetProperties(flags))
                {
                    if (p.GetIndexParameters().Length > 0 || seen.Contains(p.Name)) continue;
                    var get = p.GetGetMethod(true);
                    if (get == null || (!get.IsPublic && !p.IsDefined(typeof(PersistentAttribute), true))) continue;
                    seen.Add(p.Name);
                    Add(new XPMemberInfo(this, p, null));
                }
                foreach (var f in cur.GetFields(flags))
                    if (f.IsDefined(typeof(PersistentAttribute), true) && !seen.Contains(f.Name)) { seen.Add(f.Name); Add(new XPMemberInfo(this, null, f)); }
            }
            if (t.IsInterface)
                foreach (var i in t.GetInterfaces())
                    foreach (var p in i.GetProperties())
                        if (!seen.Contains(p.Name)) { seen.Add(p.Name); Add(new XPMemberInfo(this, p, null)); }
            KeyProperty = ordered.FirstOrDefault(m => m.IsKey) ?? FindMember("Oid");
        }

        void Add(XPMemberInfo m) { members[m.Name] = m; ordered.Add(m); }

        public Type ClassType { get; private set; }
        public string FullName { get { return ClassType.FullName; } }
        public string Name { get { return ClassType.Name; } }
        public string TableName { get { return ClassType.Name; } }
        public XPMemberInfo KeyProperty { get; private set; }
        public IEnumerable<XPMemberInfo> Members { get { return ordered; } }
        public IEnumerable<XPMemberInfo> PersistentProperties { get { return ordered.Where(m => m.IsPersistent); } }
        public IEnumerable<XPMemberInfo> CollectionProperties { get { return ordered.Where(m => m.IsAssociationList); } }
        bool? isPersistent;
        public bool IsPersistent { get { if (isPersistent == null) isPersistent = typeof(PersistentBase).IsAssignableFrom(ClassType) && !ClassType.IsDefined(typeof(NonPersistentAttribute), false) && !IsStandIn(ClassType); return isPersistent.Value; } }
        public bool IsAbstract { get { return ClassType.IsAbstract; } }
        public bool IsInterface { get { return ClassType.IsInterface; } }
        public XPClassInfo BaseClass { get { var b = ClassType.BaseType; return b == null || b == typeof(object) || IsStandIn(b) && b != typeof(DevExpress.Persistent.BaseImpl.BaseObject) ? null : Get(b); } }
        internal static bool IsStandIn(Type t) { return t.Assembly == typeof(XPClassInfo).Assembly && (t == typeof(PersistentBase) || t == typeof(XPBaseObject) || t == typeof(XPCustomObject) || t == typeof(XPObject)); }
        /// <summary>A member by name; the code's criteria and aliases also name members in another case ('oid') and other
        /// instance fields and properties, non-public ('strOldNewAdmissionStudent') or public fields ('edit'), found after the class's own members.</summary>
        public XPMemberInfo FindMember(string memberName)
        {
            XPMemberInfo m;
            if (memberName == null) return null;
            if (members.TryGetValue(memberName, out m)) return m;
            m = ordered.FirstOrDefault(x => string.Equals(x.Name, memberName, StringComparison.OrdinalIgnoreCase));
            if (m != null) return m;
            lock (hidden)
            {
                if (hidden.TryGetValue(memberName, out m)) return m;
                foreach (var flags in new[] { BindingFlags.Default, BindingFlags.IgnoreCase })
                    for (var cur = ClassType; m == null && cur != null && cur != typeof(object); cur = cur.BaseType)
                    {
                        var p = cur.GetProperty(memberName, flags | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                        var f = p == null ? cur.GetField(memberName, flags | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) : null;
                        if (p != null) m = new XPMemberInfo(this, p, null);
                        else if (f != null) m = new XPMemberInfo(this, null, f);
                    }
                return hidden[memberName] = m;
            }
        }
        public XPMemberInfo GetMember(string memberName)
        {
            var m = FindMember(memberName);
            if (m == null) throw new InvalidOperationException("Member '" + memberName + "' not found in " + FullName);
            return m;
        }
        public bool IsAssignableTo(XPClassInfo other) { return other.ClassType.IsAssignableFrom(ClassType); }
        public object CreateNewObject(Session session) { return Activator.CreateInstance(ClassType, session); }
        public object GetId(object theObject) { return KeyProperty != null ? KeyProperty.GetValue(theObject) : null; }
        public Attribute FindAttributeInfo(Type attributeType) { return ClassType.GetCustomAttributes(attributeType, true).Cast<Attribute>().FirstOrDefault(); }
        public override string ToString() { return FullName; }
    }
}

namespace DevExpress.Xpo
{
    /// <summary>Keeps a long string compressed (gzip) in storage.</summary>
    public class StringCompressionConverter : Metadata.ValueConverter
    {
        public override Type StorageType { get { return typeof(byte[]); } }
        public override object ConvertToStorageType(object value)
        {
            if (value == null) return null;
            using (var ms = new System.IO.MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress, true)) { var b = Encoding.UTF8.GetBytes((string)value); gz.Write(b, 0, b.Length); }
                return ms.ToArray();
            }
        }
        public override object ConvertFromStorageType(object value)
        {
            var bytes = value as byte[];
            if (bytes == null) return null;
            using (var gz = new GZipStream(new System.IO.MemoryStream(bytes), CompressionMode.Decompress))
            using (var r = new System.IO.StreamReader(gz, Encoding.UTF8)) return r.ReadToEnd();
        }
    }
}
