// Stand-in for the DevExpress library: the framework's persistent base classes (BaseObject, DCBaseObject, FileData, Analysis, audit trail items, old security classes).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public enum OidInitializationMode { OnSaving, AfterConstruction }

    /// <summary>Persistent object with a Guid key, assigned when the object is made.</summary>
    [NonPersistent]
    public abstract class BaseObject : XPCustomObject
    {
        Guid oid;
        protected BaseObject() { }
        protected BaseObject(Session session) : base(session) { }
        protected BaseObject(Session session, Xpo.Metadata.XPClassInfo classInfo) : base(session, classInfo) { }
        public static OidInitializationMode OidInitializationMode = OidInitializationMode.AfterConstruction;
        [Key(true), Browsable(false)]
        public Guid Oid { get { return oid; } set { SetPropertyValue("Oid", ref oid, value); } }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            if (OidInitializationMode == OidInitializationMode.AfterConstruction && oid == Guid.Empty) oid = XpoDefault.NewGuid();
        }
        public override string ToString()
        {
            var dp = GetType().GetCustomAttributes(typeof(DefaultPropertyAttribute), true).Cast<DefaultPropertyAttribute>().FirstOrDefault();
            if (dp != null && ClassInfo.FindMember(dp.Name) != null) { var v = GetMemberValue(dp.Name); return v == null ? "" : v.ToString(); }
            return base.ToString();
        }
    }

    /// <summary>Base of the classes generated for domain-component interfaces.</summary>
    [NonPersistent]
    public abstract class DCBaseObject : BaseObject
    {
        protected DCBaseObject(Session session) : base(session) { }
    }

    /// <summary>A stored address (a student's doctor's address refers to one).</summary>
    public class Address : BaseObject
    {
        public Address(Session session) : base(session) { }
    }

    public class FileData : BaseObject
    {
        string fileName = ""; byte[] content; int size;
        public FileData(Session session) : base(session) { }
        [Size(260)] public string FileName { get { return fileName; } set { SetPropertyValue("FileName", ref fileName, value); } }
        public int Size { get { return size; } set { SetPropertyValue("Size", ref size, value); } }
        [Delayed] public byte[] Content { get { return content; } set { size = value == null ? 0 : value.Length; SetPropertyValue("Content", ref content, value); } }
        public void LoadFromStream(string fileName, Stream stream)
        {
            FileName = fileName;
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); Content = ms.ToArray(); }
        }
        public void SaveToStream(Stream stream) { if (content != null) stream.Write(content, 0, content.Length); }
        public void Clear() { Content = null; FileName = ""; }
        public override string ToString() { return FileName; }
    }

    public class Analysis : BaseObject
    {
        string name, criteria, objectTypeName, dimensionPropertiesString; byte[] chartSettingsContent, pivotGridSettingsContent;
        public Analysis(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        [Size(SizeAttribute.Unlimited)] public string Criteria { get { return criteria; } set { SetPropertyValue("Criteria", ref criteria, value); } }
        public string ObjectTypeName { get { return objectTypeName; } set { SetPropertyValue("ObjectTypeName", ref objectTypeName, value); } }
        [Size(SizeAttribute.Unlimited)] public string DimensionPropertiesString { get { return dimensionPropertiesString; } set { SetPropertyValue("DimensionPropertiesString", ref dimensionPropertiesString, value); } }
        public byte[] ChartSettingsContent { get { return chartSettingsContent; } set { SetPropertyValue("ChartSettingsContent", ref chartSettingsContent, value); } }
        public byte[] PivotGridSettingsContent { get { return pivotGridSettingsContent; } set { SetPropertyValue("PivotGridSettingsContent", ref pivotGridSettingsContent, value); } }
        [NonPersistent]
        public Type DataType
        {
            get { return string.IsNullOrEmpty(objectTypeName) ? null : TypeRegistry.Find(objectTypeName); }
            set { ObjectTypeName = value == null ? null : value.FullName; }
        }
    }

    public class Country : BaseObject
    {
        string name, phoneCode;
        public Country(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        public string PhoneCode { get { return phoneCode; } set { SetPropertyValue("PhoneCode", ref phoneCode, value); } }
        public override string ToString() { return Name; }
    }

    /// <summary>The user of the framework's simple security.</summary>
    public class SecurityUser : BaseObject
    {
        string userName; bool isActive = true;
        public SecurityUser(Session session) : base(session) { }
        public string UserName { get { return userName; } set { SetPropertyValue("UserName", ref userName, value); } }
        public bool IsActive { get { return isActive; } set { SetPropertyValue("IsActive", ref isActive, value); } }
    }

    /// <summary>Weak reference to an audited object: its class and key.</summary>
    public class AuditedObjectWeakReference : BaseObject
    {
        string targetType, targetKey, displayName;
        public AuditedObjectWeakReference(Session session) : base(session) { }
        public string TargetTypeName { get { return targetType; } set { SetPropertyValue("TargetTypeName", ref targetType, value); } }
        public string TargetKey { get { return targetKey; } set { SetPropertyValue("TargetKey", ref targetKey, value); } }
        public string DisplayName { get { return displayName; } set { SetPropertyValue("DisplayName", ref displayName, value); } }
        [Association("AuditedObjectWeakReference-AuditDataItemPersistent")]
        public XPCollection<AuditDataItemPersistent> AuditDataItems { get { return GetCollection<AuditDataItemPersistent>("AuditDataItems"); } }

        /// <summary>The audit items recorded for the object, newest first.</summary>
        public static XPCollection<AuditDataItemPersistent> GetAuditTrail(Session session, object obj)
        {
            var key = session.GetKeyValue(obj);
            return new XPCollection<AuditDataItemPersistent>(session,
                CriteriaOperator.Parse("AuditedObject.TargetTypeName = ? And AuditedObject.TargetKey = ?", obj.GetType().FullName, key == null ? null : key.ToString()),
                new SortProperty("ModifiedOn", Xpo.DB.SortingDirection.Descending));
        }
    }

    public class AuditDataItemPersistent : BaseObject
    {
        DateTime modifiedOn; string userName, operationType, propertyName, oldValue, newValue, description; AuditedObjectWeakReference auditedObject;
        public AuditDataItemPersistent(Session session) : base(session) { }
        public DateTime ModifiedOn { get { return modifiedOn; } set { SetPropertyValue("ModifiedOn", ref modifiedOn, value); } }
        public string UserName { get { return userName; } set { SetPropertyValue("UserName", ref userName, value); } }
        public string OperationType { get { return operationType; } set { SetPropertyValue("OperationType", ref operationType, value); } }
        public string PropertyName { get { return propertyName; } set { SetPropertyValue("PropertyName", ref propertyName, value); } }
        [Size(SizeAttribute.Unlimited)] public string OldValue { get { return oldValue; } set { SetPropertyValue("OldValue", ref oldValue, value); } }
        [Size(SizeAttribute.Unlimited)] public string NewValue { get { return newValue; } set { SetPropertyValue("NewValue", ref newValue, value); } }
        [Size(SizeAttribute.Unlimited)] public string Description { get { return description; } set { SetPropertyValue("Description", ref description, value); } }
        [Association("AuditedObjectWeakReference-AuditDataItemPersistent")]
        public AuditedObjectWeakReference AuditedObject { get { return auditedObject; } set { SetPropertyValue("AuditedObject", ref auditedObject, value); } }
    }
}

namespace DevExpress.ExpressApp.DC
{
    /// <summary>The same base under the name the generated classes also use.</summary>
    [DevExpress.Xpo.NonPersistent]
    public abstract class DCBaseObject : DevExpress.Persistent.BaseImpl.DCBaseObject
    {
        protected DCBaseObject(DevExpress.Xpo.Session session) : base(session) { }
    }
}
