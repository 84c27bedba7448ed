// Stand-in for the DevExpress library: the Windows Forms application of the framework (logon dialog, main window, view windows).
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Win
{
    /// <summary>
    /// Runs the application in plain WinForms windows: Start logs on through a dialog that edits the logon parameters,
    /// then shows the main window (navigation, the chosen view, the active actions as buttons) until it is closed.
    /// </summary>
    public class WinApplication : XafApplication
    {
        HostWindowForm mainForm;
        ApplicationContext context;
        System.Collections.Generic.List<Type> editorTypes;
        public WinApplication()
        {
            ObjectSpaceCreated += (s, e) => e.ObjectSpace.Committed += (s2, e2) => RefreshListViews((IObjectSpace)s2);
        }
        public Form MainForm => mainForm;

        public override void Start()
        {
            Setup();
            if (Security?.Authentication != null && Security.Authentication.AskLogonParametersViaUI)
            {
                if (!ShowLogonWindow()) return;
            }
            else Logon();
            ShowMainWindow();
            context = new ApplicationContext(mainForm);
            System.Windows.Forms.Application.Run(context);
        }

        /// <summary>The logon dialog: a detail view of the logon parameters; Log On authenticates and keeps the dialog open when refused.</summary>
        public bool ShowLogonWindow()
        {
            var os = PrepareLogonParameters();
            var parameters = SecuritySystem.LogonParameters;
            var dialog = new DialogController { SaveOnAccept = false };
            dialog.AcceptAction.Caption = "Log On";
            dialog.Accepting += (s, e) =>
            {
                try { Logon(); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Logon", MessageBoxButtons.OK, MessageBoxIcon.Error); e.Cancel = true; }
            };
            var controllers = CreateLogonWindowControllers();
            controllers.Insert(0, dialog);
            var window = new Window(this, TemplateContext.LogonWindow, controllers, false, true);
            var view = CreateDetailView(os, parameters, true);
            window.SetView(view);
            using (var form = new HostWindowForm(window, false))
            {
                window.SetTemplate(form);
                form.ShowView();
                form.ShowDialog();
            }
            return dialog.IsAccepted;
        }

        public override Window ShowMainWindow()
        {
            var window = base.ShowMainWindow();
            return window;
        }

        /// <summary>Puts a window on screen: the main window, a modal dialog or a window of its own.</summary>
        public override void ShowWindow(Window window, bool modal)
        {
            base.ShowWindow(window, modal);
            var form = new HostWindowForm(window, window.IsMain);
            window.SetTemplate(form);
            form.ShowView();
            if (window.IsMain)
            {
                mainForm = form;
                form.FormClosed += (s, e) => ShowViewStrategy.OnMainWindowClosed();
                // A main window whose native window goes without being closed (destroyed from outside) ends the program as closing it
                // does; the run loop's quit then goes to a window that is still there, not to the form's.
                form.HandleDestroyed += (s, e) =>
                {
                    if (MainWindow != window || form.RecreatingHandle || form.Disposing) return;
                    if (context != null) context.MainForm = null;
                    ShowViewStrategy.OnMainWindowClosed();
                };
            }
            else if (modal) { form.ShowDialog(mainForm); form.Dispose(); }
            else form.Show(mainForm);
        }

        public override void Exit()
        {
            base.Exit();
            System.Windows.Forms.Application.Exit();
        }

        public override ListEditor CreateListEditor(Type objectType) => new DevExpress.ExpressApp.Win.Editors.GridListEditor();
        protected override DevExpress.ExpressApp.Layout.LayoutManager CreateLayoutManager() => new DevExpress.ExpressApp.Win.Layout.WinLayoutManager();

        /// <summary>One property editor a member of the view's class, hidden members too, as controllers find them by name; each of
        /// the class that the member's alias or type calls for among the editors of the framework and the modules. A domain
        /// component's generated class has those of the members its interfaces declare (not the link rows of a many-to-many).</summary>
        protected override void AddPropertyEditors(DetailView view)
        {
            if (editorTypes == null)
                editorTypes = new[] { typeof(WinApplication).Assembly }.Concat(Modules.Select(m => m.GetType().Assembly)).Distinct().SelectMany(ModuleBase.SafeTypes)
                    .Where(t => !t.IsAbstract && typeof(PropertyEditor).IsAssignableFrom(t) && t.IsDefined(typeof(PropertyEditorAttribute), false)).ToList();
            var model = (DevExpress.ExpressApp.Model.Core.ModelNode)view.Model;
            var dc = view.ObjectTypeInfo.Type.GetInterfaces().Where(i => i.IsDefined(typeof(DomainComponentAttribute), true)).ToList();
            var declared = dc.Any(i => DomainComponentResolver.Resolve(i) == view.ObjectTypeInfo.Type)
                ? dc.SelectMany(i => i.GetInterfaces().Concat(new[] { i })).SelectMany(i => i.GetProperties()).Select(p => p.Name).ToList() : null;
            foreach (var member in view.ObjectTypeInfo.Members.Where(m => declared == null || declared.Contains(m.Name)))
            {
                var item = (DevExpress.ExpressApp.Model.Core.ModelPropertyEditorNode)model[member.Name];
                if (item == null) model.AddNode(item = DevExpress.ExpressApp.Model.Core.ModelPropertyEditorNode.Create(member));
                var editorType = DevExpress.ExpressApp.Win.Editors.PropertyEditorTypes.Find(member, editorTypes);
                view.AddItem((PropertyEditor)Activator.CreateInstance(editorType, view.ObjectTypeInfo.Type, item));
            }
        }

        /// <summary>After a save in any window, the list views of the other windows read their objects again, and the list views of that object space read their lists again.</summary>
        void RefreshListViews(IObjectSpace committed)
        {
            foreach (var w in Windows.ToList())
                if (w.View is ListView lv && !lv.IsDisposed && lv.IsRoot)
                {
                    // A list's own object space: the objects made and saved in it join the list, once the action that saved is done.
                    if (lv.ObjectSpace == committed)
                    {
                        if (w.Template is Form form && form.IsHandleCreated) form.BeginInvoke(new Action(() => { if (!lv.IsDisposed) lv.CollectionSource.Reload(); }));
                        continue;
                    }
                    lv.ObjectSpace.Refresh();
                    lv.Refresh();
                }
        }
    }
}
