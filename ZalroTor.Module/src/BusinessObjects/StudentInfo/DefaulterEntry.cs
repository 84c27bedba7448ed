/*
 * Logs a defaulter entry for a student: a date, the student, the nature of default from the
 * ERPMaster lookup and remarks, tagged with academic year and school. The entry number is read
 * from SequentialNumber through an alias, and class and section come from the chosen student the
 * same way. On save, the required-field rules, a unique rule on the entry number and a combination
 * rule over date, student and nature all have to pass.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    /// <summary>
    /// The combination rule forbids two entries with the same EntryDate, StudentName and
    /// NatureOfDefaulter. EntryDate is a full DateTime, so values collide only when they match
    /// exactly, including the time part. With SkipNullOrEmptyValues = false, empty values are
    /// compared too.
    /// </summary>
    [DefaultClassOptions()]
    [NavigationItem("Student Admission")]
    [System.ComponentModel.DisplayName("Student Defaulter")]
    [RuleCombinationOfPropertiesIsUnique("Rule Combination Of Properties Is Unique For EntryDate,StudentName,NatureOfDefaulter", DefaultContexts.Save, "EntryDate, StudentName, NatureOfDefaulter", SkipNullOrEmptyValues = false)]
    public class DefaulterEntry : BasePersistentObject, ISupportSequentialNumber, ISchoolDependent, IAcademicYearDependent
    {
        private DateTime dtpEntryDate;
        private StudentSection objStudentName;
        private ERPMaster objNatureOfDefaulter;
        private string strRemarks;

        public DefaulterEntry(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Unlike Competition and CulturalEntryMaster, no default date is assigned here, so
        /// EntryDate starts at DateTime's default value until it is set.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Evaluates the SequentialNumber alias and converts it with Convert.ToInt32, returning 1
        /// when it is null; a SequentialNumber of 7 thus shows as EntryNo 7. The unique rule
        /// rejects a save when another entry already has the same number.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DefaulterEntry.EntryNo", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueField for DefaulterEntry.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int EntryNo
        {
            get
            {
                object tempObject = EvaluateAlias("EntryNo");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else
                    return 1;
            }
        }

        [RuleRequiredField("RuleRequiredField for DefaulterEntry.EntryDate", DefaultContexts.Save)]
        public DateTime EntryDate
        {
            get
            {
                return dtpEntryDate;
            }
            set
            {
                SetPropertyValue(nameof(EntryDate), ref dtpEntryDate, value);
            }
        }

        /// <summary>
        /// A required student reference with immediate posting, so ClassName and SectionName
        /// refresh. There is no association and no unique rule, so one student may have many
        /// entries as long as the date-and-nature combination differs.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DefaulterEntry.StudentName", DefaultContexts.Save)]
        [ImmediatePostData(true)]
        [DataSourceCriteria("Status.ShortDesc = 'A'")]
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

        /// <summary>
        /// Required; the lookup is limited to ERPMaster rows with MasterName 50.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for DefaulterEntry.NatureOfDefaulter", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName = 50")]
        public ERPMaster NatureOfDefaulter
        {
            get
            {
                return objNatureOfDefaulter;
            }
            set
            {
                SetPropertyValue(nameof(NatureOfDefaulter), ref objNatureOfDefaulter, value);
            }
        }

        [Size(4096)]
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

        #region specific variables

        /// <summary>
        /// Hidden from both views yet required on save, so it has to be assigned outside these
        /// views. It is stored through XPO's GetPropertyValue/SetPropertyValue rather than a field.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for DefaulterEntry.AcademicYearId", DefaultContexts.Save)]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>(nameof(AcademicYearId)); }
            set { SetPropertyValue<AcademicYearMaster>(nameof(AcademicYearId), value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [RuleRequiredField("RuleRequiredField for DefaulterEntry.SchoolId", DefaultContexts.Save)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>(nameof(SchoolId)); }
            set { SetPropertyValue<School>(nameof(SchoolId), value); }
        }
        #endregion

    }

}
