/*
 * Stores one extra fee charged to a student as an XPO persistent record. The record holds a
 * student link, a fee picked from a filtered list, a fee type, an index constant filtered by that
 * type, and an amount. Class and section are not stored here; they are read through the student
 * link by alias, so they follow whatever student is currently set. Validation blocks saving until
 * student, fee, type, index and amount are all given. Editing FeeType posts the value at once, so
 * the FeeIndex lookup is filtered again against the new type.
 */
using System.ComponentModel;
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
    [DefaultProperty("StudentName")]
    public class ExtraFees : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppBaseObjecttopic.aspx).
        /// <summary>
        /// XPO needs this constructor; the given session owns the object for loading and saving.
        /// </summary>
        public ExtraFees(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        StudentSection objStudentName;

        /// <summary>
        /// Required on save but hidden in both list and detail views, so the generated views offer
        /// no editor for it. The association pairs it with a collection on StudentSection.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExtraFees.StudentName", DefaultContexts.Save), VisibleInListView(false), VisibleInDetailView(false), ImmediatePostData]
        [Association("ExtraFeesReferenceStudentSection")]
        public StudentSection StudentName
        {
            get
            {
                return objStudentName;
            }
            set
            {
                SetPropertyValue<StudentSection>("StudentName", ref objStudentName, value);
            }
        }

        /// <summary>
        /// Read-only: EvaluateAlias walks StudentName.ClassName, so while no student is set the
        /// result is null and the getter returns null.
        /// </summary>
        [PersistentAlias("StudentName.ClassName")]
        public ClassMaster ClassName
        {
            get
            {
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

        /// <summary>
        /// Same alias pattern as ClassName, following StudentName.SectionName; null when no student
        /// is linked.
        /// </summary>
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
                {
                    return null;
                }
            }
        }

        FeeMaster objFeeName;

        /// <summary>
        /// The lookup offers only FeeMaster records whose StudentWiseFee reference meets both
        /// conditions of the criteria.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExtraFees.FeeName", DefaultContexts.Save), DataSourceCriteria("StudentWiseFee.constantName = 29 And StudentWiseFee.ShortDesc = 'Y'")]
        public FeeMaster FeeName
        {
            get
            {
                return objFeeName;
            }
            set
            {
                SetPropertyValue<FeeMaster>("FeeName", ref objFeeName, value);
            }
        } 

        eFeeType objFeeType;

        /// <summary>
        /// ImmediatePostData sends each edit to the object right away, which lets the FeeIndex
        /// criteria below use the new type before save.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExtraFees.FeeType", DefaultContexts.Save), ImmediatePostData]
        public eFeeType FeeType
        {
            get
            {
                return objFeeType;
            }
            set
            {
                SetPropertyValue<eFeeType>("FeeType", ref objFeeType, value);
            }
        }

        ConstantInfo objFeeIndex;

        [RuleRequiredField("RuleRequiredField for ExtraFees.FeeIndex", DefaultContexts.Save), DataSourceCriteria("constantName = '@This.FeeType'")]
        public ConstantInfo FeeIndex
        {
            get
            {
                return objFeeIndex;
            }
            set
            {
                SetPropertyValue<ConstantInfo>("FeeIndex", ref objFeeIndex, value);
            }
        }

        double dblAmount;

        /// <summary>
        /// Held as a double, so the amount is a binary floating-point value.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for ExtraFees.FeeAmount", DefaultContexts.Save)]
        public double FeeAmount
        {
            get
            {
                return dblAmount;
            }
            set
            {
                SetPropertyValue<double>("FeeAmount", ref dblAmount, value);
            }
        }       
    }
}
