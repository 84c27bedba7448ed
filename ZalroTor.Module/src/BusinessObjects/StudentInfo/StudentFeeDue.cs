/*
 * Holds one fee owed by a student in memory: student name, fee type, index, name and amount, kept
 * in the base object's property store. The NonPersistent attribute keeps XPO from storing it, and
 * the session constructor gives each instance an Oid from a shared counter.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [NonPersistent]
    public class StudentFeeDue : XPObject
    {
        protected static int myOid = 0;

        public StudentFeeDue(DevExpress.Xpo.Session session)
            : base(session)
        {
            // The counter is static and is increased before it is assigned, so the first instance
            // gets Oid 1 and the third gets 3. Only this constructor advances it.
            myOid++;
            Oid = myOid;
        }

        protected StudentFeeDue() { }

        protected StudentFeeDue(DevExpress.Xpo.Session session, DevExpress.Xpo.Metadata.XPClassInfo classInfo) : base(session, classInfo) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); 
        }

        public string StudentName
        {
            // Each value is stored under this string key, so the getter and setter must use the
            // same name.
            get{return GetPropertyValue<string>("StudentName");}
            set{SetPropertyValue<string>("StudentName", value);}
        }

        public string FeeType
        {
            get{return GetPropertyValue<string>("FeeType");}
            set{SetPropertyValue<string>("FeeType", value);}
        }

        public string FeeIndex
        {
            get{return GetPropertyValue<string>("FeeIndex");}
            set{SetPropertyValue<string>("FeeIndex", value);}
        }

        public string FeeName
        {
            get{return GetPropertyValue<string>("FeeName");}
            set{SetPropertyValue<string>("FeeName", value);}
        }

        public double Amount
        {
            get{return GetPropertyValue<double>("Amount");}
            set{SetPropertyValue<double>("Amount", value);}
        }
    }
}
