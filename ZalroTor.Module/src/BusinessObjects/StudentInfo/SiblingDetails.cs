/*
 * Persistent sibling record. It holds a SiblingName reference to one StudentMaster and a Siblings
 * collection of students linked through an association, and it is displayed by SiblingName.
 */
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

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions]
    [NavigationItem("Student Admission"),System.ComponentModel.DisplayName("SiblingDetails")]
    [DefaultProperty("SiblingName")]  
    public class SiblingDetails : BaseObject
    {
        #region Field "Declaration"
        private StudentMaster objStudentid;
        private StudentMaster objSiblingName;
        #endregion
        public SiblingDetails(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// SiblingName is a plain reference with no Association attribute, so StudentMaster has no
        /// collection that lists rows by this property.
        /// </summary>
        public StudentMaster SiblingName
        {
            get
            {
                return objSiblingName;
            }
            set
            {
                SetPropertyValue("SiblingName", ref objSiblingName, value);

            }
        }

        /// <summary>
        /// One end of the SiblingDetailsReferenceStudentMaster association; StudentMaster.SiblingDetails
        /// is the other, so a student can be listed in several sibling records.
        /// </summary>
        [Association("SiblingDetailsReferenceStudentMaster")]
        public XPCollection<StudentMaster> Siblings
        {
            get
            {
                // GetCollection returns XPO's collection for the named association. Adding or
                // removing students through it updates both ends, and there is no setter that
                // could replace the collection.
                return GetCollection<StudentMaster>("Siblings");
            }
        }
    }

}
