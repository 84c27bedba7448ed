// Stand-in for the DevExpress library: the application framework's editors (list editors, view items, property editors).
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.Editors
{
    public enum ViewItemVisibility { Show, Hide, ShowEmptySpace }
    public enum SelectionType { None, FocusedObject, MultipleSelection, Full }
    public enum StaticHorizontalAlign { NotSet, Left, Center, Right }
    public enum StaticVerticalAlign { NotSet, Top, Middle, Bottom }
    public enum EditMaskType { Default, DateTime, Simple, RegEx }

    /// <summary>The control of a list view; the Win layer supplies grids.</summary>
    public abstract class ListEditor : IDisposable
    {
        object dataSource;
        object focused;
        protected ListEditor() { AllowEdit = new BoolList(true); }
        protected ListEditor(IModelListView model) : this() { Model = model; }
        public IModelListView Model { get; protected set; }
        public BoolList AllowEdit { get; }
        public object Control { get; private set; }
        public string Name { get; set; }
        public event EventHandler SelectionChanged;
        public event EventHandler FocusedObjectChanged;
        public event EventHandler ProcessSelectedItem;
        public event EventHandler ControlsCreated;
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; if (Control != null) AssignDataSourceToControl(value); }
        }
        public IList List => dataSource as IList;
        public void CreateControls()
        {
            if (Control != null) return;
            Control = CreateControlsCore();
            AssignDataSourceToControl(dataSource);
            ControlsCreated?.Invoke(this, EventArgs.Empty);
        }
        protected abstract object CreateControlsCore();
        protected virtual void AssignDataSourceToControl(object dataSource) { }
        public virtual SelectionType SelectionType => SelectionType.FocusedObject;
        public virtual object FocusedObject
        {
            get => focused;
            set { if (!Equals(focused, value)) { focused = value; OnFocusedObjectChanged(); OnSelectionChanged(); } }
        }
        public virtual IList GetSelectedObjects() => focused == null ? new object[0] : new[] { focused };
        public virtual void Refresh() { AssignDataSourceToControl(dataSource); }
        protected void OnSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);
        protected void OnFocusedObjectChanged() => FocusedObjectChanged?.Invoke(this, EventArgs.Empty);
        protected void OnProcessSelectedItem() => ProcessSelectedItem?.Invoke(this, EventArgs.Empty);
        public virtual void Dispose() { if (Control is IDisposable d) d.Dispose(); Control = null; }
    }

    public abstract class ColumnsListEditor : ListEditor
    {
        protected ColumnsListEditor(IModelListView model) : base(model) { }
    }

    /// <summary>One item of a composite view.</summary>
    public abstract class ViewItem : IDisposable
    {
        protected ViewItem(Type objectType, string id) { ObjectType = objectType; Id = id; }
        public string Id { get; }
        public Type ObjectType { get; }
        public virtual string Caption { get; set; }
        public object Control { get; private set; }
        public CompositeView View { get; internal set; }
        public object CurrentObject { get; set; }
        public event EventHandler<EventArgs> ControlCreated;
        public event EventHandler<EventArgs> ControlCreating;
        public void CreateControl()
        {
            if (Control != null) return;
            ControlCreating?.Invoke(this, EventArgs.Empty);
            Control = CreateControlCore();
            OnControlCreated();
        }
        protected virtual void OnControlCreated() => ControlCreated?.Invoke(this, EventArgs.Empty);
        protected abstract object CreateControlCore();
        public virtual void Dispose() { if (Control is IDisposable d) d.Dispose(); Control = null; }
        public override string ToString() => Id;
    }

    /// <summary>Edits one property of the current object.</summary>
    public abstract class PropertyEditor : ViewItem
    {
        protected PropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model?.Id)
        {
            Model = model;
            AllowEdit = new BoolList(true);
            if (model != null)
            {
                PropertyName = model.PropertyName;
                MemberInfo = XafTypesInfo.Instance.FindTypeInfo(objectType)?.FindMember(PropertyName);
                Caption = model.Caption ?? MemberInfo?.DisplayName;
                ImmediatePostData = model.ImmediatePostData;
                AllowEdit.SetItemValue("Model", model.AllowEdit);
            }
        }
        public IModelMemberViewItem Model { get; }
        public string PropertyName { get; protected set; }
        public IMemberInfo MemberInfo { get; protected set; }
        public BoolList AllowEdit { get; }
        public bool ImmediatePostData { get; set; }
        public object PropertyValue
        {
            get => MemberInfo?.GetValue(CurrentObject);
            // A text member takes the text of an object set to it (002 SetDataInput sets the data location to FeeCollection's text DataInput).
            set { if (MemberInfo != null && CurrentObject != null) MemberInfo.SetValue(CurrentObject, MemberInfo.MemberType == typeof(string) && value != null ? value.ToString() : value); }
        }
        public event EventHandler ValueRead;
        public event EventHandler ValueStored;
        /// <summary>True while the editor writes its value to the object.</summary>
        internal bool IsWriting { get; private set; }
        public void ReadValue() { ReadValueCore(); if (Control != null) ValueRead?.Invoke(this, EventArgs.Empty); }
        public void WriteValue()
        {
            if (!AllowEdit) return;
            IsWriting = true;
            try { WriteValueCore(); ValueStored?.Invoke(this, EventArgs.Empty); } finally { IsWriting = false; }
        }
        protected virtual void ReadValueCore() { }
        protected virtual void WriteValueCore() { }
        protected override void OnControlCreated() { base.OnControlCreated(); ReadValue(); }
    }

    /// <summary>Shows a reference property as an embedded detail view.</summary>
    public class DetailPropertyEditor : PropertyEditor
    {
        public DetailPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public DetailView DetailView { get; set; }
        public Frame Frame { get; set; }
        protected override object CreateControlCore() => null;
    }

    /// <summary>Shows a collection property in a nested list view of the collection's objects, in a nested frame with the view
    /// controllers made for it (those targeting nested views become active there) and their actions on the frame's toolbar.</summary>
    public class ListPropertyEditor : PropertyEditor
    {
        public ListPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        ListView ListView { get; set; }
        public NestedFrame Frame { get; private set; }
        protected override object CreateControlCore()
        {
            var source = new PropertyCollectionSource(View.ObjectSpace, ObjectType, CurrentObject, MemberInfo);
            ListView = View.Application.CreateListView(XafTypesInfo.Instance.FindTypeInfo(ObjectType).Name + "_" + PropertyName + "_ListView", source, false);
            Frame = new NestedFrame(View.Application, TemplateContext.NestedFrame, this, View.Application.CreateControllers(typeof(ViewController), true).ToArray());
            Frame.SetTemplate(new Win.NestedFrameTemplate(Frame));
            Frame.SetView(ListView);
            View.ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
            if (View.Frame != null) View.Frame.Disposing += (s, e) => Dispose();  // a closed window takes its nested frames along
            return Frame.Template;
        }
        /// <summary>An object of the list edited elsewhere (in its own detail view) shows its new values in the grid.</summary>
        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (ListView?.Editor != null && ListView.CollectionSource.List.Contains(e.Object)) ListView.Editor.Refresh();
        }
        protected override void ReadValueCore()
        {
            var source = (PropertyCollectionSource)ListView?.CollectionSource;
            if (source == null) return;
            if (source.MasterObject != CurrentObject) source.SetMasterObject(CurrentObject);
            else source.Reload();
        }
        public override void Dispose()
        {
            if (ListView != null) ListView.ObjectSpace.ObjectChanged -= ObjectSpace_ObjectChanged;
            Frame?.Dispose(); ListView?.Dispose(); base.Dispose();
        }
    }

    /// <summary>Marks a property editor class for the types it edits.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PropertyEditorAttribute : Attribute
    {
        public PropertyEditorAttribute(Type propertyType, bool isDefaultEditor) { PropertyType = propertyType; IsDefaultEditor = isDefaultEditor; }
        public PropertyEditorAttribute(Type propertyType, string alias, bool isDefaultEditor) : this(propertyType, isDefaultEditor) { Alias = alias; }
        public PropertyEditorAttribute(Type propertyType, string alias) : this(propertyType, false) { Alias = alias; }
        public PropertyEditorAttribute(Type propertyType) : this(propertyType, false) { }
        public Type PropertyType { get; }
        public string Alias { get; }
        public bool IsDefaultEditor { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ListEditorAttribute : Attribute
    {
        public ListEditorAttribute(Type listElementType) { ListElementType = listElementType; }
        public ListEditorAttribute(Type listElementType, bool isDefault) : this(listElementType) { IsDefault = isDefault; }
        public Type ListElementType { get; }
        public bool IsDefault { get; }
    }
}
