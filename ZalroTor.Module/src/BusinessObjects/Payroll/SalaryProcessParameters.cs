/*
 * Holds a month and year as strings in an XPO object that is not stored, giving each instance
 * built with a session its own sequential Oid.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [NonPersistent]
    public class SalaryProcessParameters : XPObject
    {
        /// <summary>
        /// Shared by every instance in the process and never reset here, so Oid values keep rising.
        /// </summary>
        protected static int myOid = 0;

        protected SalaryProcessParameters() { }

        public SalaryProcessParameters(Session session)
            : base(session)
        {
            // Incrementing first makes the first instance's Oid 1, the next 2.
            myOid = myOid + 1;
            Oid = myOid;
        }

        protected SalaryProcessParameters(Session session, XPClassInfo classInfo) : base(session, classInfo) { }

        public override void AfterConstruction() { base.AfterConstruction(); }

        [ModelDefault("PropertyEditorType", "ZalroTor.Module.BusinessObjects.Payroll.Web.WebCustomStringEditorForMonth")]
        public string Month { get; set; }

        [ModelDefault("PropertyEditorType", "ZalroTor.Module.BusinessObjects.Payroll.Web.WebCustomStringEditorForYear")]
        public string Year { get; set; }
    }
}
