// Stand-in for the DevExpress library: the application framework's actions (Simple, SingleChoice, PopupWindowShow, Parametrized).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Actions
{
    public enum SelectionDependencyType { Independent, RequireSingleObject, RequireMultipleObjects }
    public enum ImageMode { UseActionImage, UseItemImage }
    public enum DefaultItemMode { FirstActiveItem, LastExecutedItem }
    public enum SingleChoiceActionItemType { ItemIsOperation, ItemIsMode }
    public enum ActionExecutionMode { Default }

    public class ActionList : List<ActionBase>
    {
        public ActionBase this[string id] => this.FirstOrDefault(a => a.Id == id);
        public ActionBase Find(string id) => this[id];
    }

    public class ActionBaseEventArgs : EventArgs
    {
        public ActionBaseEventArgs(ActionBase action) { Action = action; ShowViewParameters = new ShowViewParameters(); }
        public ActionBase Action { get; }
        public ShowViewParameters ShowViewParameters { get; }
    }

    /// <summary>Arguments of an action that runs on the view's current and selected objects.</summary>
    public class SimpleActionExecuteEventArgs : ActionBaseEventArgs
    {
        public SimpleActionExecuteEventArgs(ActionBase action, object currentObject, IList selectedObjects) : base(action)
        {
            CurrentObject = currentObject; SelectedObjects = new ArrayList(selectedObjects ?? new object[0]);
        }
        public object CurrentObject { get; }
        public IList SelectedObjects { get; }
    }
    public delegate void SimpleActionExecuteEventHandler(object sender, SimpleActionExecuteEventArgs e);
    public delegate void ActionBaseEventHandler(object sender, ActionBaseEventArgs e);

    public class SingleChoiceActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public SingleChoiceActionExecuteEventArgs(ActionBase action, object currentObject, IList selectedObjects, ChoiceActionItem item)
            : base(action, currentObject, selectedObjects) { SelectedChoiceActionItem = item; }
        public ChoiceActionItem SelectedChoiceActionItem { get; }
    }
    public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);

    public class ParametrizedActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public ParametrizedActionExecuteEventArgs(ActionBase action, object currentObject, IList selectedObjects, object value)
            : base(action, currentObject, selectedObjects) { ParameterCurrentValue = value; }
        public object ParameterCurrentValue { get; }
    }
    public delegate void ParametrizedActionExecuteEventHandler(object sender, ParametrizedActionExecuteEventArgs e);

    public class PopupWindowShowActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public PopupWindowShowActionExecuteEventArgs(ActionBase action, object currentObject, IList selectedObjects, Window popupWindow)
            : base(action, currentObject, selectedObjects) { PopupWindow = popupWindow; }
        public Window PopupWindow { get; }
        public View PopupWindowView => PopupWindow?.View;
        public object PopupWindowViewCurrentObject => PopupWindowView?.CurrentObject;
        public IList PopupWindowViewSelectedObjects => PopupWindowView?.SelectedObjects;
    }
    public delegate void PopupWindowShowActionExecuteEventHandler(object sender, PopupWindowShowActionExecuteEventArgs e);

    public class CustomizePopupWindowParamsEventArgs : EventArgs
    {
        public CustomizePopupWindowParamsEventArgs(XafApplication application, PopupWindowShowAction action)
        {
            Application = application; Action = action; DialogController = new DialogController();
        }
        public XafApplication Application { get; }
        public PopupWindowShowAction Action { get; }
        public View View { get; set; }
        public DialogController DialogController { get; set; }
        public TemplateContext Context { get; set; } = TemplateContext.PopupWindow;
        public bool IsSizeable { get; set; } = true;
        public System.Drawing.Size Size { get; set; }
    }
    public delegate void CustomizePopupWindowParamsEventHandler(object sender, CustomizePopupWindowParamsEventArgs e);

    /// <summary>A command of a controller, active and enabled while every flag of Active and Enabled is true.</summary>
    public abstract class ActionBase : Component
    {
        string caption;
        protected ActionBase() { Active = new BoolList(true); Enabled = new BoolList(true); PaintStyle = ActionItemPaintStyle.Default; Category = PredefinedCategory.Unspecified.ToString(); }
        protected ActionBase(IContainer container) : this() { container?.Add(this); }
        protected ActionBase(Controller owner, string id, string category) : this()
        {
            Id = id; Category = category;
            owner?.RegisterAction(this);
        }
        protected ActionBase(Controller owner, string id, PredefinedCategory category) : this(owner, id, category.ToString()) { }
        public string Id { get; set; }
        public string Caption { get => caption ?? CaptionHelper.SplitName(Id); set => caption = value; }
        public string Category { get; set; }
        public string ImageName { get; set; }
        public string ToolTip { get; set; }
        public string ConfirmationMessage { get; set; }
        public string Shortcut { get; set; }
        public ActionItemPaintStyle PaintStyle { get; set; }
        public SelectionDependencyType SelectionDependencyType { get; set; }
        public Type TargetObjectType { get; set; }
        public ViewType TargetViewType { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public string TargetViewId { get; set; }
        public Type TypeOfView { get; set; }
        public string TargetObjectsCriteria { get; set; }
        public bool QuickAccess { get; set; }
        public object Tag { get; set; }
        public BoolList Active { get; }
        public BoolList Enabled { get; }
        public Controller Controller { get; internal set; }
        public XafApplication Application => Controller?.Application;
        public event CancelEventHandler Executing;
        public event ActionBaseEventHandler Executed;
        public event EventHandler<ActionBaseEventArgs> ExecuteCompleted;

        /// <summary>Active when its controller is, and the view fits its targets.</summary>
        public bool IsActive
        {
            get
            {
                if (!Active || Controller == null || !Controller.IsActivated) return false;
                var view = Controller.Frame?.View;
                if (TargetViewType == ViewType.ListView && !(view is ListView)) return false;
                if (TargetViewType == ViewType.DetailView && !(view is DetailView)) return false;
                var type = (view as ObjectView)?.ObjectTypeInfo?.Type;
                if (TargetObjectType != null && (type == null || !TargetObjectType.IsAssignableFrom(type))) return false;
                if (!string.IsNullOrEmpty(TargetViewId) && view?.Id != TargetViewId) return false;
                if (TypeOfView != null && !TypeOfView.IsInstanceOfType(view)) return false;
                return true;
            }
        }
        public bool IsEnabled
        {
            get
            {
                if (!Enabled) return false;
                int n = SelectedObjects.Count;
                if (!string.IsNullOrEmpty(TargetObjectsCriteria) && SelectedObjects.Cast<object>().Any(o => !CriteriaFit.Fit(o, TargetObjectsCriteria))) return false;
                if (SelectionDependencyType == SelectionDependencyType.RequireSingleObject) return n == 1;
                if (SelectionDependencyType == SelectionDependencyType.RequireMultipleObjects) return n > 0;
                return true;
            }
        }
        public View View => Controller?.Frame?.View;
        protected object CurrentObject => View?.CurrentObject;
        protected IList SelectedObjects => View?.SelectedObjects ?? new object[0];

        /// <summary>Runs the handlers, then shows the view they asked for.</summary>
        protected void ExecuteCore<T>(Action<object, T> handlers, T args) where T : ActionBaseEventArgs
        {
            var cancel = new CancelEventArgs();
            Executing?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            handlers?.Invoke(this, args);
            Executed?.Invoke(this, args);
            if (args.ShowViewParameters.CreatedView != null && Application != null)
                Application.ShowViewStrategy.ShowView(args.ShowViewParameters, new ShowViewSource(Controller.Frame, this));
            ExecuteCompleted?.Invoke(this, args);
        }
        public override string ToString() => Id;
    }

    public class SimpleAction : ActionBase
    {
        public SimpleAction() { }
        public SimpleAction(IContainer container) : base(container) { }
        public SimpleAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public SimpleAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category) { }
        public event SimpleActionExecuteEventHandler Execute;
        public bool DoExecute()
        {
            ExecuteCore((s, e) => Execute?.Invoke(s, e), new SimpleActionExecuteEventArgs(this, CurrentObject, SelectedObjects));
            return true;
        }
    }

    public class ChoiceActionItem
    {
        string caption;
        public ChoiceActionItem() { Items = new ChoiceActionItemCollection(this); Active = new BoolList(true); Enabled = new BoolList(true); }
        public ChoiceActionItem(string caption, object data) : this() { Caption = caption; Data = data; Id = caption; }
        public ChoiceActionItem(string id, string caption, object data) : this(caption, data) { Id = id; }
        public string Id { get; set; }
        public string Caption { get => caption ?? Id; set => caption = value; }
        public object Data { get; set; }
        public string ImageName { get; set; }
        public string ToolTip { get; set; }
        public bool BeginGroup { get; set; }
        public BoolList Active { get; }
        public BoolList Enabled { get; }
        public ChoiceActionItem ParentItem { get; internal set; }
        public ChoiceActionItemCollection Items { get; }
        public object Model { get; set; }
        public override string ToString() => Caption;
    }

    public class ChoiceActionItemCollection : Collection<ChoiceActionItem>
    {
        readonly ChoiceActionItem owner;
        public ChoiceActionItemCollection() { }
        internal ChoiceActionItemCollection(ChoiceActionItem owner) { this.owner = owner; }
        public ChoiceActionItem this[string id] => this.FirstOrDefault(i => i.Id == id);
        public ChoiceActionItem Find(string id) => this[id];
        public ChoiceActionItem FindItemByID(string id) => this[id];
        public ChoiceActionItem FirstActiveItem => this.FirstOrDefault(i => i.Active && i.Enabled);
        public event EventHandler CollectionChanged;
        protected override void InsertItem(int index, ChoiceActionItem item) { item.ParentItem = owner; base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void AddRange(IEnumerable<ChoiceActionItem> items) { foreach (var i in items) Add(i); }
    }

    /// <summary>An action whose execution picks one of its items.</summary>
    public class SingleChoiceAction : ActionBase
    {
        ChoiceActionItem selectedItem;
        public SingleChoiceAction() { Items = new ChoiceActionItemCollection(); }
        public SingleChoiceAction(IContainer container) : base(container) { Items = new ChoiceActionItemCollection(); }
        public SingleChoiceAction(Controller owner, string id, string category) : base(owner, id, category) { Items = new ChoiceActionItemCollection(); }
        public SingleChoiceAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category) { Items = new ChoiceActionItemCollection(); }
        public ChoiceActionItemCollection Items { get; }
        public SingleChoiceActionItemType ItemType { get; set; }
        public DefaultItemMode DefaultItemMode { get; set; }
        public ImageMode ImageMode { get; set; }
        public bool ShowItemsOnClick { get; set; }
        public string EmptyItemsBehavior { get; set; }
        public ChoiceActionItem SelectedItem { get => selectedItem; set { selectedItem = value; SelectedItemChanged?.Invoke(this, EventArgs.Empty); } }
        public int SelectedIndex { get => selectedItem == null ? -1 : Items.IndexOf(selectedItem); set => SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null; }
        public event SingleChoiceActionExecuteEventHandler Execute;
        public event EventHandler SelectedItemChanged;
        public bool DoExecute(ChoiceActionItem item)
        {
            if (ItemType == SingleChoiceActionItemType.ItemIsMode || DefaultItemMode == DefaultItemMode.LastExecutedItem) SelectedItem = item;
            ExecuteCore((s, e) => Execute?.Invoke(s, e), new SingleChoiceActionExecuteEventArgs(this, CurrentObject, SelectedObjects, item));
            return true;
        }
    }

    /// <summary>An action that runs with a value the user typed.</summary>
    public class ParametrizedAction : ActionBase
    {
        public ParametrizedAction() { ValueType = typeof(string); }
        public ParametrizedAction(IContainer container) : base(container) { ValueType = typeof(string); }
        public ParametrizedAction(Controller owner, string id, string category, Type valueType) : base(owner, id, category) { ValueType = valueType; }
        public ParametrizedAction(Controller owner, string id, PredefinedCategory category, Type valueType) : base(owner, id, category) { ValueType = valueType; }
        public object Value { get; set; }
        public Type ValueType { get; set; }
        public string NullValuePrompt { get; set; }
        public string ShortCaption { get; set; }
        public event ParametrizedActionExecuteEventHandler Execute;
        public bool DoExecute(object value)
        {
            Value = value;
            ExecuteCore((s, e) => Execute?.Invoke(s, e), new ParametrizedActionExecuteEventArgs(this, CurrentObject, SelectedObjects, value));
            return true;
        }
    }

    /// <summary>An action that shows a popup window; its Execute runs when the window is accepted.</summary>
    public class PopupWindowShowAction : ActionBase
    {
        public PopupWindowShowAction() { }
        public PopupWindowShowAction(IContainer container) : base(container) { }
        public PopupWindowShowAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public PopupWindowShowAction(Controller owner, string id, PredefinedCategory category) : base(owner, id, category) { }
        public string AcceptButtonCaption { get; set; }
        public string CancelButtonCaption { get; set; }
        public bool IsModal { get; set; } = true;
        public event CustomizePopupWindowParamsEventHandler CustomizePopupWindowParams;
        public event PopupWindowShowActionExecuteEventHandler Execute;
        public event EventHandler Cancel;

        /// <summary>Builds the popup window from CustomizePopupWindowParams and has the application show it.</summary>
        public void ShowPopupWindow()
        {
            var cancel = new CancelEventArgs();
            var args = new CustomizePopupWindowParamsEventArgs(Application, this);
            CustomizePopupWindowParams?.Invoke(this, args);
            if (args.View == null) return;
            var dialog = args.DialogController ?? new DialogController();
            dialog.PopupAction = this;
            if (AcceptButtonCaption != null) dialog.AcceptAction.Caption = AcceptButtonCaption;
            if (CancelButtonCaption != null) dialog.CancelAction.Caption = CancelButtonCaption;
            var window = Application.CreatePopupWindow(args.Context, dialog);
            window.SetView(args.View);
            Application.ShowWindow(window, true);
        }
        /// <summary>Runs the Execute handlers for an accepted popup window.</summary>
        public void DoExecute(Window popupWindow)
        {
            ExecuteCore((s, e) => Execute?.Invoke(s, e), new PopupWindowShowActionExecuteEventArgs(this, CurrentObject, SelectedObjects, popupWindow));
        }
        internal void RaiseCancel() => Cancel?.Invoke(this, EventArgs.Empty);
    }
}
