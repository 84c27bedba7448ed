/*
 * Records an award or a reward given to a staff member, and the Type enum decides which lookup is
 * shown, required and offered. The enum values equal the master group numbers that Award and
 * Reward draw from. This lets the appearance and validation criteria compare Type against the same
 * 18 and 21.
 */
namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    using DevExpress.ExpressApp.ConditionalAppearance;
    using DevExpress.ExpressApp.Editors;
    using System;
    using System.ComponentModel;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using ZalroTor.Module.BusinessObjects.Master;


    /// <summary>
    /// Rejects a save that repeats staff, type, award, reward and issue date together. With
    /// SkipNullOrEmptyValues off, an empty Award or Reward still takes part in the comparison. So
    /// two identical awards with no reward clash.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StaffName")]
    [RuleCombinationOfPropertiesIsUniqueAttribute("StaffName+Type+Award+Reward+IssuedDate.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "StaffName,Type,Award,Reward,IssuedDate", SkipNullOrEmptyValues = false)]
    public class StaffAwardReward : BaseObject
    {
        StaffMaster objStaffName;
        AwardReward objType;
        ERPMaster objReward, objAward;
        DateTime dtpIssuedDate;
        string strDetails;
        
        public StaffAwardReward(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); 
        }

        /// <summary>
        /// There is no zero member, so a new record's Type holds 0 until one is chosen, and 0
        /// matches neither the award nor the reward criteria.
        /// </summary>
        public enum AwardReward
        {
            
            Award = 18,
            
            Reward =21,
        }	


        [RuleRequiredField("RuleRequiredField for StaffAwardReward.StaffName", DefaultContexts.Save), Association("StaffAwardRewardReferenceStaffApplication")]
        public StaffMaster StaffName
        {
            get { return objStaffName; }
            // The change is raised under the name "StaffName".
            set { SetPropertyValue<StaffMaster>("StaffName", ref objStaffName, value); }
        }


        /// <summary>
        /// ImmediatePostData sends each change at once, so the Award and Reward visibility rules
        /// are re-evaluated while editing.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffAwardReward.Type", DefaultContexts.Save),ImmediatePostData]
        
        public AwardReward Type
        {
            get { return objType; }
            set { SetPropertyValue<AwardReward>("Type", ref objType, value); }
        }
        /// <summary>
        /// Hidden when Type is Reward and required only when Type is Award. Reward below mirrors
        /// this the other way round.
        /// </summary>
        [Appearance("Award", Visibility = ViewItemVisibility.Hide, Criteria = "Type = 21")]
        [RuleRequiredField("RuleRequiredField for StaffAwardReward.Award", DefaultContexts.Save, TargetCriteria = "Type = 18"), DataSourceCriteria("MasterName = 18")]
        public ERPMaster Award
        {
            get { return objAward; }
            set { SetPropertyValue<ERPMaster>("Award", ref objAward, value); }
        }

        [Appearance("Reward", Visibility = ViewItemVisibility.Hide, Criteria = "Type = 18")]
        [RuleRequiredField("RuleRequiredField for StaffAwardReward.Reward", DefaultContexts.Save, TargetCriteria = "Type = 21"), DataSourceCriteria("MasterName = 21")]
        public ERPMaster Reward
        {
            get { return objReward; }
            set { SetPropertyValue<ERPMaster>("Reward", ref objReward, value); }
        }
       
        [RuleRequiredField("RuleRequiredField for StaffAwardReward.IssuedDate", DefaultContexts.Save)]
        public DateTime IssuedDate
        {
            get { return dtpIssuedDate; }
            set { SetPropertyValue("IssuedDate", ref dtpIssuedDate, value); }
        }  

        /// <summary>
        /// Size(-1) maps Details to an unlimited-length text column.
        /// </summary>
        [Size(-1)]
        public string Details
        {
            get { return strDetails; }
            set { SetPropertyValue<string>("Details", ref strDetails, value); }
        }        	
}
}
