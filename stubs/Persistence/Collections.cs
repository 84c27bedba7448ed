// Stand-in for the DevExpress library: the collections of the persistence library (XPCollection, association collections, sorting, XPQuery for LINQ).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        public SortProperty() { }
        public SortProperty(string propertyName, SortingDirection direction) : this(CriteriaOperator.Parse(propertyName), direction) { }
        public SortProperty(CriteriaOperator property, SortingDirection direction) { Property = property; Direction = direction; }
        public CriteriaOperator Property { get; set; }
        public string PropertyName { get { return ReferenceEquals(Property, null) ? null : Property is OperandProperty ? ((OperandProperty)Property).PropertyName : Property.ToString(); } set { Property = CriteriaOperator.Parse(value); } }
        public SortingDirection Direction { get; set; }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties ?? new SortProperty[0]) { }
        public SortingCollection(object owner, params SortProperty[] sortProperties) : this(sortProperties) { }
    }

    /// <summary>
    /// Base of XPCollection: either a query (class, criteria, sorting, top) loaded on first use, or an association
    /// collection that shows the objects whose reference points at the owner (or, many-to-many, the objects it links to).
    /// </summary>
    public abstract class XPBaseCollection : IBindingList, ITypedList, IDisposable
    {
        readonly PersistentBase owner;
        readonly XPMemberInfo ownerMember;
        List<object> loaded;
        List<object> assocCache;
        internal List<object> links;
        int assocStamp = -1, assocVersion = -1;
        CriteriaOperator criteria, filter;
        SortingCollection sorting = new SortingCollection();
        int top;
        bool loadingEnabled = true;

        protected XPBaseCollection(Session session, Type objectType, CriteriaOperator criteria, SortProperty[] sortProperties)
        {
            Session = session ?? XpoDefault.Session; ObjectType = objectType; this.criteria = criteria;
            if (sortProperties != null) sorting.AddRange(sortProperties);
            BindingBehavior = CollectionBindingBehavior.AllowNewAndRemove;
        }
        protected XPBaseCollection(Session session, PersistentBase owner, XPMemberInfo ownerMember, Type objectType) : this(session, objectType, null, null)
        {
            this.owner = owner; this.ownerMember = ownerMember;
        }

        public Session Session { get; private set; }
        public Type ObjectType { get; private set; }
        public XPClassInfo ObjectClassInfo { get { return XPClassInfo.Get(ObjectType); } }
        public CriteriaOperator Criteria { get { return criteria; } set { criteria = value; Reload(); } }
        public CriteriaOperator Filter { get { return filter; } set { filter = value; Reload(); } }
        public SortingCollection Sorting { get { return sorting; } set { sorting = value ?? new SortingCollection(); Reload(); } }
        public int TopReturnedObjects { get { return top; } set { top = value; Reload(); } }
        public bool LoadingEnabled { get { return loadingEnabled; } set { loadingEnabled = value; } }
        public CollectionBindingBehavior BindingBehavior { get; set; }
        public bool IsLoaded { get { return loaded != null; } }
        public bool SelectDeleted { get; set; }
        public PersistentCriteriaEvaluationBehavior CriteriaEvaluationBehavior { get; set; }
        public event EventHandler CollectionChanged;

        public void Load() { Items(); }
        public void Dispose() { loaded = null; assocCache = null; }
        public void Reload() { loaded = null; assocStamp = -1; Changed(); }
        public event ListChangedEventHandler ListChanged;
        void Changed()
        {
            var h = CollectionChanged; if (h != null) h(this, EventArgs.Empty);
            var l = ListChanged; if (l != null) l(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        List<object> Items()
        {
            if (owner != null)
            {
                var store = Session.Store;
                int stamp = ReferenceEquals(criteria, null) && ReferenceEquals(filter, null) && sorting.Count == 0 ? Session.AssocStamp : Session.Stamp;
                if (assocStamp != stamp || assocVersion != store.Version)
                {
                    var items = ownerMember.ManyToManyPartner != null ? Links().Where(o => !((PersistentBase)o).IsDeleted)
                        : Session.AllObjects(ObjectType, true).Where(o => ReferenceEquals(AssociationHelper.ReferenceValue(o, ownerMember), owner)).Cast<object>();
                    if (!ReferenceEquals(criteria, null)) items = items.Where(o => CriteriaEvaluator.Fit(criteria, o, Session, true));
                    if (!ReferenceEquals(filter, null)) items = items.Where(o => CriteriaEvaluator.Fit(filter, o, Session));
                    assocCache = CriteriaEvaluator.Sort(items.ToList(), sorting, Session);
                    assocStamp = stamp; assocVersion = store.Version;
                }
                return assocCache;
            }
            if (loaded == null)
                loaded = loadingEnabled ? Session.Query(ObjectType, criteria, sorting, top, CriteriaEvaluationBehavior == PersistentCriteriaEvaluationBehavior.InTransaction) : new List<object>();
            if (loaded.Any(o => o is PersistentBase && ((PersistentBase)o).IsDeleted)) loaded.RemoveAll(o => o is PersistentBase && ((PersistentBase)o).IsDeleted);
            if (ReferenceEquals(filter, null)) return loaded;
            return loaded.Where(o => CriteriaEvaluator.Fit(filter, o, Session)).ToList();
        }

        /// <summary>The objects a many-to-many collection links to: read from the owner's stored row once, then kept here (and saved with the owner).</summary>
        List<object> Links()
        {
            if (links != null) return links;
            links = new List<object>();
            foreach (var s in (Session.StoredValue(owner, ownerMember.Name) ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var o = Session.LoadReference(s.Substring(0, s.LastIndexOf('|')), s.Substring(s.LastIndexOf('|') + 1));
                if (o != null) links.Add(o);
            }
            return links;
        }
        /// <summary>Links (or unlinks) an object here and the owner in the object's collection at the other end; both objects are saved with the link.</summary>
        void Link(object other, bool add)
        {
            var back = (XPBaseCollection)ownerMember.ManyToManyPartner.GetValue(other);
            Links(); back.Links();
            if (add) { links.Add(other); back.links.Add(owner); } else { links.Remove(other); back.links.Remove(owner); }
            Session.MarkModified(owner); Session.MarkModified((PersistentBase)other);
            back.assocStamp = -1; back.Changed();
        }

        public int Count { get { return Items().Count; } }
        public object this[int index] { get { return Items()[index]; } set { throw new NotSupportedException(); } }
        public int IndexOf(object value) { return Items().IndexOf(value); }
        public bool Contains(object value) { return Items().Contains(value); }
        public IEnumerator GetEnumerator() { return Items().ToList().GetEnumerator(); }

        public int BaseAdd(object newObject)
        {
            if (owner != null)
            {
                // Seen anew whatever name the child's setter reports its change under.
                if (!Contains(newObject)) { if (ownerMember.ManyToManyPartner != null) Link(newObject, true); else AssociationHelper.SetReference(newObject, ownerMember, owner); assocStamp = -1; }
            }
            else
            {
                Items();
                if (loaded.Contains(newObject)) return loaded.IndexOf(newObject);
                loaded.Add(newObject);
                assocStamp = -1;
            }
            Changed();
            return IndexOf(newObject);
        }
        public bool BaseRemove(object theObject)
        {
            bool had = Contains(theObject);
            if (owner != null) { if (had) { if (ownerMember.ManyToManyPartner != null) Link(theObject, false); else AssociationHelper.SetReference(theObject, ownerMember, null); assocStamp = -1; } }
            else if (loaded != null) loaded.Remove(theObject);
            Changed();
            return had;
        }
        public void BaseAddRange(IEnumerable objects) { foreach (var o in objects) BaseAdd(o); }

        int IList.Add(object value) { return BaseAdd(value); }
        void IList.Remove(object value) { BaseRemove(value); }
        void IList.RemoveAt(int index) { BaseRemove(this[index]); }
        void IList.Insert(int index, object value) { BaseAdd(value); }
        public void Clear() { foreach (var o in Items().ToList()) BaseRemove(o); }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public void CopyTo(Array array, int index) { ((ICollection)Items()).CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        public bool AllowNew { get { return (BindingBehavior & CollectionBindingBehavior.AllowNew) != 0 && !ObjectType.IsAbstract && !ObjectType.IsInterface; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return (BindingBehavior & CollectionBindingBehavior.AllowRemove) != 0; } }
        /// <summary>Makes an object of the collection's class in its session and adds it.</summary>
        public object AddNew() { var o = Activator.CreateInstance(ObjectType, Session); BaseAdd(o); return o; }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return false; } }
        bool IBindingList.SupportsSorting { get { return false; } }
        bool IBindingList.IsSorted { get { return false; } }
        PropertyDescriptor IBindingList.SortProperty { get { return null; } }
        ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        void IBindingList.RemoveSort() { }
        int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { return TypeDescriptor.GetProperties(ObjectType); }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return ObjectType.Name; }
    }

    /// <summary>A many-to-many list of ManyToManyAlias: the objects that the owner's link objects point to. Adding an object makes a
    /// link object joining the owner to it; removing one deletes the link objects that join them.</summary>
    sealed class ManyToManyAliasList<T> : System.Collections.ObjectModel.Collection<T> where T : class
    {
        readonly PersistentBase owner;
        readonly XPMemberInfo links;
        readonly string reference;
        internal ManyToManyAliasList(PersistentBase owner, XPMemberInfo links, string reference)
            : base(((IEnumerable)links.GetValue(owner)).Cast<PersistentBase>().Select(l => l.GetMemberValue(reference) as T).Where(v => v != null).ToList())
        {
            this.owner = owner; this.links = links; this.reference = reference;
        }
        protected override void InsertItem(int index, T item)
        {
            var link = (PersistentBase)XPClassInfo.Get(links.CollectionElementType).CreateNewObject(owner.Session);
            link.SetMemberValue(links.GetAssociatedMember().Name, owner);
            link.SetMemberValue(reference, item);
            base.InsertItem(index, item);
        }
        protected override void RemoveItem(int index)
        {
            foreach (var link in ((IEnumerable)links.GetValue(owner)).Cast<PersistentBase>().Where(l => l.GetMemberValue(reference) == this[index]).ToList()) link.Delete();
            base.RemoveItem(index);
        }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection(Session session, Type objType) : base(session, objType, null, null) { }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties) : base(session, objType, theCriteria, sortProperties) { }
        public XPCollection(Session session, XPClassInfo classInfo, CriteriaOperator theCriteria, params SortProperty[] sortProperties) : base(session, classInfo.ClassType, theCriteria, sortProperties) { }
        public XPCollection(Session session, Type objType, bool loadingEnabled) : base(session, objType, null, null) { LoadingEnabled = loadingEnabled; }
        internal XPCollection(Session session, PersistentBase owner, XPMemberInfo member) : base(session, owner, member, member.CollectionElementType) { }
        public int Add(object newObject) { return BaseAdd(newObject); }
        public void Remove(object theObject) { BaseRemove(theObject); }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection() : base(XpoDefault.Session, typeof(T), null, null) { }
        public XPCollection(Session session) : base(session, typeof(T), null, null) { }
        public XPCollection(Session session, bool loadingEnabled) : base(session, typeof(T), null, null) { LoadingEnabled = loadingEnabled; }
        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties) : base(session, typeof(T), theCriteria, sortProperties) { }
        public XPCollection(PersistentCriteriaEvaluationBehavior criteriaEvaluationBehavior, Session session, CriteriaOperator condition) : base(session, typeof(T), condition, null) { CriteriaEvaluationBehavior = criteriaEvaluationBehavior; }
        public XPCollection(Session session, IEnumerable originalCollection) : base(session, typeof(T), null, null) { LoadingEnabled = false; BaseAddRange(originalCollection); }
        internal XPCollection(Session session, PersistentBase owner, XPMemberInfo member) : base(session, owner, member, typeof(T)) { }

        public new T this[int index] { get { return (T)base[index]; } set { throw new NotSupportedException(); } }
        public void Add(T newObject) { BaseAdd(newObject); }
        public void AddRange(IEnumerable<T> objects) { foreach (var o in objects) BaseAdd(o); }
        public bool Remove(T theObject) { return BaseRemove(theObject); }
        public int IndexOf(T theObject) { return base.IndexOf(theObject); }
        public bool Contains(T theObject) { return base.Contains(theObject); }
        public void Insert(int index, T item) { BaseAdd(item); }
        public void RemoveAt(int index) { BaseRemove(base[index]); }
        public void CopyTo(T[] array, int arrayIndex) { foreach (T o in this) array[arrayIndex++] = o; }
        public new IEnumerator<T> GetEnumerator() { foreach (var o in (IEnumerable)this) yield return (T)o; }
        IEnumerator<T> IEnumerable<T>.GetEnumerator() { return GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return base.GetEnumerator(); }
        T IList<T>.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        bool ICollection<T>.IsReadOnly { get { return false; } }
    }

    /// <summary>
    /// LINQ over the objects of a class in a session, run as LINQ to objects after the query is rewritten the way a
    /// database reads it: a member of a null reference is null, persistent objects compare and sort by their keys.
    /// </summary>
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        readonly Session session;
        public XPQuery(Session session) { this.session = session ?? XpoDefault.Session; }
        public Session Session { get { return session; } }
        internal IQueryable<T> Snapshot() { return session.AllObjects(typeof(T), false).Cast<T>().ToList().AsQueryable(); }
        public IEnumerator<T> GetEnumerator() { return Snapshot().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get { return Expression.Constant(this); } }
        public IQueryProvider Provider { get { return XPQueryProvider.Instance; } }
    }

    internal sealed class XPQueryable<T> : IOrderedQueryable<T>
    {
        public XPQueryable(Expression expression) { Expression = expression; }
        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get; private set; }
        public IQueryProvider Provider { get { return XPQueryProvider.Instance; } }
        public IEnumerator<T> GetEnumerator() { return XPQueryProvider.Instance.Execute<IEnumerable<T>>(Expression).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal sealed class XPQueryProvider : ExpressionVisitor, IQueryProvider
    {
        public static readonly XPQueryProvider Instance = new XPQueryProvider();
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) { return new XPQueryable<TElement>(expression); }
        public IQueryable CreateQuery(Expression expression)
        {
            var t = expression.Type.GetInterfaces().Concat(new[] { expression.Type }).First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
            return (IQueryable)Activator.CreateInstance(typeof(XPQueryable<>).MakeGenericType(t), expression);
        }
        public TResult Execute<TResult>(Expression expression) { return (TResult)Execute(expression); }
        public object Execute(Expression expression)
        {
            var rewritten = Visit(expression);
            if (typeof(IQueryable).IsAssignableFrom(rewritten.Type))
                return Expression.Lambda(rewritten).Compile().DynamicInvoke();
            return ((IQueryProvider)new EnumerableQuery<object>(Enumerable.Empty<object>())).Execute(rewritten);
        }

        protected override Expression VisitConstant(ConstantExpression node)
        {
            if (node.Value != null && node.Type.IsGenericType && node.Type.GetGenericTypeDefinition() == typeof(XPQuery<>))
            {
                var snapshot = node.Type.GetMethod("Snapshot", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(node.Value, null);
                return Expression.Constant(snapshot, typeof(IQueryable<>).MakeGenericType(node.Type.GetGenericArguments()[0]));
            }
            return base.VisitConstant(node);
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            var target = Visit(node.Expression);
            if (target == null || target.Type.IsValueType || target is ConstantExpression) return node.Update(target);
            var access = Expression.MakeMemberAccess(target, node.Member);
            return Expression.Condition(Expression.ReferenceEqual(target, Expression.Constant(null, target.Type)), Expression.Default(node.Type), access);
        }

        static bool IsObjectType(Type t) { return typeof(PersistentBase).IsAssignableFrom(t) || t.IsInterface && !typeof(IEnumerable).IsAssignableFrom(t); }

        protected override Expression VisitBinary(BinaryExpression node)
        {
            if ((node.NodeType == ExpressionType.Equal || node.NodeType == ExpressionType.NotEqual) && node.Method == null && IsObjectType(node.Left.Type) && IsObjectType(node.Right.Type))
            {
                Expression call = Expression.Call(typeof(XPQueryProvider).GetMethod("SameObject", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic),
                    Expression.Convert(Visit(node.Left), typeof(object)), Expression.Convert(Visit(node.Right), typeof(object)));
                return node.NodeType == ExpressionType.Equal ? call : Expression.Not(call);
            }
            return base.VisitBinary(node);
        }
        static bool SameObject(object a, object b) { return CriteriaEvaluator.AreEqual(a, b); }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            var m = node.Method;
            if (m.DeclaringType == typeof(Queryable) && node.Arguments.Count == 2 && (m.Name == "OrderBy" || m.Name == "OrderByDescending" || m.Name == "ThenBy" || m.Name == "ThenByDescending"))
            {
                var keyType = m.GetGenericArguments()[1];
                if (!typeof(IComparable).IsAssignableFrom(Nullable.GetUnderlyingType(keyType) ?? keyType))
                {
                    var withComparer = typeof(Queryable).GetMethods().First(x => x.Name == m.Name && x.GetParameters().Length == 3).MakeGenericMethod(m.GetGenericArguments());
                    var comparer = Activator.CreateInstance(typeof(KeyComparer<>).MakeGenericType(keyType));
                    return Expression.Call(withComparer, Visit(node.Arguments[0]), Visit(node.Arguments[1]), Expression.Constant(comparer, typeof(IComparer<>).MakeGenericType(keyType)));
                }
            }
            return base.VisitMethodCall(node);
        }

        sealed class KeyComparer<K> : IComparer<K>
        {
            public int Compare(K x, K y) { return CriteriaEvaluator.CompareForSort(x, y); }
        }
    }

    internal static class AssociationHelper
    {
        static readonly Dictionary<KeyValuePair<Type, XPMemberInfo>, XPMemberInfo> refs = new Dictionary<KeyValuePair<Type, XPMemberInfo>, XPMemberInfo>();

        /// <summary>The reference member of the object's class on the other side of the association collection.</summary>
        static XPMemberInfo RefMember(Type type, XPMemberInfo collection)
        {
            lock (refs)
            {
                XPMemberInfo m;
                var k = new KeyValuePair<Type, XPMemberInfo>(type, collection);
                if (!refs.TryGetValue(k, out m))
                {
                    m = XPClassInfo.Get(type).Members.FirstOrDefault(x => x.Association != null && !x.IsCollection && collection.Association != null
                        && x.Association.Name == collection.Association.Name && x.MemberType.IsAssignableFrom(collection.Owner.ClassType));
                    if (m == null) throw new InvalidOperationException("No reference with Association '" + collection.Association.Name + "' in " + type.FullName);
                    refs[k] = m;
                }
                return m;
            }
        }
        public static object ReferenceValue(object item, XPMemberInfo collection) { return RefMember(item.GetType(), collection).GetValue(item); }
        public static void SetReference(object item, XPMemberInfo collection, object owner) { RefMember(item.GetType(), collection).SetValue(item, owner); }
    }
}
