// Stand-in for the DevExpress library: the application framework's object space (IObjectSpace) and its XPO implementation (XPObjectSpace).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public class ObjectChangedEventArgs : EventArgs
    {
        public ObjectChangedEventArgs(object obj, string propertyName, object oldValue, object newValue)
        {
            Object = obj; PropertyName = propertyName; OldValue = oldValue; NewValue = newValue;
        }
        public object Object { get; }
        public string PropertyName { get; }
        public object OldValue { get; }
        public object NewValue { get; }
        public IMemberInfo MemberInfo => Object == null || PropertyName == null ? null : XafTypesInfo.Instance.FindTypeInfo(Object.GetType()).FindMember(PropertyName);
    }

    public class ObjectsManipulatingEventArgs : EventArgs
    {
        public ObjectsManipulatingEventArgs(IList objects) { Objects = objects; }
        public IList Objects { get; }
    }

    /// <summary>A unit of work of the application: finds, creates, deletes and saves business objects.</summary>
    public interface IObjectSpace : IDisposable
    {
        ITypesInfo TypesInfo { get; }
        bool IsModified { get; }
        bool IsDisposed { get; }
        T FindObject<T>(CriteriaOperator criteria);
        T FindObject<T>(CriteriaOperator criteria, bool inTransaction);
        object FindObject(Type objectType, CriteriaOperator criteria);
        T CreateObject<T>();
        object CreateObject(Type type);
        IList<T> GetObjects<T>();
        IList<T> GetObjects<T>(CriteriaOperator criteria);
        IList<T> GetObjects<T>(CriteriaOperator criteria, bool inTransaction);
        IList GetObjects(Type type, CriteriaOperator criteria);
        IList GetObjects(Type type);
        int GetObjectsCount(Type objectType, CriteriaOperator criteria);
        T GetObject<T>(T obj);
        object GetObject(object obj);
        T GetObjectByKey<T>(object key);
        object GetObjectByKey(Type type, object key);
        object GetKeyValue(object obj);
        bool IsNewObject(object obj);
        bool IsDeletedObject(object obj);
        IList CreateCollection(Type objectType, CriteriaOperator criteria);
        IList CreateCollection(Type objectType);
        IList CreateCollection(Type objectType, CriteriaOperator criteria, IList<SortProperty> sorting);
        void Delete(object obj);
        void CommitChanges();
        void Rollback();
        void Refresh();
        object ReloadObject(object obj);
        void SetModified(object obj);
        IEnumerable GetObjectsToSave(bool includeParent);
        event EventHandler<ObjectChangedEventArgs> ObjectChanged;
        event EventHandler<CancelEventArgs> Committing;
        event EventHandler Committed;
        event EventHandler RolledBack;
        event EventHandler Reloaded;
        event EventHandler ModifiedChanged;
        event EventHandler<ObjectsManipulatingEventArgs> ObjectDeleting;
    }
}

namespace DevExpress.ExpressApp.Xpo
{
    /// <summary>Connects the application to the persistence store that the connection string names.</summary>
    public static class XPObjectSpaceProviderHelper
    {
        public static void Connect(string connectionString)
        {
            XpoDefault.ConnectionString = connectionString;
            XpoDefault.DataLayer = XpoDefault.GetDataLayer(connectionString, DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema);
        }
        public static UnitOfWork CreateSession() => new UnitOfWork(XpoDefault.DataLayer);
    }

    /// <summary>The object space over an XPO unit of work.</summary>
    public class XPObjectSpace : IObjectSpace
    {
        static readonly List<WeakReference<XPObjectSpace>> spaces = new List<WeakReference<XPObjectSpace>>();
                bool modified;
        public XPObjectSpace(UnitOfWork session)
        {
            Session = session;
            session.ObjectChanged += (s, e) => { if (!(e.Object is PersistentBase pb && pb.IsLoading)) OnObjectChanged(e.Object, e.PropertyName, e.OldValue, e.NewValue); };
            lock (spaces) { spaces.RemoveAll(w => !w.TryGetTarget(out _)); spaces.Add(new WeakReference<XPObjectSpace>(this)); }
        }
        public UnitOfWork Session { get; }
        public ITypesInfo TypesInfo => XafTypesInfo.Instance;
        public bool IsModified => modified || Session.InTransaction;
        public bool IsDisposed { get; private set; }
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;
        public event EventHandler<CancelEventArgs> Committing;
        public event EventHandler Committed;
        public event EventHandler RolledBack;
        public event EventHandler Reloaded;
        public event EventHandler ModifiedChanged;
        public event EventHandler<ObjectsManipulatingEventArgs> ObjectDeleting;

        /// <summary>The object space whose session holds the object.</summary>
        public static IObjectSpace FindObjectSpaceByObject(object obj)
        {
            var session = (obj as PersistentBase)?.Session;
            if (session == null) return null;
            lock (spaces)
                foreach (var w in spaces)
                    if (w.TryGetTarget(out var os) && !os.IsDisposed && os.Session == session) return os;
            return null;
        }

