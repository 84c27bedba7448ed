// Stand-in for the DevExpress library: the application framework's frames and windows, and the parameters of a shown view.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp
{
    public enum TargetWindow { Default, Current, NewWindow, NewModalWindow }

    /// <summary>Holds a view and the controllers that work on it.</summary>
    public class Frame : IDisposable
    {
        readonly List<Controller> controllers = new List<Controller>();
        IFrameTemplate template;
        public Frame(XafApplication application, TemplateContext context, params Controller[] controllers)
        {
            Application = application;
            Context = context;
            RegisterControllers(controllers);
        }
        public XafApplication Application { get; }
        public TemplateContext Context { get; set; }
        public View View { get; private set; }
        public IList<Controller> Controllers => controllers;
        public IFrameTemplate Template => template;
        public bool IsDisposed { get; private set; }
        public event EventHandler TemplateChanged;
        public event EventHandler ViewChanged;
        public event EventHandler<EventArgs> Disposing;

        public void RegisterController(Controller controller) => RegisterControllers(new[] { controller });
        /// <summary>Adds the controllers, assigns them the frame (all of them before any activates), then activates those whose targets fit.</summary>
        public void RegisterControllers(IEnumerable<Controller> list)
        {
            var added = list.Where(c => c != null && !controllers.Contains(c)).ToList();
            controllers.AddRange(added);
            foreach (var c in added) c.SetFrame(this);
            foreach (var c in added)
            {
                if (c is ViewController vc && View != null) vc.SetView(View);
                else c.UpdateActivation();
            }
        }
        public T GetController<T>() where T : Controller => controllers.OfType<T>().FirstOrDefault();
        public Controller GetController(Type type) => controllers.FirstOrDefault(type.IsInstanceOfType);
        public void SetTemplate(IFrameTemplate newTemplate)
        {
            template = newTemplate;
            TemplateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows a view: the controllers reevaluate their targets, then the view's controls are built.</summary>
        public virtual bool SetView(View view) => SetView(view, true);
        public bool SetView(View view, bool createControls)
        {
            if (View != null)
            {
                View.LetGo = true;
                foreach (var vc in controllers.OfType<ViewController>().ToList()) vc.RaiseViewControlsDestroying();
                View.ControlsCreated -= View_ControlsCreated;
                View.Closed -= View_Closed;
            }
            View = view;
            if (view != null) { view.LetGo = false; view.Frame = this; view.Application = Application; view.ControlsCreated += View_ControlsCreated; view.Closed += View_Closed; }
            foreach (var vc in controllers.OfType<ViewController>().ToList()) vc.SetView(view);
            ViewChanged?.Invoke(this, EventArgs.Empty);
            if (view != null && createControls)
            {
                if (view.IsControlCreated) View_ControlsCreated(view, EventArgs.Empty);
                else view.CreateControls();
            }
            template?.SetView(view);
            return true;
        }
        /// <summary>A window other than the main one closes with its view.</summary>
        void View_Closed(object sender, EventArgs e)
        {
            if (this is Window w && !w.IsMain) w.Close();
            else if (View == sender) SetView(null, false);
        }
        void View_ControlsCreated(object sender, EventArgs e)
        {
            foreach (var vc in controllers.OfType<ViewController>().ToList()) vc.RaiseViewControlsCreated();
        }
        public virtual void Dispose()
        {
            if (IsDisposed) return;
            Disposing?.Invoke(this, EventArgs.Empty);
            SetView(null, false);
            foreach (var c in controllers.ToList()) { c.Active.SetItemValue("Frame disposed", false); c.Dispose(); }
            IsDisposed = true;
        }
    }

    /// <summary>A frame that is a window (main, child or popup).</summary>
    public class Window : Frame
    {
        public Window(XafApplication application, TemplateContext context, ICollection<Controller> controllers, bool isMain, bool activateControllersImmediately)
            : base(application, context)
        {
            IsMain = isMain;
            foreach (var wc in controllers.OfType<WindowController>())
                wc.Active.SetItemValue("Window type", wc.TargetWindowType == WindowType.Any || (wc.TargetWindowType == WindowType.Main) == isMain);
            RegisterControllers(controllers);
        }
        public bool IsMain { get; }
        public event EventHandler Closing;
        public event EventHandler Closed;
        bool closing;
        /// <summary>Closes the window's form and disposes the window with its view and controllers (the view's grid, in a dialog's
        /// form still painting as it closes, then calls no controller that has let the view go).</summary>
        public bool Close()
        {
            if (closing) return true;
            closing = true;
            var view = View;
            Closing?.Invoke(this, EventArgs.Empty);
            if (Template is System.Windows.Forms.Form form && !form.IsDisposed && form.Visible) form.Close();
            Closed?.Invoke(this, EventArgs.Empty);
            Dispose();
            view?.Dispose();
            return true;
        }
    }

    public class NestedFrame : Frame
    {
        public NestedFrame(XafApplication application, TemplateContext context, Editors.ViewItem viewItem, params Controller[] controllers)
            : base(application, context, controllers) { ViewItem = viewItem; }
        public Editors.ViewItem ViewItem { get; }
    }

    public struct TemplateContext
    {
        readonly string name;
        public TemplateContext(string name) { this.name = name; }
        public string Name => name;
        public static readonly TemplateContext Undefined = new TemplateContext("");
        public static readonly TemplateContext ApplicationWindow = new TemplateContext("ApplicationWindow");
        public static readonly TemplateContext View = new TemplateContext("View");
        public static readonly TemplateContext PopupWindow = new TemplateContext("PopupWindow");
        public static readonly TemplateContext LookupWindow = new TemplateContext("LookupWindow");
        public static readonly TemplateContext LogonWindow = new TemplateContext("LogonWindow");
        public static readonly TemplateContext NestedFrame = new TemplateContext("NestedFrame");
        public override string ToString() => name;
        public static bool operator ==(TemplateContext a, TemplateContext b) => a.name == b.name;
        public static bool operator !=(TemplateContext a, TemplateContext b) => a.name != b.name;
        public override bool Equals(object obj) => obj is TemplateContext c && c.name == name;
        public override int GetHashCode() => (name ?? "").GetHashCode();
    }

    /// <summary>What an action asks the application to show after it has run.</summary>
    public class ShowViewParameters
    {
        public ShowViewParameters() { Controllers = new List<Controller>(); }
        public ShowViewParameters(View view) : this() { CreatedView = view; }
        public View CreatedView { get; set; }
        public TargetWindow TargetWindow { get; set; }
        public TemplateContext Context { get; set; }
        public List<Controller> Controllers { get; }
        public bool CreateAllControllers { get; set; } = true;
        public void Assign(ShowViewParameters other)
        {
            CreatedView = other.CreatedView; TargetWindow = other.TargetWindow; Context = other.Context;
            Controllers.Clear(); Controllers.AddRange(other.Controllers); CreateAllControllers = other.CreateAllControllers;
        }
    }

    public class ShowViewSource
    {
        public ShowViewSource(Frame sourceFrame, Actions.ActionBase sourceAction) { SourceFrame = sourceFrame; SourceAction = sourceAction; }
        public Frame SourceFrame { get; }
        public Actions.ActionBase SourceAction { get; }
    }

    /// <summary>Decides where a view is shown; the application supplies the windows.</summary>
    public abstract class ShowViewStrategyBase
    {
        protected ShowViewStrategyBase(XafApplication application) { Application = application; }
        public XafApplication Application { get; }
        /// <summary>Shows the view in the source window (TargetWindow.Current) with view controllers created for it, else in a new window.</summary>
        public virtual void ShowView(ShowViewParameters parameters, ShowViewSource showViewSource)
        {
            if (parameters.CreatedView == null) return;
            if (parameters.TargetWindow == TargetWindow.Current && showViewSource?.SourceFrame is Window current && !current.IsDisposed)
            {
                var old = current.View;
                current.SetView(null, false);
                foreach (var vc in current.Controllers.OfType<ViewController>().ToList()) { current.Controllers.Remove(vc); vc.Dispose(); }
                current.RegisterControllers(Application.CreateControllers(typeof(ViewController), true).Concat(parameters.Controllers));
                current.SetView(parameters.CreatedView);
                if (old != null && old != parameters.CreatedView) old.Dispose();
                return;
            }
            bool modal = parameters.TargetWindow == TargetWindow.NewModalWindow;
            var window = Application.CreateWindow(modal ? TemplateContext.PopupWindow : TemplateContext.View, parameters.Controllers, parameters.CreateAllControllers, false);
            window.SetView(parameters.CreatedView);
            Application.ShowWindow(window, modal);
        }
        internal void OnMainWindowClosed() => ExitApplication();
        /// <summary>Closes the application after its last window.</summary>
        protected virtual void ExitApplication() => Application.Exit();
        public void CloseAllWindowsAndExit() => ExitApplication();
    }

    public class ShowInMultipleWindowsStrategy : ShowViewStrategyBase
    {
        public ShowInMultipleWindowsStrategy(XafApplication application) : base(application) { }
    }

    public class UserFriendlyException : Exception
    {
        public UserFriendlyException(string message) : base(message) { }
        public UserFriendlyException(Exception inner) : base(inner.Message, inner) { }
        public UserFriendlyException(string message, Exception inner) : base(message, inner) { }
    }
}
