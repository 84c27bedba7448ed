/*
 * Defines a per-student self-profile: goals, strengths, hobbies, achievements, health notes and
 * attendance, linked to one StudentSection. Blood group is read through the student link rather
 * than stored. The attendance percentage is computed from the working-day and present-day counts
 * each time it is read. The record also carries hidden academic year and school references and a
 * collection of graded subjects.
 */
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.BaseImpl;
using ZalroTor.Module.BusinessObjects.Settings;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using MySql.Data.MySqlClient;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;


namespace ZalroTor.Module.BusinessObjects.Scholastic
    
{
    /// <summary>
    /// The uniqueness rule covers StudentName alone, with nulls counted, so each StudentSection can
    /// have only one StudentSelf record whatever its academic year.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Continuous and Comprehensive Evaluation")]
    [System.ComponentModel.DisplayName("Student Self Details")]
    [DefaultProperty("StudentName")]
    [RuleCombinationOfPropertiesIsUnique("Uniqueness for StudentSelf", DefaultContexts.Save, "StudentName", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Student: {StudentName} has already allocated AcademicYear: {AcademicYearId} for the Academic: {AcademicYearId}")]
    public class StudentSelf : BaseObject, IAcademicYearDependent, ISchoolDependent
    {

        protected IObjectSpace ObjectSpace { get; set; }

        public StudentSelf(Session session) : base(session) { }
        [RuleRequiredField("RuleRequiredField for StudentSelf.StudentName", DefaultContexts.Save)]
        [Association("StudentSelfReference")]
        [ImmediatePostData]
        public StudentSection StudentName { get; set; }
        /// <summary>
        /// Size(1000) sets the stored length for this text, and the same holds for the three text
        /// fields below.
        /// </summary>
        [Size(1000)]
        public string MyGoals { get; set; }
        [Size(1000)]
        public string Strengths { get; set; }
        [DevExpress.Xpo.DisplayName("My Interests and Hobbies")]
        [Size(1000)]
        public string MyInterestsAndHobbies { get; set; }
        [DevExpress.Xpo.DisplayName("Responsibilities Discharged /Exceptional Achievements")]
        [Size(1000)]
        public string Achievements { get; set; }
        /// <summary>
        /// The path follows StudentSection to its student and then to that student's blood group.
        /// The cast returns null when any link on the path is empty.
        /// </summary>
        [PersistentAlias("StudentName.StudentName.BloodGroup")]
        public ConstantInfo BloodGroup
        {
            get
            {
                return ((ConstantInfo)(EvaluateAlias("BloodGroup")));
            }
        }
        public string EyeVisionLeft { get; set; }
        public string EyeVisionRight {get;set;}
        public string DentalHygiene { get; set; }


        /// <summary>
        /// ImmediatePostData on the two day counts posts each edit at once, so Percentage shows the
        /// new value before any save.
        /// </summary>
        [ImmediatePostData]
        public double NoOfWorkingDays { get; set; }
        [ImmediatePostData]
        public double NoOfDaysPresent { get; set; }
        /// <summary>
        /// The format keeps at most two decimals and drops trailing zeros, so 95.0 shows as 95 and
        /// 33.3333 as 33.33.
        /// </summary>
        [ImmediatePostData]
        [ModelDefault("DisplayFormat", "{0:###.##}")]
        [ModelDefault("EditMask", "###.##")]
        public double Percentage
        {
            get
            {
                try
                {
                    // The result is 0 unless there is at least one working day and the present
                    // days do not exceed the working days. For example, 171 present of 180 working
                    // gives 171/180*100 = 95, while 190 of 180 gives 0.
                    if ((NoOfDaysPresent <= NoOfWorkingDays) && (NoOfWorkingDays >= 1))
                        return (NoOfDaysPresent/NoOfWorkingDays)*100;
                    else
                        return (0);
                }
                catch
                {
                    return (0);
                }
            }
        }


        /// <summary>
        /// Unlike AssessmentSetting, the year and school here are hidden but not required on save.
        /// </summary>
        [VisibleInDetailView(false), VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId
        {
            get
            {
                return GetPropertyValue<AcademicYearMaster>("AcademicYearId");
            }
            set
            {
                SetPropertyValue<AcademicYearMaster>("AcademicYearId", value);
            }
        }
        [VisibleInDetailView(false), VisibleInListView(false)]
        public School SchoolId
        {
            get
            {
                return GetPropertyValue<School>("SchoolId");
            }
            set
            {
                SetPropertyValue<School>("SchoolId", value);
            }
        }
        /// <summary>
        /// This collection is not marked Aggregated, so the graded subject rows are linked to this
        /// record but not owned by it.
        /// </summary>
        [Association("ReferenceGradedSubject", typeof(StudentGradedSubject))]
        public XPCollection<StudentGradedSubject> GradedSubjects
        {
            get
            {
                return GetCollection<StudentGradedSubject>("GradedSubjects");
            }
        }
    }
}
