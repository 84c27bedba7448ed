/*
 * Defines a persistent XPO business object that stores one student's final result in one subject
 * under a progress entry, with marks, percentage, grade, result and section statistics.
 * Field-backed properties go through SetPropertyValue, while the category, grade point, student
 * count and pass and fail percentages are read-only aliases that EvaluateAlias computes from
 * linked objects. Nearly every editable field carries the same appearance rule, which reads both
 * the non-persistent Admin flag and the progress entry's status, so locking needs both.
 * Required-field rules run at save; the grade rule is skipped for absent students.
 */
#pragma warning disable 1591

using System;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using System.Web.UI;

namespace ZalroTor.Module.BusinessObjects.Scholastic
{
    /// <summary>
    /// Persistent record of one student's final result in one subject, attached to a progress
    /// entry; most fields lock for non-admins once the entry's incharge status is Completed.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem(false)]
    public class SubjectFinalGrade : BaseObject
    {

        /// <summary>
        /// Backing fields for the properties that call SetPropertyValue; each setter writes through
        /// these with a change notification.
        /// </summary>
        ProgressEntry objProgressEntry;
        StudentSection objStudentName;
        SectionSubject objSubject;
        double dblTotalMarksEarned;
        double dblTotalExamMarks;
        double dblPassMarks;
        double dblPercentage;
        ConstantInfo objResult;
        GradeSetting objGrade;
        string strComments;
        /// <summary>
        /// Read once when the object is built, so the appearance rules keep the value seen at
        /// construction even if the administrator status changes later.
        /// </summary>
        bool blnAdmin = Captions.IsAdministrator;
        StaffClassSubjectHandling objSubjectTeacher;

        /// <summary>
        /// Exposes the administrator flag as a non-persistent property so the appearance criteria
        /// can test it as "Admin = 'False'"; it is hidden from every view and has no setter.
        /// </summary>
        [NonPersistent]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool Admin
        {
            get { return blnAdmin; }
        }


        

