/*
 * Defines one grade-specific rate line of an allowance/deduction and sets its effective date when
 * the line is created. The line reads its parent's CalculateOn through a calculated property.
 * Validation and appearance rules then use that value to choose whether Percentage or Formula
 * applies, and to hide the field that does not apply.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;
using DevExpress.ExpressApp;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    /// <summary>
    /// A grade can appear only once under a given allowance/deduction. Null values take part in the
    /// check, so two lines with no grade under one parent also clash.
    /// </summary>
    [DomainComponent]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique for AllowanceDeductionGrade", DefaultContexts.Save, "AllowDeduct, Grade", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Grade already added to the Selected Allowance/Deduction")]
    [NavigationItem(false)]
    [XafDefaultProperty("AllowDeduct")]
    [XafDisplayName("Allowance / Deduction Grade Details")]
    public interface IAllowanceDeductionGradeDetails
    {
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        IAllowanceDeduction AllowDeduct { get; set; }

        [RuleRequiredField("AllowanceDeductionGradeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Allowance / Deduction Grade Is Required")]
        IEMPGrade Grade { get; set; }

        DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Mirrors the parent's CalculateOn so that criteria on this object can test it directly.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [Calculated("AllowDeduct.CalculateOn")]
        eCalculateOn CalculatedOn { get; }

        /// <summary>
        /// The rules apply only when CalculatedOn is 0, 1 or 4, and they require a value from 1 to
        /// 100. When CalculatedOn is 2, 3 or 5, the field is hidden and the rules are skipped.
        /// </summary>
        [XafDisplayName("%")]
        [RuleValueComparison("GradePercentageMustBeGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, TargetCriteria = "CalculatedOn In(0,1,4)")]
        [RuleRange("GradePercentageMustBeGreaterThanZeroLess100", DefaultContexts.Save, 1, 100, TargetCriteria = "CalculatedOn In(0,1,4)")]
        [Appearance("ShowHide For GradePercentage", Criteria = "CalculatedOn In(2,3,5)", Visibility = ViewItemVisibility.Hide)]
        double Percentage { get; set; }

        /// <summary>
        /// Required and shown only when CalculatedOn is 3. The second appearance rule has no
        /// criteria, so the editor is always read-only in views.
        /// </summary>
        [RuleRequiredField("GradeFormulaIsRequired", DefaultContexts.Save, TargetCriteria = "CalculatedOn = 3", CustomMessageTemplate = "Allowance / Deduction Grade Formula Is Required")]
        [Appearance("ShowHide For GradeFormula", Criteria = "CalculatedOn <> 3", Visibility = ViewItemVisibility.Hide)]
        [Appearance("Disable For GradeFormula", Enabled = false)]
        string Formula { get; set; }
    }

    [DomainLogic(typeof(IAllowanceDeductionGradeDetails))]
    public class AllowanceDeductionGradeDetailsLogic
    {
        public static void AfterConstruction(IAllowanceDeductionGradeDetails details, IObjectSpace os)
        {
            // Date strips the time, so the default effective date is today at midnight.
            details.EffectiveDate = DateTime.Now.Date;
        }
    }
}
