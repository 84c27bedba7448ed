// Stand-in for the DevExpress library: the plain WinForms windows of the framework's Windows application
// (a form per frame: action buttons, navigation tree, the view's control: a list editor's grid, a detail view's layout of editors).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.Win
{
    /// <summary>The form of a window: its controllers' active actions as buttons (a single-choice action as a drop-down), the view in the middle.</summary>
    public class HostWindowForm : Form, IFrameTemplate
    {
        readonly Window window;
        readonly ActionsToolbar toolbar;
        readonly Panel viewSite = new Panel { Dock = DockStyle.Fill };
        readonly StatusStrip status = new StatusStrip();
        readonly TreeView navigation;
        View shownView;

        public HostWindowForm(Window window, bool isMain)
        {
            this.window = window;
            toolbar = new ActionsToolbar(window);
            toolbar.ActionRun += (s, e) => { if (!IsDisposed && window.View != null && window.View == shownView) { (shownView as DetailView)?.Refresh(); UpdateActions(); } };
            Text = window.Application?.Title ?? "";
            Size = isMain ? new Size(1100, 720) : new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(viewSite);
            if (isMain)
            {
                navigation = new TreeView { Dock = DockStyle.Left, Width = 240, HideSelection = false };
                navigation.AfterSelect += (s, e) => Navigate(e.Node?.Tag as ChoiceActionItem);
                Controls.Add(new Splitter { Dock = DockStyle.Left });
                Controls.Add(navigation);
            }
            Controls.Add(toolbar);
            Controls.Add(status);
            var templateController = window.GetController<WindowTemplateController>();
            if (templateController != null) templateController.Updated += (s, e) => UpdateCaptionAndStatus(templateController);
            FormClosed += (s, e) => window.Close();
        }
        public Window Window => window;
        public FlowLayoutPanel Toolbar => toolbar;
        public TreeView Navigation => navigation;

        void IFrameTemplate.SetView(View view) { if (!destroyed && (IsHandleCreated || Visible)) ShowView(); }
        bool destroyed;  // the native window is gone (closed, or destroyed from outside): the form shows nothing more
        protected override void OnHandleDestroyed(EventArgs e) { destroyed = !RecreatingHandle; base.OnHandleDestroyed(e); }

        /// <summary>Shows the frame's view and rebuilds the navigation and the buttons.</summary>
        public void ShowView()
        {
            var view = window.View;
            if (shownView != null) { shownView.SelectionChanged -= View_Changed; shownView.CurrentObjectChanged -= View_Changed; }
            shownView = view;
            viewSite.Controls.Clear();
            if (view != null)
            {
                view.SelectionChanged += View_Changed;
                view.CurrentObjectChanged += View_Changed;
                var control = view.Control as Control;
                if (control != null) { control.Dock = DockStyle.Fill; viewSite.Controls.Add(control); }
                Text = view.Caption + (window.Application?.Title == null ? "" : " - " + window.Application.Title);
                if (view is ListView lv && lv.Editor != null) lv.Editor.ProcessSelectedItem += (s, e) => ExecuteAction(window.GetController<ListViewProcessCurrentObjectController>()?.ProcessCurrentObjectAction);
            }
            if (navigation != null && navigation.Nodes.Count == 0) FillNavigation();
            UpdateActions();
            var templateController = window.GetController<WindowTemplateController>();
            if (templateController != null && templateController.IsActivated) { templateController.UpdateWindowCaption(); templateController.UpdateWindowStatusMessage(); }
        }
        void View_Changed(object sender, EventArgs e) { if (!IsDisposed) UpdateActions(); }

        void UpdateCaptionAndStatus(WindowTemplateController c)
        {
            if (destroyed) return;
            if (!string.IsNullOrEmpty(c.WindowCaptionText)) Text = c.WindowCaptionText;
            status.Items.Clear();
            foreach (var m in c.StatusMessages) status.Items.Add(new ToolStripStatusLabel(m));
        }

        void FillNavigation()
        {
            var nav = window.GetController<ShowNavigationItemController>();
            if (nav == null || !nav.IsActivated) return;
            void Add(TreeNodeCollection nodes, ChoiceActionItem item)
            {
                if (!item.Active) return;
                var node = nodes.Add(item.Caption);
                node.Tag = item;
                foreach (var child in item.Items) Add(node.Nodes, child);
            }
            foreach (var item in nav.ShowNavigationItemAction.Items) Add(navigation.Nodes, item);
            navigation.ExpandAll();
        }
        void Navigate(ChoiceActionItem item)
        {
            if (item?.Data == null) return;
            var nav = window.GetController<ShowNavigationItemController>();
            toolbar.Run(nav.ShowNavigationItemAction, () => nav.ShowNavigationItemAction.DoExecute(item));
        }

        /// <summary>The buttons of the active actions of the window's controllers.</summary>
        public void UpdateActions() => toolbar.UpdateActions();
        /// <summary>Executes a simple or popup action as its button does.</summary>
        public void ExecuteAction(ActionBase action) => toolbar.ExecuteAction(action);
    }

    /// <summary>The control of a nested frame (a collection's list in a detail view): the frame's active actions on a small toolbar above its view's control.</summary>
    public class NestedFrameTemplate : Panel, IFrameTemplate
    {
        readonly Frame frame;
        readonly ActionsToolbar toolbar;
        readonly Panel viewSite = new Panel { Dock = DockStyle.Fill };
        View shownView;
        public NestedFrameTemplate(Frame frame)
        {
            this.frame = frame;
            toolbar = new ActionsToolbar(frame) { Padding = Padding.Empty };
            toolbar.ActionRun += (s, e) => { if (!IsDisposed && frame.View != null) { frame.View.Refresh(); toolbar.UpdateActions(); } };
            Controls.Add(viewSite);
            Controls.Add(toolbar);
        }
        public FlowLayoutPanel Toolbar => toolbar;
        public void SetView(View view)
        {
            if (shownView != null) { shownView.SelectionChanged -= View_Changed; shownView.CurrentObjectChanged -= View_Changed; }
            shownView = view;
            viewSite.Controls.Clear();
            if (view != null)
            {
                view.SelectionChanged += View_Changed;
                view.CurrentObjectChanged += View_Changed;
                if (view.Control is Control control) { control.Dock = DockStyle.Fill; viewSite.Controls.Add(control); }
                if (view is ListView lv && lv.Editor != null) lv.Editor.ProcessSelectedItem += (s, e) => toolbar.ExecuteAction(frame.GetController<ListViewProcessCurrentObjectController>()?.ProcessCurrentObjectAction);
            }
            toolbar.UpdateActions();
        }
        void View_Changed(object sender, EventArgs e) { if (!IsDisposed) toolbar.UpdateActions(); }
    }

    /// <summary>The active actions of a frame's controllers as buttons (a single-choice action as a drop-down, a parametrized one as a box and a button).</summary>
    public class ActionsToolbar : FlowLayoutPanel
    {
        readonly Frame frame;
        public ActionsToolbar(Frame frame)
        {
            this.frame = frame;
            Dock = DockStyle.Top; AutoSize = true; WrapContents = true; Padding = new Padding(2);
        }
        /// <summary>After an action has run from its button.</summary>
        public event EventHandler ActionRun;

        public void UpdateActions()
        {
            foreach (var action in frame.Controllers.SelectMany(c => c.Actions))
            {
                action.Active.ResultValueChanged -= ActionStateChanged; action.Active.ResultValueChanged += ActionStateChanged;
                action.Enabled.ResultValueChanged -= ActionStateChanged; action.Enabled.ResultValueChanged += ActionStateChanged;
            }
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            Controls.Clear();
            bool dialog = frame.Context == TemplateContext.PopupWindow || frame.Context == TemplateContext.LogonWindow;
            foreach (var controller in frame.Controllers.Where(c => c.IsActivated))
                foreach (var action in controller.Actions)
                {
                    if (!action.IsActive || action is SingleChoiceAction nav && controller is ShowNavigationItemController) continue;
                    if (dialog && action.Category != PredefinedCategory.PopupActions.ToString()) continue;  // a dialog shows its OK and Cancel
                    var control = CreateActionControl(action);
                    control.Enabled = action.IsEnabled;
                    control.Tag = action;
                    Controls.Add(control);
                }
            ResumeLayout();
        }

        // An action its controller shows, hides, enables or disables (CBSEMark's Exam Mark once a mark setting is
        // picked) shows so on the toolbar once the current event is done.
        bool actionsPending;
        void ActionStateChanged(object sender, EventArgs e)
        {
            if (actionsPending || IsDisposed || !IsHandleCreated) return;
            actionsPending = true;
            BeginInvoke(new Action(() => { actionsPending = false; if (!IsDisposed) UpdateActions(); }));
        }

        Control CreateActionControl(ActionBase action)
        {
            switch (action)
            {
                case SingleChoiceAction choice:
                    var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
                    combo.Items.Add(choice.Caption);
                    foreach (var item in Flatten(choice.Items)) combo.Items.Add(item);
                    combo.SelectedIndex = 0;
                    combo.SelectionChangeCommitted += (s, e) =>
                    {
                        if (combo.SelectedItem is ChoiceActionItem item) Run(choice, () => choice.DoExecute(item));
                    };
                    return combo;
                case ParametrizedAction parametrized:
                    var panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
                    var text = new TextBox { Width = 140, Text = Convert.ToString(parametrized.Value) };
                    var go = new Button { Text = parametrized.Caption, AutoSize = true };
                    go.Click += (s, e) => Run(parametrized, () => parametrized.DoExecute(ConvertValue(text.Text, parametrized.ValueType)));
                    panel.Controls.Add(text); panel.Controls.Add(go);
                    return panel;
                default:
                    var button = new Button { Text = action.Caption, AutoSize = true };
                    button.Click += (s, e) => ExecuteAction(action);
                    return button;
            }
        }
        static IEnumerable<ChoiceActionItem> Flatten(IEnumerable<ChoiceActionItem> items)
        {
            foreach (var i in items.Where(i => i.Active))
            {
                if (i.Items.Count == 0) yield return i;
                foreach (var c in Flatten(i.Items)) yield return c;
            }
        }
        static object ConvertValue(string text, Type type)
        {
            if (string.IsNullOrEmpty(text)) return null;
            var t = Nullable.GetUnderlyingType(type) ?? type ?? typeof(string);
            return TypeDescriptor.GetConverter(t).ConvertFromString(text);
        }

        /// <summary>Executes a simple or popup action as its button does.</summary>
        public void ExecuteAction(ActionBase action)
        {
            if (action == null || !action.IsActive || !action.IsEnabled) return;
            if (action is PopupWindowShowAction popup) Run(action, popup.ShowPopupWindow);
            else if (action is SimpleAction simple) Run(action, () => simple.DoExecute());
        }
        internal void Run(ActionBase action, Action run)
        {
            var owner = FindForm();
            if (!string.IsNullOrEmpty(action.ConfirmationMessage) && MessageBox.Show(owner, action.ConfirmationMessage, action.Caption, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            try { run(); }
            catch (Exception ex)
            {
                var e = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                MessageBox.Show(owner, e.Message, action.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            ActionRun?.Invoke(this, EventArgs.Empty);
        }
    }
}
