/*
 * Records a scout assignment for a student as an XPO persistent object. It holds an optional staff
 * member, a scout entry picked from a filtered ERPMaster list, and free-text remarks. Class and
 * section come from the linked student by alias and are never stored here. Saving requires a
 * student and a scout, and a student may appear on at most one saved ScoutActivity.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Layout;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.BusinessObjects.StudentInfo;
using ZalroTor.Module.BusinessObjects.StaffInfo;

namespace ZalroTor.Module.BusinessObjects.StudentInfo
{
    [DefaultClassOptions]
    [DevExpress.Persistent.Base.NavigationItem(false)]
    public class ScoutActivity : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppBaseObjecttopic.aspx).
        public ScoutActivity(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        StudentSection objStudentName;

        /// <summary>
        /// The lookup offers only students whose Status has ShortDesc 'A'. RuleUniqueValue rejects
        /// saving a second ScoutActivity that points at a student already used.
        /// </summary>
        [ImmediatePostData, RuleRequiredField("RuleRequiredField for ScoutActivity.StudentName", DefaultContexts.Save), DataSourceCriteria("Status.ShortDesc = 'A'"), RuleUniqueValue("RuleUniqueField for ScoutActivity.StudentName", DefaultContexts.Save)]
        [Association("ScoutActivityReferenceStudentSection")]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value);
                // Raises the StudentName change notification once more after SetPropertyValue has
                // stored the value.
                OnChanged("StudentName");
            }
        }

        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
                // Evaluates StudentName.ClassName and yields null while no student is chosen.
                object tempObject = EvaluateAlias("ClassName");
                if (tempObject != null)
                {
                    return (ClassMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        [PersistentAlias("StudentName.SectionName")]
        public SectionMaster SectionName
        {
            get
            {
                // Follows StudentName.SectionName the same way, giving null when StudentName is
                // empty.
                object tempObject = EvaluateAlias("SectionName");
                if (tempObject != null)
                {
                    return (SectionMaster)tempObject;
                }
                else
                {
                    return null;
                }
            }
        }

        StaffMaster objStaffName;

        /// <summary>
        /// No required rule, so a record can be saved without staff; ImmediatePostData pushes edits
        /// to the object straight away.
        /// </summary>
        [ImmediatePostData]
        public StaffMaster StaffName
        {
            get
            {
                return objStaffName;
            }
            set
            {
                SetPropertyValue<StaffMaster>("StaffName", ref objStaffName, value);
            }
        }

        ERPMaster objScout;

        /// <summary>
        /// The lookup lists only ERPMaster rows whose MasterName equals 47, and a scout must be
        /// chosen before save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ScoutActivity.Scout", DefaultContexts.Save), DataSourceCriteria("MasterName = 47")]
        public ERPMaster Scout
        {
            get
            {
                return objScout;
            }
            set
            {
                SetPropertyValue<ERPMaster>("Scout", ref objScout, value);
            }
        }

        string strRemarks;
        /// <summary>
        /// Sets the stored column length for the remarks text to 4906 characters.
        /// </summary>
        [Size(4906)]
        public string Remarks
        {
            get
            {
                return strRemarks;
            }
            set
            {
                SetPropertyValue<string>("Remarks", ref strRemarks, value);
            }
        }        
    }
}
