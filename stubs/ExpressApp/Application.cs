// Stand-in for the DevExpress library: the application framework's application, modules and database updaters.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp
{
    public enum DatabaseUpdateMode { Never, UpdateDatabaseAlways, UpdateOldDatabase }

    public class ModuleList : List<ModuleBase>
    {
        public T FindModule<T>() where T : ModuleBase => this.OfType<T>().FirstOrDefault();
    }

    /// <summary>A part of the application: its business classes, controllers and database updaters.</summary>
    public class ModuleBase : Component
    {
        public ModuleBase() { }
        public List<Type> RequiredModuleTypes { get; } = new List<Type>();
        public List<Type> AdditionalExportedTypes { get; } = new List<Type>();
        public List<Type> AdditionalControllerTypes { get; } = new List<Type>();
        public XafApplication Application { get; private set; }
        public virtual string Name => GetType().Name;
        public string Description { get; set; }
        public Version Version => GetType().Assembly.GetName().Version;
        public virtual void Setup(XafApplication application) { Application = application; }
        public virtual IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB) => new ModuleUpdater[0];
        public virtual void CustomizeTypesInfo(ITypesInfo typesInfo) { }
        public virtual void ExtendModelInterfaces(Model.ModelInterfaceExtenders extenders) { }

        /// <summary>The module assembly's business classes: persistent classes and domain components.</summary>
        protected virtual IEnumerable<Type> GetDeclaredExportedTypes()
            => GetType().Assembly == typeof(ModuleBase).Assembly ? new Type[0]
               : SafeTypes(GetType().Assembly).Where(t => t.IsPublic && !t.IsGenericTypeDefinition
                   && (t.IsInterface ? t.IsDefined(typeof(DomainComponentAttribute), true) : XafTypesInfo.Instance.FindTypeInfo(t).IsPersistent));
        /// <summary>The module assembly's controllers.</summary>
        protected virtual IEnumerable<Type> GetDeclaredControllerTypes()
            => GetType().Assembly == typeof(ModuleBase).Assembly ? new Type[0] : SafeTypes(GetType().Assembly).Where(IsControllerType);
        public IEnumerable<Type> GetExportedTypes() => GetDeclaredExportedTypes().Concat(AdditionalExportedTypes).Distinct();
        public IEnumerable<Type> GetControllerTypes() => GetDeclaredControllerTypes().Concat(AdditionalControllerTypes).Distinct();
        protected static bool IsControllerType(Type t)
            => t.IsPublic && !t.IsAbstract && !t.IsGenericTypeDefinition && typeof(Controller).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null;
        internal static Type[] SafeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }
        internal void SetApplication(XafApplication application) { Application = application; }
    }

    public class LogonEventArgs : EventArgs
    {
        public LogonEventArgs(object logonParameters) { LogonParameters = logonParameters; }
        public object LogonParameters { get; }
    }
    public class CreateCustomLogonWindowObjectSpaceEventArgs : EventArgs
    {
        public CreateCustomLogonWindowObjectSpaceEventArgs(object logonParameters) { LogonParameters = logonParameters; }
        public object LogonParameters { get; }
        public IObjectSpace ObjectSpace { get; set; }
    }
    public class LastLogonParametersReadEventArgs : EventArgs
    {
        public LastLogonParametersReadEventArgs(SettingsStorage storage, object logonObject) { SettingsStorage = storage; LogonObject = logonObject; }
        public SettingsStorage SettingsStorage { get; }
        public object LogonObject { get; }
    }
    public class DatabaseVersionMismatchEventArgs : HandledEventArgs { }
    public class CreateCustomLogonWindowControllersEventArgs : EventArgs
    {
        public List<Controller> Controllers { get; } = new List<Controller>();
    }
    public class ObjectSpaceCreatedEventArgs : EventArgs
    {
        public ObjectSpaceCreatedEventArgs(IObjectSpace objectSpace) { ObjectSpace = objectSpace; }
        public IObjectSpace ObjectSpace { get; }
    }

    /// <summary>The application: its modules, data, security, windows and views.</summary>
    public class XafApplication : IDisposable
    {
        readonly List<Type> businessClasses = new List<Type>();
        readonly List<Type> controllerTypes = new List<Type>();
        ShowViewStrategyBase showViewStrategy;
        Model.Core.ModelNodeList<Model.IModelView> views;
        public XafApplication() { Modules = new ModuleList(); }
        public ModuleList Modules { get; }
        public string ApplicationName { get; set; }
        public string Title { get; set; }
        public string ConnectionString { get; set; }
        public ISecurityStrategyBase Security { get; set; }
        public DatabaseUpdateMode DatabaseUpdateMode { get; set; } = DatabaseUpdateMode.UpdateDatabaseAlways;
        public bool IsSetup { get; private set; }
        public Window MainWindow { get; protected set; }
        public ITypesInfo TypesInfo => XafTypesInfo.Instance;
        public IList<Type> BusinessClasses => businessClasses;
        public IList<Type> ControllerTypes => controllerTypes;
        public ShowViewStrategyBase ShowViewStrategy
        {
            get => showViewStrategy ?? (showViewStrategy = CreateDefaultShowViewStrategy());
            set => showViewStrategy = value;
        }
        /// <summary>The last popup window the application was asked to show (a headless run accepts or cancels it through its DialogController).</summary>
        public Window LastPopupWindow { get; private set; }
        public event EventHandler<CreateCustomLogonWindowObjectSpaceEventArgs> CreateCustomLogonWindowObjectSpace;
        public event EventHandler<LastLogonParametersReadEventArgs> LastLogonParametersRead;
        public event EventHandler<LogonEventArgs> LoggingOn;
        public event EventHandler<LogonEventArgs> LoggedOn;
        public event EventHandler LoggedOff;
        public event EventHandler SetupComplete;
        public event EventHandler<CreateCustomLogonWindowControllersEventArgs> CreateCustomLogonWindowControllers;
        public event EventHandler<ObjectSpaceCreatedEventArgs> ObjectSpaceCreated;
        /// <summary>The windows shown and not closed yet.</summary>
        public IList<Window> Windows { get; } = new List<Window>();

        protected virtual ShowViewStrategyBase CreateDefaultShowViewStrategy() => new ShowInMultipleWindowsStrategy(this);

        /// <summary>Loads the modules (with the modules they require), their business classes and controllers, connects the data and runs the updaters.</summary>
        public void Setup()
        {
            if (IsSetup) return;
            DomainComponentResolver.LoadGeneratedClasses();
            if (Modules.FindModule<SystemModule.SystemModule>() == null) Modules.Insert(0, new SystemModule.SystemModule());
            for (int i = 0; i < Modules.Count; i++)
                foreach (var required in Modules[i].RequiredModuleTypes)
                    if (!Modules.Any(m => required.IsInstanceOfType(m))) Modules.Add((ModuleBase)Activator.CreateInstance(required));
            foreach (var m in Modules) m.SetApplication(this);
            foreach (var m in Modules)
            {
                foreach (var t in m.GetExportedTypes()) if (!businessClasses.Contains(t)) businessClasses.Add(t);
                foreach (var t in m.GetControllerTypes()) if (!controllerTypes.Contains(t)) controllerTypes.Add(t);
            }
            if (Security?.Authentication != null)
                foreach (var t in Security.Authentication.GetBusinessClasses()) if (!businessClasses.Contains(t)) businessClasses.Add(t);
            foreach (var t in businessClasses) XafTypesInfo.Instance.RegisterEntity(t);
            foreach (var m in Modules) m.CustomizeTypesInfo(XafTypesInfo.Instance);
            foreach (var m in Modules) m.Setup(this);
            SecuritySystem.SetInstance(Security);
            CurrentUserIdOperator.Register();
            ConnectData();
            IsSetup = true;
            if (DatabaseUpdateMode != DatabaseUpdateMode.Never) UpdateDatabase();
            SetupComplete?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void ConnectData() => Xpo.XPObjectSpaceProviderHelper.Connect(ConnectionString);

        /// <summary>Runs every module's updaters on one object space and saves.</summary>
        public void UpdateDatabase()
        {
            using (var os = CreateObjectSpace())
            {
                var version = new Version(0, 0, 0, 0);
                var updaters = Modules.SelectMany(m => m.GetModuleUpdaters(os, version)).ToList();
                foreach (var u in updaters) u.UpdateDatabaseBeforeUpdateSchema();
                foreach (var u in updaters) u.UpdateDatabaseAfterUpdateSchema();
                os.CommitChanges();
            }
        }

        /// <summary>Starts the application: log on, then the main window.</summary>
        public virtual void Start()
        {
            Setup();
            if (Security != null && Security.Authentication != null && Security.Authentication.AskLogonParametersViaUI) PrepareLogonParameters();
            Logon();
            ShowMainWindow();
        }

        /// <summary>Gives the logon parameters an object space and their last saved values.</summary>
        public IObjectSpace PrepareLogonParameters()
        {
            var parameters = SecuritySystem.LogonParameters;
            var args = new CreateCustomLogonWindowObjectSpaceEventArgs(parameters);
            CreateCustomLogonWindowObjectSpace?.Invoke(this, args);
            var os = args.ObjectSpace ?? CreateObjectSpace();
            if (parameters is ICustomObjectSerialize serialize)
            {
                var storage = new FileSettingsStorage(LogonSettingsFile);
                serialize.ReadPropertyValues(storage);
                LastLogonParametersRead?.Invoke(this, new LastLogonParametersReadEventArgs(storage, parameters));
            }
            return os;
        }
        protected virtual string LogonSettingsFile => System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (ApplicationName ?? "Application") + ".LogonParameters.xml");

        /// <summary>Authenticates with the current logon parameters; throws when they are refused.</summary>
        public void Logon()
        {
            var parameters = SecuritySystem.LogonParameters;
            LoggingOn?.Invoke(this, new LogonEventArgs(parameters));
            if (Security != null)
            {
                var os = CreateObjectSpace();
                Security.Logon(os);
                if (Security.User is IAuthenticationStandardUser user && user.ChangePasswordOnFirstLogon) ChangePasswordOnLogon(os, user);
                if (parameters is ICustomObjectSerialize serialize)
                {
                    var storage = new FileSettingsStorage(LogonSettingsFile);
                    serialize.WritePropertyValues(storage);
                    storage.Save();
                }
            }
            LoggedOn?.Invoke(this, new LogonEventArgs(parameters));
        }
        /// <summary>The dialog at logon that asks the user for a new password (new and confirmed); OK sets it and clears
        /// ChangePasswordOnFirstLogon, Cancel refuses the logon.</summary>
        void ChangePasswordOnLogon(IObjectSpace os, IAuthenticationStandardUser user)
        {
            var parameters = new ChangePasswordOnLogonParameters();
            var dialog = new DialogController { SaveOnAccept = false };
            dialog.Accepting += (s, e) =>
            {
                if (parameters.NewPassword != parameters.ConfirmPassword) throw new UserFriendlyException("The passwords do not match.");
                user.SetPassword(parameters.NewPassword);
                user.ChangePasswordOnFirstLogon = false;
                os.CommitChanges();
            };
            var window = CreatePopupWindow(TemplateContext.PopupWindow, dialog);
            window.SetView(CreateDetailView(CreateObjectSpace(), parameters));
            ShowWindow(window, true);
            if (!dialog.IsAccepted) throw new AuthenticationException(user.UserName, "The password must be changed to log on.");
        }
        public virtual void Logoff()
        {
            MainWindow?.Dispose();
            MainWindow = null;
            Security?.Logoff();
            LoggedOff?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Creates the main window with its controllers and the first navigation item's view.</summary>
        public virtual Window ShowMainWindow()
        {
            MainWindow = CreateWindow(TemplateContext.ApplicationWindow, null, true, true);
            ShowWindow(MainWindow, false);
            return MainWindow;
        }
        public virtual void Exit()
        {
            foreach (var w in Windows.ToList()) if (w != MainWindow) w.Dispose();
            MainWindow?.Dispose();
            MainWindow = null;
        }

        public IObjectSpace CreateObjectSpace()
        {
            var os = CreateObjectSpaceCore();
            ObjectSpaceCreated?.Invoke(this, new ObjectSpaceCreatedEventArgs(os));
            return os;
        }
        protected virtual IObjectSpace CreateObjectSpaceCore() => new Xpo.XPObjectSpace(Xpo.XPObjectSpaceProviderHelper.CreateSession());
        public IObjectSpace CreateObjectSpace(Type objectType) => CreateObjectSpace();

        /// <summary>New instances of every controller of the modules; a controller whose class has a descendant among them is left to the descendant.</summary>
        public List<Controller> CreateControllers(Type baseType, bool createAll)
        {
            var types = controllerTypes.Where(t => baseType.IsAssignableFrom(t) && !controllerTypes.Any(d => d != t && t.IsAssignableFrom(d))).ToList();
            var list = new List<Controller>();
            foreach (var t in types)
            {
                var c = (Controller)Activator.CreateInstance(t);
                c.SetApplication(this);
                list.Add(c);
            }
            return list;
        }
        public Window CreateWindow(TemplateContext context, ICollection<Controller> controllers, bool createAllControllers, bool isMain)
        {
            var all = new List<Controller>();
            if (createAllControllers) all.AddRange(CreateControllers(typeof(Controller), true));
            if (controllers != null) all.AddRange(controllers);
            return new Window(this, context, all, isMain, true);
        }
        public Window CreatePopupWindow(TemplateContext context, DialogController dialogController)
        {
            var controllers = new List<Controller>();
            if (dialogController != null) controllers.Add(dialogController);
            return CreateWindow(context, controllers, true, false);
        }
        /// <summary>Shows a window: the Win application puts it on screen; a headless run only keeps it.</summary>
        public virtual void ShowWindow(Window window, bool modal)
        {
            if (window.GetController<DialogController>() != null) LastPopupWindow = window;
            Windows.Add(window);
            window.Closed += (s, e) => Windows.Remove(window);
        }
        /// <summary>The logon window's controllers: its dialog controller and those the handlers of CreateCustomLogonWindowControllers add.</summary>
        public List<Controller> CreateLogonWindowControllers()
        {
            var args = new CreateCustomLogonWindowControllersEventArgs();
            CreateCustomLogonWindowControllers?.Invoke(this, args);
            foreach (var c in args.Controllers) c.SetApplication(this);
            return args.Controllers;
        }
        /// <summary>A new instance of a controller class, belonging to this application.</summary>
        public T CreateController<T>() where T : Controller, new()
        {
            var c = new T();
            c.SetApplication(this);
            return c;
        }

        public virtual ListEditor CreateListEditor(Type objectType) => new DefaultListEditor();
        public ListView CreateListView(IObjectSpace objectSpace, Type objectType, bool isRoot)
            => CreateListView(new CollectionSource(objectSpace, objectType), isRoot);
        public ListView CreateListView(CollectionSourceBase collectionSource, bool isRoot) => CreateListView(null, collectionSource, isRoot);
        public ListView CreateListView(string listViewId, CollectionSourceBase collectionSource, bool isRoot)
        {
            var view = new ListView(collectionSource, CreateListEditor(collectionSource.ObjectTypeInfo.Type), isRoot);
            if (!string.IsNullOrEmpty(listViewId)) view.Id = listViewId;
            view.Model = ViewModel(view.Id, id => new Model.Core.ModelListViewNode(Model.Core.ModelNodeInfo.Get(typeof(Model.Core.ModelListViewNode)), id) { Caption = view.Caption, AllowEdit = false, AllowNew = true, AllowDelete = true });
            return view;
        }

        /// <summary>The view's node under the model's Views node: one node a view id, made when a view of that id is first created.</summary>
        T ViewModel<T>(string id, Func<string, T> create) where T : Model.Core.ModelNode
        {
            if (views == null) views = new Model.Core.ModelNodeList<Model.IModelView>(Model.Core.ModelNodeInfo.Get(typeof(Model.Core.ModelNodeList<Model.IModelView>)), "Views");
            if (views[id] is T node) return node;
            node = create(id);
            views.AddNode(node);
            return node;
        }
        public CollectionSourceBase CreateCollectionSource(IObjectSpace objectSpace, Type objectType, string listViewId) => new CollectionSource(objectSpace, objectType);
        public string FindListViewId(Type type) => XafTypesInfo.Instance.FindTypeInfo(type).Name + "_ListView";
        public string FindDetailViewId(Type type) => XafTypesInfo.Instance.FindTypeInfo(type).Name + "_DetailView";
        public string GetDetailViewId(Type type) => FindDetailViewId(type);
        public DetailView CreateDetailView(IObjectSpace objectSpace, object obj) => CreateDetailView(objectSpace, obj, true);
        public DetailView CreateDetailView(IObjectSpace objectSpace, object obj, bool isRoot) => CreateDetailView(objectSpace, null, isRoot, obj);
        /// <summary>A detail view with its model node under the model's Views node, its layout manager and its property editors.</summary>
        public DetailView CreateDetailView(IObjectSpace objectSpace, string detailViewId, bool isRoot, object obj)
        {
            var view = new DetailView(objectSpace, obj, isRoot);
            if (!string.IsNullOrEmpty(detailViewId)) view.Id = detailViewId;
            view.Model = ViewModel(view.Id, id => new Model.Core.ModelDetailViewNode(Model.Core.ModelNodeInfo.Get(typeof(Model.Core.ModelDetailViewNode)), id) { Caption = view.Caption, AllowEdit = true, AllowNew = true, AllowDelete = true });
            view.LayoutManager = CreateLayoutManager();
            AddPropertyEditors(view);
            return view;
        }
        public DetailView CreateDetailView(IObjectSpace objectSpace, string detailViewId, bool isRoot) => CreateDetailView(objectSpace, detailViewId, isRoot, null);
        /// <summary>The detail view's items; the Win application adds its editors here.</summary>
        protected virtual void AddPropertyEditors(DetailView view) { }
        /// <summary>What lays a detail view's items out; the Win application's lays them out in a LayoutControl.</summary>
        protected virtual Layout.LayoutManager CreateLayoutManager() => new Layout.LayoutManager();

        public virtual void Dispose() { Exit(); }
    }

    /// <summary>A non-visual list editor: keeps the list, the focused and the selected objects.</summary>
    public class DefaultListEditor : ListEditor
    {
        System.Collections.IList selected;
        protected override object CreateControlsCore() => null;
        public override SelectionType SelectionType => SelectionType.MultipleSelection;
        public override System.Collections.IList GetSelectedObjects() => selected ?? base.GetSelectedObjects();
        public void SetSelectedObjects(System.Collections.IList objects) { selected = objects; OnSelectionChanged(); }
    }

    /// <summary>Options by path and name in an XML file.</summary>
    public class FileSettingsStorage : SettingsStorage
    {
        readonly string file;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public FileSettingsStorage(string file)
        {
            this.file = file;
            if (System.IO.File.Exists(file))
                foreach (var e in System.Xml.Linq.XDocument.Load(file).Root.Elements("Option"))
                    values[(string)e.Attribute("Key")] = (string)e.Attribute("Value");
        }
        public override string LoadOption(string optionPath, string optionName) => values.TryGetValue(optionPath + "/" + optionName, out var v) ? v : null;
        public override void SaveOption(string optionPath, string optionName, string optionValue) => values[optionPath + "/" + optionName] = optionValue;
        public void Save()
        {
            new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("Options",
                values.Select(kv => new System.Xml.Linq.XElement("Option", new System.Xml.Linq.XAttribute("Key", kv.Key), new System.Xml.Linq.XAttribute("Value", kv.Value ?? ""))))).Save(file);
        }
    }
}

namespace DevExpress.ExpressApp.Updating
{
    /// <summary>Brings a module's data up to date when the application starts.</summary>
    public class ModuleUpdater
    {
        public ModuleUpdater(IObjectSpace objectSpace, Version currentDBVersion) { ObjectSpace = objectSpace; CurrentDBVersion = currentDBVersion; }
        protected IObjectSpace ObjectSpace { get; }
        protected Version CurrentDBVersion { get; }
        public virtual void UpdateDatabaseBeforeUpdateSchema() { }
        public virtual void UpdateDatabaseAfterUpdateSchema() { }
    }
}
