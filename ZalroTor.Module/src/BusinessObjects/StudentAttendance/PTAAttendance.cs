/*
 * A persistent record of whether one student attended a given PTAMeeting, kept in that meeting's
 * detail collection through TermID. The student lookup is limited to the meeting's class, and the
 * section is read from the chosen student rather than stored here. Saving requires the meeting,
 * the student, the section and the attended flag. The record also holds who accompanied the
 * student, picked from ERPMaster, and free-text remarks.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.SystemModule;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using System.Drawing.Design;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.Library;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Persistent.Validation;
using System.Reflection;
using System.Linq.Expressions;

namespace ZalroTor.Module.BusinessObjects.StudentAttendance
{
    [DefaultClassOptions]
    [NavigationItem(false)]
     [DefaultProperty("StudentAttendance")]
    public class PTAAttendance : BaseObject
    {
        protected IObjectSpace ObjectSpace { get; set; }

        public PTAAttendance(Session session)
            : base(session)
        {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here or place it only when the IsLoading property is false:
            // if (!IsLoading){
            //    It is now OK to place your initialization code here.
            // }
            // or as an alternative, move your initialization code into the AfterConstruction method.
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Required on save, and the owning side of the meeting's attendance collection.
        /// StudentName's lookup reads this meeting's class, so set TermID before choosing a
        /// student.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PTAAttendance.TermID", DefaultContexts.Save)]
        [Association("PTAAttendanceDetailReferencePTAMeeting")]
        public PTAMeeting TermID
        {
            get { return objTermID; }
            set { SetPropertyValue("TermID", ref objTermID, value); }
        }

        private PTAMeeting objTermID;

        /// <summary>
        /// Required on save. The lookup shows only StudentSection rows whose ClassName equals the
        /// meeting's Class. Edits post at once, so SectionName, which depends on this value,
        /// updates as soon as a student is picked.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PTAAttendance.StudentName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("ClassName =  '@This.TermID.Class'")]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set
            {
                SetPropertyValue("StudentName", ref objStudentName, value);
            }
        }
        private StudentSection objStudentName;

        /// <summary>
        /// A read-only alias for the chosen student's section, with no field of its own. Its
        /// required rule blocks saving when the student has no section or no student has been
        /// chosen.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for PTAAttendance.Section", DefaultContexts.Save)]
        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            // The cast expects the alias to evaluate to a SectionMaster or to null.
            get { return (SectionMaster)EvaluateAlias("SectionName"); }
        }

        private bool refAttended;
        [RuleRequiredField("RuleRequiredField for PTAAttendance.Attended", DefaultContexts.Save)]
        public bool Attended
        {
            get { return refAttended; }
            set { SetPropertyValue<bool>("Attended", ref refAttended, value); }
        }

        /// <summary>
        /// The lookup lists only ERPMaster rows whose MasterName is 43. This value is optional and
        /// no save rule covers it.
        /// </summary>
        [DataSourceCriteria("MasterName=43")]
        public ERPMaster AttendedBy
        {
            get { return ERPMAttendedBy; }
            set { SetPropertyValue<ERPMaster>("AttendedBy", ref ERPMAttendedBy, value); }
        }
        private ERPMaster ERPMAttendedBy;

        /// <summary>
        /// Size sets the remarks column length to 4096 characters.
        /// </summary>
        [Size(4096)]
        public string Remarks
        {
            get { return strRemarks; }
            set { SetPropertyValue<string>("Remarks", ref strRemarks, value); }
        }
        private string strRemarks;
    }
}