        /// <summary>
        /// XPO objects are bound to the session passed in, which loads and saves them.
        /// </summary>
        public SubjectFinalGrade(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// XPO calls this only for newly created objects, not loaded ones, so defaults for new
        /// records belong here; it currently adds nothing to the base behavior.
        /// </summary>
        public override void AfterConstruction()
        {

            base.AfterConstruction();
            
        }

        /// <summary>
        /// The association name ties this reference to the matching collection on ProgressEntry, so
        /// setting it also updates that collection; the appearance rules below read
        /// ProgressEntry.InchargeStatus through it.
        /// </summary>
        [Association("ProgressReportDetailReferenceFinalGrade")]
        public ProgressEntry ProgressEntry
        {
            get { return objProgressEntry; }
            set { SetPropertyValue("ProgressEntry", ref objProgressEntry, value); }
        }

        /// <summary>
        /// Locked only when the user is not an administrator and the progress entry's incharge
        /// status is Completed; otherwise editable.
        /// </summary>
        [Appearance("Appearance for SubjectFinalGrade.StudentName", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:StudentName", DefaultContexts.Save)]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue("StudentName", ref objStudentName, value); }
        }

        /// <summary>
        /// Unlike the field-backed properties, the auto-properties in this class skip
        /// SetPropertyValue, so setting them raises no property-change notification.
        /// </summary>
        public PointScale ScaleType { get; set; }

        [Appearance("Appearance for SubjectFinalGrade.SubjectName", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:SubjectName", DefaultContexts.Save)]
        public SectionSubject SubjectName
        {
            get { return objSubject; }
            set { SetPropertyValue("SubjectName", ref objSubject, value); }
        }

        /// <summary>
        /// Read through the subject, so it follows the subject's category and cannot be set here.
        /// </summary>
        [PersistentAlias("SubjectName.SubjectCategory")]
        public SubjectCategory SubjectCategory
        {
            get
            {
                // Evaluates the alias path against this object; the result is null when
                // SubjectName is unset.
                object tempObject = EvaluateAlias("SubjectCategory");
                if (tempObject != null)
                {
                    return (SubjectCategory)tempObject;
                }
                else
                {
                    // With no subject selected the alias gives null, and the default value is
                    // returned.
                    return default(SubjectCategory);
                }
            }
        }

        /// <summary>
        /// When Absent is true, the Grade required rule is skipped through its TargetCriteria.
        /// </summary>
        [Appearance("Appearance for SubjectFinalGrade.Absent", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        public bool Absent { get; set; }

        /// <summary>
        /// The mark fields share one appearance rule, so a non-admin loses edit access to all of
        /// them at once when the entry reaches that status.
        /// </summary>
        [Appearance("Appearance for SubjectFinalGrade.TotalMarksEarned", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:TotalMarksEarned", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        
        public double TotalMarksEarned
        {
            get { return dblTotalMarksEarned; }
            set
            {
                SetPropertyValue("TotalMarksEarned", ref dblTotalMarksEarned, value);
            }
        }

        [Appearance("Appearance for SubjectFinalGrade.TotalExamMarks", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:TotalExammarks", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        public double TotalExamMarks
        {
            get { return dblTotalExamMarks; }
            set { SetPropertyValue("TotalExamMarks", ref dblTotalExamMarks, value); }
        }

        [Appearance("Appearance for SubjectFinalGrade.PassMarks", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:PassMarks", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        public double PassMarks
        {
            get { return dblPassMarks; }
            set { SetPropertyValue("PassMarks", ref dblPassMarks, value); }
        }

        [Appearance("Appearance for SubjectFinalGrade.Percentage", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:Percentage", DefaultContexts.Save)]
        [ModelDefault("EditMask", "{0:f}")]
        public double Percentage
        {
            get { return dblPercentage; }
            set { SetPropertyValue("Percentage", ref dblPercentage, value); }
        }

        /// <summary>
        /// Required at save only for students who are not absent; an absent student may be saved
        /// with no grade.
        /// </summary>
        [Appearance("Appearance for SubjectFinalGrade.Grade", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [RuleRequiredField("Rulerequired for SubjectFinalGrade:Grade", DefaultContexts.Save, TargetCriteria = "Absent='False'")]
        public GradeSetting Grade
        {
            get
            {
                return objGrade;

            }
            set { SetPropertyValue("Grade", ref objGrade, value); }
        }

        /// <summary>
        /// Comes from the chosen grade; with no grade the getter returns 0.
        /// </summary>
        [PersistentAlias("Grade.GradePoint")]
        
        public double  GradePoint
        {
            get 
            {
                // Null when Grade is unset, which the getter turns into 0.
                object tempObject = EvaluateAlias("GradePoint");
                if (tempObject != null)
                {
                    return (double)tempObject;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// The lookup offers only ConstantInfo records that match this criteria, and the field is
        /// hidden in the detail view, so it is edited only from list views or code.
        /// </summary>
        [Appearance("Appearance for SubjectFinalGrade.Result", Enabled = false, Criteria = "Admin = 'False' And ProgressEntry.InchargeStatus = 4")]
        [DataSourceCriteria("constantName = 97")]
        [VisibleInDetailView(false)]
        public ConstantInfo Result
        {
            get { return objResult; }
            set { SetPropertyValue("Result", ref objResult, value); }
        }

        /// <summary>
        /// Has no appearance rule, so it stays editable after the entry is locked.
        /// </summary>
        public bool Taken4Eval { get; set; }

        public string Comments
        {
            get { return strComments; }
            set { SetPropertyValue("Comments", ref strComments, value); }
        }

        [DataSourceCriteria("ClassName = '@This.ClassName' And SectionName = '@This.SectionName'")]
        public StaffClassSubjectHandling SubjectTeacher
        {
            get { return objSubjectTeacher; }
            set { SetPropertyValue("SubjectTeacher", ref objSubjectTeacher, value); }
        }

        /// <summary>
        /// The highest, lowest and average values are plain stored numbers; nothing in this class
        /// computes them.
        /// </summary>
        [ModelDefault("EditMask", "{0:f}")]
        public double SecSubjectHighest { get; set; }
        [ModelDefault("EditMask", "{0:f}")]
        public double SecSubjectLowest { get; set; }
        /// <summary>
        /// This mask differs from the "{0:f}" used on the other mark fields.
        /// </summary>
        [ModelDefault("EditMask", "d")]
        public double SecSubjectAverage { get; set; }


        /// <summary>
        /// Taken from the progress entry; 0 when no entry is linked.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("ProgressEntry.NoofStudent")]
        public int NoofStud
        {
            get 
            {
                object tempobject = null;
                // Evaluates ProgressEntry.NoofStudent through the alias; with no progress entry
                // linked the result is null and the getter returns 0.
                tempobject = EvaluateAlias("NoofStud");
                if (tempobject == null) return 0; else return (int)tempobject;
            }
        }

        /// <summary>
        /// Pass and fail counts are hidden from list and detail views, so their values must be set
        /// outside these views.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]   
        public int NoofPass { get; set; }

        [VisibleInListView(false), VisibleInDetailView(false)]
        public int NoofFail { get; set; }

        /// <summary>
        /// The alias refers to NoofStud, which itself follows ProgressEntry.NoofStudent. Example:
        /// 12 passes out of 24 students gives 12*100/24 = 50.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("NoofPass*100/NoofStud")]
        public double PassPer
        {
            get
            {
                object tempobject = null;
                tempobject = EvaluateAlias("PassPer");
                if (tempobject == null) return 0.0; else return Convert.ToDouble(tempobject);
            }
        }
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("NoofFail*100/NoofStud")]
        public double? FailPer
        {
            // Declared nullable, but the getter returns 0.0 instead of null when the alias yields
            // nothing, so callers never receive null. Example: 6 failures out of 24 students gives
            // 6*100/24 = 25.
            get
            {
                object tempobject = null;
                tempobject = EvaluateAlias("FailPer");
                return (tempobject == null) ? 0.0 : Convert.ToDouble(tempobject);
            }
        } 

        /// <summary>
        /// A plain reference with no association attribute, so setting it leaves collections on
        /// ProgressEntryDetail unchanged.
        /// </summary>
        public ProgressEntryDetail ProgressEntryDetail { get; set; }
    }
}
