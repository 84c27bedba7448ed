// Stand-in for the DevExpress library: the application framework's controllers (Controller, ViewController, WindowController).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp
{
    public enum ViewType { Any, ListView, DetailView, DashboardView }
    public enum Nesting { Any, Root, Nested }
    public enum WindowType { Any, Main, Child }

    /// <summary>A unit of behaviour attached to a frame; active while every flag of Active is true.</summary>
    public class Controller : Component
    {
        readonly ActionList actions = new ActionList();
        bool activated;
        public Controller()
        {
            Active = new BoolList(true);
            Active.ResultValueChanged += (s, e) => UpdateActivation();
        }
        public Controller(IContainer container) : this() { container?.Add(this); }
        public virtual string Name => GetType().FullName;
        public string Id => Name;
        public BoolList Active { get; }
        public ActionList Actions => actions;
        public Frame Frame { get; private set; }
        public XafApplication Application { get; private set; }
        public object Tag { get; set; }
        public event EventHandler Activated;
        public event EventHandler Deactivated;
        public event EventHandler FrameAssigned;
        public event EventHandler AfterConstruction;

        /// <summary>Takes every action that the designer put into the container.</summary>
        protected void RegisterActions(IContainer container)
        {
            if (container == null) return;
            foreach (IComponent c in container.Components)
                if (c is ActionBase a) RegisterAction(a);
        }
        protected void RegisterActions(params ActionBase[] list) { foreach (var a in list) RegisterAction(a); }
        internal void RegisterAction(ActionBase action)
        {
            if (action.Controller != null && action.Controller != this) action.Controller.actions.Remove(action);
            if (!actions.Contains(action)) actions.Add(action);
            action.Controller = this;
        }
        public void SetFrame(Frame frame)
        {
            Frame = frame;
            Application = frame?.Application;
            OnFrameAssigned();
            FrameAssigned?.Invoke(this, EventArgs.Empty);
        }
        internal void SetApplication(XafApplication application) { Application = application; }
        protected virtual void OnFrameAssigned() { }
        internal void UpdateActivation()
        {
            bool active = Active.ResultValue && Frame != null;
            if (active == activated) return;
            activated = active;
            if (active) { OnActivated(); Activated?.Invoke(this, EventArgs.Empty); }
            else { OnDeactivated(); Deactivated?.Invoke(this, EventArgs.Empty); }
        }
        internal bool IsActivated => activated;
        protected virtual void OnActivated() { }
        protected virtual void OnDeactivated() { }
        internal void RaiseAfterConstruction() => AfterConstruction?.Invoke(this, EventArgs.Empty);
        public override string ToString() => Name;
    }

    /// <summary>A controller for the view of its frame, active only for its target view type, object type, nesting and id.</summary>
    public class ViewController : Controller
    {
        View view;
        public ViewController() { TargetViewType = ViewType.Any; TargetViewNesting = Nesting.Any; TypeOfView = typeof(View); Active.SetItemValue("View assigned", false); }
        public ViewController(IContainer container) : this() { container?.Add(this); }
        public View View => view;
        public IObjectSpace ObjectSpace => view?.ObjectSpace;
        public ViewType TargetViewType { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public string TargetViewId { get; set; }
        public Type TargetObjectType { get; set; }
        public Type TypeOfView { get; set; }
        public event EventHandler ViewControlsCreated;
        public event EventHandler ViewChanged;

        /// <summary>Sets the view and reevaluates the target conditions (called by the frame).</summary>
        public void SetView(View newView)
        {
            if (view != null && IsActivated) Active.SetItemValue("View assigned", false);
            view = newView;
            if (view == null) { Active.SetItemValue("View assigned", false); return; }
            Active.SetItemValue("View type", TypeOfView == null || TypeOfView.IsInstanceOfType(view));
            Active.SetItemValue("Target view type", TargetViewType == ViewType.Any
                || (TargetViewType == ViewType.ListView && view is ListView)
                || (TargetViewType == ViewType.DetailView && view is DetailView)
                || (TargetViewType == ViewType.DashboardView && view is DashboardView));
            Active.SetItemValue("Target nesting", TargetViewNesting == Nesting.Any || (TargetViewNesting == Nesting.Root) == view.IsRoot);
            Active.SetItemValue("Target view id", string.IsNullOrEmpty(TargetViewId) || TargetViewId.Split(';').Any(id => id.Trim() == view.Id));
            var objectType = (view as ObjectView)?.ObjectTypeInfo?.Type;
            Active.SetItemValue("Target object type", TargetObjectType == null || (objectType != null && TargetObjectType.IsAssignableFrom(objectType)));
            ViewChanged?.Invoke(this, EventArgs.Empty);
            Active.SetItemValue("View assigned", true);
        }
        internal void RaiseViewControlsCreated()
        {
            if (!IsActivated) return;
            OnViewControlsCreated();
            ViewControlsCreated?.Invoke(this, EventArgs.Empty);
        }
        internal void RaiseViewControlsDestroying() { if (IsActivated) OnViewControlsDestroying(); }
        protected virtual void OnViewControlsCreated() { }
        protected virtual void OnViewControlsDestroying() { }
        protected virtual void OnViewChanging(View view) { }
    }

    public class ViewController<ViewType> : ViewController where ViewType : View
    {
        public ViewController() { TypeOfView = typeof(ViewType); }
        public new ViewType View => (ViewType)base.View;
    }

    public class ObjectViewController : ViewController
    {
        public ObjectViewController() { TypeOfView = typeof(ObjectView); }
        public ObjectViewController(IContainer container) : this() { container?.Add(this); }
    }

    public class ObjectViewController<ViewType, ObjectType> : ViewController<ViewType> where ViewType : ObjectView
    {
        public ObjectViewController() { TargetObjectType = typeof(ObjectType); }
    }

    /// <summary>A controller for a window, active only for its target window type.</summary>
    public class WindowController : Controller
    {
        public WindowController() { TargetWindowType = WindowType.Any; }
        public WindowController(IContainer container) : this() { container?.Add(this); }
        public WindowType TargetWindowType { get; set; }
        public new Window Window => Frame as Window;
    }
}
