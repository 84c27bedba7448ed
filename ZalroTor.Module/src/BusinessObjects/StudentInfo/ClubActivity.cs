/*
 * Records a student's club membership as a persisted XPO object: a StudentSection reference picks
 * the student, the class and section are read through aliases on that student, and a staff member,
 * a club from the ERPMaster lookup and free-text remarks complete the record. Validation on save
 * requires a student and a club, and allows each student at most one such record.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.BusinessObjects.StaffInfo;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// Hidden from the navigation menu, so records are opened from other views rather than from a
    /// menu item.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem(false)]
    public class ClubActivity : BaseObject
    {
        private StudentSection objStudentName;
        private StaffMaster objStaffName;
        private ERPMaster objClub;
        private string strRemarks;

        public ClubActivity(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The unique-value rule blocks a second ClubActivity for the same student on save.
        /// ImmediatePostData posts a new choice at once, so ClassName and SectionName refresh in
        /// the open view. The lookup lists only students whose Status.ShortDesc equals 'A'.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ClubActivity.StudentName", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueField for ClubActivity.StudentName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.ShortDesc = 'A'")]
        [Association("ClubActivityReferenceStudentSection")]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                if (SetPropertyValue<StudentSection>(nameof(StudentName), ref objStudentName, value))
                {
                    OnChanged(nameof(StudentName));
                }
            }
        }
        /// <summary>
        /// Read-only alias of the student's class, computed by EvaluateAlias. When no student is
        /// chosen, the alias yields null and so does this property.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                object tempObject = EvaluateAlias(nameof(ClassName));
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                    return null;
            }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                    return null;
            }
        }


        [ImmediatePostData(true)]
        public StaffMaster StaffName
        {
            get
            {
                return objStaffName;
            }
            set
            {
                SetPropertyValue(nameof(StaffName), ref objStaffName, value);
            }
        }

        /// <summary>
        /// Required on save; the lookup lists only ERPMaster rows whose MasterName equals 46.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ClubActivity.Club", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 46")]
        public ERPMaster Club
        {
            get
            {
                return objClub;
            }
            set
            {
                SetPropertyValue(nameof(Club), ref objClub, value);
            }
        }

        [Size(1400)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue(nameof(Remarks), ref strRemarks, value);
            }
        }

    }

}
