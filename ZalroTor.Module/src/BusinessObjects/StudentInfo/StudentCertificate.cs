/*
 * Persistent certificate issued against a StudentSection placement. It records the certificate
 * type, the issued file, the fee, attendance days, the reference person, conduct text, the reason
 * and a cancel flag. ClassName and SectionName are read through StudentName and are not stored on
 * the certificate. The creation time is stamped when a new object is constructed.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.SystemModule;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{    
    [DefaultClassOptions]
    [NavigationItem(false)]
    [DefaultProperty("StudentName")]
    public class StudentCertificate : BaseObject 
    {
        protected IObjectSpace ObjectSpace { get;set;}
        public StudentCertificate(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // AfterConstruction runs for newly created objects, so created holds the creation
            // time, and loaded records keep their stored value.
            created = DateTime.Now;
        }
        private StudentSection studentName;
        [Association("StudentCertificateReferenceStudentSection"), ImmediatePostData]
        public StudentSection StudentName
        {
            get { return studentName; }
            set
            {
                // SetPropertyValue returns true only when the value actually changes. Only then
                // are ClassName and SectionName re-announced, so views refresh the two aliases.
                // ImmediatePostData sends the new pick to the server straight away.
                if (SetPropertyValue("StudentName", ref studentName, value))
                {
                    OnChanged("ClassName");
                    OnChanged("SectionName");
                }
            }
        }

        [PersistentAlias("StudentName.ClassName"), ImmediatePostData, DataSourceCriteria("SchoolId = CurrentUserSchoolId()")]
        public ClassMaster ClassName
        {
            get
            {
                // With no StudentName the alias evaluates to null, and the getter returns null
                // rather than throwing on the cast.
                object tempObject = EvaluateAlias("ClassName");
                return tempObject == null ? null : (ClassMaster)tempObject;
            }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                return tempObject == null ? null : (SectionMaster)tempObject;
            }
        }

        public eCertificate CertificateType { get; set; }
        public FileData IssuedFile { get; set; }
        /// <summary>
        /// FeeAmount and AttendanceDays are stored as strings, so they are not checked as numbers.
        /// </summary>
        public string FeeAmount { get; set; }
        public string AttendanceDays { get; set; }
        public string ReferencePerson { get; set; }
        /// <summary>
        /// Size(-1) allows unlimited text for the conduct description and the reason.
        /// </summary>
        [Size(-1)]
        public string ConductDescription { get; set; }
        [Size(-1)]
        public string Reason { get; set; }
        /// <summary>
        /// Cancel is a plain flag; nothing here records when a certificate was cancelled.
        /// </summary>
        public Boolean Cancel { get; set; }

        /// <summary>
        /// created is hidden from both views and is set only in AfterConstruction.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public DateTime created { get; set; }
    }
}
