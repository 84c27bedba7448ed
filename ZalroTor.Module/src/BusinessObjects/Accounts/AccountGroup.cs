using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    /// <summary>
    /// An account group such as "Sundry Creditors" or "Purchase Accounts"; code finds groups by
    /// name.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Accounts")]
    [System.ComponentModel.DisplayName("Account Group")]
    [DefaultProperty("GroupName")]
    public class AccountGroup : BaseObject
    {
        private string strGroupName;
        private natureOfGroup objNature;
        public AccountGroup(Session session) : base(session) { }

        [RuleRequiredField("RuleRequiredField for AccountGroup.GroupName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for AccountGroup.GroupName", DefaultContexts.Save)]
        public string GroupName
        {
            get { return strGroupName; }
            set { SetPropertyValue<string>("GroupName", ref strGroupName, value); }
        }
        public natureOfGroup Nature
        {
            get { return objNature; }
            set { SetPropertyValue<natureOfGroup>("Nature", ref objNature, value); }
        }
    }
}
