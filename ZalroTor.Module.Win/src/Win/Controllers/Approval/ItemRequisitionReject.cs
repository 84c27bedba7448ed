/*
 * Adds a Reject button to detail views of four approval-tracked document types and, when it is
 * pressed, marks the shown record rejected against that document's approval setup. The constructor
 * creates the four actions, each tied to one business object type and one handler. OnActivated
 * then uses the "EditMode" key of each action's Enabled list to decide whether the current user
 * may press it. Both the gating and the handlers look up the same two records: the ApprovalSetting
 * row for the document's screen, and the UserAccess row whose UserName equals the logged-in user
 * name. Three handlers stamp the rejecting user into each approval level they hold, clear
 * NextUser, append a status note and commit, while the vendor price handler works differently.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Data.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.XtraEditors;
using ZalroTor.Module.BusinessObjects;

namespace ZalroTor.Module.Win.Controllers.Approval
{
    /// <summary>
    /// Holds no state beyond its actions, so every decision re-reads the setup and user records
    /// through the view's object space each time it is made.
    /// </summary>
    public class ItemRequisitionReject : ViewController
    {
        /// <summary>
        /// Each action appears only for views of its TargetObjectType, and its id string is the one
        /// passed to its constructor.
        /// </summary>
        SimpleAction actionItemRequisitionReject;
        SimpleAction actionRecruitmentReject;
        SimpleAction actionVenderPriceReject;
        SimpleAction actionPurchaseOrderReject;
        /// <summary>
        /// Stays null because InitializeComponent adds nothing, so the null check in Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        /// <summary>
        /// Builds all four actions with the same pattern; only the id, target type, tooltip and
        /// handler differ. Passing this as owner attaches each action to the controller.
        /// </summary>
        public ItemRequisitionReject()
        {
            InitializeComponent();
            RegisterActions(components);
            actionItemRequisitionReject = new SimpleAction(this, "IRR", PredefinedCategory.RecordEdit);
            actionItemRequisitionReject.Caption = "Reject";
            actionItemRequisitionReject.TargetObjectType = typeof(BusinessObjects.Stock.ItemRequisitionMaster);
            // This sets the controller's own TargetViewType rather than the action's, so the whole
            // controller activates only in detail views.
            this.TargetViewType = ViewType.DetailView;
            actionItemRequisitionReject.ImageName = "State_Validation_Invalid";
            actionItemRequisitionReject.ToolTip = "Current Item Requisition - Reject";
            actionItemRequisitionReject.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionItemRequisitionReject.Execute += new SimpleActionExecuteEventHandler(ItemRequisitionReject_Execute);

            actionRecruitmentReject = new SimpleAction(this, "RSR", PredefinedCategory.RecordEdit);
            actionRecruitmentReject.Caption = "Reject";
            actionRecruitmentReject.TargetObjectType = typeof(BusinessObjects.StaffInfo.RecruitmentSpecification);
            this.TargetViewType = ViewType.DetailView;
            actionRecruitmentReject.ImageName = "State_Validation_Invalid";
            actionRecruitmentReject.ToolTip = "Current Recruitment Specification - Reject";
            actionRecruitmentReject.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionRecruitmentReject.Execute += new SimpleActionExecuteEventHandler(RecruitmentReject_Execute);

            actionVenderPriceReject = new SimpleAction(this, "IPR", PredefinedCategory.RecordEdit);
            actionVenderPriceReject.Caption = "Reject";
            actionVenderPriceReject.TargetObjectType = typeof(BusinessObjects.Stock.VenderPriceListDetail);
            // The last two actions also restrict their own TargetViewType to detail views.
            actionVenderPriceReject.TargetViewType = ViewType.DetailView;
            actionVenderPriceReject.ImageName = "State_Validation_Invalid";
            actionVenderPriceReject.ToolTip = "Select Supplier New Price - Reject";
            actionVenderPriceReject.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionVenderPriceReject.Execute += new SimpleActionExecuteEventHandler(VenderPriceReject_Execute);

            actionPurchaseOrderReject = new SimpleAction(this, "POR", PredefinedCategory.RecordEdit);
            actionPurchaseOrderReject.Caption = "Reject";
            actionPurchaseOrderReject.TargetObjectType = typeof(BusinessObjects.Stock.PurchaseOrderMaster);
            actionPurchaseOrderReject.TargetViewType = ViewType.DetailView;
            actionPurchaseOrderReject.ImageName = "State_Validation_Invalid";
            actionPurchaseOrderReject.ToolTip = "Select Purchase Order - Reject";
            actionPurchaseOrderReject.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            actionPurchaseOrderReject.Execute += new SimpleActionExecuteEventHandler(PurchaseOrderReject_Execute);
        }

        /// <summary>
        /// Recomputes the enabled state every time the controller activates for a view. Because
        /// Enabled combines all its keys, an action whose "EditMode" item is false stays disabled
        /// whatever its other keys say.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();
            // Only these two actions are reset up front; the vendor price and purchase order
            // actions get their "EditMode" value inside their own type branches below.
            actionItemRequisitionReject.Enabled.SetItemValue("EditMode", false);
            actionRecruitmentReject.Enabled.SetItemValue("EditMode", false);

            // This view id returns before any lookup, leaving the two actions reset above
            // disabled.
            if (View.Id == "ResetPasswordParameters_DetailView")
                return;
           
            // Comparing the runtime type name, rather than testing with is DetailView, means only
            // views whose class is named exactly DetailView pass this check.
            if (this.View.GetType().Name == "DetailView")
            {
                var dv = (DetailView)View;
                if (dv.ObjectTypeInfo.Type == typeof(BusinessObjects.Stock.ItemRequisitionMaster) || dv.ObjectTypeInfo.Type == typeof(BusinessObjects.StaffInfo.RecruitmentSpecification) || dv.ObjectTypeInfo.Type == typeof(BusinessObjects.Stock.VenderPriceListDetail) ||  dv.ObjectTypeInfo.Type == typeof(BusinessObjects.Stock.PurchaseOrderMaster))
                {
                    // The cast assumes an XPO-backed object space, and it sits outside any try, so
                    // a different object space type would throw here.
                    var objectSpace = (XPObjectSpace)this.View.ObjectSpace;                    
                    Session session = ((XPObjectSpace)(this.View.ObjectSpace)).Session;

                    if (dv.ObjectTypeInfo.Type == typeof(BusinessObjects.StaffInfo.RecruitmentSpecification))
                    {
                        actionRecruitmentReject.Enabled.SetItemValue("EditMode", false);
                        // No setup row for the screen means no approval flow exists, so the action
                        // stays disabled.
                        BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.RecruitmentSpecification));
                        if (objdocument == null) return;
                        // The current login is matched to a UserAccess row by UserName; without a
                        // row the user can take no part in approval and the action stays disabled.
                        BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
                        if (objemployeecheck == null) return;                       
                                           
                        // Any exception from the cast or the comparisons is swallowed, leaving the
                        // action at the disabled value set above.
                        try
                        {
                            // A record that has not been saved yet cannot be rejected, so the
                            // method returns with the action disabled.
                            if (objectSpace.IsNewObject(this.View.CurrentObject)) return;
                            BusinessObjects.StaffInfo.RecruitmentSpecification objItemrequest = (BusinessObjects.StaffInfo.RecruitmentSpecification)this.View.CurrentObject;
                            if (objItemrequest == null) return;

                            // For recruitment, only the user who is next in the approval chain can
                            // reject an existing record once a setup exists.
                            if (objItemrequest.NextUser == objemployeecheck)
                            { actionRecruitmentReject.Enabled.SetItemValue("EditMode", true); }
                           
                        }
                        catch (Exception)
                        {}
                    }

                    // For vendor prices the action is enabled for any user as soon as a
                    // SelectSupplier setup exists; no user or NextUser check is made here, and the
                    // handler limits what a non-final approver can change.
                    if (dv.ObjectTypeInfo.Type == typeof(BusinessObjects.Stock.VenderPriceListDetail))
                    {
                        actionVenderPriceReject.Enabled.SetItemValue("EditMode", false);
                        BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.SelectSupplier));
                        if (objdocument == null) return;                                                
                        actionVenderPriceReject.Enabled.SetItemValue("EditMode", true);                        
                    }

                    // Both branches set "EditMode" to false first, so the action ends up enabled
                    // only when a setup exists, the user is found, the record is saved and the
                    // record names that user as NextUser.
                    if (dv.ObjectTypeInfo.Type == typeof(BusinessObjects.Stock.ItemRequisitionMaster))
                    {
                        BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.MaterialRequisition));
                        if (objdocument == null)
                            actionItemRequisitionReject.Enabled.SetItemValue("EditMode", false);
                        else
                        {
                            actionItemRequisitionReject.Enabled.SetItemValue("EditMode", false);
                            BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
                            if (objemployeecheck == null) return;                                

                            try
                            {
                                if (objectSpace.IsNewObject(this.View.CurrentObject))
                                {                                    
                                    actionVenderPriceReject.Enabled.SetItemValue("EditMode", false);
                                }
                                else
                                {
                                    BusinessObjects.Stock.ItemRequisitionMaster objItemrequest = (BusinessObjects.Stock.ItemRequisitionMaster)this.View.CurrentObject;
                                    if (objItemrequest == null) return;

                                    // For example, if NextUser is another user or is null, the
                                    // action stays disabled.
                                    if (objItemrequest.NextUser == objemployeecheck)
                                    { actionItemRequisitionReject.Enabled.SetItemValue("EditMode", true); }
                                   
                                }
                            }
                            catch (Exception)
                            {}
                        }
                    }

                    // Follows the same gating as the item requisition branch, using the
                    // PurchaseOrder setup.
                    if (dv.ObjectTypeInfo.Type == typeof(BusinessObjects.Stock.PurchaseOrderMaster))
                    {
                        BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.PurchaseOrder));
                        if (objdocument == null)
                            actionPurchaseOrderReject.Enabled.SetItemValue("EditMode", false);
                        else
                        {
                            actionPurchaseOrderReject.Enabled.SetItemValue("EditMode", false);
                            BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
                            if (objemployeecheck == null) return;

                            try
                            {
                                if (objectSpace.IsNewObject(this.View.CurrentObject))
                                {
                                    actionPurchaseOrderReject.Enabled.SetItemValue("EditMode", false);
                                }
                                else
                                {
                                    BusinessObjects.Stock.PurchaseOrderMaster objItemrequest = (BusinessObjects.Stock.PurchaseOrderMaster)this.View.CurrentObject;
                                    if (objItemrequest == null) return;

                                    if (objItemrequest.NextUser == objemployeecheck)
                                    { actionPurchaseOrderReject.Enabled.SetItemValue("EditMode", true); }

                                }
                            }
                            catch (Exception)
                            { }
                        }
                    }
                }
            }
        }
            

        /// <summary>
        /// The specification is marked Rejected before the levels are recorded. The note built below
        /// records that status.
        /// </summary>
        private void RecruitmentReject_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                BusinessObjects.StaffInfo.RecruitmentSpecification objItemrequest = (BusinessObjects.StaffInfo.RecruitmentSpecification)e.CurrentObject;               
                BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.RecruitmentSpecification));
                if (objdocument == null) return;               
                BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
                if (objemployeecheck == null) return;                    
                objItemrequest.Status = BusinessObjects.eApprovalstatus.Rejected;

                // Each level is tested on its own, so a user configured at several levels is
                // recorded at each; for example, a user who is both SecondlevelApproval and
                // FinalApproval gets both SecondApproval and FinalApproval set, and the other
                // levels keep their values.
                if (objdocument.FirstLevelApproval == objemployeecheck)
                {
                    objItemrequest.FirstApproval = objemployeecheck;                   
                }
                if (objdocument.SecondlevelApproval == objemployeecheck)
                {
                    objItemrequest.SecondApproval = objemployeecheck;                    
                }
                if (objdocument.ThirdLevelApproval == objemployeecheck)
                {
                    objItemrequest.ThirdApproval = objemployeecheck;
                }
                if (objdocument.FourthlevelApproval == objemployeecheck)
                {
                    objItemrequest.FourthApproval = objemployeecheck;
                }
                if (objdocument.FinalApproval == objemployeecheck)
                {
                    objItemrequest.FinalApproval = objemployeecheck;

                }

                // With NextUser cleared, no user matches in OnActivated, so the Reject button
                // stays disabled on this record afterwards.
                objItemrequest.NextUser = null;
                objItemrequest.Save();

                // The note is appended after Save but before CommitChanges, and the commit writes
                // it. The enum renders by name, giving text such as "Rejected by <UserName> On
                // <day/month/year> ; ", and a null existing value concatenates as empty. Using
                // Date drops the time of day.
                objItemrequest.ApprovalDetails = objItemrequest.ApprovalDetails + objItemrequest.Status + " by " + objemployeecheck.UserName + " On " + DateAndTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";

                View.ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                // Any failure, including a failed cast of e.CurrentObject, is reported in a dialog
                // showing the exception message, and this handler commits nothing further.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Recruitment Specification - Approved", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Takes the same steps as the recruitment handler, but for purchase orders it writes
        /// ApprovalStatus and reads the PurchaseOrder setup.
        /// </summary>
        private void PurchaseOrderReject_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                BusinessObjects.Stock.PurchaseOrderMaster objItemrequest = (BusinessObjects.Stock.PurchaseOrderMaster)e.CurrentObject;
                BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.PurchaseOrder));
                if (objdocument == null) return;

                BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
                if (objemployeecheck == null) return;
                // The status is set before the levels are recorded so that the note built below
                // reads Rejected.
                objItemrequest.ApprovalStatus = BusinessObjects.eApprovalstatus.Rejected;
                if (objdocument.FirstLevelApproval == objemployeecheck)
                {
                    objItemrequest.FirstApproval = objemployeecheck;
                }
                if (objdocument.SecondlevelApproval == objemployeecheck)
                {
                    objItemrequest.SecondApproval = objemployeecheck;
                }
                if (objdocument.ThirdLevelApproval == objemployeecheck)
                {
                    objItemrequest.ThirdApproval = objemployeecheck;
                }
                if (objdocument.FourthlevelApproval == objemployeecheck)
                {
                    objItemrequest.FourthApproval = objemployeecheck;
                }
                if (objdocument.FinalApproval == objemployeecheck)
                {
                    objItemrequest.FinalApproval = objemployeecheck;

                }
                // Clearing NextUser stops OnActivated from enabling Reject for anyone on this
                // order again.
                objItemrequest.NextUser = null;
                objItemrequest.Save();

                objItemrequest.ApprovalDetails = objItemrequest.ApprovalDetails + objItemrequest.ApprovalStatus + " by " + objemployeecheck.UserName + " On " + DateAndTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";

                View.ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Purchase Order - Approved", MessageBoxButtons.OK);
            }
        }


        /// <summary>
        /// Takes the same steps as the purchase order handler, using the MaterialRequisition setup.
        /// </summary>
        private void ItemRequisitionReject_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            try
            {
                BusinessObjects.Stock.ItemRequisitionMaster objItemrequest = (BusinessObjects.Stock.ItemRequisitionMaster)e.CurrentObject;
                BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.MaterialRequisition));
                if (objdocument == null) return;                                

                BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
                if (objemployeecheck == null) return;                

                // The status is set first so that the appended note records Rejected.
                objItemrequest.ApprovalStatus = BusinessObjects.eApprovalstatus.Rejected;
                if (objdocument.FirstLevelApproval == objemployeecheck)
                {
                    objItemrequest.FirstApproval = objemployeecheck;
                }
                if (objdocument.SecondlevelApproval == objemployeecheck)
                {
                    objItemrequest.SecondApproval = objemployeecheck;
                }
                if (objdocument.ThirdLevelApproval == objemployeecheck)
                {
                    objItemrequest.ThirdApproval = objemployeecheck;
                }
                if (objdocument.FourthlevelApproval == objemployeecheck)
                {
                    objItemrequest.FourthApproval = objemployeecheck;
                }
                if (objdocument.FinalApproval == objemployeecheck)
                {
                    objItemrequest.FinalApproval = objemployeecheck;

                }

                // With no next user, the gating in OnActivated keeps the action disabled for this
                // requisition afterwards.
                objItemrequest.NextUser = null;
                objItemrequest.Save();

                objItemrequest.ApprovalDetails = objItemrequest.ApprovalDetails + objItemrequest.ApprovalStatus + " by " + objemployeecheck.UserName + " On " + DateAndTime.Now.Date.ToString("dd/MM/yyyy") + " ; ";

                View.ObjectSpace.CommitChanges();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "ItemRequisition - Approved", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Unlike the other handlers this one has no try/catch, so any exception, such as a failed
        /// cast, propagates to the framework. A missing setup or user makes it return silently
        /// without saving.
        /// </summary>
        private void VenderPriceReject_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            BusinessObjects.Stock.VenderPriceListDetail objItemrequest = (BusinessObjects.Stock.VenderPriceListDetail)e.CurrentObject;            
            BusinessObjects.Settings.ApprovalSetting objdocument = ObjectSpace.FindObject<BusinessObjects.Settings.ApprovalSetting>(CriteriaOperator.Parse("ScreenName=?", eScreenName.SelectSupplier));
            if (objdocument == null) return;            
            BusinessObjects.Master.UserAccess objemployeecheck = ObjectSpace.FindObject<BusinessObjects.Master.UserAccess>(CriteriaOperator.Parse("UserName=?", SecuritySystem.CurrentUserName));
            if (objemployeecheck == null) return;               
            // Only the final approver can clear Approved and, unlike the other documents, wipe
            // the approval history rather than append to it. Any other user saves it unchanged.
            if (objdocument.FinalApproval == objemployeecheck)
            {
                objItemrequest.Approved = false;
                objItemrequest.ApprovalDetails = null;
            }
           

            // Save and commit run for every user who gets this far, even when the final-approver
            // branch was skipped and nothing changed.
            objItemrequest.Save();            
            View.ObjectSpace.CommitChanges();
           
        }

        /// <summary>
        /// Disposes the component container when there is one, then lets the base controller
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empty, so nothing is added to components and the container reference stays null.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
