/*
 * Narrows the stock consolidation item list to the item types that the current user's school
 * allows. When the controls of the view with Id IStockConsolidateValue_Details_ListView are
 * created, the controller reads the signed-in UserAccess and turns the names in the school's
 * ShowItem into eItemType values. It then installs an ItemType In filter on the list's collection
 * source. Nothing is filtered for other views, for users who are not UserAccess, or when the
 * school lists no names or the user's DisplayStoreItems is None.
 */
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;

using DevExpress.Xpo;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.ListEditors;
using DevExpress.XtraScheduler;
using DevExpress.ExpressApp.Win.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
namespace ZalroTor.Module.Win.Controllers
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.Persistent.Base;

    using ZalroTor.Module.BusinessObjects.Settings;
    using ZalroTor.Module.Win.Design_Report.Controller;
    using DevExpress.ExpressApp.Xpo;
    using DevExpress.Xpo;

    public class StockConsolidate : ViewController
    {
        private SingleChoiceAction ItemType;
        private IContainer components = null;

        public StockConsolidate()
        {
            this.InitializeComponent();
            this.RegisterActions(this.components);
            // TargetObjectType limits activation to views of IStockConsolidateValueDetail objects,
            // and the Id check in OnViewControlsCreated picks one view among them.
            TargetObjectType = typeof(IStockConsolidateValueDetail);
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            #region CurrentUserWise
            if (View.Id == "IStockConsolidateValue_Details_ListView")
            {
                IObjectSpace objSpace = View.ObjectSpace;
                UserAccess objUserAcess = SecuritySystem.CurrentUser as UserAccess;
                if (objUserAcess != null)
                {
                    // An empty ShowItem or a None display setting returns early and adds no
                    // filter, so the list keeps whatever criteria it already has.
                    if (objUserAcess.School.ShowItem.Length == 0) return;
                    if (objUserAcess.DisplayStoreItems == eItemType.None) return;
                    // ItemType is compared with the enum values whose names the school lists.
                    System.Collections.Generic.List<object> shownTypes = new System.Collections.Generic.List<object>();
                    foreach (object status in System.Enum.GetValues(typeof(eItemType)))
                        if (System.Array.IndexOf(objUserAcess.School.ShowItem, status.ToString()) >= 0) shownTypes.Add(status);
                    CriteriaOperator _operator = new InOperator("ItemType", shownTypes);
                    // The filter is stored under the key FilterByItem, so running this again
                    // replaces it instead of adding another criterion. It is skipped when the
                    // view's runtime type is named DetailView.
                    if (string.Compare(View.GetType().Name, "DetailView", false) != 0)
                    {
                        ((DevExpress.ExpressApp.ListView)View).CollectionSource.Criteria["FilterByItem"] = _operator;
                    }
                }
            }
            #endregion CurrentUserWise
        }

        protected override void OnActivated()
        {
            base.OnActivated();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }


        #endregion
    }
}
