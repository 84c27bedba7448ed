// Stand-in for the DevExpress library: the application framework's actions made from the [Action] methods of business classes
// and domain-component interfaces.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.SystemModule
{
    /// <summary>An action a method marked [Action] on the views of its class: it calls the method on the selected objects and saves;
    /// a method that takes a parameters object first asks for it in a popup.</summary>
    public class ObjectMethodActionsViewController : ObjectViewController
    {
        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            if (Application == null || Actions.Count > 0) return;
            foreach (var type in Application.BusinessClasses)
                foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (method.IsDefined(typeof(ActionAttribute), true) && method.GetParameters().Length <= 1) CreateAction(type, method);
        }
        void CreateAction(Type type, MethodInfo method)
        {
            string id = type.Name + "." + method.Name;
            var parameters = method.GetParameters().Select(p => p.ParameterType).FirstOrDefault();
            ActionBase action;
            if (parameters == null)
            {
                var simple = new SimpleAction(this, id, PredefinedCategory.RecordEdit);
                simple.Execute += (s, e) => Invoke(method, e.SelectedObjects, new object[0]);
                action = simple;
            }
            else
            {
                var popup = new PopupWindowShowAction(this, id, PredefinedCategory.RecordEdit);
                popup.CustomizePopupWindowParams += (s, e) => e.View = Application.CreateDetailView(Application.CreateObjectSpace(), Activator.CreateInstance(parameters));
                popup.Execute += (s, e) => Invoke(method, e.SelectedObjects, new[] { e.PopupWindowViewCurrentObject });
                action = popup;
            }
            action.Caption = CaptionHelper.SplitName(method.Name);
            action.TargetObjectType = type;
            action.SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects;
        }
        void Invoke(MethodInfo method, IList objects, object[] arguments)
        {
            foreach (var obj in objects.Cast<object>().ToList()) method.Invoke(obj, arguments);
            ObjectSpace.CommitChanges();
        }
    }
}
