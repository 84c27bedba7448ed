/*
 * Stores an adjustment date, a status and free-text comments as an XPO persistent object whose new
 * instances start dated today. Oid comes from a process-wide counter rather than the database. The
 * counter is seeded once from the highest stored Oid under a lock on the type, so objects created
 * in one process get consecutive keys.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll {
    using System;

    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp;
    using DevExpress.Xpo.Metadata;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Base.General;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.DC;
    using System.Drawing;
    using DevExpress.Persistent.Validation;

    public class CompOffLeaveParameters : XPObject {
    	/// <summary>
    	/// Last Oid handed out in this process; 0 means it has not yet been seeded from the
    	/// database.
    	/// </summary>
    	protected static int myOid;
        private DateTime dtpAdjustOn;

        protected CompOffLeaveParameters()   
        {    
        }

        public CompOffLeaveParameters(Session session)
            : base(session)
        {
            // Each new object takes the next value of a counter shared by all instances in the
            // process; the counter starts from the highest stored Oid, and later ones count up from
            // there. An object being loaded keeps its stored Oid.
            if (session.IsObjectsLoading)
                return;
            lock (typeof(CompOffLeaveParameters))
            {
                if (myOid == 0)
                {
                    // Max(Oid) is null when no rows are stored, so the first object gets Oid 1;
                    // with a stored maximum of 41, later objects get 42, 43 and so on.
                    object storedMax = session.Evaluate<CompOffLeaveParameters>(CriteriaOperator.Parse("Max(Oid)"), null);
                    myOid = storedMax == null ? 0 : Convert.ToInt32(storedMax);
                }
                myOid = myOid + 1;
                Oid = myOid;
            }
    	}
       

        protected CompOffLeaveParameters(Session session, XPClassInfo classInfo)
            : base(session, classInfo)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Date drops the time part, so a new object's AdjustOn is midnight of the current
            // local day.
            AdjustOn = DateTime.Now.Date;
        }

        public DateTime AdjustOn
        {
            get
            {
                return dtpAdjustOn;
            }
            set
            {
                if (dtpAdjustOn != value)
                {
                    
                }
                // SetPropertyValue stores the value and raises XPO's change notification for
                // AdjustOn.
                SetPropertyValue("AdjustOn", ref dtpAdjustOn, value);
            }
        }
        public eCompOffStatus Status { get; set; }
        
        [Size(SizeAttribute.Unlimited)]
        public string Comments { get; set; }
    }
}
