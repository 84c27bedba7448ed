/*
 * Trims the main window's navigation menu once its items are built. Entries are deactivated or
 * disabled according to the product edition, the school's settings record, the user's roles and
 * per-user access record, and the customer id. The controller attaches to the frame's
 * ShowNavigationItemController in OnFrameAssigned and detaches in OnDeactivated, and all the work
 * happens in the ItemsInitialized handler. That handler resolves the edition and writes it back to
 * the school if it differs, then applies fixed hides, settings hides, role and access hides, and
 * finally edition or customer hides. Along the way it copies the user's access flags into static
 * Captions fields.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraLayout.Customization;


using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Library;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Accounts;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Payroll;


namespace ZalroTor.Module.Win.Controllers
{
    /// <summary>
    /// Every menu helper reads navigationController, so the helpers work only while that field is
    /// set, that is, from the ItemsInitialized handler between OnFrameAssigned and OnDeactivated.
    /// </summary>
    public class HideItemWindowController : WindowController
    {
        private ShowNavigationItemController navigationController;
        /// <summary>
        /// Set by the ItemsInitialized handler and read again by ShowCustomizeMenu for the board
        /// check, so ShowCustomizeMenu relies on the handler having filled it first.
        /// </summary>
        private School School;
        protected IObjectSpace ObjectSpace { get; set; }
        private bool Elite = false;
        private System.ComponentModel.IContainer components = null;

        public HideItemWindowController()
        {
            // Navigation items belong to the main window, so the controller is not created for
            // detail or popup windows.
            this.TargetWindowType = WindowType.Main;
        }
        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            // If the frame has no ShowNavigationItemController, nothing is subscribed and no menu
            // item is ever hidden by this controller.
            navigationController = Frame.GetController<ShowNavigationItemController>();
            if (navigationController != null)
            {
                navigationController.ItemsInitialized +=
                    new EventHandler<EventArgs>(HideItemWindowController_ItemsInitialized);
            }
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnDeactivated()
        {
            if (navigationController != null)
            {
                // A new delegate built from the same target and method compares equal to the one
                // added in OnFrameAssigned, so this removes the original subscription.
                navigationController.ItemsInitialized -=
                    new EventHandler<EventArgs>(HideItemWindowController_ItemsInitialized);
                // Clearing the field means any later call to a menu helper would fail, which is
                // why the helpers are reached only from the handler.
                navigationController = null;
            }
            base.OnDeactivated();
        }
        /// <summary>
        /// Customer_PID "101" selects the Elite edition; every other value, including null, selects
        /// Albetro.
        /// </summary>
        private void EliteGroup()
        {
            switch (Captions.Customer_PID)
            {
                case "101":
                    Captions.AlbetroProduct = JProduct.Elite;
                    break;
                default:
                    Captions.AlbetroProduct = JProduct.Albetro;
                    break;
            }
        }
        void HideItemWindowController_ItemsInitialized(object sender, EventArgs e)
        {
            // The shared object space from Captions is used here rather than the controller's
            // ObjectSpace property, so every lookup and the commit below go through that shared
            // space.
            IObjectSpace ObjectSpace;
            ObjectSpace = Captions.myObjectSpace;
            // The school is chosen by a criteria string that compares Oid with the
            // CurrentUserSchoolId() criteria function, so it is the current user's school.
            School = ObjectSpace.FindObject<School>(CriteriaOperator.Parse("Oid = CurrentUserSchoolId()"));
            // This must run before the ProductType comparison and before the final menu branch,
            // because both read Captions.AlbetroProduct.
            EliteGroup();
            // The school record is written only when its stored ProductType differs from the
            // edition EliteGroup just chose, so on most logins nothing is committed.
            if (School.ProductType != Captions.AlbetroProduct)
            {
                School.ProductType = Captions.AlbetroProduct;
                // Save marks the object for persistence, and CommitChanges then writes it through
                // the shared object space.
                School.Save();
                ObjectSpace.CommitChanges();
            }
            // These hides run for every school and user before any settings or rights are
            // consulted.
            PermanaentHide();
            // The settings record is matched by its SchoolId reference to the school found above.
            // When none exists, the whole settings block is skipped and nothing is hidden on its
            // account.
            ZalroTor.Module.BusinessObjects.Settings.Settings S = ObjectSpace.FindObject<ZalroTor.Module.BusinessObjects.Settings.Settings>(CriteriaOperator.Parse("SchoolId = ?", School));
            if (S != null)
            {
                // Each false flag in the settings removes its module from the menu. Items are
                // matched by Id or by caption, so both view ids and display captions appear in
                // these calls.
                if (!S.Payroll)
                    HRPermanaentHide();
                if (!S.TimeTable)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Time Table");
                if (!S.libraryWithMemberShip)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student & Staff Membership");
                if (!S.OverAllFeeDetail)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StudentFeeDetails_ListView");
                if (!S.TransportFee)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "TransportFeeReceipt");
                if (!S.Hostel)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "HostelMessFeeReceipt");
                // The group receipt list stays visible only when the receipt mode is Individual;
                // any other mode hides it.
                if (Captions.GroupReceipt != eGroupReceipt.Individual)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "FeeGroupReceipt_ListView");
                // One flag, OverAllFeeDate, governs both final-date list views, so they always
                // appear or disappear together.
                if (!S.OverAllFeeDate)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "FeeCollectOnFinalDate_ListView");
                if (!S.OverAllFeeDate)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StudentFeeFinalDate_ListView");
                if (!S.ShowAblum)
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Album");
                if (Captions.ChallanType == eChallanType.None)                   
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Challan");
                // When material requisition is off, all six purchase and issue list views are
                // hidden. When it is on, the Captions flag is raised; nothing in this handler sets
                // it back to false.
                if (!S.MaterialRequisition)
                {
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ItemRequisitionMaster_ListView");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "DebitNote_ListView");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ItemIssueReturnMaster_ListView");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ItemRate_ListView");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ItemBill_ListView");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PurchaseInWardDetails_ListView");
                }
                else
                    Captions.MaterialRequisition=true;
            }
            // When the current user is not a PermissionPolicyUser, the whole role and access block
            // is skipped and only the edition or customer step below still runs.
            PermissionPolicyUser user = SecuritySystem.CurrentUser as PermissionPolicyUser;
            if (user != null)
            {
                // These six rights default to true and are replaced below only when a UserAccess
                // record is found for the user. EditPromotionResult has no default here and is set
                // only from that record.
                Captions.GlobalSeqDateChange = true;
                Captions.EditReceiptPayable = true;
                Captions.EditBookReader = true;
                Captions.StaffPerformanceReport = true;
                Captions.ExamProgressGenerate = true;
                Captions.Rescore = true;
                // The exam module group is hidden only when a settings record exists and turns the
                // exam module off.
                if(S != null && !S.ShowExamModule)
                {
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Exam");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                }
                // Exactly one of the two evaluation menus is always hidden here. Board ShortDesc
                // "C" or "MC" keeps Continuous and Comprehensive Evaluation and hides Student
                // Exam; any other board does the reverse.
                if (School.Board.ShortDesc == "C" || School.Board.ShortDesc == "MC")
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Exam");
                else
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                // Hides from every role add up, since no step here turns an item back on.
                // GlobalAdmin is reassigned on each pass, so after the loop it holds the last
                // role's IsAdministrative value.
                foreach (PermissionPolicyRole role in user.Roles)
                {
                    Captions.GlobalAdmin = role.IsAdministrative;
                    // The user name is compared in upper case, so "admin" or "Admin" also
                    // qualifies, but only together with an administrative role. IsAdministrator is
                    // only ever set to true here.
                    if (Captions.GlobalUserName.ToUpper() == "ADMIN" && Captions.GlobalAdmin)
                        Captions.IsAdministrator = true;
                    // The branch is taken for a role named "Administrators" or for a role whose
                    // name is the empty string; every other role goes to the else branch.
                    if (role.Name == "Administrators" || role.Name == "")
                    {
                        HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ExamPlanDateList");
                        HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "SubjectSettingList");
                        // The per-user access record is matched by user name. When none exists,
                        // the rights keep the defaults set above and only the two plan and subject
                        // lists are hidden.
                        UserAccess UR = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                        if (UR != null)
                        {
                            if (!UR.Payroll)
                                HRPermanaentHide();
                            if (!UR.TimeTable)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Time Table");
                            if (!UR.Report)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Reports");
                            // Without the Settings right, the four setup menus are hidden even for
                            // this administrative-branch role.
                            if (!UR.Settings)
                            {
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Default");
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Administrator");
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Settings");
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "School Master");
                            }
                            // These assignments replace the true defaults with the user's own
                            // rights, so a user with a record can lose rights an administrator
                            // would otherwise have.
                            Captions.GlobalSeqDateChange = UR.DateEdit;
                            Captions.EditReceiptPayable = UR.EditReceiptPayable;
                            Captions.EditPromotionResult = UR.EditPromotionResult;
                            Captions.EditBookReader = UR.BookReader;
                            Captions.StaffPerformanceReport = UR.StaffPerformanceReport;
                            Captions.Rescore = UR.Rescoring;
                            Captions.ExamProgressGenerate = UR.ExamProgressGenerate;
                            // PLedger is hidden when the user does hold the Accounts right.
                            // Accounts itself is hidden when the user lacks that right or when
                            // Captions.ShowAccounts is false.
                            if (UR.Accounts)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PLedger");
                            if (!UR.Accounts || !Captions.ShowAccounts)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Accounts");
                            if (!UR.ShowTodayFeeCollection)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Rceipt Person Performance");
                            if (!UR.ShowTodayFeePending)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StudentFeeDue");
                            if (!UR.ShowFeeDueList)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ShowFeeDueList");
                            if (!UR.DailyFeeCollection)
                                HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "DailyFeeCollections");
                        }
                    }
                    else
                    {
                        // For a role outside the administrative branch, nothing in this block runs
                        // when the role is itself administrative. Otherwise the four setup menus
                        // are always hidden and the remaining menus depend on the user's
                        // departments.
                        if (!Captions.GlobalAdmin)
                        {
                            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Default");
                            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Administrator");
                            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Settings");
                            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "School Master");
                            // Each flag records whether the user belongs to one department group.
                            // All start false, so a department that is absent keeps its menus
                            // hidden once the department list is evaluated.
                            bool BAdmission = false;
                            bool BLibrary = false;
                            bool BHostel = false;
                            bool BPurchase = false;
                            bool BStore = false;
                            bool BAdmin = false;
                            bool BTrans = false;
                            // Same lookup by user name as in the administrative branch. The rights
                            // and single-item hides below mirror that branch, plus photo gallery,
                            // messaging, backup and skill performance rights.
                            UserAccess UR = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                            if (UR != null)
                            {

                                Captions.GlobalSeqDateChange = UR.DateEdit;
                                Captions.EditReceiptPayable = UR.EditReceiptPayable;
                                Captions.EditPromotionResult = UR.EditPromotionResult;
                                Captions.EditBookReader = UR.BookReader;
                                Captions.StaffPerformanceReport = UR.StaffPerformanceReport;
                                Captions.Rescore = UR.Rescoring;
                                Captions.ExamProgressGenerate = UR.ExamProgressGenerate;
                                if (!UR.Payroll)
                                    HRPermanaentHide();
                                if (!UR.TimeTable)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Time Table");
                                if (!UR.Report)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Reports");
                                if (!UR.ShowPhotoGallery)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PhotoGallery");
                                if (!UR.ShowTodayFeeCollection)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Rceipt Person Performance");
                                if (!UR.ShowTodayFeePending)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StudentFeeDue");
                                if (!UR.ShowFeeDueList)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ShowFeeDueList");
                                if (!UR.DailyFeeCollection)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "DailyFeeCollections");
                                if (!UR.StaffEMAil)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StaffEMail");
                                if (!UR.StaffSMS)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StaffSMS");
                                if (!UR.StudentEmail)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StudentEMail");
                                if (!UR.StudentSMS)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "StudentSMS");
                                if (!UR.BackupRestore)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Backup");
                                if (!UR.SubjectSkillPerformance)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ViewProcess");
                            }

                            // Progress entry stays visible when the user's staff member is a class
                            // in-charge. Failing that, it stays only when the staff member exists
                            // and has CategoriesIncharge set; a missing staff member hides it.
                            StaffClassInCharge SC = ObjectSpace.FindObject<StaffClassInCharge>(CriteriaOperator.Parse("StaffName = ?", UR.StaffName));
                            if (SC == null)
                            {
                                if (UR.StaffName == null)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ProgressEntry_ListView");
                                else if (!UR.StaffName.CategoriesIncharge)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ProgressEntry_ListView");
                            }

                            // The access record is fetched again by the same user name. Its
                            // department links supply the description text of each department the
                            // user belongs to.
                            UserAccess objUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", Captions.GlobalUserName));
                            string[] STR = (from row in objUser.UserDepts.AsEnumerable()
                                            select row.Department.Description).ToArray();
                            // When the user has no departments, the whole department block is
                            // skipped, so none of the department-based menus are hidden, nor
                            // Accounts or PLedger.
                            if (STR.Count() > 0)
                            {
                                Session session = ((XPObjectSpace)ObjectSpace).Session;
                                // The query text is built by joining a fixed MasterName test with
                                // the text form of an In operator over the department
                                // descriptions. For example, descriptions Library and Transport
                                // give a condition of roughly MasterName = 'Department' And
                                // [Description] In ('Library', 'Transport').
                                XPCollection<ERPMaster> ERPS = new XPCollection<ERPMaster>(session, session.ParseCriteria( String.Format("MasterName = '{0}' And {1}", "Department", new InOperator("Description", STR))));
                                // Each matching master row raises the flag for its group. Mess and
                                // Kitchen both count as the hostel group, and descriptions not
                                // listed here raise nothing.
                                foreach (ERPMaster Field in ERPS)
                                {
                                    if (Field.Description == "Store")
                                        BStore = true;
                                    if (Field.Description == "Library")
                                        BLibrary = true;
                                    if (Field.Description == "Mess" || Field.Description == "Kitchen")
                                        BHostel = true;
                                    if (Field.Description == "Admin")
                                        BAdmin = true;
                                    if (Field.Description == "Academic")
                                        BAdmission = true;
                                    if (Field.Description == "Purchase")
                                        BPurchase = true;
                                    if (Field.Description == "Transport")
                                        BTrans = true;
                                }
                                // Inventory is hidden only when none of the Store, Purchase,
                                // Library or hostel groups is present. For example, a user in
                                // Library and Transport keeps Inventory but loses Hostel & Mess
                                // and the Fees, Staff Application and SMSEMail menus.
                                if (BStore || BPurchase || BLibrary || BHostel)
                                { }
                                else
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");

                                if (!BLibrary)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                                if (!BHostel)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                                if (!BAdmin)
                                {
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Fees");
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Application");
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "SMSEMail");
                                }
                                // Without the Academic department, the five student menus are
                                // hidden. With it, NewBookEntry is hidden instead, so exactly one
                                // of these two outcomes happens.
                                if (!BAdmission)
                                {
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Admission");
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Card");
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Attendance");
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Exam");
                                }
                                else
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "NewBookEntry");
                                // Same Accounts and PLedger rule as in the administrative branch,
                                // applied here only when the user has at least one department.
                                if (UR.Accounts)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PLedger");
                                if (!UR.Accounts || !Captions.ShowAccounts)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Accounts");
                                if (!BTrans)
                                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Transport");
                            }
                        }
                    }
                }
            }
            // for Customer wise display
            if (Captions.AlbetroProduct == JProduct.Albetro)
                ShowCustomizeMenu(Captions.Customer_PID);
            else
                EliteProduct();
        }
        /// <summary>
        /// Walks the menu tree depth-first and turns off the "InactiveForUsersRole" key on the
        /// item's Active list. XAF treats an item as active only while every key is true, so one
        /// false key hides it. Within each collection the walk stops at the first matching item.
        /// After searching one item's children it moves on to that item's next sibling, so several
        /// different branches can each lose one match.
        /// </summary>
        private void HideItemByCaption(ChoiceActionItemCollection items, String navigationItemId)
        {
            foreach (ChoiceActionItem item in items)
            {
                // A match on either the Id or the Caption counts, so the argument may be a view id
                // such as "StudentFeeDetails_ListView" or a visible caption such as "Time Table".
                if (item.Id == navigationItemId || item.Caption==navigationItemId)
                {
                    item.Active["InactiveForUsersRole"] = false;
                    // Returning here leaves the matched item's own children and its later siblings
                    // unvisited.
                    return;
                }
                HideItemByCaption(item.Items, navigationItemId);
            }
        }
        /// <summary>
        /// Matches on Id only, not on caption, and sets the same key back to true, which reverses a
        /// hide on that item because the key is shared with HideItemByCaption.
        /// </summary>
        private void ShowItemByCaption(ChoiceActionItemCollection items, String navigationItemId)
        {
            foreach (ChoiceActionItem item in items)
            {
                if (item.Id == navigationItemId)
                {
                    item.Active["InactiveForUsersRole"] = true;
                    return;
                }
                HideItemByCaption(item.Items, navigationItemId);
            }
        }
        /// <summary>
        /// Same walk and matching as HideItemByCaption, but it clears the key on the Enabled list.
        /// The item stays in the menu but cannot be invoked.
        /// </summary>
        private void DiableItemByCaption(ChoiceActionItemCollection items, String navigationItemId)
        {
            foreach (ChoiceActionItem item in items)
            {
                if (item.Id == navigationItemId || item.Caption == navigationItemId)
                {
                    item.Enabled["InactiveForUsersRole"] = false;
                    return;
                }
                DiableItemByCaption(item.Items, navigationItemId);
            }
        }
        /// <summary>
        /// Matches on Id only and sets the Enabled key back to true, reversing a disable made
        /// through the same key.
        /// </summary>
        private void EnableItemByCaption(ChoiceActionItemCollection items, String navigationItemId)
        {
            foreach (ChoiceActionItem item in items)
            {
                if (item.Id == navigationItemId)
                {
                    item.Enabled["InactiveForUsersRole"] = true;
                    return;
                }
                EnableItemByCaption(item.Items, navigationItemId);
            }
        }

        /// <summary>
        /// Runs last for the Elite edition, after the settings and rights steps. These nine modules
        /// are therefore hidden whatever the user's rights or departments would allow.
        /// </summary>
        private void EliteProduct()
        {
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Attendance");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Application");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Transport");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PhotoGallery");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Time Table");
        }
        /// <summary>
        /// This applies menu changes per customer id under the Albetro edition. Unlisted ids
        /// change nothing. Some cases disable items rather than hide them, so those items stay
        /// listed but greyed out.
        /// </summary>
        private void ShowCustomizeMenu(String CustID)
        {
            switch (CustID)
            {
                // Board "C" or "MC" disables Student Exam; any other board disables Continuous and
                // Comprehensive Evaluation. Here they are greyed out rather than hidden, unlike
                // the three hides above.
                case "101":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                    if (School.Board.ShortDesc == "C" || School.Board.ShortDesc == "MC")
                        DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Exam");
                    else
                        DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    break;
                // The three ids share one branch: all four items are disabled rather than hidden,
                // so they stay listed in the menu.
                case "107":
                case "108":
                case "109":
                    DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    if (School.Board.ShortDesc == "C" || School.Board.ShortDesc == "MC")
                        DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Exam");
                    else
                        DiableItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    break;
                // From here on, every case hides its items outright, with no board check.
                case "110":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Application");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "SMSEMail");
                    break;
                case "115":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Application");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Attendance");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                    break;
                // The three ids share one branch and hide the same eight modules.
                case "118":
                case "112":
                case "119":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Transport");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "SMSEMail");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Attendance");
                    break;
                case "123":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Attendance");
                    break;
                // This is the only case that hides the Fees module.
                case "125":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Fees");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Inventory");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Transport");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                    break;
                case "124":
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Exam");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Question Paper");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Library");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Continuous and Comprehensive Evaluation");
                    HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Hostel & Mess");
                    break;
            }
        }
        /// <summary>
        /// These seven items are hidden for every user and edition, right after the edition is
        /// resolved and before any settings are read.
        /// </summary>
        private void PermanaentHide()
        {
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Student Interview / Test");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Interview");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Info");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ItemDeptTransfer_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ItemIssueMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Item Dept Transfer");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Pay");
        }
        /// <summary>
        /// The payroll and HR group, hidden together as one unit. It is called when the settings
        /// turn payroll off or when the user's access record lacks the Payroll right. Calling it
        /// more than once is harmless because each call only sets the same key to false again.
        /// </summary>
        private void HRPermanaentHide()
        {
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "Staff Payroll");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PayrollYaarID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IDepartment_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IDesignation_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IEMPGrade_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IShiftMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IEmployeeType_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IContractMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IShiftRotationMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ILoanMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ILeaveMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "MasterDetailsID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IAllowanceDeduction_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IHolidayMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IAsset_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IITFormMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IITMasterSetting_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IEmployeeMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IPFSetting_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IESISetting_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IPTSetting_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ILeaveApplication_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IOptions_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ILoanApplication_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ISalaryAdvance_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ITravelAdvance_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IAttendanceAllowanceSetting_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IIncentives_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IParallelDatabaseExport_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "DevicesListID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IDevices_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "PunchTimeDetails_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ILeaveEncashment_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "DeviceLogs_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ILoanRepayment_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IOverTimeEntry_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ISalaryMaster_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IEmployeeCategory_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IAttendanceSetting_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IManualAttendance_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "ISalaryProcess_ListView");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "CompOffLeaveApprovalID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "LeaveApprovalID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "LoanApprovalID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "DailyAttendanceId");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "MonthAttendanceID");
            HideItemByCaption(navigationController.ShowNavigationItemAction.Items, "IDevicesListID_ListView");
        }
        /// <summary>
        /// The component container is disposed only on an explicit dispose and only if it was
        /// created; the base dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
