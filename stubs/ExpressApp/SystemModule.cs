// Stand-in for the DevExpress library: the application framework's system module (navigation, new/save/delete, dialogs, window captions).
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.SystemModule
{
    public enum NavigationStyle { NavBar, TreeList, Accordion }
    public enum RootGroupsStyle { Default, Expanded }

    /// <summary>The module every application carries: the framework's own controllers (navigation, new, delete, save, appearance, reports...).</summary>
    public sealed class SystemModule : ModuleBase
    {
        static readonly Type[] bases = { typeof(Controller), typeof(ViewController), typeof(WindowController), typeof(ObjectViewController), typeof(DialogController) };
        protected override IEnumerable<Type> GetDeclaredControllerTypes()
            => SafeTypes(typeof(SystemModule).Assembly).Where(t => IsControllerType(t) && !bases.Contains(t));
    }

    /// <summary>The OK and Cancel of a popup window; OK runs the popup action's Execute.</summary>
    public class DialogController : WindowController
    {
        public DialogController()
        {
            AcceptAction = new SimpleAction(this, "DialogOK", PredefinedCategory.PopupActions) { Caption = "OK" };
            CancelAction = new SimpleAction(this, "DialogCancel", PredefinedCategory.PopupActions) { Caption = "Cancel" };
            AcceptAction.Execute += (s, e) => Accept(e);
            CancelAction.Execute += (s, e) => Cancel(e);
        }
        public SimpleAction AcceptAction { get; }
        public SimpleAction CancelAction { get; }
        public bool CanCloseWindow { get; set; } = true;
        public bool SaveOnAccept { get; set; } = true;
        public bool IsAccepted { get; private set; }
        internal PopupWindowShowAction PopupAction { get; set; }
        public event EventHandler<DialogControllerAcceptingEventArgs> Accepting;
        public event EventHandler Cancelling;
        /// <summary>Runs Accepting and the popup action's Execute; the window closes unless CanCloseWindow was cleared (a dialog kept open to run again).</summary>
        protected virtual void Accept(SimpleActionExecuteEventArgs args)
        {
            var accepting = new DialogControllerAcceptingEventArgs(args);
            Accepting?.Invoke(this, accepting);
            if (accepting.Cancel) return;
            if (SaveOnAccept && Window?.View?.ObjectSpace != null && Window.View.ObjectSpace.IsModified && Window.View is DetailView)
                Window.View.ObjectSpace.CommitChanges();
            PopupAction?.DoExecute(Window);
            IsAccepted = true;
            if (CanCloseWindow) Window?.Close();
        }
        protected virtual void Cancel(SimpleActionExecuteEventArgs args)
        {
            Cancelling?.Invoke(this, EventArgs.Empty);
            PopupAction?.RaiseCancel();
            Window?.Close();
        }
    }

    public class DialogControllerAcceptingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public DialogControllerAcceptingEventArgs(SimpleActionExecuteEventArgs args) { AcceptActionArgs = args; }
        public SimpleActionExecuteEventArgs AcceptActionArgs { get; }
    }

    /// <summary>The navigation of the main window: a group per NavigationItem name, an item per business class list.</summary>
    public class ShowNavigationItemController : WindowController
    {
        public ShowNavigationItemController()
        {
            TargetWindowType = WindowType.Main;
            ShowNavigationItemAction = new SingleChoiceAction(this, "ShowNavigationItem", PredefinedCategory.ViewsNavigation) { Caption = "Navigation" };
            ShowNavigationItemAction.Execute += (s, e) => ShowNavigationItem(e);
        }
        public SingleChoiceAction ShowNavigationItemAction { get; }
        public event EventHandler<EventArgs> ItemsInitialized;
        protected override void OnActivated()
        {
            base.OnActivated();
            InitializeItems();
        }
        void InitializeItems()
        {
            ShowNavigationItemAction.Items.Clear();
            foreach (var type in Application.BusinessClasses)
            {
                string group = null;
                var nav = (NavigationItemAttribute)Attribute.GetCustomAttribute(type, typeof(NavigationItemAttribute), true);
                if (nav != null) group = nav.GroupName ?? "Default";
                else if (Attribute.IsDefined(type, typeof(DefaultClassOptionsAttribute), true)) group = "Default";
                if (group == null || (nav != null && !nav.IsNavigationItem)) continue;
                var groupItem = ShowNavigationItemAction.Items[group];
                if (groupItem == null) ShowNavigationItemAction.Items.Add(groupItem = new ChoiceActionItem(group, group, null));
                var info = XafTypesInfo.Instance.FindTypeInfo(type);
                groupItem.Items.Add(new ChoiceActionItem(info.Name + "_ListView", Utils.CaptionHelper.GetClassCaption(info.FullName), type) { ImageName = (Attribute.GetCustomAttribute(type, typeof(ImageNameAttribute), true) as ImageNameAttribute)?.ImageName });
            }
            ItemsInitialized?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void ShowNavigationItem(SingleChoiceActionExecuteEventArgs e)
        {
            var type = e.SelectedChoiceActionItem?.Data as Type;
            if (type == null) return;
            var os = Application.CreateObjectSpace();
            e.ShowViewParameters.CreatedView = Application.CreateListView(os, type, true);
            e.ShowViewParameters.TargetWindow = TargetWindow.Current;
        }
    }

    /// <summary>New: creates an object of the view's class and shows it in a detail view; in a nested list, in the master's object space,
    /// added to the collection and shown in a nested detail view (the master's Save stores it).</summary>
    public class NewObjectViewController : ViewController
    {
        public NewObjectViewController()
        {
            NewObjectAction = new SingleChoiceAction(this, "New", PredefinedCategory.ObjectsCreation) { Caption = "New" };
            NewObjectAction.Execute += (s, e) => New(e);
        }
        public SingleChoiceAction NewObjectAction { get; }
        protected override void OnActivated()
        {
            base.OnActivated();
            var type = (View as ObjectView)?.ObjectTypeInfo?.Type;
            NewObjectAction.Items.Clear();
            if (type != null) NewObjectAction.Items.Add(new ChoiceActionItem(type.Name, Utils.CaptionHelper.GetClassCaption(type.FullName), type));
            NewObjectAction.Active.SetItemValue("AllowNew", View.AllowNew && type != null);
        }
        protected virtual void New(SingleChoiceActionExecuteEventArgs args)
        {
            var type = (args.SelectedChoiceActionItem?.Data as Type) ?? (View as ObjectView)?.ObjectTypeInfo?.Type;
            if (type == null) return;
            var nested = View is ListView list && !list.IsRoot ? list : null;
            var os = View is DetailView && View.IsRoot || nested != null ? View.ObjectSpace : Application.CreateObjectSpace();
            var obj = os.CreateObject(type);
            if (View is DetailView && View.IsRoot) { View.CurrentObject = obj; return; }
            if (nested != null) { nested.CollectionSource.Add(obj); nested.CurrentObject = obj; }
            args.ShowViewParameters.CreatedView = Application.CreateDetailView(os, obj, nested == null);
        }
    }

    /// <summary>Delete: deletes the selected objects and saves at once in a root list view; in a nested list they leave the collection
    /// and are deleted with the master's Save.</summary>
    public class DeleteObjectsViewController : ViewController
    {
        public DeleteObjectsViewController()
        {
            DeleteAction = new SimpleAction(this, "Delete", PredefinedCategory.Edit) { Caption = "Delete", SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects, ConfirmationMessage = "You are about to delete the selected record(s). Do you want to proceed?" };
            DeleteAction.Execute += (s, e) => Delete(e);
        }
        public SimpleAction DeleteAction { get; }
        protected override void OnActivated()
        {
            base.OnActivated();
            DeleteAction.Active.SetItemValue("AllowDelete", View.AllowDelete);
        }
        protected virtual void Delete(SimpleActionExecuteEventArgs args)
        {
            var objects = args.SelectedObjects.Cast<object>().ToList();
            foreach (var o in objects) ObjectSpace.Delete(o);
            if (View is ListView nested && !nested.IsRoot) foreach (var o in objects) nested.CollectionSource.Remove(o);
            else if (View is ListView) { ObjectSpace.CommitChanges(); ((ListView)View).CollectionSource.Reload(); View.Refresh(); }
            else { ObjectSpace.CommitChanges(); View.Close(); }
        }
    }

    /// <summary>Open: shows the list view's current object in a detail view of its own object space; a nested list's in a nested detail
    /// view of the master's object space.</summary>
    public class ListViewProcessCurrentObjectController : ViewController<ListView>
    {
        public ListViewProcessCurrentObjectController()
        {
            ProcessCurrentObjectAction = new SimpleAction(this, "ListViewShowObject", PredefinedCategory.OpenObject) { Caption = "Open", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            ProcessCurrentObjectAction.Execute += (s, e) => ProcessCurrentObject(e);
        }
        public SimpleAction ProcessCurrentObjectAction { get; }
        protected virtual void ProcessCurrentObject(SimpleActionExecuteEventArgs args)
        {
            if (args.CurrentObject == null) return;
            if (!View.IsRoot) { args.ShowViewParameters.CreatedView = Application.CreateDetailView(View.ObjectSpace, args.CurrentObject, false); return; }
            var os = Application.CreateObjectSpace();
            var obj = os.GetObject(args.CurrentObject) ?? args.CurrentObject;
            args.ShowViewParameters.CreatedView = Application.CreateDetailView(os, obj, true);
        }
    }

    /// <summary>Save and Cancel of a detail view.</summary>
    public class ModificationsController : ViewController
    {
        public ModificationsController()
        {
            TargetViewType = ViewType.DetailView;
            SaveAction = new SimpleAction(this, "Save", PredefinedCategory.Save) { Caption = "Save" };
            SaveAction.Execute += (s, e) => Save(e);
            CancelAction = new SimpleAction(this, "Cancel", PredefinedCategory.Save) { Caption = "Cancel" };
            CancelAction.Execute += (s, e) => Cancel(e);
        }
        public SimpleAction SaveAction { get; }
        public SimpleAction CancelAction { get; }
        protected virtual void Save(SimpleActionExecuteEventArgs args) { ObjectSpace.CommitChanges(); }
        protected virtual void Cancel(SimpleActionExecuteEventArgs args) { ObjectSpace.Rollback(); View.Refresh(); }
    }

    /// <summary>A two-part window caption.</summary>
    public class WindowCaption
    {
        public WindowCaption(string firstPart, string secondPart) { FirstPart = firstPart; SecondPart = secondPart; }
        public string FirstPart { get; set; }
        public string SecondPart { get; set; }
        public string Separator { get; set; } = " - ";
        public string Text => string.IsNullOrEmpty(SecondPart) ? FirstPart : string.IsNullOrEmpty(FirstPart) ? SecondPart : FirstPart + Separator + SecondPart;
    }
    public class CustomizeWindowCaptionEventArgs : EventArgs
    {
        public CustomizeWindowCaptionEventArgs(WindowCaption caption) { WindowCaption = caption; }
        public WindowCaption WindowCaption { get; }
    }
    public class CustomizeWindowStatusMessagesEventArgs : EventArgs
    {
        public CustomizeWindowStatusMessagesEventArgs(List<string> messages) { StatusMessages = messages; }
        public List<string> StatusMessages { get; }
    }

    /// <summary>Builds the window's caption and status messages; the window shows them.</summary>
    public class WindowTemplateController : WindowController
    {
        public event EventHandler<CustomizeWindowCaptionEventArgs> CustomizeWindowCaption;
        public event EventHandler<CustomizeWindowStatusMessagesEventArgs> CustomizeWindowStatusMessages;
        public string WindowCaptionText { get; private set; }
        public IList<string> StatusMessages { get; private set; } = new List<string>();
        public event EventHandler Updated;
        protected override void OnActivated()
        {
            base.OnActivated();
            Frame.ViewChanged += (s, e) => { UpdateWindowCaption(); UpdateWindowStatusMessage(); };
        }
        public void UpdateWindowCaption()
        {
            var caption = new WindowCaption(Frame?.View?.Caption, Application?.Title);
            CustomizeWindowCaption?.Invoke(this, new CustomizeWindowCaptionEventArgs(caption));
            WindowCaptionText = caption.Text;
            Updated?.Invoke(this, EventArgs.Empty);
        }
        public void UpdateWindowStatusMessage()
        {
            var messages = new List<string>();
            CustomizeWindowStatusMessages?.Invoke(this, new CustomizeWindowStatusMessagesEventArgs(messages));
            StatusMessages = messages;
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A named filter offered for a class's list view.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ListViewFilterAttribute : Attribute
    {
        public ListViewFilterAttribute(string id, string criteria) { Id = id; Criteria = criteria; Caption = id; }
        public ListViewFilterAttribute(string id, string criteria, bool isDefault) : this(id, criteria) { Default = isDefault; }
        public ListViewFilterAttribute(string id, string criteria, string caption) : this(id, criteria) { Caption = caption; }
        public ListViewFilterAttribute(string id, string criteria, string caption, bool isDefault) : this(id, criteria, isDefault) { Caption = caption; }
        public ListViewFilterAttribute(string id, string criteria, string caption, string description, bool isDefault) : this(id, criteria, caption, isDefault) { Description = description; }
        public ListViewFilterAttribute(string id, string criteria, string caption, string description, int index, bool isDefault) : this(id, criteria, caption, description, isDefault) { Index = index; }
        public string Id { get; }
        public string Criteria { get; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public bool Default { get; set; }
        public int Index { get; set; }
        public string ImageName { get; set; }
    }
}