        internal object Track(object obj) => obj;
        public T FindObject<T>(CriteriaOperator criteria) => (T)FindObject(typeof(T), criteria);
        public T FindObject<T>(CriteriaOperator criteria, bool inTransaction) => (T)Track(Session.FindObject(inTransaction ? PersistentCriteriaEvaluationBehavior.InTransaction : PersistentCriteriaEvaluationBehavior.BeforeTransaction, typeof(T), criteria));
        public object FindObject(Type objectType, CriteriaOperator criteria) => Track(Session.FindObject(objectType, criteria));
        public T CreateObject<T>() => (T)CreateObject(typeof(T));
        /// <summary>A new object; for a domain-component interface, of the class generated for it.</summary>
        public object CreateObject(Type type)
        {
            var obj = Activator.CreateInstance(DomainComponentResolver.Resolve(type), Session);
            SetModified(obj);
            return Track(obj);
        }
        public IList<T> GetObjects<T>() => GetObjects<T>(null);
        public IList<T> GetObjects<T>(CriteriaOperator criteria) => new XPCollection<T>(Session, criteria);
        public IList<T> GetObjects<T>(CriteriaOperator criteria, bool inTransaction)
            => inTransaction ? new XPCollection<T>(PersistentCriteriaEvaluationBehavior.InTransaction, Session, criteria) : GetObjects<T>(criteria);
        public IList GetObjects(Type type, CriteriaOperator criteria) => new XPCollection(Session, type, criteria);
        public IList GetObjects(Type type) => GetObjects(type, null);
        public int GetObjectsCount(Type objectType, CriteriaOperator criteria) => GetObjects(objectType, criteria).Count;
        public IList CreateCollection(Type objectType, CriteriaOperator criteria) => GetObjects(objectType, criteria);
        public IList CreateCollection(Type objectType) => GetObjects(objectType, null);
        public IList CreateCollection(Type objectType, CriteriaOperator criteria, IList<SortProperty> sorting) => new XPCollection(Session, objectType, criteria, sorting?.ToArray());
        public T GetObject<T>(T obj) => (T)GetObject((object)obj);
        /// <summary>The same object in this object space.</summary>
        public object GetObject(object obj)
        {
            if (obj == null) return null;
            if (obj is PersistentBase pb && pb.Session == Session) return Track(obj);
            if (obj is PersistentBase other && other.Session.IsNewObject(obj)) return null;
            return Track(Session.GetObjectByKey(obj.GetType(), (obj as PersistentBase)?.Session.GetKeyValue(obj) ?? Session.GetKeyValue(obj)));
        }
        public T GetObjectByKey<T>(object key) => (T)GetObjectByKey(typeof(T), key);
        public object GetObjectByKey(Type type, object key) => Track(Session.GetObjectByKey(type, key));
        public object GetKeyValue(object obj) => obj == null ? null : Session.GetKeyValue(obj);
        public bool IsNewObject(object obj) => Session.IsNewObject(obj);
        public bool IsDeletedObject(object obj) => obj is PersistentBase pb && pb.IsDeleted;
        public void Delete(object obj)
        {
            var list = obj as IList ?? new[] { obj };
            ObjectDeleting?.Invoke(this, new ObjectsManipulatingEventArgs(list));
            Session.Delete(list.Cast<object>().ToList());
            SetModified(obj);
        }
        public IEnumerable GetObjectsToSave(bool includeParent) => Session.GetObjectsToSave();

        /// <summary>Checks the validation rules of the objects to save (a broken rule throws ValidationException and nothing is saved), then saves.</summary>
        public void CommitChanges()
        {
            var args = new CancelEventArgs();
            Committing?.Invoke(this, args);
            if (args.Cancel) return;
            Persistent.Validation.Validator.RuleSet.ValidateAll(this, GetObjectsToSave(false), Persistent.Validation.DefaultContexts.Save.ToString());
            Session.CommitChanges();
            SetModifiedCore(false);
            Committed?.Invoke(this, EventArgs.Empty);
        }
        public void Rollback()
        {
            Session.DropChanges();
            SetModifiedCore(false);
            RolledBack?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Drops pending changes and reads the store again.</summary>
        public void Refresh()
        {
            Session.DropChanges();
            Session.DropIdentityMap();
            SetModifiedCore(false);
            Reloaded?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Reads the object again from the store.</summary>
        public object ReloadObject(object obj) { Session.Reload(obj); return obj; }
        /// <summary>The object is saved with the next commit (an edit of a plain property tells the unit of work so).</summary>
        public void SetModified(object obj)
        {
            if (obj is PersistentBase pb && pb.Session == Session) Session.Save(obj);
            SetModifiedCore(true);
        }
        void SetModifiedCore(bool value)
        {
            if (modified == value) return;
            modified = value;
            ModifiedChanged?.Invoke(this, EventArgs.Empty);
        }
        void OnObjectChanged(object obj, string propertyName, object oldValue, object newValue)
        {
            SetModified(obj);
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(obj, propertyName, oldValue, newValue));
        }
        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            Session.Dispose();
        }
    }

    /// <summary>Names a class's property whose value is the criteria expression held in the named static field or property.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class CalculatedPersistentAliasAttribute : Attribute
    {
        public CalculatedPersistentAliasAttribute(string aliasPropertyName) { AliasPropertyName = aliasPropertyName; }
        public CalculatedPersistentAliasAttribute(string propertyName, string aliasPropertyName) : this(aliasPropertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
        public string AliasPropertyName { get; }
    }
}
