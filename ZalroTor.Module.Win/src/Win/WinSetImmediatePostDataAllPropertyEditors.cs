/*
 * Sets ImmediatePostData on every property editor of each detail view when the view is activated,
 * so each editor posts its value to the object as soon as the value changes.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win
{
    public class WinSetImmediatePostDataAllPropertyEditors : ViewController
    {
        public WinSetImmediatePostDataAllPropertyEditors()
        {
            // Limiting the controller to detail views is what lets OnActivated cast View to
            // DetailView.
            TargetViewType = ViewType.DetailView;
            TypeOfView = typeof(DetailView);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            DetailView view = View as DetailView;
            foreach (PropertyEditor item in view.GetItems<PropertyEditor>())
            {
                item.ImmediatePostData = true;
            }
        }
    }
}
