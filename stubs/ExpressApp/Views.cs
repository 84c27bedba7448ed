// Stand-in for the DevExpress library: the application framework's views (ListView, DetailView), collection sources and view items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp
{
    public enum ViewEditMode { View, Edit }
    public enum MasterDetailMode { ListViewOnly, ListViewAndDetailView }

    /// <summary>What a frame shows: a list of objects, one object, or a dashboard.</summary>
    public abstract class View : IDisposable
    {
        object control;
        protected View(bool isRoot) { IsRoot = isRoot; AllowEdit = new BoolList(true); AllowNew = new BoolList(true); AllowDelete = new BoolList(true); }
        public string Id { get; set; }
        public virtual string Caption { get; set; }
        public bool IsRoot { get; internal set; }
        public IObjectSpace ObjectSpace { get; protected set; }
        public IModelView Model { get; protected set; }
        /// <summary>The class of the view's objects; null for a dashboard.</summary>
        public DC.ITypeInfo ObjectTypeInfo { get; protected set; }
        public BoolList AllowEdit { get; }
        public BoolList AllowNew { get; }
        public BoolList AllowDelete { get; }
        public Frame Frame { get; internal set; }
        public XafApplication Application { get; internal set; }
        public object Tag { get; set; }
        public virtual object CurrentObject { get; set; }
        public virtual IList SelectedObjects => CurrentObject == null ? new object[0] : new[] { CurrentObject };
        public object Control => control;
        public bool IsControlCreated => control != null;
        public bool IsDisposed { get; private set; }
        public event EventHandler ControlsCreated;
        public event EventHandler ControlsCreating;
        public event EventHandler CurrentObjectChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler Closing;
        public event EventHandler Closed;
        public event EventHandler Disposing;

        /// <summary>Builds the view's control; the frame's controllers then get OnViewControlsCreated.</summary>
        public void CreateControls()
        {
            if (control != null) return;
            ControlsCreating?.Invoke(this, EventArgs.Empty);
            control = CreateControlsCore();
            ControlsCreated?.Invoke(this, EventArgs.Empty);
        }
        protected virtual object CreateControlsCore() => null;
        public virtual void Refresh() { }
        public void Close()
        {
            Closing?.Invoke(this, EventArgs.Empty);
            Closed?.Invoke(this, EventArgs.Empty);
            Dispose();
        }
        // A view being disposed (its grid let go), or let go by its frame for another view, tells no one of a changed selection.
        internal bool LetGo;
        protected void OnCurrentObjectChanged() { if (!IsDisposed && !LetGo) CurrentObjectChanged?.Invoke(this, EventArgs.Empty); }
        protected void OnSelectionChanged() { if (!IsDisposed && !LetGo) SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public virtual void Dispose()
        {
            if (IsDisposed) return;
            Disposing?.Invoke(this, EventArgs.Empty);
            IsDisposed = true;
            if (control is IDisposable d) d.Dispose();
            control = null;
        }
        public override string ToString() => Id;
    }

    /// <summary>A view made of view items.</summary>
    public abstract class CompositeView : View
    {
        readonly List<ViewItem> items = new List<ViewItem>();
        protected CompositeView(bool isRoot) : base(isRoot) { }
        public IList<ViewItem> Items => items;
        public Layout.LayoutManager LayoutManager { get; set; }
        public ViewItem FindItem(string id) => items.FirstOrDefault(i => i.Id == id);
        public IList<T> GetItems<T>() => items.OfType<T>().ToList();
        public void AddItem(ViewItem item) { items.Add(item); item.View = this; item.CurrentObject = CurrentObject; }
        /// <summary>The view's items go with it (a nested list's frame and controllers too).</summary>
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            foreach (var item in items) item.Dispose();
        }
    }

    public abstract class ObjectView : CompositeView
    {
        protected ObjectView(IObjectSpace objectSpace, ITypeInfo typeInfo, bool isRoot) : base(isRoot) { ObjectSpace = objectSpace; ObjectTypeInfo = typeInfo; }
    }

    /// <summary>The objects of a class, read through a collection source.</summary>
    public class ListView : ObjectView
    {
        object current;
        public ListView(CollectionSourceBase collectionSource, ListEditor listEditor, bool isRoot)
            : base(collectionSource.ObjectSpace, collectionSource.ObjectTypeInfo, isRoot)
        {
            CollectionSource = collectionSource;
            Editor = listEditor;
            Id = collectionSource.ObjectTypeInfo.Name + "_ListView";
            Caption = CaptionHelper.GetClassCaption(collectionSource.ObjectTypeInfo.FullName);
            Model = listEditor?.Model;
            collectionSource.CollectionReloaded += (s, e) => { if (Editor != null && Editor.Control != null) Editor.DataSource = CollectionSource.List; };
            if (listEditor != null)
            {
                listEditor.SelectionChanged += (s, e) => OnSelectionChanged();
                listEditor.FocusedObjectChanged += (s, e) => CurrentObject = listEditor.FocusedObject;
            }
        }
        public CollectionSourceBase CollectionSource { get; }
        public ListEditor Editor { get; }
        public new IModelListView Model { get => base.Model as IModelListView; set => base.Model = value; }
        public override object CurrentObject
        {
            get => current;
            set { if (!Equals(current, value)) { current = value; (ObjectSpace as Xpo.XPObjectSpace)?.Track(value); if (Editor != null && !Equals(Editor.FocusedObject, value)) Editor.FocusedObject = value; OnCurrentObjectChanged(); OnSelectionChanged(); } }
        }
        public override IList SelectedObjects => Editor != null ? Editor.GetSelectedObjects() : base.SelectedObjects;
        protected override object CreateControlsCore()
        {
            if (Editor == null) return null;
            Editor.DataSource = CollectionSource.List;
            Editor.CreateControls();
            return Editor.Control;
        }
        public override void Refresh() { CollectionSource.Reload(); if (Editor != null) { Editor.DataSource = CollectionSource.List; Editor.Refresh(); } }
    }

    /// <summary>One object, shown through its property editors.</summary>
    public class DetailView : ObjectView
    {
        object current;
        public DetailView(IObjectSpace objectSpace, object obj, bool isRoot)
            : this(objectSpace, XafTypesInfo.Instance.FindTypeInfo(obj.GetType()), obj, isRoot) { }
        public DetailView(IObjectSpace objectSpace, ITypeInfo typeInfo, object obj, bool isRoot) : base(objectSpace, typeInfo, isRoot)
        {
            Id = typeInfo.Name + "_DetailView";
            Caption = CaptionHelper.GetClassCaption(typeInfo.FullName);
            current = obj;
            (objectSpace as Xpo.XPObjectSpace)?.Track(obj);
            ViewEditMode = ViewEditMode.Edit;
            if (objectSpace != null) { objectSpace.ObjectChanged += ObjectSpace_ObjectChanged; objectSpace.Reloaded += ObjectSpace_Reloaded; }
        }
        public ViewEditMode ViewEditMode { get; set; }
        public new IModelDetailView Model { get => base.Model as IModelDetailView; set => base.Model = value; }
        public override object CurrentObject
        {
            get => current;
            set
            {
                if (Equals(current, value)) return;
                current = value;
                (ObjectSpace as Xpo.XPObjectSpace)?.Track(value);
                foreach (var item in Items) item.CurrentObject = value;
                if (IsControlCreated) Refresh();
                OnCurrentObjectChanged();
            }
        }
        /// <summary>The controls of the items the view shows (hidden members keep their editors without one), laid out by the layout manager.</summary>
        protected override object CreateControlsCore()
        {
            var shown = Items.Where(i => !(i is PropertyEditor editor) || editor.MemberInfo == null || IsShown(editor.MemberInfo)).ToList();
            foreach (var item in shown) { item.CurrentObject = current; item.CreateControl(); }
            foreach (var editor in Items.OfType<PropertyEditor>()) editor.ValueStored += (s, e) => { ObjectSpace?.SetModified(current); ReadValues(); };
            return LayoutManager?.LayoutControls(Model, shown);
        }
        static bool IsShown(IMemberInfo member) => member.IsVisible && member.FindAttribute<Persistent.Base.VisibleInDetailViewAttribute>()?.Value != false;
        public override void Refresh() { foreach (var item in Items.OfType<PropertyEditor>()) item.ReadValue(); }
        /// <summary>An edit of the current object, by an editor (once it has stored its value) or by code, shows in the other editors.</summary>
        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e.Object == current && IsControlCreated && !Items.OfType<PropertyEditor>().Any(i => i.IsWriting)) ReadValues();
        }
        /// <summary>The object space read the store again (Refresh): the view shows its object as stored now (a new one it keeps).</summary>
        void ObjectSpace_Reloaded(object sender, EventArgs e)
        {
            if (current != null) CurrentObject = ObjectSpace.GetObjectByKey(current.GetType(), ObjectSpace.GetKeyValue(current)) ?? current;
        }
        void ReadValues() { foreach (var item in Items.OfType<PropertyEditor>()) if (!item.IsWriting) item.ReadValue(); }
        public override void Dispose()
        {
            if (ObjectSpace != null) { ObjectSpace.ObjectChanged -= ObjectSpace_ObjectChanged; ObjectSpace.Reloaded -= ObjectSpace_Reloaded; }
            base.Dispose();
        }
    }

    public class DashboardView : CompositeView
    {
        public DashboardView(bool isRoot) : base(isRoot) { }
    }

    /// <summary>Named criteria of a collection source; the source reloads when one changes.</summary>
    public class CriteriaDictionary : Dictionary<string, CriteriaOperator>
    {
        readonly Action changed;
        internal CriteriaDictionary(Action changed) { this.changed = changed; }
        public new CriteriaOperator this[string key] { get => TryGetValue(key, out var c) ? c : null; set { base[key] = value; changed(); } }
        public new bool Remove(string key) { bool r = base.Remove(key); if (r) changed(); return r; }
        public new void Clear() { base.Clear(); changed(); }
        public CriteriaOperator GetCriteria() => GroupOperator.Combine(GroupOperatorType.And, Values.Where(v => !ReferenceEquals(v, null)).ToArray());
    }

    /// <summary>The objects that a list view shows: all objects of a class that fit the criteria.</summary>
    public abstract class CollectionSourceBase : IDisposable
    {
        IList list;
        protected CollectionSourceBase(IObjectSpace objectSpace, Type objectType)
        {
            ObjectSpace = objectSpace;
            ObjectTypeInfo = XafTypesInfo.Instance.FindTypeInfo(objectType);
            Criteria = new CriteriaDictionary(Reload);
        }
        public IObjectSpace ObjectSpace { get; }
        public ITypeInfo ObjectTypeInfo { get; }
        public CriteriaDictionary Criteria { get; }
        public bool AllowAdd { get; set; } = true;
        public bool AllowRemove { get; set; } = true;
        public event EventHandler CollectionChanged;
        public event EventHandler CollectionReloaded;
        public IList List => list ?? (list = CreateList());
        public object Collection => List;
        protected abstract IList CreateList();
        public int GetCount() => List.Count;
        public virtual void Add(object obj) { if (!List.Contains(obj)) List.Add(obj); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public virtual void Remove(object obj) { List.Remove(obj); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void Reload() { list = null; CollectionReloaded?.Invoke(this, EventArgs.Empty); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void ResetCollection() => Reload();
        public virtual void Dispose() { list = null; }
    }

    public class CollectionSource : CollectionSourceBase
    {
        public CollectionSource(IObjectSpace objectSpace, Type objectType) : base(objectSpace, objectType) { }
        public CollectionSource(IObjectSpace objectSpace, Type objectType, bool isServerMode) : base(objectSpace, objectType) { }
        /// <summary>The order of the objects.</summary>
        public List<DevExpress.Xpo.SortProperty> Sorting { get; } = new List<DevExpress.Xpo.SortProperty>();
        protected override IList CreateList()
        {
            var list = ObjectSpace.GetObjects(ObjectTypeInfo.Type, Criteria.GetCriteria());
            if (Sorting.Count > 0 && list is DevExpress.Xpo.XPBaseCollection xp) xp.Sorting = new DevExpress.Xpo.SortingCollection(Sorting.ToArray());
            return list;
        }
    }

    /// <summary>The objects of one collection property of a master object (a nested list view).</summary>
    public class PropertyCollectionSource : CollectionSourceBase
    {
        public PropertyCollectionSource(IObjectSpace objectSpace, Type masterObjectType, object masterObject, IMemberInfo memberInfo)
            : base(objectSpace, memberInfo.ListElementType)
        {
            MasterObjectType = masterObjectType; MemberInfo = memberInfo; SetMasterObject(masterObject);
        }
        public Type MasterObjectType { get; }
        public object MasterObject { get; private set; }
        public IMemberInfo MemberInfo { get; }
        DevExpress.Xpo.XPBaseCollection watched;
        /// <summary>The master object's collection is read again whenever code adds an object to it or removes one.</summary>
        public void SetMasterObject(object masterObject)
        {
            if (watched != null) watched.CollectionChanged -= Watched_Changed;
            MasterObject = masterObject;
            watched = masterObject == null ? null : MemberInfo.GetValue(masterObject) as DevExpress.Xpo.XPBaseCollection;
            if (watched != null) watched.CollectionChanged += Watched_Changed;
            Reload();
        }
        void Watched_Changed(object sender, EventArgs e) => Reload();
        public override void Dispose() { if (watched != null) watched.CollectionChanged -= Watched_Changed; base.Dispose(); }
        /// <summary>An object added or removed goes into or out of the master object's collection, which is read again.</summary>
        public override void Add(object obj) { if (MemberInfo.GetValue(MasterObject) is IList all && !all.Contains(obj)) all.Add(obj); Reload(); }
        public override void Remove(object obj) { (MemberInfo.GetValue(MasterObject) as IList)?.Remove(obj); Reload(); }
        /// <summary>The collection's objects as they are now (a list of their own: a grid showing it is not changed under it).</summary>
        protected override IList CreateList()
        {
            var all = MemberInfo.GetValue(MasterObject) as IEnumerable;
            var result = new TypedList(ObjectTypeInfo.Type);
            if (all == null) return result;
            var criteria = Criteria.GetCriteria();
            var fitting = ReferenceEquals(criteria, null) ? null : new HashSet<object>(ObjectSpace.GetObjects(ObjectTypeInfo.Type, criteria).Cast<object>());
            foreach (var o in all) if (fitting == null || fitting.Contains(o)) result.Add(o);
            return result;
        }
        /// <summary>A list whose rows' properties are those of the collection's element type, as the collection's are.</summary>
        sealed class TypedList : ArrayList, ITypedList
        {
            readonly Type type;
            public TypedList(Type type) { this.type = type; }
            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => TypeDescriptor.GetProperties(type);
            public string GetListName(PropertyDescriptor[] listAccessors) => type.Name;
        }
    }
}

namespace DevExpress.ExpressApp.Layout
{
    /// <summary>Arranges the items of a composite view; the Win layer supplies the control.</summary>
    public class LayoutManager : IDisposable
    {
        public object Container { get; protected set; }
        public virtual object LayoutControls(object layoutModel, IList<ViewItem> items) => Container;
        public virtual void Dispose() { }
    }
}
