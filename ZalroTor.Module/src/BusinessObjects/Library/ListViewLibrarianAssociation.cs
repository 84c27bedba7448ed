/*
 * Applies the same per-user department filter to LibrarianAssociation list views, comparing
 * LibraryName directly with the departments in UserAccess.UserDepts.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Library;

namespace ZalroTor.Module.BusinessObjects.Library {
    #region LibrarianAssociationViewController

    public class ListViewLibrarianAssociation : ViewController<ListView> {
        protected override void OnActivated() {
            base.OnActivated();
            this.TargetObjectType = typeof( LibrarianAssociation );
            string msgCaption = Captions.Customer_PID;
            // Views whose Id lacks "LibrarianAssociation", users with no UserAccess record and
            // users with no departments get no filter, so all associations are listed.
            if(View.Id.Contains( "LibrarianAssociation" )) {
                CriteriaOperator filteritem;
                IObjectSpace os = View.ObjectSpace;
                UserAccess UserPermission = os.FindObject<UserAccess>( CriteriaOperator.Parse( "UserName = ?", Captions.GlobalUserName ) );
                if(UserPermission != null) {
                    ERPMaster[] DptRows = UserPermission.UserDepts.AsEnumerable().Select( row => row.Department ).ToArray();
                    if(DptRows.Count() > 0) {
                        // A row passes only when its LibraryName is one of the user's department
                        // ERPMaster objects.
                        filteritem = new InOperator( "LibraryName", DptRows );
                        if(string.Compare( View.GetType().Name, "DetailView", false ) != 0) {
                            View.CollectionSource.Criteria["FilterByItem"] = filteritem;
                        }
                    }
                }
            }
        }
    }

    #endregion LibrarianAssociationViewController

}
