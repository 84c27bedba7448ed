/*
 * Stores a due date for one fee name and one Month or Term index, within an academic year and
 * school. A save rule makes the FeeIndex, FeeName, AcademicYearId and SchoolId combination unique
 * and counts null values too, so two records with the same fee and no index also clash. New
 * instances stamp the creating user, every save stamps LastChange, and FeeNameType builds the
 * caption from the fee and the index.
 */
using System;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;
using System.ComponentModel;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace ZalroTor.Module.BusinessObjects.Settings
{
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [System.ComponentModel.DisplayName("Fee Due Setting")]
    [DefaultProperty("FeeNameType")]
    [RuleCombinationOfPropertiesIsUnique("FeeIndex+FeeName.RuleCombinationOfPropertiesIsUnique", DefaultContexts.Save, "FeeIndex, FeeName,AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    public class FeeCollectOnFinalDate : BasePersistentObject, ISchoolDependent, IAcademicYearDependent
    {
        protected IObjectSpace ObjectSpace { get; set; }
        private bool objlastdate = Captions.OverAllFeeDetail;

        public FeeCollectOnFinalDate(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Runs for newly created objects. The object space must be found first because the
            // current-user lookup below queries through it, so this needs the object to already
            // belong to an object space.
            ObjectSpace = XPObjectSpace.FindObjectSpaceByObject(this);
            UserInput = ObjectSpace.FindObject<UserAccess>(CriteriaOperator.Parse("Oid = CurrentUserId()"));
        }

        protected override void OnSaving()
        {
            // Uses local time and is set before base.OnSaving, so the stamp goes out with the rest
            // of the save.
            LastChange = DateTime.Now;
            base.OnSaving();
        }

        [RuleRequiredField("RuleRequiredField for FeeCollectOnFinalDate.FeeIndex", DefaultContexts.Save)]
        [ImmediatePostData]
        [DataSourceCriteria("constantName in ('Month','Term')")]
        public ConstantInfo FeeIndex { get; set; }

        [RuleRequiredField("RuleRequiredField for FeeCollectOnFinalDate.FeeName", DefaultContexts.Save)]
        [DataSourceCriteria("StudentWiseFee.constantName = 29 and Hide = 'false'")]
        [ImmediatePostData]
        public FeeMaster FeeName { get; set; }

        [Persistent]
        public string FeeNameType
        {
            get
            {
                string s = "";
                // Joins fee name and index description with a hyphen, e.g. "Tuition" and "April"
                // give "Tuition-April". With only one of them chosen it returns that part, and
                // with neither it returns an empty string.
                if (FeeName != null && FeeIndex != null)
                    s = FeeName.FeeName + '-' + FeeIndex.Description;
                else if (FeeName != null)
                    s = FeeName.FeeName;
                else if (FeeIndex != null)
                    s = FeeIndex.Description;
                return s;
            }
        }

        [RuleRequiredField("RuleRequiredField for FeeCollectOnFinalDate.DueDate", DefaultContexts.Save)]
        public DateTime DueDate { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public DateTime LastChange { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(true)]
        public UserAccess UserInput
        {
            get { return GetPropertyValue<UserAccess>("UserInput"); }
            set { SetPropertyValue<UserAccess>("UserInput", value); }
        }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public AcademicYearMaster AcademicYearId { get; set; }

        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId { get; set; }
    }
}
