/*
 * Declares a list-view controller that activates only for nested list views of ItemGeneralFIFO and
 * adds no actions of its own.
 */
using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master; 
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Stock
{
    public class SortListViewControllerBase : ViewController<ListView>
    {
        public SortListViewControllerBase()
        {
            TargetObjectType = typeof(ItemGeneralFIFO);
            // Restricts activation to nested list views, so root list views of that type are
            // unaffected.
            TargetViewNesting = Nesting.Nested;
        }
    } 
}
