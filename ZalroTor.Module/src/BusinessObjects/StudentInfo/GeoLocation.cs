using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// A map position noted on a student application (e.g. the home).
    /// </summary>
    [DefaultProperty("Description")]
    public class GeoLocation : BaseObject
    {
        private StudentApplication objApplicantName;
        private string strDescription;
        private double dblLatitude;
        private double dblLongitude;
        public GeoLocation(Session session) : base(session) { }

        [Association("GeoLocationReferenceStudentApplication")]
        public StudentApplication ApplicantName
        {
            get { return objApplicantName; }
            set { SetPropertyValue<StudentApplication>("ApplicantName", ref objApplicantName, value); }
        }
        public string Description
        {
            get { return strDescription; }
            set { SetPropertyValue<string>("Description", ref strDescription, value); }
        }
        public double Latitude
        {
            get { return dblLatitude; }
            set { SetPropertyValue<double>("Latitude", ref dblLatitude, value); }
        }
        public double Longitude
        {
            get { return dblLongitude; }
            set { SetPropertyValue<double>("Longitude", ref dblLongitude, value); }
        }
    }
}
