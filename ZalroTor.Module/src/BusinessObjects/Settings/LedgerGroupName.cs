/*
 * Persistent record that pairs a moduletype value with an AccountGroup. Both are plain
 * auto-properties, and the construction and saving hooks only call the base implementations.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Accounts;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    public class LedgerGroupName : BaseObject
    {
        public LedgerGroupName(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        public moduletype ModuleName { get; set; }
        public AccountGroup GroupName { get; set; }

    }
}
