// Stand-in for the DevExpress library: the persistent base classes of the persistence library (PersistentBase, XPBaseObject, XPCustomObject, XPObject).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public enum ObjectChangeReason { PropertyChanged, Reset }

    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(Session session, object obj, ObjectChangeReason reason, string propertyName, object oldValue, object newValue)
        { Session = session; Object = obj; Reason = reason; PropertyName = propertyName; OldValue = oldValue; NewValue = newValue; }
        public Session Session { get; private set; }
        public object Object { get; private set; }
        public ObjectChangeReason Reason { get; private set; }
        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }
    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);

    public abstract class PersistentBase : INotifyPropertyChanged
    {
        readonly Session session;
        internal readonly Dictionary<string, object> propertyValues = new Dictionary<string, object>();
        internal readonly Dictionary<string, object> collections = new Dictionary<string, object>();

        protected PersistentBase() : this(XpoDefault.Session) { }
        protected PersistentBase(Session session, XPClassInfo classInfo) : this(session) { }
        protected PersistentBase(Session session)
        {
            this.session = session ?? XpoDefault.Session;
            if (this.session.constructingLoaded) { this.session.constructingLoaded = false; IsLoading = true; return; }
            this.session.RegisterNewObject(this);
            AfterConstruction();
        }

        [Browsable(false)] public Session Session { get { return session; } }
        [Browsable(false)] public XPClassInfo ClassInfo { get { return XPClassInfo.Get(GetType()); } }
        [Browsable(false)] public bool IsLoading { get; internal set; }
        /// <summary>True while the session commits (during every object's OnSaving and the writing).</summary>
        [Browsable(false)] public bool IsSaving { get { return session.IsObjectsSaving; } }
        [Browsable(false)] public bool IsDeleted { get; internal set; }
        [Browsable(false)] public object This { get { return this; } }

        public event ObjectChangeEventHandler Changed;
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoading() { }
        protected virtual void OnLoaded() { }
        internal void RaiseSaving() { OnSaving(); }
        internal void RaiseSaved() { OnSaved(); }
        internal void RaiseDeleting() { OnDeleting(); }
        internal void RaiseDeleted() { OnDeleted(); }
        internal void RaiseLoading() { OnLoading(); }
        internal void RaiseLoaded() { OnLoaded(); }

        /// <summary>Reaches the OnChanged override of the object's class (generated classes call it through a PersistentBase reference).</summary>
        public void OnChanged(string propertyName, object oldValue, object newValue) { OnChangedCore(propertyName, oldValue, newValue); }
        internal virtual void OnChangedCore(string propertyName, object oldValue, object newValue) { RaiseChanged(propertyName, oldValue, newValue); }
        internal void RaiseChanged(string propertyName, object oldValue, object newValue)
        {
            var args = new ObjectChangeEventArgs(session, this, ObjectChangeReason.PropertyChanged, propertyName, oldValue, newValue);
            if (!IsLoading)
            {
                session.MarkModified(this);
                var m = propertyName == null ? null : ClassInfo.FindMember(propertyName);
                if (m == null || m.IsAssociation) session.AssocStamp++;
                session.RaiseObjectChanged(args);
            }
            var h = Changed; if (h != null) h(this, args);
            var p = PropertyChanged; if (p != null) p(this, new PropertyChangedEventArgs(propertyName));
        }
        protected void OnChanged(string propertyName) { OnChanged(propertyName, null, null); }
        protected void OnChanged() { OnChanged(null, null, null); }
        public void FireChanged(string propertyName) { OnChanged(propertyName, null, null); }

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            T old = propertyValueHolder;
            propertyValueHolder = newValue;
            OnChanged(propertyName, old, newValue);
            return true;
        }
        protected bool SetPropertyValue<T>(string propertyName, T newValue)
        {
            object old = GetPropertyValue(propertyName);
            if (Equals(old, newValue)) return false;
            propertyValues[propertyName] = newValue;
            OnChanged(propertyName, old, newValue);
            return true;
        }
        protected bool SetPropertyValue(string propertyName, object newValue) { return SetPropertyValue<object>(propertyName, newValue); }
        protected object GetPropertyValue(string propertyName) { object v; return propertyValues.TryGetValue(propertyName, out v) ? v : null; }
        protected T GetPropertyValue<T>(string propertyName) { object v = GetPropertyValue(propertyName); return v == null ? default(T) : (T)v; }
        protected object GetDelayedPropertyValue(string propertyName) { return GetPropertyValue(propertyName); }
        protected T GetDelayedPropertyValue<T>(string propertyName) { return GetPropertyValue<T>(propertyName); }
        protected bool SetDelayedPropertyValue<T>(string propertyName, T newValue) { return SetPropertyValue<T>(propertyName, newValue); }

        /// <summary>Value of a member by name, read as the object gives it: an alias through its property (whose getter
        /// evaluates the alias and turns a null into its default), a property or field directly.</summary>
        public object GetMemberValue(string propertyName)
        {
            var m = ClassInfo.FindMember(propertyName);
            if (m != null) return m.GetValue(this);
            object v;
            if (propertyValues.TryGetValue(propertyName, out v)) return v;
            throw new InvalidOperationException("Member '" + propertyName + "' not found in " + GetType().FullName);
        }
        public void SetMemberValue(string propertyName, object newValue)
        {
            var m = ClassInfo.FindMember(propertyName);
            if (m != null) m.SetValue(this, CriteriaEvaluator.ChangeType(newValue, m.MemberType));
            else SetPropertyValue(propertyName, newValue);
        }

        public object EvaluateAlias(string memberName)
        {
            var m = ClassInfo.GetMember(memberName);
            if (!m.IsAliased) throw new InvalidOperationException("'" + memberName + "' has no PersistentAlias");
            return Evaluate(CriteriaEvaluator.ParseCached(m.AliasExpression));
        }
        public object Evaluate(CriteriaOperator expression) { return CriteriaEvaluator.Evaluate(expression, this, session); }
        public object Evaluate(string expression) { return Evaluate(CriteriaOperator.Parse(expression)); }
        public bool Fit(CriteriaOperator condition) { return CriteriaEvaluator.Fit(condition, this, session); }

        protected XPCollection<T> GetCollection<T>(string propertyName) where T : class
        {
            object c;
            if (!collections.TryGetValue(propertyName, out c))
            {
                c = new XPCollection<T>(session, this, ClassInfo.GetMember(propertyName));
                collections[propertyName] = c;
            }
            return (XPCollection<T>)c;
        }
        /// <summary>A new association collection of the property each time (the caller sets its own criteria on it).</summary>
        protected XPCollection<T> CreateCollection<T>(XPMemberInfo property) where T : class
        {
            return new XPCollection<T>(session, this, property);
        }
        protected XPCollection GetCollection(string propertyName)
        {
            object c;
            if (!collections.TryGetValue(propertyName, out c))
            {
                var m = ClassInfo.GetMember(propertyName);
                c = new XPCollection(session, this, m);
                collections[propertyName] = c;
            }
            return (XPCollection)c;
        }
        /// <summary>A list property: an association list, or a many-to-many list read and changed through link objects.</summary>
        protected IList<T> GetList<T>(string propertyName) where T : class
        {
            var m = ClassInfo.GetMember(propertyName);
            if (m.ManyToMany != null) return new ManyToManyAliasList<T>(this, ClassInfo.GetMember(m.ManyToMany.OneToManyCollectionName), m.ManyToMany.ReferenceInTheIntermediateTableName);
            return GetCollection<T>(propertyName);
        }
        protected IList GetList(string propertyName) { return (IList)GetMemberValue(propertyName); }

        public virtual void Save() { session.Save(this); }
        public virtual void Delete() { session.Delete(this); }
        public void Reload() { session.Reload(this); }

        internal static object KeyOf(object obj)
        {
            var pb = obj as PersistentBase;
            return pb == null ? null : pb.ClassInfo.GetId(pb);
        }
    }

    public abstract class XPBaseObject : PersistentBase
    {
        protected XPBaseObject() { }
        protected XPBaseObject(Session session) : base(session) { }
        protected XPBaseObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
        protected new virtual void OnChanged(string propertyName, object oldValue, object newValue) { RaiseChanged(propertyName, oldValue, newValue); }
        internal override void OnChangedCore(string propertyName, object oldValue, object newValue) { OnChanged(propertyName, oldValue, newValue); }
        // The class and its key, "Namespace.Class(key)": WinResetAllowance reads a master's key from it.
        public override string ToString() { return GetType().FullName + "(" + ClassInfo.GetId(this) + ")"; }
    }

    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject() { }
        protected XPCustomObject(Session session) : base(session) { }
        protected XPCustomObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
    }

    public abstract class XPObject : XPCustomObject
    {
        int oid;
        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }
        protected XPObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
        [Key(true), Browsable(false)]
        public int Oid { get { return oid; } set { SetPropertyValue("Oid", ref oid, value); } }
    }

    /// <summary>Holder of a delayed member's value (images, long texts).</summary>
    public class XPDelayedProperty
    {
        public XPDelayedProperty() { }
        public object Value { get; set; }
        public bool IsLoaded { get { return true; } }
    }

    /// <summary>The class under which a session evaluates an expression that reads no objects.</summary>
    public class XPObjectType : XPBaseObject
    {
        int oid; string typeName, assemblyName;
        public XPObjectType(Session session) : base(session) { }
        [Key(true)] public int Oid { get { return oid; } set { SetPropertyValue("Oid", ref oid, value); } }
        public string TypeName { get { return typeName; } set { SetPropertyValue("TypeName", ref typeName, value); } }
        public string AssemblyName { get { return assemblyName; } set { SetPropertyValue("AssemblyName", ref assemblyName, value); } }
    }
}
