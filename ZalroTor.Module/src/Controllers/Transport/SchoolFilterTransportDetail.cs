/*
 * View controller, targeted at TransportEntryDetail list views, that restricts the list to entries
 * whose student belongs to the logged-in user's school. On activation it looks up the School whose
 * Oid equals CurrentUserSchoolId(). It then stores the comparison StudentName.SchoolId = that
 * school under the FilterByItem key, replacing whatever criterion was there before.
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

namespace ZalroTor.Module.Controllers.Transport
{
    public class SchoolFilterTransportDetail : ViewController
    {
        private System.ComponentModel.IContainer components = null;
        public SchoolFilterTransportDetail()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties).
            this.TargetViewType = ViewType.ListView;
            // TargetViewType and TargetObjectType make XAF activate the controller only for list
            // views of this type and its descendants.
            this.TargetObjectType = typeof(ZalroTor.Module.BusinessObjects.Transport.TransportEntryDetail);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            CriteriaOperator Operator = null;
            // The lookup goes through the controller's ObjectSpace, so the School is loaded into
            // the same space the list uses.
            School objSchool = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));

            // Exact type comparison: for a descendant type, Operator stays null and the list is
            // left unfiltered.
            if (this.View.ObjectTypeInfo.Type == typeof(ZalroTor.Module.BusinessObjects.Transport.TransportEntryDetail))
                Operator = CriteriaOperator.Parse("StudentName.SchoolId =?", objSchool);
           
            // Views named DetailView skip the cast; given the target settings above, only list
            // views reach this point.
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
