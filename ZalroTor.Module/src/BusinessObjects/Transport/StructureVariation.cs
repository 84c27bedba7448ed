/*
 * Stores a transport fee variation for a class within a school and academic year: an amount, and
 * whether it adds to or subtracts from the fee. A save rule keeps each combination of class, year
 * and school unique. School and year are required but hidden from the views, so they must be
 * assigned in code.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using ZalroTor.Module.Utils;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.BusinessObjects.Transport
{
    [DefaultClassOptions]
    [NavigationItem("Transport")]
    [System.ComponentModel.DisplayName("Transport-Variation Fee")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For StructureVariation", DefaultContexts.Save, "ClassName,AcademicYearId, SchoolId", SkipNullOrEmptyValues = false)]
    public class StructureVariation : BaseObject, ISchoolDependent, IAcademicYearDependent
    {
        protected IObjectSpace ObjectSpace { get; set; }
        public StructureVariation(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        public ClassMaster ClassName { get; set; }
        /// <summary>
        /// None takes 0 implicitly, Add is 1 and Sub is -1. A new record starts at None because 0
        /// is the enum's default.
        /// </summary>
        public enum eVariationType
        {
            None,
            Add = 1,
            Sub = -1
        }

        public double Amount { get; set; }
        public eVariationType VariationType { get; set; }

        /// <summary>
        /// Required on save while hidden in both views, so it has to be set from code before
        /// validation passes.
        /// </summary>
        [RuleRequiredField("RuleRequiredField for StructureVariation.AcademicYearId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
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

        [RuleRequiredField("RuleRequiredField for StructureVariation.SchoolId", DefaultContexts.Save)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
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
    }

}
