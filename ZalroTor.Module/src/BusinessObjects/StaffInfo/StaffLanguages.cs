/*
 * Stores one language an applicant knows, with separate read, write and speak levels. Each row is
 * a child of StaffApplication's aggregated StaffLanguages collection. The language comes from
 * master group 9, the group StaffApplication also offers for MotherTongue. All three levels come
 * from constant group 29.
 */
namespace ZalroTor.Module.BusinessObjects.StaffInfo
{
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.SystemModule;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using ZalroTor.Module.BusinessObjects.Master;
    

    [DefaultClassOptions]
    [NavigationItem(false)]
    public class StaffLanguages : BaseObject
    {
        ERPMaster erpmLanguages;
        ConstantInfo constRead, constWrite, constSpeak;
        StaffApplication objstaff;
        public StaffLanguages(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); 
        }


        /// <summary>
        /// The change is raised under the name "StaffName". The association ties this language to the
        /// application's aggregated StaffLanguages collection.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StaffLanguages.StaffName", DefaultContexts.Save),Association("LanguagesReferenceStaffApplication")]
        public StaffApplication StaffName
        {
            get { return objstaff; }
            set { SetPropertyValue<StaffApplication>("StaffName", ref objstaff, value); }
        }
        
        [RuleRequiredField("RuleRequiredField for StaffLanguages.Language", DefaultContexts.Save), DataSourceCriteria("MasterName=9")]
        public ERPMaster Language
        {
            get { return erpmLanguages; }
            set { SetPropertyValue<ERPMaster>("Language", ref erpmLanguages, value); }
        }
        /// <summary>
        /// Read, Write and Speak share constant group 29, so each picks from the same list of
        /// levels and is set independently. Only the owner and the language are required, so any
        /// level may stay empty.
        /// </summary>
        [DataSourceCriteria("constantName=29")]
        public ConstantInfo Read
        {
            get { return constRead; }
            set { SetPropertyValue<ConstantInfo>("Read", ref constRead, value); }
        }
        [DataSourceCriteria("constantName=29")]
        public ConstantInfo Write
        {
            get { return constWrite; }
            set { SetPropertyValue<ConstantInfo>("Write", ref constWrite, value); }
        }
        [DataSourceCriteria("constantName=29")]
        public ConstantInfo Speak
        {
            get { return constSpeak; }
            set { SetPropertyValue<ConstantInfo>("Speak", ref constSpeak, value); }
        }
    }
}
