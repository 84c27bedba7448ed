/*
 * View controller that narrows GradeSetting list views to records whose Pattern equals
 * Captions.CCEPattern. The criterion goes under the FilterByItem key of the list's collection
 * source. List views of any other type get null under that key, which leaves them unfiltered, and
 * detail views are skipped entirely.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Actions;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Scholastic;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.Transport;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.ViewVariantsModule;
using ZalroTor.Module.BusinessObjects.Stock;

namespace ZalroTor.Module.Controllers.CBSE
{
    public class CCEPatternFilter : ViewController
    {
        private System.ComponentModel.IContainer components = null;
        public CCEPatternFilter()
        {
            InitializeComponent();
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            CriteriaOperator Operator = null;
            // Views without type information are left untouched.
            if (this.View.ObjectTypeInfo == null) return;
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Scholastic.GradeSetting))
                Operator = CriteriaOperator.Parse("Pattern =?", Captions.CCEPattern);

            // The cast below is valid only for list views, so a view whose runtime type is named
            // DetailView returns here without a filter.
            if (String.Compare(View.GetType().Name, "DetailView", false) != 0)
                ((ListView)View).CollectionSource.Criteria["FilterByItem"] = Operator;
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        /// <summary>
        /// Releases the designer container created in InitializeComponent, then lets the base
        /// controller dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
		}
        #endregion
    }
}
