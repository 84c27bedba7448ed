/*
 * A non-persistent XPO object that holds one row of report data for a student. That row is the
 * student's class, section, subject, skill, rubric, grade, grade point and skill average, all
 * stored as strings. The public session constructor takes an Oid from a static counter that all
 * instances share, so objects created that way get distinct keys.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// NonPersistent means XPO maps no table to this class, so instances exist only in memory.
    /// </summary>
    [NonPersistent]
    public class CCEReport : XPObject
    {
        /// <summary>
        /// Neither this constructor nor the classInfo one below advances the counter, so both leave
        /// Oid unset.
        /// </summary>
        protected CCEReport()
        {
        }
        /// <summary>
        /// Shared by every instance in every session and never reset, so the first object built
        /// through the session constructor gets Oid 1, the next gets 2, and so on.
        /// </summary>
        protected static int myOid = 0;
        public CCEReport(Session session)
            : base(session)
        {
            myOid = myOid + 1;
            this.Oid = myOid;
        }
        protected CCEReport(Session session, DevExpress.Xpo.Metadata.XPClassInfo classInfo)
            : base(session, classInfo)
        {
        }
        public override void AfterConstruction() 
        {
            base.AfterConstruction();
        }
        public string StudentName
        {
            get
            {
                // Each value is kept under its property name, so the string passed here must match
                // the property name exactly.
                return GetPropertyValue<string>("StudentName");
            }
            set
            {
                SetPropertyValue<string>("StudentName", value);
            }
        }
        public string ClassName
        {
            get
            {
                return GetPropertyValue<string>("ClassName");
            }
            set
            {
                SetPropertyValue<string>("ClassName", value);
            }
        }
        public string SectionName
        {
            get
            {
                return GetPropertyValue<string>("SectionName");
            }
            set
            {
                SetPropertyValue<string>("SectionName", value);
            }
        }
        public string SubjectName
        {
            get
            {
                return GetPropertyValue<string>("SubjectName");
            }
            set
            {
                SetPropertyValue<string>("SubjectName", value);
            }
        }
        public string SkillName
        {
            get
            {
                return GetPropertyValue<string>("SkillName");
            }
            set
            {
                SetPropertyValue<string>("SkillName", value);
            }
        }
        public string Rubrics
        {
            get
            {
                return GetPropertyValue<string>("Rubrics");
            }
            set
            {
                SetPropertyValue<string>("Rubrics", value);
            }
        }
        public string Grade
        {
            get
            {
                return GetPropertyValue<string>("Grade");
            }
            set
            {
                SetPropertyValue<string>("Grade", value);
            }
        }
        /// <summary>
        /// GradePoint and SkillAverage are strings rather than numbers, so whatever code sets them
        /// must already have formatted the value.
        /// </summary>
        public string GradePoint
        {
            get
            {
                return GetPropertyValue<string>("GradePoint");
            }
            set
            {
                SetPropertyValue<string>("GradePoint", value);
            }
        }
        public string SkillAverage
        {
            get
            {
                return GetPropertyValue<string>("SkillAverage");
            }
            set
            {
                SetPropertyValue<string>("SkillAverage", value);
            }
        }
    }
}
