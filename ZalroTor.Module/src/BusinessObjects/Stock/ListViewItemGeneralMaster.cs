/*
 * View controller typed for list views. Activation only calls the base implementation, and with no
 * target object type set it is not limited to one business class.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class ListViewItemGeneralMaster : ViewController<ListView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
           
        }

    }
}
