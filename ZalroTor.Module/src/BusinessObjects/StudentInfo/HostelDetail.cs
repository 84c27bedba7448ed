/*
 * Persistent fee row of a Hostel that gives a fee type and a ConstantInfo fee index range
 * effective from a date, plus a status and a stop date. The Status, picked from ConstantInfo
 * records with constantName 34, drives validation: when its ShortDesc is 'S', FeeIndexFrom,
 * FeeIndexTo and StopDate become required on save.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions]
    [NavigationItem(false)] 
    [DefaultProperty("StudentName")]
    public class HostelDetail : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }

        public HostelDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for HostelDetail.MasterId", DefaultContexts.Save)]
        [Association("HostelDetailFeesReferenceHostel")]
        public Hostel MasterId { get; set; }

        [RuleRequiredField("RuleRequiredField for HostelDetail.EffectiveFrom", DefaultContexts.Save)]
        public DateTime EffectiveFrom { get; set; }

        [RuleRequiredField("RuleRequiredField for HostelDetail.FeeType", DefaultContexts.Save)]
        public eFeeType FeeType { get; set; }

        /// <summary>
        /// The TargetCriteria means the rule is checked only for rows whose Status.ShortDesc is
        /// 'S'. With no Status the criteria is not met, so the field is optional.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for HostelDetail.FeeIndexFrom", DefaultContexts.Save,
            TargetCriteria = "Status.ShortDesc='S'")]
        public ZalroTor.Module.BusinessObjects.Master.ConstantInfo FeeIndexFrom { get; set; }

        [RuleRequiredField("RuleRequiredField for HostelDetail.FeeIndexTo", DefaultContexts.Save,
           TargetCriteria = "Status.ShortDesc='S'")]
        public ZalroTor.Module.BusinessObjects.Master.ConstantInfo FeeIndexTo { get; set; }

        
        /// <summary>
        /// The constantName filter only narrows the lookup list; it is not checked on save.
        /// </summary>
        [DataSourceCriteria("constantName=34")]
        public ZalroTor.Module.BusinessObjects.Master.ConstantInfo Status { get; set; }

        [RuleRequiredField("RuleRequiredField for HostelDetail.StopDate", DefaultContexts.Save,
           TargetCriteria = "Status.ShortDesc='S'")]
        public DateTime StopDate { get; set; }

        /// <summary>
        /// Remarks has no Size attribute, so it takes XPO's default string column length.
        /// </summary>
        public string Remarks { get; set; }
    }
}
