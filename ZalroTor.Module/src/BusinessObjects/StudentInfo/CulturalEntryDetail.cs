/*
 * Holds one agenda line of a cultural programme. It belongs to a CulturalEntryMaster through an
 * aggregated association and carries an agenda text, a programme time and an activity type from
 * the ERPMaster lookup. Its SNo is not stored by this class but is read through an alias of
 * SequentialNumber.
 */
using System;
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
    [DefaultClassOptions()]
    [NavigationItem(false)]
    public class CulturalEntryDetail : BasePersistentObject, ISupportSequentialNumber
    {
        private CulturalEntryMaster objCulturalId;
        private string strAgenda;
        private DateTime dtpProgramTime;
        private ERPMaster objActivityType;

        public CulturalEntryDetail(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Owner side of the aggregated CulturalEntryDetail collection on CulturalEntryMaster;
        /// because that collection is aggregated, details are deleted along with their master.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalEntryDetail.CulturalId", DefaultContexts.Save)]
        [Association("CulturalEntryDetailReferencesCulturalEntryMaster")]
        public CulturalEntryMaster CulturalId
        {
            get
            {
                return objCulturalId;
            }
            set
            {
                SetPropertyValue(nameof(CulturalId), ref objCulturalId, value);
            }
        }
        /// <summary>
        /// Converts the evaluated SequentialNumber with Convert.ToInt32 and falls back to 1 when
        /// the alias yields null. For example, a SequentialNumber of 3 gives SNo 3, and a null
        /// gives 1.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalEntryDetail.SNo", DefaultContexts.Save)]
        [PersistentAlias("SequentialNumber")]
        public int SNo
        {
            get
            {
                object tempObject = EvaluateAlias("SNo");
                if (tempObject != null)
                {
                    return Convert.ToInt32(tempObject);
                }
                else
                    return 1;
            }
        }

        [RuleRequiredField("RuleRequiredField for CulturalEntryDetail.Agenda", DefaultContexts.Save)]
        public string Agenda
        {
            get
            {
                return strAgenda;
            }
            set
            {
                SetPropertyValue(nameof(Agenda), ref strAgenda, value);
            }
        }

        /// <summary>
        /// A full DateTime value. No default is set in AfterConstruction, so a new detail starts at
        /// DateTime's default until a time is entered.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalEntryDetail.ProgramTime", DefaultContexts.Save)]
        public DateTime ProgramTime
        {
            get
            {
                return dtpProgramTime;
            }
            set
            {
                SetPropertyValue(nameof(ProgramTime), ref dtpProgramTime, value);
            }
        }

        /// <summary>
        /// Required; the lookup is filtered to ERPMaster rows with MasterName 16.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for CulturalEntryDetail.ActivityType", DefaultContexts.Save)]
        [DataSourceCriteria("MasterName=16")]
        public ERPMaster ActivityType
        {
            get
            {
                return objActivityType;
            }
            set
            {
                SetPropertyValue(nameof(ActivityType), ref objActivityType, value);
            }
        }
    }

}
