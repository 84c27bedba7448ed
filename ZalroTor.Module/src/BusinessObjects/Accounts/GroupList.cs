using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.DB;

namespace ZalroTor.Module.BusinessObjects.Accounts
{
    [DevExpress.Xpo.Persistent()]
    public class GroupList : DevExpress.Xpo.XPObject
    {
        /// <summary>
        /// Shared by every GroupList in the process, and starts at 0 each run.
        /// </summary>
        protected static Int32 myOid;

        private static readonly object myOidLock = new object();
        private static bool myOidSeeded;

        protected GroupList() { }

        public GroupList(DevExpress.Xpo.Session session)
            : base(session)
        {
            // Each call takes the next number after the highest Oid stored when the counter was first used.
            lock (myOidLock)
            {
                if (!myOidSeeded)
                {
                    // Set first: the query below may load stored objects, which run this constructor again.
                    myOidSeeded = true;
                    object maxOid = session.Evaluate(typeof(GroupList), CriteriaOperator.Parse("Max(Oid)"), null);
                    if (maxOid != null && !(maxOid is DBNull))
                    {
                        myOid = Math.Max(myOid, Convert.ToInt32(maxOid));
                    }
                }
                myOid = myOid + 1;
                Oid = myOid;
            }
        }
        // Constructor
        protected GroupList(DevExpress.Xpo.Session session, DevExpress.Xpo.Metadata.XPClassInfo classInfo)
            : base(session, classInfo)
        {
        }


        public string GroupName { get; set; }
        public string SubGroup { get; set; }
    }
}
