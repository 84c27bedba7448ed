/*
 * Restricts Eligibility list views to the libraries of the departments assigned to the current
 * user. On activation it finds the UserAccess record whose UserName equals Captions.GlobalUserName
 * and collects the Department of each of its UserDepts rows. It then puts an In criterion on those
 * departments under the FilterByItem key of the view's collection source.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Security;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Utils;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Data.SqlClient;
using System.Data;
using DevExpress.ExpressApp.SystemModule;

namespace ZalroTor.Module.BusinessObjects.Library {
    #region ViewController - ListViewItemOpening

    public class ListViewItemOpening : ViewController<ListView> {
        protected override void OnActivated() {
            base.OnActivated();
            this.TargetObjectType = typeof( Eligibility );
            string msgCaption = Captions.Customer_PID;
            // Only views whose Id contains "Eligibility" are filtered. A user with no UserAccess
            // record or no departments gets no criterion, so every row stays visible.
            if(View.Id.Contains( "Eligibility" )) {
                CriteriaOperator filteritem;
                IObjectSpace os = View.ObjectSpace;
                UserAccess UserPermission = os.FindObject<UserAccess>( CriteriaOperator.Parse( "UserName = ?", Captions.GlobalUserName ) );
                if(UserPermission != null) {
                    ERPMaster[] DptRows = UserPermission.UserDepts.AsEnumerable().Select( row => row.Department ).ToArray();
                    if(DptRows.Count() > 0) {
                        // In operator over the department objects, so a row passes only when the
                        // library's department (LibraryName.LibraryName) is one of the user's.
                        filteritem = new InOperator( "LibraryName.LibraryName", DptRows );
                        if(string.Compare( View.GetType().Name, "DetailView", false ) != 0) {
                            // Using a fixed key replaces the criterion from an earlier activation
                            // instead of adding a second one.
                            View.CollectionSource.Criteria["FilterByItem"] = filteritem;
                        }
                    }
                }
            }
        }
    }

    #endregion ViewController - ListViewItemOpening

}
