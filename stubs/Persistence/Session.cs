// Stand-in for the DevExpress library: Session and UnitOfWork of the persistence library (identity map, change tracking, commit to the shared in-memory store).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SessionManipulationEventArgs : EventArgs
    {
        public SessionManipulationEventArgs(Session session) { Session = session; }
        public Session Session { get; private set; }
    }
    public delegate void SessionManipulationEventHandler(object sender, SessionManipulationEventArgs e);

    public class SessionOperationFailEventArgs : EventArgs
    {
        public SessionOperationFailEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void SessionOperationFailEventHandler(object sender, SessionOperationFailEventArgs e);

    public class Session : Component
    {
        readonly Dictionary<string, PersistentBase> identityMap = new Dictionary<string, PersistentBase>();
        readonly OrderedSet newObjects = new OrderedSet();
        readonly OrderedSet toSave = new OrderedSet();
        readonly OrderedSet toDelete = new OrderedSet();
        internal bool constructingLoaded;
        internal int Stamp, AssocStamp;
        int loadingDepth;

        public Session() : this(XpoDefault.DataLayer) { }
        public Session(IDataLayer layer) { if (layer == null) throw new ArgumentNullException("layer"); DataLayer = layer; }
        public Session(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : this(layer) { }

        public IDataLayer DataLayer { get; private set; }
        internal InMemoryDataLayer Store { get { return (InMemoryDataLayer)DataLayer; } }
        public XPClassInfo GetClassInfo(Type classType) { return XPClassInfo.Get(classType); }
        public XPClassInfo GetClassInfo(object theObject) { return XPClassInfo.Get(theObject is Type ? (Type)theObject : theObject.GetType()); }
        public XPClassInfo GetClassInfo<T>() { return XPClassInfo.Get(typeof(T)); }
        public bool IsObjectsLoading { get { return loadingDepth > 0; } }
        public bool IsObjectsSaving { get; private set; }
        public virtual bool InTransaction { get { return toSave.Count > 0 || toDelete.Count > 0; } }

        /// <summary>Raised when a commit starts, before OnSaving; a handler that throws stops the commit (the host's validation hooks here).</summary>
        public event SessionManipulationEventHandler BeforeCommitTransaction;
        public event SessionManipulationEventHandler AfterCommitTransaction;
        public event SessionManipulationEventHandler AfterRollbackTransaction;
        public event SessionOperationFailEventHandler FailedCommitTransaction;
        /// <summary>Raised when a property of an object of this session changes (not while it loads).</summary>
        public event ObjectChangeEventHandler ObjectChanged;
        internal void RaiseObjectChanged(ObjectChangeEventArgs e) { var h = ObjectChanged; if (h != null) h(this, e); }
        /// <summary>Raised for every session's commit before OnSaving; a handler that throws stops the commit.</summary>
        public static event SessionManipulationEventHandler Committing;

        static string MapKey(Type t, string key) { return t.FullName + "|" + key; }

        internal static string KeyToString(object key)
        {
            if (key == null) return null;
            if (key is Guid) return ((Guid)key).ToString("D");
            return Convert.ToString(key, CultureInfo.InvariantCulture);
        }

        static bool IsEmptyKey(object key)
        {
            return key == null || (key is Guid && (Guid)key == Guid.Empty) || (key is int && (int)key == 0) || (key is long && (long)key == 0) || (key is string && (string)key == "");
        }

        internal void RegisterNewObject(PersistentBase obj)
        {
            newObjects.Add(obj);
            if (obj.ClassInfo.IsPersistent) toSave.Add(obj);
            Stamp++; AssocStamp++;
        }

        internal void MarkModified(PersistentBase obj)
        {
            Stamp++;
            if (!obj.IsDeleted && obj.ClassInfo.IsPersistent) toSave.Add(obj);
        }

        // ----- loading

        internal PersistentBase Load(StoredRow row, Type type)
        {
            string id = MapKey(type, row.Key);
            PersistentBase obj;
            if (identityMap.TryGetValue(id, out obj)) return obj;
            loadingDepth++;
            try
            {
                constructingLoaded = true;
                obj = (PersistentBase)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { this }, null);
                constructingLoaded = false;
                identityMap[id] = obj;
                obj.IsDeleted = row.GCRecord != 0;
                obj.RaiseLoading();
                FillValues(obj, row);
                obj.RaiseLoaded();
                obj.IsLoading = false;
            }
            finally { constructingLoaded = false; loadingDepth--; }
            return obj;
        }

        void FillValues(PersistentBase obj, StoredRow row)
        {
            var key = obj.ClassInfo.KeyProperty;
            if (key != null) key.SetValue(obj, ValueSerializer.FromStorage(row.Key, key, this));
            foreach (var m in obj.ClassInfo.PersistentProperties)
            {
                if (m.IsKey) continue;
                string s;
                if (!row.Values.TryGetValue(m.Name, out s)) continue;
                m.SetValue(obj, ValueSerializer.FromStorage(s, m, this));
            }
        }

        internal object LoadReference(string typeName, string key)
        {
            var type = TypeRegistry.Find(typeName);
            if (type == null) return null;
            PersistentBase obj;
            if (identityMap.TryGetValue(MapKey(type, key), out obj)) return obj;
            StoredRow row;
            lock (Store.SyncRoot)
            {
                Dictionary<string, StoredRow> t;
                if (!Store.Tables.TryGetValue(type.FullName, out t) || !t.TryGetValue(key, out row)) return null;
            }
            return Load(row, type);
        }

        /// <summary>A member's value as the store holds it for a stored object (null for a new one).</summary>
        internal string StoredValue(PersistentBase o, string memberName)
        {
            if (newObjects.Contains(o)) return null;
            lock (Store.SyncRoot)
            {
                Dictionary<string, StoredRow> t; StoredRow row; string s;
                return Store.Tables.TryGetValue(o.GetType().FullName, out t) && t.TryGetValue(KeyToString(o.ClassInfo.GetId(o)), out row) && row.Values.TryGetValue(memberName, out s) ? s : null;
            }
        }

        /// <summary>Every object of the class (or interface) in this session: stored ones loaded through the identity map, then new ones.
        /// An object whose row a commit under way has written stays new until the commit ends: the stored ones leave it out (as the
        /// database does, which has no row of the commit yet), so that a query of them calls none of its getters.</summary>
        internal List<PersistentBase> AllObjects(Type type, bool includeNew, bool includeDeleted = false)
        {
            var rows = new List<KeyValuePair<Type, StoredRow>>();
            lock (Store.SyncRoot)
                foreach (var table in Store.TablesFor(type))
                    foreach (var row in table.Value.Values)
                        if (includeDeleted || row.GCRecord == 0) rows.Add(new KeyValuePair<Type, StoredRow>(table.Key, row));
            var result = new List<PersistentBase>();
            foreach (var r in rows)
            {
                var o = Load(r.Value, r.Key);
                if ((includeDeleted || !o.IsDeleted) && !newObjects.Contains(o)) result.Add(o);
            }
            if (includeNew)
                foreach (var o in newObjects.ToArray())
                    if (type.IsInstanceOfType(o) && (includeDeleted || !o.IsDeleted)) result.Add(o);
            return result;
        }

        internal List<object> Query(Type type, CriteriaOperator criteria, SortingCollection sorting, int top, bool inTransaction)
        {
            var list = AllObjects(type, inTransaction).Where(o => CriteriaEvaluator.Fit(criteria, o, this, true)).Cast<object>().ToList();
            list = CriteriaEvaluator.Sort(list, sorting, this);
            if (top > 0 && list.Count > top) list = list.GetRange(0, top);
            return list;
        }

        // ----- queries

        public T FindObject<T>(CriteriaOperator criteria) { return (T)FindObject(typeof(T), criteria); }
        public T FindObject<T>(CriteriaOperator criteria, bool selectDeleted) { return (T)FindObject(typeof(T), criteria, selectDeleted); }
        public T FindObject<T>(PersistentCriteriaEvaluationBehavior behavior, CriteriaOperator criteria) { return (T)FindObject(behavior, typeof(T), criteria); }
        public object FindObject(Type classType, CriteriaOperator criteria) { return FindObject(PersistentCriteriaEvaluationBehavior.BeforeTransaction, classType, criteria); }
        public object FindObject(Type classType, CriteriaOperator criteria, bool selectDeleted)
        {
            return AllObjects(classType, false, selectDeleted).FirstOrDefault(o => CriteriaEvaluator.Fit(criteria, o, this, true));
        }
        public object FindObject(XPClassInfo classInfo, CriteriaOperator criteria) { return FindObject(classInfo.ClassType, criteria); }
        public object FindObject(PersistentCriteriaEvaluationBehavior behavior, Type classType, CriteriaOperator criteria)
        {
            return AllObjects(classType, behavior == PersistentCriteriaEvaluationBehavior.InTransaction).FirstOrDefault(o => CriteriaEvaluator.Fit(criteria, o, this, true));
        }

        public ICollection GetObjects(XPClassInfo classInfo, CriteriaOperator criteria, SortingCollection sorting, int topSelectedRecords, bool selectDeleted, bool force)
        {
            var list = AllObjects(classInfo.ClassType, false, selectDeleted).Where(o => CriteriaEvaluator.Fit(criteria, o, this, true)).Cast<object>().ToList();
            list = CriteriaEvaluator.Sort(list, sorting, this);
            if (topSelectedRecords > 0 && list.Count > topSelectedRecords) list = list.GetRange(0, topSelectedRecords);
            return list;
        }
        public ICollection GetObjects(Type classType, CriteriaOperator criteria) { return Query(classType, criteria, null, 0, false); }

        public T GetObjectByKey<T>(object id) { return (T)GetObjectByKey(typeof(T), id); }
        public object GetObjectByKey(XPClassInfo classInfo, object id) { return GetObjectByKey(classInfo.ClassType, id); }
        public object GetObjectByKey(Type classType, object id)
        {
            if (id == null) return null;
            string key = KeyToString(id);
            foreach (var o in newObjects) if (classType.IsInstanceOfType(o) && KeyToString(o.ClassInfo.GetId(o)) == key) return o;
            foreach (var kv in identityMap) if (classType.IsInstanceOfType(kv.Value) && kv.Key.EndsWith("|" + key)) return kv.Value;
            var rows = new List<KeyValuePair<Type, StoredRow>>();
            lock (Store.SyncRoot)
                foreach (var table in Store.Tables)
                {
                    StoredRow row;
                    if (!table.Value.TryGetValue(key, out row)) continue;
                    var t = TypeRegistry.Find(table.Key);
                    if (t != null && classType.IsAssignableFrom(t)) rows.Add(new KeyValuePair<Type, StoredRow>(t, row));
                }
            return rows.Count == 0 ? null : Load(rows[0].Value, rows[0].Key);
        }
        public object GetKeyValue(object theObject) { return theObject == null ? null : GetClassInfo(theObject).GetId(theObject); }

        /// <summary>Session.Evaluate: a top-level aggregate (Sum(x), Count()...) over the objects of the class that fit the criteria; another expression is read from the first of them.</summary>
        public object Evaluate(Type objectType, CriteriaOperator expression, CriteriaOperator criteria)
        {
            var set = Query(objectType, criteria, null, 0, false);
            return CriteriaEvaluator.EvaluateOnSet(expression, set, this);
        }
        public object Evaluate(XPClassInfo classInfo, CriteriaOperator expression, CriteriaOperator criteria) { return Evaluate(classInfo.ClassType, expression, criteria); }
        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria) { return Evaluate(typeof(T), expression, criteria); }

        public CriteriaOperator ParseCriteria(string criteria, params object[] parameters) { return CriteriaOperator.Parse(criteria, parameters); }

        public bool IsNewObject(object theObject) { return theObject is PersistentBase && newObjects.Contains((PersistentBase)theObject); }
        public bool IsObjectToSave(object theObject) { return theObject is PersistentBase && toSave.Contains((PersistentBase)theObject); }
        public bool IsObjectToDelete(object theObject) { return theObject is PersistentBase && toDelete.Contains((PersistentBase)theObject); }
        public ICollection GetObjectsToSave() { return toSave.Where(o => !o.IsDeleted).ToList(); }
        public ICollection GetObjectsToDelete() { return toDelete.ToList(); }

        /// <summary>Objects whose persistent references point at the object.</summary>
        public ICollection CollectReferencingObjects(object target) { return CollectReferencingObjects(target, PersistentCriteriaEvaluationBehavior.BeforeTransaction, false); }
        public ICollection CollectReferencingObjects(object target, PersistentCriteriaEvaluationBehavior behavior, bool includeDeleted)
        {
            var result = new List<object>();
            var inTx = behavior == PersistentCriteriaEvaluationBehavior.InTransaction;
            var types = new HashSet<Type>();
            lock (Store.SyncRoot) foreach (var t in Store.Tables.Keys) { var tt = TypeRegistry.Find(t); if (tt != null) types.Add(tt); }
            foreach (var o in newObjects) types.Add(o.GetType());
            foreach (var t in types)
            {
                var refs = XPClassInfo.Get(t).PersistentProperties.Where(m => !m.MemberType.IsValueType && m.MemberType != typeof(string)).ToList();
                if (refs.Count == 0) continue;
                foreach (var o in AllObjects(t, inTx, includeDeleted))
                    if (o != target && refs.Any(m => ReferenceEquals(m.GetValue(o), target))) result.Add(o);
            }
            return result;
        }

        // ----- changes

        public virtual void Save(object theObject) { var o = theObject as PersistentBase; if (o != null) { MarkModified(o); CommitChangesCore(); } }
        public void Save(ICollection objects) { foreach (var o in objects) MarkModified((PersistentBase)o); CommitChangesCore(); }
        protected virtual bool ImmediateCommit { get { return true; } }

        public void Delete(object theObject)
        {
            DeleteCore(theObject as PersistentBase);
            if (ImmediateCommit) CommitChangesCore();
        }
        public void Delete(ICollection objects) { foreach (var o in objects.Cast<object>().ToList()) DeleteCore(o as PersistentBase); if (ImmediateCommit) CommitChangesCore(); }

        void DeleteCore(PersistentBase obj)
        {
            if (obj == null || obj.IsDeleted) return;
            obj.RaiseDeleting();
            obj.IsDeleted = true;
            Stamp++; AssocStamp++;
            toSave.Remove(obj);
            toDelete.Add(obj);
            foreach (var m in obj.ClassInfo.Members.Where(x => x.IsAggregated && x.IsAssociationList))
                foreach (var child in ((IEnumerable)m.GetValue(obj)).Cast<object>().ToList()) DeleteCore(child as PersistentBase);
            foreach (var m in obj.ClassInfo.PersistentProperties.Where(x => x.IsAggregated))
                DeleteCore(m.GetValue(obj) as PersistentBase);
            obj.RaiseDeleted();
        }

        public void Reload(object theObject)
        {
            var o = theObject as PersistentBase;
            if (o == null || newObjects.Contains(o)) return;
            string key = KeyToString(o.ClassInfo.GetId(o));
            StoredRow row;
            lock (Store.SyncRoot) { Dictionary<string, StoredRow> t; if (!Store.Tables.TryGetValue(o.GetType().FullName, out t) || !t.TryGetValue(key, out row)) return; }
            o.IsLoading = true;
            try { FillValues(o, row); o.IsDeleted = row.GCRecord != 0; } finally { o.IsLoading = false; }
            toSave.Remove(o); toDelete.Remove(o); Stamp++; AssocStamp++;
            foreach (XPBaseCollection c in o.collections.Values) { c.links = null; c.Reload(); }
        }

        /// <summary>Forgets the loaded objects, so that the next query reads the store again (pending changes are dropped).</summary>
        public void DropIdentityMap()
        {
            identityMap.Clear(); newObjects.Clear(); toSave.Clear(); toDelete.Clear(); Stamp++; AssocStamp++;
        }

        /// <summary>Drops the pending changes: saved values come back, new objects are forgotten.</summary>
        public virtual void DropChanges()
        {
            foreach (var o in toSave.Concat(toDelete).Where(x => !newObjects.Contains(x)).ToList()) Reload(o);
            newObjects.Clear(); toSave.Clear(); toDelete.Clear(); Stamp++; AssocStamp++;
            var h = AfterRollbackTransaction; if (h != null) h(this, new SessionManipulationEventArgs(this));
        }
        public void RollbackTransaction() { DropChanges(); }

        /// <summary>OnSaving on every object to save (again for objects that OnSaving adds), then keys, then the rows are written and the file saved.</summary>
        protected void CommitChangesCore()
        {
            try
            {
                var args = new SessionManipulationEventArgs(this);
                var h0 = Committing; if (h0 != null) h0(this, args);
                var h1 = BeforeCommitTransaction; if (h1 != null) h1(this, args);
                IsObjectsSaving = true;
                var done = new HashSet<PersistentBase>(ByReference.Instance);
                while (true)
                {
                    var pending = toSave.Where(o => !o.IsDeleted).Concat(toDelete.Where(o => !newObjects.Contains(o))).Where(o => !done.Contains(o)).ToList();
                    if (pending.Count == 0) break;
                    foreach (var o in pending) { done.Add(o); o.RaiseSaving(); }
                }
                var saved = toSave.Where(o => !o.IsDeleted).ToList();
                var deleted = toDelete.ToList();
                var deletedStored = deleted.Where(d => !newObjects.Contains(d)).ToList();
                lock (Store.SyncRoot)
                {
                    foreach (var o in saved)
                    {
                        var key = o.ClassInfo.KeyProperty;
                        if (key != null && IsEmptyKey(key.GetValue(o)))
                        {
                            object v = key.MemberType == typeof(Guid) ? (object)Guid.NewGuid() : key.MemberType == typeof(int) ? (object)Store.NextCounter(o.GetType().FullName) : null;
                            if (v != null) { o.IsLoading = true; try { key.SetValue(o, v); } finally { o.IsLoading = false; } }
                        }
                    }
                    foreach (var o in saved)
                    {
                        var row = new StoredRow { TypeName = o.GetType().FullName, Key = KeyToString(o.ClassInfo.GetId(o)) };
                        foreach (var m in o.ClassInfo.PersistentProperties)
                            if (!m.IsKey) row.Values[m.Name] = ValueSerializer.ToStorage(m.GetValue(o), m);
                        foreach (var m in o.ClassInfo.CollectionProperties.Where(x => x.ManyToManyPartner != null))
                        {
                            // A many-to-many collection's links as "Type|key;...": those it holds when it was read, else those stored.
                            object c;
                            var links = o.collections.TryGetValue(m.Name, out c) ? ((XPBaseCollection)c).links : null;
                            row.Values[m.Name] = links == null ? StoredValue(o, m.Name) : string.Join(";", links.Where(l => !((PersistentBase)l).IsDeleted).Select(l => ValueSerializer.ToStorage(l, m)));
                        }
                        Store.Table(row.TypeName)[row.Key] = row;
                        identityMap[MapKey(o.GetType(), row.Key)] = o;
                    }
                    foreach (var o in deletedStored)
                    {
                        StoredRow row;
                        if (Store.Table(o.GetType().FullName).TryGetValue(KeyToString(o.ClassInfo.GetId(o)), out row))
                            row.GCRecord = new Random().Next(1, int.MaxValue);
                    }
                    Store.Version++;
                    Store.SaveToFile();
                }
                var done2 = new HashSet<PersistentBase>(saved.Concat(deleted), ByReference.Instance);
                newObjects.RemoveWhere(done2.Contains);
                toSave.Clear(); toDelete.Clear();
                IsObjectsSaving = false;
                foreach (var o in saved.Concat(deletedStored)) o.RaiseSaved();
                var h2 = AfterCommitTransaction; if (h2 != null) h2(this, args);
            }
            catch (Exception e)
            {
                IsObjectsSaving = false;
                var h = FailedCommitTransaction;
                var fa = new SessionOperationFailEventArgs(e);
                if (h != null) h(this, fa);
                if (!fa.Handled) throw;
            }
        }

        /// <summary>Runs "DELETE FROM Class [WHERE criteria]" against the store; returns the number of objects removed.</summary>
        public int ExecuteNonQuery(string sql)
        {
            var m = Regex.Match(sql, @"^\s*delete\s+from\s+\[?(\w+)\]?(?:\s+where\s+(.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) throw new NotSupportedException("Only DELETE FROM ... [WHERE ...] runs against the in-memory store: " + sql);
            var type = TypeRegistry.Find(m.Groups[1].Value);
            if (type == null) return 0;
            var criteria = m.Groups[2].Success ? CriteriaOperator.Parse(m.Groups[2].Value) : null;
            var probe = new Session(DataLayer);
            int count = 0;
            var hits = probe.AllObjects(type, false, true).Where(o => o.GetType() == type && CriteriaEvaluator.Fit(criteria, o, probe, true)).ToList();
            lock (Store.SyncRoot)
            {
                var table = Store.Table(type.FullName);
                foreach (var o in hits) if (table.Remove(KeyToString(o.ClassInfo.GetId(o)))) count++;
                Store.Version++;
                Store.SaveToFile();
            }
            foreach (var kv in identityMap.Where(x => hits.Any(h => h.GetType() == x.Value.GetType() && Equals(KeyToString(h.ClassInfo.GetId(h)), KeyToString(x.Value.ClassInfo.GetId(x.Value))))).ToList())
                identityMap.Remove(kv.Key);
            return count;
        }

        public virtual void CommitTransaction() { CommitChangesCore(); }
        public void BeginTransaction() { }
    }

    /// <summary>Objects in the order they came, with a fast Contains.</summary>
    internal sealed class OrderedSet : IEnumerable<PersistentBase>
    {
        readonly List<PersistentBase> list = new List<PersistentBase>();
        readonly HashSet<PersistentBase> set = new HashSet<PersistentBase>(ByReference.Instance);
        public int Count { get { return list.Count; } }
        public void Add(PersistentBase o) { if (set.Add(o)) list.Add(o); }
        public void Remove(PersistentBase o) { if (set.Remove(o)) list.Remove(o); }
        public bool Contains(PersistentBase o) { return set.Contains(o); }
        public void RemoveWhere(Func<PersistentBase, bool> match) { list.RemoveAll(o => match(o) && set.Remove(o)); }
        public void Clear() { list.Clear(); set.Clear(); }
        public PersistentBase[] ToArray() { return list.ToArray(); }
        public IEnumerator<PersistentBase> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal sealed class ByReference : IEqualityComparer<PersistentBase>
    {
        public static readonly ByReference Instance = new ByReference();
        public bool Equals(PersistentBase x, PersistentBase y) { return ReferenceEquals(x, y); }
        public int GetHashCode(PersistentBase o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
    }

    /// <summary>Parses criteria text in which persistent objects appear as their keys (as CriteriaOperator.ToString writes them).</summary>
    public static class XpoObjectInCriteriaProcessingHelper
    {
        public static CriteriaOperator ParseCriteria(Session session, string criteria, params object[] parameters) { return CriteriaOperator.Parse(criteria, parameters); }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        public UnitOfWork(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : base(layer) { }
        protected override bool ImmediateCommit { get { return false; } }
        public override void Save(object theObject) { var o = theObject as PersistentBase; if (o != null) MarkModified(o); }
        public virtual void CommitChanges() { CommitChangesCore(); }
        public override void CommitTransaction() { CommitChangesCore(); }
    }

    /// <summary>A unit of work started from another session; it works on the same data layer.</summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        public NestedUnitOfWork(Session parent) : base(parent.DataLayer) { Parent = parent; }
        public Session Parent { get; private set; }
    }

    public class ExplicitUnitOfWork : UnitOfWork
    {
        public ExplicitUnitOfWork() { }
        public ExplicitUnitOfWork(IDataLayer layer) : base(layer) { }
    }
}
