/*
 * Adjusts list views in the Windows module according to view Id and object type. On activation it
 * resets the ItemMasterID, AccountsID and FeeReceiptID values on Captions, then sets one of them
 * for specific list view Ids. For nested detail lists of purchase inward, student item and
 * attendance records it instead assigns TargetViewId and hooks the frame's AppearanceController,
 * so each view item's visibility is decided from the master object. When the user-menu list is
 * deactivated, it deletes UserRightMenu rows that have no UserAccess directly in the database.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentAttendance;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Controllers
{
    public class NestedListViewAppearance : ViewController<ListView>
    {
        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        public NestedListViewAppearance()
        {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            
            // All three values are reset on every activation so that a value set for an earlier
            // view does not carry over; FeeReceiptID resets to 0, while the other two reset to -1.
            Captions.ItemMasterID = -1;
            Captions.AccountsID = -1;
            Captions.FeeReceiptID = 0;

            // The Id checks come first and share one else-if chain with the type checks below, so
            // a view that matches one of these Ids never gets an appearance handler.
            if (View.Id == "AccountLedger_ListView_Supplier")
            {
                Captions.AccountsID = 1;
            }
            else if (View.Id == "ItemMaster_ListView_Lib")
            {
                Captions.ItemMasterID = 1;
            }
            else if (View.Id == "ItemMaster_ListView_Mess")
            {
                Captions.ItemMasterID = 2;
            }
            else if (View.Id == "FeeReceipt_ListView_Hostel")
            {
                Captions.FeeReceiptID = 1;
            }
            else if (View.Id == "FeeReceipt_ListView_Transport")
            {
                Captions.FeeReceiptID = 3;
            }
            else if (View.Id == "PurchaseInWardDetails_LookupListView")
            {
                // The lookup list of inward details returns here, so it skips the
                // PurchaseInWardDetails branch below and keeps its default appearance.
                return;
            }

            else if (View.ObjectTypeInfo.Type == typeof(PurchaseInWardDetails))
            {
                // The handler is attached to this frame's AppearanceController, which raises
                // CustomApplyAppearance for each item it styles.
                TargetViewId = "PurchaseInWardMaster_InWardDetails_ListView";
                Frame.GetController<AppearanceController>().CustomApplyAppearance += PurchaseInWardMaster_CustomApplyAppearance;
            }
            else if (View.ObjectTypeInfo.Type == typeof(StudentItemMaster)) 
            {
                TargetViewId = "ItemDueGenerate_StudentItemMaster_ListView";
                Frame.GetController<AppearanceController>().CustomApplyAppearance += ItemDueGenerate_CustomApplyAppearance;
            }
            else if (View.ObjectTypeInfo.Type == typeof(AttendanceRegisterDet)) 
            {
                // The standalone attendance detail list is excluded; only other views of this type
                // get the handler, which casts the collection source's master object.
                if (View.Id != "AttendanceRegisterDet_ListView")
                {
                    TargetViewId = "AttendanceRegisterMast_AttendanceRegisterDets_ListView";
                    Frame.GetController<AppearanceController>().CustomApplyAppearance += AttendanceRegisterD_CustomApplyAppearance;
                }
            }
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            // Runs only for the user-menu nested list. The cast requires an XPO object space, and
            // the raw SQL removes UserRightMenu rows that have no UserAccess without going through
            // the object space.
            if (View.Id == "UserAccess_UserMenus_ListView")
                ((XPObjectSpace)ObjectSpace).Session.ExecuteNonQuery("Delete FROM  UserRightMenu where UserAccess is null");
         }
        /// <summary>
        /// Sets the visibility of the day columns D29 to D31 from the DaysinMonth value of the
        /// master AttendanceRegisterMast; other items are left unchanged.
        /// </summary>
        void AttendanceRegisterD_CustomApplyAppearance(object sender, ApplyAppearanceEventArgs e)
        {
            if (e.ItemType == "ViewItem")
            {
                // Relies on View.CollectionSource being a PropertyCollectionSource whose master is
                // an AttendanceRegisterMast; otherwise the cast throws.
                AttendanceRegisterMast s = (AttendanceRegisterMast)((PropertyCollectionSource)View.CollectionSource).MasterObject;

                // The ranges are checked in ascending order, so each month length falls into
                // exactly one branch. For example, DaysinMonth 30 skips the first two branches and
                // gives D29 and D30 ShowEmptySpace and D31 Show, while 31 or more gives all three
                // ShowEmptySpace.
                if (s.DaysinMonth <= 28)
                {
                    if (e.ItemName == "D29")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                    if (e.ItemName == "D30")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                    if (e.ItemName == "D31")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                }
                else if (s.DaysinMonth <= 29)
                {
                    if (e.ItemName == "D29")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                    if (e.ItemName == "D30")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                    if (e.ItemName == "D31")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                }
                else if (s.DaysinMonth <= 30)
                {
                    if (e.ItemName == "D29")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                    if (e.ItemName == "D30")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                    if (e.ItemName == "D31")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Show;
                }
                else
                {
                    if (e.ItemName == "D29")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                    if (e.ItemName == "D30")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                    if (e.ItemName == "D31")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                }
            }
        }

        void NonScholasticStudentMaster_CustomApplyAppearance(object sender, ApplyAppearanceEventArgs e)
        {
        }
        void ItemDueGenerate_CustomApplyAppearance(object sender, ApplyAppearanceEventArgs e)
        {
            if (e.ItemType == "ViewItem" && e.ItemName == "ItemDueGenerate")
            {
            }
        }
        /// <summary>
        /// Chooses which item-name column is visible from the master PurchaseInWardMaster's
        /// InwardType. PO hides PoItemName and sets ItemName to ShowEmptySpace, Others does the
        /// reverse, and any other type leaves both unchanged.
        /// </summary>
        void PurchaseInWardMaster_CustomApplyAppearance(object sender, ApplyAppearanceEventArgs e)
        {
            if (e.ItemType == "ViewItem")
            {
                PurchaseInWardMaster s = (PurchaseInWardMaster)((PropertyCollectionSource)View.CollectionSource).MasterObject;
                if (s.InwardType == PurchaseInWardMaster.InwardTypes.PO)
                {
                    if (e.ItemName == "PoItemName")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Hide;
                    if (e.ItemName == "ItemName")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                }
                else if (s.InwardType == PurchaseInWardMaster.InwardTypes.Others)
                {
                    if (e.ItemName == "PoItemName")
                        e.AppearanceObject.Visibility = ViewItemVisibility.ShowEmptySpace;
                    if (e.ItemName == "ItemName")
                        e.AppearanceObject.Visibility = ViewItemVisibility.Hide;
                }
            }
        }
        /// <summary>
        /// Disposes the component container before the base controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
