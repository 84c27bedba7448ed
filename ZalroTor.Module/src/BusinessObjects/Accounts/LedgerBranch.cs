using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    /// <summary>
    /// A branch that ledgers are kept for; an employee is assigned to one (EmployeeMaster.BranchName).
    /// </summary>
    [NavigationItem("Accounts")]
    [System.ComponentModel.DefaultProperty("BranchName")]
    public class LedgerBranch : BaseObject
    {
        private string strBranchName;
        public LedgerBranch(Session session) : base(session) { }

        public string BranchName
        {
            get { return strBranchName; }
            set { SetPropertyValue<string>("BranchName", ref strBranchName, value); }
        }
    }
}
