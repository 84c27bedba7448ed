/*
 * Adds an "Approved" button to the detail views of item requisitions, recruitment specifications,
 * vendor price list details and purchase orders, and moves each record along an approval chain
 * configured per screen. The constructor creates the four actions. OnActivated enables an action
 * only when an ApprovalSetting exists for its screen and, for every type except vendor prices,
 * only when the saved record's NextUser is the logged-in user's UserAccess record. When a button
 * is pressed, its handler finds the same setting and user, stamps the level the user approved at,
 * and asks the matching AllocateNextUser overload for the next approver. It then appends an entry
 * to ApprovalDetails and commits the view's object space. Vendor prices skip the levels and have a
 * single final approval step.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.Stock;
using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.Win.Controllers.Approval
{
    /// <summary>
    /// No target type or view is set on the controller itself, so it activates for every view. The
    /// filtering is left to each action's TargetObjectType and TargetViewType and to the checks in
    /// OnActivated.
    /// </summary>
    public class ItemRequisitionApproval : ViewController
    {
        /// <summary>
        /// Each of these actions is made usable or unusable through the "EditMode" entry of its
        /// Enabled list. XAF enables an action only when every entry in that list is true, so
        /// setting this one entry to false is enough to block the button.
        /// </summary>
        private SimpleAction actionItemtApproved;
        private SimpleAction actionRecruitmentApproved;
        private SimpleAction actionVenderPriceApproved;
        private SimpleAction actionPurchaseOrderApproved;
        protected IObjectSpace OSpace { get; set; }
        /// <summary>
        /// components is never assigned here, because InitializeComponent creates nothing, so
        /// RegisterActions receives null. The actions still belong to this controller, because each
        /// SimpleAction constructor is passed this controller as its owner.
        /// </summary>
        private Frame frame = null; private IContainer components = null; public ItemRequisitionApproval()
        {
            // Each action is bound to one business type and to detail views, with its own Execute
            // handler. The ids "IRA", "RSA", "IPA" and "POA" identify the actions in the "View"
            // category.
            InitializeComponent(); RegisterActions(components); actionItemtApproved = new SimpleAction(this, "IRA", "View"); actionItemtApproved.Caption = "Approved"; actionItemtApproved.TargetObjectType = typeof(ItemRequisitionMaster); actionItemtApproved.TargetViewType = ViewType.DetailView; actionItemtApproved.ImageName = "State_Validation_Valid"; actionItemtApproved.ToolTip = "Current Item Requisition - Approved"; actionItemtApproved.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage; actionItemtApproved.Execute += new SimpleActionExecuteEventHandler(ItemtApproved_Execute); actionRecruitmentApproved = new SimpleAction(this, "RSA", "View"); actionRecruitmentApproved.Caption = "Approved"; actionRecruitmentApproved.TargetObjectType = typeof(RecruitmentSpecification); actionRecruitmentApproved.TargetViewType = ViewType.DetailView; actionRecruitmentApproved.ImageName = "State_Validation_Valid"; actionRecruitmentApproved.ToolTip = "Current Recruitment Specification - Approved"; actionRecruitmentApproved.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage; actionRecruitmentApproved.Execute += new SimpleActionExecuteEventHandler(RecruitmentApproval_Execute); actionVenderPriceApproved = new SimpleAction(this, "IPA", "View"); actionVenderPriceApproved.Caption = "Approved"; actionVenderPriceApproved.TargetObjectType = typeof(VenderPriceListDetail); actionVenderPriceApproved.TargetViewType = ViewType.DetailView; actionVenderPriceApproved.ImageName = "State_Validation_Valid"; actionVenderPriceApproved.ToolTip = "Select Supplier New Price - Approved"; actionVenderPriceApproved.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage; actionVenderPriceApproved.Execute += new SimpleActionExecuteEventHandler(VenderPriceApproval_Execute); actionPurchaseOrderApproved = new SimpleAction(this, "POA", "View"); actionPurchaseOrderApproved.Caption = "Approved"; actionPurchaseOrderApproved.TargetObjectType = typeof(PurchaseOrderMaster); actionPurchaseOrderApproved.TargetViewType = ViewType.DetailView; actionPurchaseOrderApproved.ImageName = "State_Validation_Valid"; actionPurchaseOrderApproved.ToolTip = "Select Supplier New Price - Approved"; actionPurchaseOrderApproved.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage; actionPurchaseOrderApproved.Execute += new SimpleActionExecuteEventHandler(actionPurchaseOrderApproved_Execute);
        }
        /// <summary>
        /// Runs each time the controller is bound to a view. It first switches actions off and then
        /// turns one back on only after all of its checks pass. Any early return therefore leaves
        /// the actions set to false so far disabled.
        /// </summary>
        protected override void OnActivated()
        {
            // The two password-parameter detail views are left before any lookup, so their actions
            // stay disabled.
            base.OnActivated(); actionRecruitmentApproved.Enabled.SetItemValue("EditMode", false); actionItemtApproved.Enabled.SetItemValue("EditMode", false); actionVenderPriceApproved.Enabled.SetItemValue("EditMode", false); if (View.Id == "ResetPasswordParameters_DetailView")
                return; if (View.Id == "ChangePasswordOnLogonParameters_DetailView")
                return; if (View.GetType().Name == "DetailView")
            {
                // Reached only when the view's runtime class name is exactly "DetailView". A view
                // class with any other name skips all enabling below.
                DetailView objDetailView = (DetailView)View;
                // Only one of the four types can match a given view, so at most one branch below
                // runs. That is why a return inside a branch can safely end the whole method.
                if (objDetailView.ObjectTypeInfo.Type == typeof(ItemRequisitionMaster) || objDetailView.ObjectTypeInfo.Type == typeof(RecruitmentSpecification) || objDetailView.ObjectTypeInfo.Type == typeof(VenderPriceListDetail) || objDetailView.ObjectTypeInfo.Type == typeof(PurchaseOrderMaster))
                {
                    // os is the view's object space and is used to tell new records apart from
                    // saved ones. The lookups go through the controller's ObjectSpace, which for a
                    // view controller is the same space, so the UserAccess found here can be
                    // compared directly with a record's NextUser. An exception in the try block is
                    // swallowed after the action was already set to false, so a failed cast or
                    // lookup leaves the button disabled.
                    IObjectSpace os = View.ObjectSpace; DevExpress.Xpo.Session session = ((XPObjectSpace)os).Session; if (objDetailView.ObjectTypeInfo.Type == typeof(RecruitmentSpecification))
                    {
                        // Recruitment enables the action for a saved record only when the current
                        // user is its NextUser, once an approval setting and a UserAccess record exist.
                        actionRecruitmentApproved.Enabled.SetItemValue("EditMode", false); ApprovalSetting objApprovalsetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.RecruitmentSpecification)); if (objApprovalsetting == null)
                            return; UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null)
                            return; try { if (os.IsNewObject(View.CurrentObject)) return; RecruitmentSpecification objDetail = (RecruitmentSpecification)View.CurrentObject; if (objDetail == null) return; if (objDetail.NextUser == storeUser) actionRecruitmentApproved.Enabled.SetItemValue("EditMode", true); }
                        catch (Exception) { }
                    }
                    // For vendor prices, the only condition is that an ApprovalSetting for the
                    // VenderPrice screen exists. Any user gets the button, even on a new record.
                    // Whether the press has an effect is decided in the handler, where only the
                    // final approver changes the record.
                    if (objDetailView.ObjectTypeInfo.Type == typeof(VenderPriceListDetail))
                    {
                        actionVenderPriceApproved.Enabled.SetItemValue("EditMode", false); ApprovalSetting objApprovalsetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.VenderPrice)); if (objApprovalsetting == null)
                            return; actionVenderPriceApproved.Enabled.SetItemValue("EditMode", true);
                    }
                    // Item requisitions follow the same rule as recruitment. The record must
                    // already be saved, a MaterialRequisition setting and the current user's
                    // UserAccess must exist, and NextUser must be that user. A null current object
                    // returns with the button still disabled.
                    if (objDetailView.ObjectTypeInfo.Type == typeof(ItemRequisitionMaster))
                    {
                        actionItemtApproved.Enabled.SetItemValue("EditMode", false); ApprovalSetting objApprovalsetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.MaterialRequisition)); if (objApprovalsetting == null)
                            return; UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null)
                            return; try { if (os.IsNewObject(View.CurrentObject)) return; ItemRequisitionMaster objRec = (ItemRequisitionMaster)View.CurrentObject; if (objRec == null) return; if (objRec.NextUser == storeUser) actionItemtApproved.Enabled.SetItemValue("EditMode", true); }
                        catch (Exception) { }
                    }
                    // Purchase orders use the PurchaseOrder screen setting with the same
                    // saved-record and NextUser conditions. This branch sets the action to false
                    // first, so a record that does not qualify keeps it disabled.
                    if (objDetailView.ObjectTypeInfo.Type == typeof(PurchaseOrderMaster))
                    {
                        actionPurchaseOrderApproved.Enabled.SetItemValue("EditMode", false); ApprovalSetting objApprovalsetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PurchaseOrder)); if (objApprovalsetting == null)
                            return; UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null)
                            return; try { if (os.IsNewObject(View.CurrentObject)) return; PurchaseOrderMaster objRec = (PurchaseOrderMaster)View.CurrentObject; if (objRec == null) return; if (objRec.NextUser == storeUser) actionPurchaseOrderApproved.Enabled.SetItemValue("EditMode", true); }
                        catch (Exception) { }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the user against each level in order, first, second, third, fourth and final,
        /// using separate if statements rather than else-if. If one user holds several levels,
        /// every matching block runs and the last one wins. For example, a user set as both first
        /// and third approver ends with ApprovalStatus ThirdApproval, both FirstApproval and
        /// ThirdApproval filled, and NextUser picked from level 4 onward. Being the final approver
        /// sets Approved and clears NextUser. The details entry is the enum name of the status plus
        /// the user name, with a day/month/year date followed by a 12-hour time and AM/PM marker,
        /// then " ; ". Any exception is shown in a message box instead of being thrown.
        /// </summary>
        private void actionPurchaseOrderApproved_Execute(object sender, SimpleActionExecuteEventArgs e)
        { try { PurchaseOrderMaster currentObject = (PurchaseOrderMaster)e.CurrentObject; ApprovalSetting objApprovedSetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.PurchaseOrder)); if (objApprovedSetting == null) { return; } UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null) { return; } if (objApprovedSetting.FirstLevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.FirstApproval; currentObject.FirstApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 2); } if (objApprovedSetting.SecondlevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.SecondApproval; currentObject.SecondApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 3); } if (objApprovedSetting.ThirdLevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.ThirdApproval; currentObject.ThirdApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 4); } if (objApprovedSetting.FourthlevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.FourthApproval; currentObject.FourthApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 5); } if (objApprovedSetting.FinalApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.Approved; currentObject.FinalApproval = storeUser; currentObject.NextUser = null; } currentObject.ApprovalDetails = currentObject.ApprovalDetails + currentObject.ApprovalStatus + " by " + storeUser.UserName + " On " + DateAndTime.Now.ToString("dd/MM/yyyy hh:mm tt") + " ; "; currentObject.Save(); View.ObjectSpace.CommitChanges(); } catch (Exception ex) { XtraMessageBox.Show(ex.Message, "Purchase Order - Approved", System.Windows.Forms.MessageBoxButtons.OK); } }
        /// <summary>
        /// level is the first rung to try. A value from 2 to 5 is used as is, and anything else,
        /// such as 0 or 6, restarts at the first level. The method picks the first configured
        /// approver at or after that rung, and rung 5 goes straight to FinalApproval. For example,
        /// level 3 with no third-level user but a fourth-level user sets NextUser to the
        /// fourth-level user. If every remaining rung, including final, is null, NextUser is left
        /// unchanged.
        /// </summary>
        public void AllocateNextUser(PurchaseOrderMaster Currentobj, ApprovalSetting objApprovedSetting, int level)
        { int start = (level >= 2 && level <= 5) ? level : 1; if (start <= 1 && objApprovedSetting.FirstLevelApproval != null) { Currentobj.NextUser = objApprovedSetting.FirstLevelApproval; return; } if (start <= 2 && objApprovedSetting.SecondlevelApproval != null) { Currentobj.NextUser = objApprovedSetting.SecondlevelApproval; return; } if (start <= 3 && objApprovedSetting.ThirdLevelApproval != null) { Currentobj.NextUser = objApprovedSetting.ThirdLevelApproval; return; } if (start <= 4 && objApprovedSetting.FourthlevelApproval != null) { Currentobj.NextUser = objApprovedSetting.FourthlevelApproval; return; } if (objApprovedSetting.FinalApproval != null) { Currentobj.NextUser = objApprovedSetting.FinalApproval; } }
        /// <summary>
        /// Same level walk as the purchase-order handler, but for requisitions under the
        /// MaterialRequisition screen setting. The ApprovalDetails entry carries only the
        /// day/month/year date, with no time. Errors are shown in a message box titled for item
        /// requisitions.
        /// </summary>
        private void ItemtApproved_Execute(object sender, SimpleActionExecuteEventArgs e)
        { try { ItemRequisitionMaster currentObject = (ItemRequisitionMaster)e.CurrentObject; ApprovalSetting objApprovedSetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.MaterialRequisition)); if (objApprovedSetting == null) { return; } UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null) { return; } if (objApprovedSetting.FirstLevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.FirstApproval; currentObject.FirstApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 2); } if (objApprovedSetting.SecondlevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.SecondApproval; currentObject.SecondApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 3); } if (objApprovedSetting.ThirdLevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.ThirdApproval; currentObject.ThirdApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 4); } if (objApprovedSetting.FourthlevelApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.FourthApproval; currentObject.FourthApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 5); } if (objApprovedSetting.FinalApproval == storeUser) { currentObject.ApprovalStatus = eApprovalstatus.Approved; currentObject.FinalApproval = storeUser; currentObject.NextUser = null; } currentObject.ApprovalDetails = currentObject.ApprovalDetails + currentObject.ApprovalStatus + " by " + storeUser.UserName + " On " + DateAndTime.Now.ToString("dd/MM/yyyy") + " ; "; currentObject.Save(); View.ObjectSpace.CommitChanges(); } catch (Exception ex) { XtraMessageBox.Show(ex.Message, "ItemRequisition - Approved", System.Windows.Forms.MessageBoxButtons.OK); } }
        /// <summary>
        /// Same rung selection as the purchase-order overload, applied to an ItemRequisitionMaster.
        /// For example, level 5 checks only FinalApproval, so NextUser becomes the final approver
        /// if one is configured.
        /// </summary>
        public void AllocateNextUser(ItemRequisitionMaster Currentobj, ApprovalSetting objApprovedSetting, int level)
        { int start = (level >= 2 && level <= 5) ? level : 1; if (start <= 1 && objApprovedSetting.FirstLevelApproval != null) { Currentobj.NextUser = objApprovedSetting.FirstLevelApproval; return; } if (start <= 2 && objApprovedSetting.SecondlevelApproval != null) { Currentobj.NextUser = objApprovedSetting.SecondlevelApproval; return; } if (start <= 3 && objApprovedSetting.ThirdLevelApproval != null) { Currentobj.NextUser = objApprovedSetting.ThirdLevelApproval; return; } if (start <= 4 && objApprovedSetting.FourthlevelApproval != null) { Currentobj.NextUser = objApprovedSetting.FourthlevelApproval; return; } if (objApprovedSetting.FinalApproval != null) { Currentobj.NextUser = objApprovedSetting.FinalApproval; } }
        /// <summary>
        /// Recruitment records keep their stage in Status rather than ApprovalStatus. The level
        /// walk and the repeated-user behavior match the other handlers. Here ApprovalDetails is
        /// appended after Save but before CommitChanges, and the entry uses only the date.
        /// </summary>
        private void RecruitmentApproval_Execute(object sender, SimpleActionExecuteEventArgs e)
        { try { RecruitmentSpecification currentObject = (RecruitmentSpecification)e.CurrentObject; ApprovalSetting objApprovedSetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.RecruitmentSpecification)); if (objApprovedSetting == null) { return; } UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null) { return; } if (objApprovedSetting.FirstLevelApproval == storeUser) { currentObject.Status = eApprovalstatus.FirstApproval; currentObject.FirstApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 2); } if (objApprovedSetting.SecondlevelApproval == storeUser) { currentObject.Status = eApprovalstatus.SecondApproval; currentObject.SecondApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 3); } if (objApprovedSetting.ThirdLevelApproval == storeUser) { currentObject.Status = eApprovalstatus.ThirdApproval; currentObject.ThirdApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 4); } if (objApprovedSetting.FourthlevelApproval == storeUser) { currentObject.Status = eApprovalstatus.FourthApproval; currentObject.FourthApproval = storeUser; AllocateNextUser(currentObject, objApprovedSetting, 5); } if (objApprovedSetting.FinalApproval == storeUser) { currentObject.Status = eApprovalstatus.Approved; currentObject.FinalApproval = storeUser; currentObject.NextUser = null; } currentObject.Save(); currentObject.ApprovalDetails = currentObject.ApprovalDetails + currentObject.Status + " by " + storeUser.UserName + " On " + DateAndTime.Now.ToString("dd/MM/yyyy") + " ; "; View.ObjectSpace.CommitChanges(); } catch (Exception ex) { XtraMessageBox.Show(ex.Message, "Recruitment Specification - Approved", System.Windows.Forms.MessageBoxButtons.OK); } }
        /// <summary>
        /// Same rung selection for a RecruitmentSpecification: first configured approver from the
        /// given level onward, with rung 5 meaning only the final approver.
        /// </summary>
        public void AllocateNextUser(RecruitmentSpecification Currentobj, ApprovalSetting objApprovedSetting, int level)
        { int start = (level >= 2 && level <= 5) ? level : 1; if (start <= 1 && objApprovedSetting.FirstLevelApproval != null) { Currentobj.NextUser = objApprovedSetting.FirstLevelApproval; return; } if (start <= 2 && objApprovedSetting.SecondlevelApproval != null) { Currentobj.NextUser = objApprovedSetting.SecondlevelApproval; return; } if (start <= 3 && objApprovedSetting.ThirdLevelApproval != null) { Currentobj.NextUser = objApprovedSetting.ThirdLevelApproval; return; } if (start <= 4 && objApprovedSetting.FourthlevelApproval != null) { Currentobj.NextUser = objApprovedSetting.FourthlevelApproval; return; } if (objApprovedSetting.FinalApproval != null) { Currentobj.NextUser = objApprovedSetting.FinalApproval; } }
        /// <summary>
        /// Only the final-level user sets Approved and appends an "Approved" entry to
        /// ApprovalDetails; for any other user the record is left as it was. This handler has no
        /// try/catch, so failures propagate.
        /// </summary>
        private void VenderPriceApproval_Execute(object sender, SimpleActionExecuteEventArgs e)
        { VenderPriceListDetail currentObject = (VenderPriceListDetail)e.CurrentObject; ApprovalSetting objApprovedSetting = ObjectSpace.FindObject<ApprovalSetting>(CriteriaOperator.Parse("ScreenName = ?", eScreenName.VenderPrice)); if (objApprovedSetting == null) { return; } UserAccess storeUser = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("UserName = ?", SecuritySystem.CurrentUserName)); if (storeUser == null) { return; } if (objApprovedSetting.FinalApproval == storeUser) { currentObject.Approved = true; currentObject.ApprovalDetails = currentObject.ApprovalDetails + eApprovalstatus.Approved + " by " + storeUser.UserName + " On " + DateTime.Now.Date.ToString("dd/MM/yyyy") + " ; "; } currentObject.Save(); View.ObjectSpace.CommitChanges(); }
        /// <summary>
        /// Because components is never assigned, the disposing branch finds it null and only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }
        /// <summary>
        /// Left empty, so the constructor's RegisterActions call receives a null container.
        /// </summary>
        private void InitializeComponent()
        { }
    }
}
