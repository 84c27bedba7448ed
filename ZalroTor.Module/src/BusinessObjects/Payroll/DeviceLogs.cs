/*
 * Records one device log entry as an XPO object, listed under the Settings navigation group, with
 * device, employee and time details held as plain values. Its Oid comes from a process-wide
 * counter guarded by a private lock. That counter is seeded from the highest stored Oid only on
 * the first creation in the process. The direction text is computed from PunchDirectionId each
 * time it is read.
 */
namespace ZalroTor.Module.BusinessObjects.Payroll {
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Base.ReportsV2;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using DevExpress.Xpo.Metadata;
    using DevExpress.Xpo.DB;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base.General;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Win.Editors;

    [DefaultClassOptions]
    [DomainComponent, NavigationItem(true, GroupName ="Settings"), ImageName("BO_List")]
    public class DeviceLogs : XPObject
    {
        protected static int myOid;
        private static readonly object myOidLock = new object();
        /// <summary>
        /// Set after the first database lookup, so the query runs once per process even when no
        /// rows exist and the counter stays 0.
        /// </summary>
        private static bool myOidLoaded;
        private string mdevicedirection;
        /// <summary>
        /// Direction code read by DeviceDirection; with the default 0, a log reads as "in".
        /// </summary>
        public int PunchDirectionId = 0;
        protected DeviceLogs()
        {
        }

        public DeviceLogs(Session session)
            : base(session)
        {
            // Oid comes from a counter shared by all DeviceLogs in the process, seeded from the
            // highest stored Oid the first time a log is created; a loaded log keeps its stored Oid.
            if (session.IsObjectsLoading)
                return;
            lock (myOidLock)
            {
                if (!myOidLoaded)
                {
                    // Evaluate yields null or DBNull when nothing is stored; in that case the
                    // counter keeps its current value.
                    object maxOid = session.Evaluate(typeof(DeviceLogs), CriteriaOperator.Parse("Max(Oid)"), null);
                    if (maxOid != null && maxOid != DBNull.Value)
                        myOid = Math.Max(myOid, Convert.ToInt32(maxOid));
                    myOidLoaded = true;
                }
                myOid = myOid + 1;
                Oid = myOid;
            }
        }
        protected DeviceLogs(Session session, XPClassInfo classInfo)
            : base(session, classInfo)
        {
        }
        
       
        public Guid SchoolId { get; set; }
        public Guid DeviceId { get; set; }
        public string DeviceName { get; set; }
        public string DeviceEmpCode { get; set; }
        public string EmpName { get; set; }
        public string Department { get; set; }
        public string Designation { get; set; }
        
        public string DeviceDirection { get {
                // Codes 0 and 3 map to "in" and every other code to "out", so 1 gives "out"; the
                // result depends only on PunchDirectionId, not on a value passed to the setter.
                if (PunchDirectionId == Convert.ToDouble("0") | PunchDirectionId == Convert.ToDouble("3"))
                    return "in";
                else
                    return "out";

            }
            set
            {
                mdevicedirection = value;
            }
        }
        public string DownloadDate { get; set; }
        public DateTime LogDate { get; set; }
        public string LogDateInString { get; set; }
        public string Status { get; set; }
        public int VerifyMode { get; set; }
        public Guid Shift { get; set; }
        public string WorkCode { get; set; }
    }
}
