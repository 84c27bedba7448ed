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

        protected GroupList() { }

        public GroupList(DevExpress.Xpo.Session session)
            : base(session)
        {
            // Each call takes the next number, so the third object built this way gets Oid 3.
            myOid = myOid + 1;
            Oid = myOid;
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
