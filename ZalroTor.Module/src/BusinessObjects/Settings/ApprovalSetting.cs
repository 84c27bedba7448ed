/*
 * Stores, for a screen, its chain of approvers: a required screen selector, four optional
 * intermediate UserAccess levels and a required final UserAccess. Each property keeps its value in
 * a private field and writes it through XPO's SetPropertyValue, so the session tracks edits and
 * saves them with the record. Validation runs only in the Save context, and the four intermediate
 * levels carry conditional-appearance rules keyed on the screen value.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    /// <summary>
    /// One record per screen, naming up to four intermediate approvers and a required final
    /// approver.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Approval Setting")]
    [DefaultProperty("ScreenName")]
    public class ApprovalSetting : BaseObject
    {
        /// <summary>
        /// XPO needs this session constructor to create or load the object within a session.
        /// </summary>
        public ApprovalSetting(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            // No defaults are set here, so a new record starts with every approver null and
            // ScreenName at the enum's default value.
            base.AfterConstruction();
        }

        private eScreenName objScreenName;
        [RuleRequiredField("RuleRequiredField for ApprovalSetting.ScreenName", DefaultContexts.Save)]
        public eScreenName ScreenName
        {
            get { return objScreenName; }
            // The name string must match the property name, because XPO raises the change
            // notification and records the edit under that name.
            set { SetPropertyValue("ScreenName", ref objScreenName, value); }
        }

        private UserAccess objFirstLevel;
        /// <summary>
        /// The criteria compares ScreenName's underlying integer with 4. Renumbering eScreenName
        /// therefore changes which screen this Show rule matches. The same criteria is repeated on
        /// all four levels.
        /// </summary>
        [Appearance("ApprovalSetting.FirstLevelApproval", Visibility = ViewItemVisibility.Show, Criteria = "ScreenName=4")]
        public UserAccess FirstLevelApproval
        {
            get { return objFirstLevel; }
            set { SetPropertyValue("FirstLevelApproval", ref objFirstLevel, value); }
        }

        private UserAccess objSecondLevel;
        [Appearance("ApprovalSetting.SecondlevelApproval", Visibility = ViewItemVisibility.Show, Criteria = "ScreenName=4")]
        public UserAccess SecondlevelApproval
        {
            get { return objSecondLevel; }
            // This name keeps the lower-case "l" so that it matches the property name exactly.
            set { SetPropertyValue("SecondlevelApproval", ref objSecondLevel, value); }
        }

        private UserAccess objThirdLevel;
        [Appearance("ApprovalSetting.ThirdLevelApproval", Visibility = ViewItemVisibility.Show, Criteria = "ScreenName=4")]
        public UserAccess ThirdLevelApproval
        {
            get { return objThirdLevel; }
            set { SetPropertyValue("ThirdLevelApproval", ref objThirdLevel, value); }
        }

        private UserAccess objFourthLevel;
        [Appearance("ApprovalSetting.FourthlevelApproval", Visibility = ViewItemVisibility.Show, Criteria = "ScreenName=4")]
        public UserAccess FourthlevelApproval
        {
            get { return objFourthLevel; }
            // Like SecondlevelApproval, this name matches the property's lower-case spelling.
            set { SetPropertyValue("FourthlevelApproval", ref objFourthLevel, value); }
        }

        private UserAccess objFinal;
        /// <summary>
        /// The only approver required on save. Every intermediate level may stay null.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ApprovalSetting.FinalApproval", DefaultContexts.Save)]
        public UserAccess FinalApproval
        {
            get { return objFinal; }
            // Saving is blocked by the rule above until this is set, whatever the intermediate
            // levels hold.
            set { SetPropertyValue("FinalApproval", ref objFinal, value); }
        }
    }
}
