// Stand-in for the DevExpress library: the application framework's Link and Unlink of a nested list.
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.SystemModule
{
    /// <summary>Link and Unlink in the nested list of a many-to-many collection (its objects hold another collection, of the master's
    /// class: a user's Roles, a student reference's StudentSections). Link shows the objects of the collection's class in a
    /// dialog and adds those picked; Unlink takes the selected objects out of the collection, which the master's Save stores.</summary>
    public class LinkUnlinkController : ViewController<ListView>
    {
        public LinkUnlinkController()
        {
            TargetViewNesting = Nesting.Nested;
            LinkAction = new PopupWindowShowAction(this, "Link", PredefinedCategory.Link) { Caption = "Link" };
            LinkAction.CustomizePopupWindowParams += (s, e) => e.View = Application.CreateListView(Application.CreateObjectSpace(), View.ObjectTypeInfo.Type, true);
            LinkAction.Execute += (s, e) => { foreach (var o in e.PopupWindowViewSelectedObjects.Cast<object>().ToList()) View.CollectionSource.Add(ObjectSpace.GetObject(o)); };
            UnlinkAction = new SimpleAction(this, "Unlink", PredefinedCategory.Unlink) { Caption = "Unlink", SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects };
            UnlinkAction.Execute += (s, e) => { foreach (var o in e.SelectedObjects.Cast<object>().ToList()) View.CollectionSource.Remove(o); };
        }
        public PopupWindowShowAction LinkAction { get; }
        public SimpleAction UnlinkAction { get; }
        protected override void OnActivated()
        {
            base.OnActivated();
            var source = View.CollectionSource as PropertyCollectionSource;
            bool manyToMany = source != null && source.MemberInfo.ListElementTypeInfo.Members.Any(m => m.Name != source.MemberInfo.Name && m.IsList && m.ListElementType.IsAssignableFrom(source.MasterObjectType));
            LinkAction.Active.SetItemValue("ManyToMany", manyToMany);
            UnlinkAction.Active.SetItemValue("ManyToMany", manyToMany);
        }
    }
}
