/*
 * Defines the transport entry record that enrols one student for transport within a school and
 * academic year, with child detail rows. The student is picked from active sections flagged for
 * transport, and the class and section are read through that student rather than stored
 * separately. EntryNo and ReceiptCode are computed on read from the inherited sequential number
 * and class prefix. The student, class, section, school and year together must be unique at save.
 */
using System;
using System.ComponentModel;

//App Specific Headers
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.StudentInfo;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;

namespace ZalroTor.Module.BusinessObjects.Transport
{
    /// <summary>
    /// The uniqueness rule includes ClassName and SectionName, which are aliases of StudentName, so
    /// in effect the same student can hold only one entry per school and academic year.
    /// </summary>
    [DefaultClassOptions,
     NavigationItem("Transport"),
     System.ComponentModel.DisplayNameAttribute("Transport Entry"),
     System.ComponentModel.DefaultProperty("StudentName"),
     RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique forTransport Entry", DefaultContexts.Save, "StudentName, ClassName, SectionName,SchoolId,AcademicYearId", CustomMessageTemplate = "Student Name Already Exist"),
      ]

    public class TransportEntryMaster : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {
        private StudentSection objStudentName;
        private string strEntryNo;

        protected IObjectSpace ObjectSpace { get; set; }
        public TransportEntryMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// EntryNo is read-only and evaluated through the SequentialNumber alias; when the alias
        /// yields null the getter falls back to 1, so the required rule on it is always satisfied.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportEntryMaster.EntryNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public Int32 EntryNo
        {
            get
            {
                object tempObject = EvaluateAlias("EntryNo");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else { return 1; }
            }
        }

        [DevExpress.Xpo.DisplayName("EntryCode")]
        public String ReceiptCode
        {

            // The code is the class prefix plus EntryNo padded to at least four digits, e.g.
            // prefix P and EntryNo 7 give P0007, while 12345 stays 12345 with no truncation; the
            // strEntryNo field ends up holding the prefix after each read.
            get
            {
                String strPrefix = PrefixCode(this.ClassInfo, "");
                strEntryNo = Convert.ToString(EntryNo);
                String RCode = strPrefix + strEntryNo.PadLeft(4, '0');
                strEntryNo = strPrefix;
                return RCode;
            }
        }
        /// <summary>
        /// Only sections whose status short description is A and whose Transport flag is true are
        /// offered, and the field is not editable in the default model; ImmediatePostData makes the
        /// view refresh the derived ClassName and SectionName at once.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportEntryMaster.StudentName", DefaultContexts.Save),
        DataSourceCriteria("Status.ShortDesc = 'A' and Transport = 'True'"),
        ImmediatePostData(true),
        ModelDefault("AllowEdit", "false"),
        ]
        public StudentSection StudentName
        {
            get { return objStudentName; }
            set { SetPropertyValue("StudentName", ref objStudentName, value); }
        }

        /// <summary>
        /// ClassName and SectionName are read-only aliases evaluated through StudentName, so they
        /// return null while no student is chosen and change whenever the student does.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get { Object tempObject = EvaluateAlias("ClassName"); if (tempObject != null) { return (ClassMaster)tempObject; } else { return null; } }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get { Object tempObject = EvaluateAlias("SectionName"); if (tempObject != null) { return (SectionMaster)tempObject; } else { return null; } }
        }

        /// <summary>
        /// verified is a plain auto-property, so setting it does not go through SetPropertyValue
        /// and raises no property-change notification.
        /// </summary>
        public Boolean verified
        {
            get;
            set;
        }

        /// <summary>
        /// SchoolId and AcademicYearId are hidden in both views yet required on save, so they must
        /// be assigned from code before the object is committed.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for TransportEntryMaster.AcademicYearId", DefaultContexts.Save),
        VisibleInDetailView(false),
        VisibleInListView(false)
        ]
        public AcademicYearMaster AcademicYearId
        {
            get { return GetPropertyValue<AcademicYearMaster>("AcademicYearId"); }
            set { SetPropertyValue<AcademicYearMaster>("AcademicYearId", value); }
        }

        [RuleRequiredField("RuleRequiredField for TransportEntryMaster.SchoolId", DefaultContexts.Save),
        VisibleInDetailView(false),
        VisibleInListView(false)
        ]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }

        /// <summary>
        /// The detail collection is aggregated, so its TransportEntryDetail rows are treated as
        /// parts of this entry and deleted with it.
        /// </summary>
        [Association("TransportEntryDetailRefTransportEntryMaster", typeof(TransportEntryDetail)), Aggregated]
        public XPCollection<TransportEntryDetail> TransportEntryDetail { get { return GetCollection<TransportEntryDetail>("TransportEntryDetail"); } }
    }
}
