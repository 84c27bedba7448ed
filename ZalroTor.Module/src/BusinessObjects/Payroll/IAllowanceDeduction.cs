/*
 * Defines the persisted allowance/deduction master used to build payroll structure, one set per
 * school, and the logic that numbers each new record. XAF implements the interface at runtime, and
 * its validation attributes run on save. Each record owns a list of per-grade detail rows, whose
 * own rules read this record's CalculateOn. The boolean flags mark which statutory or salary
 * totals the component feeds, and several are hidden from the list view to keep it narrow.
 */
using System;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// The three uniqueness rules are scoped by SchoolId, so two schools may reuse the same Index,
    /// Name or ShortName. Because SkipNullOrEmptyValues is false, empty values also count, so a
    /// second unnamed record in one school fails on save.
    /// </summary>
    [DomainComponent]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for Index", DefaultContexts.Save, "Index, SchoolId", SkipNullOrEmptyValues = false)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for AllowanceDeductName", DefaultContexts.Save, "Name, SchoolId", SkipNullOrEmptyValues = false)]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for AllowanceDeductShortName", DefaultContexts.Save, "ShortName, SchoolId", SkipNullOrEmptyValues = false)]
    [NavigationItem(true, GroupName = "Payroll Structure")]
    [XafDefaultProperty("Name")]
    [XafDisplayName("Allowance / Deduction")]
    [VisibleInReports()]
    public interface IAllowanceDeduction : ISchoolDependent, IRestrictForUserDependent
    {
        [RuleRequiredField]
        int Index { get; set; }

        [RuleRequiredField("AllowanceDeductionNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Allowance / Deduction Name Is Required")]
        string Name { get; set; }

        [RuleRequiredField("AllowanceDeductionShortNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Allowance / Deduction Short Name Is Required")]
        string ShortName { get; set; }

        eAllowDeductType Type { get; set; }
        /// <summary>
        /// CalculateOn is copied into each grade detail's CalculatedOn, which decides whether that
        /// detail needs a percentage or a formula.
        /// </summary>
        eCalculateOn CalculateOn { get; set; }

        /// <summary>
        /// EffectInSalary is hidden from both list and detail views, so users cannot edit it
        /// through the generated views.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        bool EffectInSalary { get; set; }

        [VisibleInListView(false)]
        bool EffectInPT { get; set; }

        [VisibleInListView(false)]
        bool EffectInPF { get; set; }

        [VisibleInListView(false)]
        bool EffectInESI { get; set; }

        [VisibleInListView(false)]
        bool EffectInOverTime { get; set; }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        bool EffectInExtraDays { get; set; }

        [VisibleInListView(false)]
        bool EffectInGratuity { get; set; }

        [VisibleInListView(false)]
        bool EffectInBonus { get; set; }

        [VisibleInListView(false)]
        bool EffectInFNF { get; set; }

        [VisibleInListView(false)]
        bool IsIncentive { get; set; }

        [VisibleInListView(false)]
        bool IsAttendanceAllowance { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is Basic")]
        bool IsBasicSalary { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is Gross")]
        bool IsGrossSalary { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is CTC")]
        bool IsCTC { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is OT")]
        bool IsOT { get; set; }

        [VisibleInListView(false)]
        bool IsExtraWages { get; set; }

        /// <summary>
        /// Evaluated by the data layer from the two flags, so it is true when either IsGrossSalary
        /// or IsCTC is set. It has no setter and cannot be assigned.
        /// </summary>
        [Calculated("IsGrossSalary = 1 Or IsCTC = 1")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        bool IsTotalVariable { get; }

        [VisibleInListView(false)]
        [XafDisplayName("Day Calc. Eligible")]
        bool DayCalcEligible { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is PF")]
        bool IsPF { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is PT")]
        bool IsPT { get; set; }

        [VisibleInListView(false)]
        [XafDisplayName("Is ESI")]
        bool IsESI { get; set; }

        [VisibleInListView(false)]
        bool IsAdjustment { get; set; }

        /// <summary>
        /// Aggregated makes the grade details part of this record, so they are edited inside it and
        /// deleted with it.
        /// </summary>
        [Aggregated]
        IList<IAllowanceDeductionGradeDetails> AllowanceDeductionGradeDetails { get; }
    }

    [DomainLogic(typeof(IAllowanceDeduction))]
    public class AllowanceDeductionLogic
    {
        /// <summary>
        /// XAF calls this once when a new record is created, before the user edits it, to give the
        /// record its starting Index.
        /// </summary>
        public static void AfterConstruction(IAllowanceDeduction allowance, IObjectSpace os)
        {
            // Index runs per school: the highest Index so far plus one.
            Session session = ((XPObjectSpace)os).Session;
            // Max runs only over rows whose SchoolId matches the new record's current SchoolId.
            // When there are no such rows, Max yields null, Convert.ToInt32 turns that into 0, and
            // the first Index is 1. With Index values 1, 2 and 5 already saved, the new record
            // gets 6.
            object objMax = session.Evaluate<IAllowanceDeduction>(CriteriaOperator.Parse("Max(Index)"), CriteriaOperator.Parse("SchoolId=?", allowance.SchoolId));
            allowance.Index = Convert.ToInt32(objMax) + 1;
        }
    }
}
