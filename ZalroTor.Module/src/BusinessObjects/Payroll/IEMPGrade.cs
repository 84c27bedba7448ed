/*
 * Defines the employee grade master and its logic. Each grade has a sequence-based serial number
 * and code, a name unique per school, a level and either a fixed basic salary or a basic
 * percentage of gross. IsBasicOnGross switches between the two: appearance rules hide the field
 * that does not apply, and validation rules check only the one that does. The logic class supplies
 * the read-only Code and clears the field that no longer applies when the switch changes.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    [VisibleInReports()]
    [ImageName("BO_State")]
    [RuleCombinationOfPropertiesIsUnique("RuleCombinationOfPropertiesIsUnique For GradeMaster.Name", DefaultContexts.Save, "Name, SchoolId", SkipNullOrEmptyValues = false)]
    public interface IEMPGrade : ISchoolDependent, IRestrictForUserDependent, IUserFriendlyIdDomainComponent, ISupportSequentialNumber
    {
        /// <summary>
        /// Calculated from the sequential number and hidden from the detail view.
        /// </summary>
        [Calculated("ToInt(SequentialNumber)")]
        [VisibleInDetailView(false)]
        [XafDisplayName("S No")]
        int SNo { get; }

        /// <summary>
        /// Code has no setter; its value comes from GradeMasterLogic.Get_Code.
        /// </summary>
        [RuleRequiredField("GradeCodeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Code Is Required")]
        string Code { get; }

        [RuleRequiredField("GradeNameIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Name Is Required")]
        string Name { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Description { get; set; }

        [RuleRequiredField("GradeLevelIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Level Is Required")]
        [ToolTip("Insert Garde Level like '01', '02'")]
        string Level { get; set; }

        /// <summary>
        /// The rule is targeted only at negative values, so 0 and any positive amount pass, and -1
        /// fails with the given message.
        /// </summary>
        [RuleValueComparison("GradeGovtMinBasicGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThanOrEqual, 0, "Govt. minimum basic salary must be greater than or equal 0", TargetCriteria = "GovtMinBasic < 0")]
        decimal GovtMinBasic { get; set; }

        bool IsBasicOnGross { get; set; }

        /// <summary>
        /// Applies only when IsBasicOnGross is false; the salary must then be set and above 0, and
        /// the field is hidden when the flag is true.
        /// </summary>
        [RuleRequiredField("GradeBasicSalaryIsRequired", DefaultContexts.Save, TargetCriteria = "IsBasicOnGross = 0" , CustomMessageTemplate = "Basic Salary Is Required")]
        [Appearance("ShowBasicSalary", Criteria = "IsBasicOnGross = 1", Visibility = ViewItemVisibility.Hide)]
        [RuleValueComparison("GradeBasicSalaryGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, "Basic Salary must be greater than 0", TargetCriteria = "IsBasicOnGross = 0")]
        decimal BasicSalary { get; set; }

        /// <summary>
        /// The mirror case: shown and checked only when IsBasicOnGross is true, and it must then be
        /// from 1 to 100.
        /// </summary>
        [Appearance("ShowPerBasicIfApplicable", Criteria = "IsBasicOnGross = 0", Visibility = ViewItemVisibility.Hide)]
        [XafDisplayName("Basic %")]
        [RuleValueComparison("GradeBasicPerGreaterThanZero", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, "Basic Percentage on Gross must be greater than 0", TargetCriteria = "IsBasicOnGross = 1")]
        [RuleRange("GradePerBasicMustbeZeroTo100", DefaultContexts.Save, 1, 100, "Basic Percentage on Gross must be in range for 1 to 100", TargetCriteria = "IsBasicOnGross = 1")]
        double PerBasic { get; set; }  
    }

    [DomainLogic(typeof(IEMPGrade))]
    public class GradeMasterLogic
    {
        /// <summary>
        /// Concatenating the string and the char gives "EG/". A sequential number of 7 becomes
        /// "EG/0007". PadLeft never truncates, so 12345 stays "EG/12345".
        /// </summary>
        public static string Get_Code(IEMPGrade grade)
        {
            return "EG" + '/' + grade.SequentialNumber.ToString().PadLeft(4, '0');
        }
        /// <summary>
        /// XAF runs this after IsBasicOnGross changes. Switching to gross sets BasicSalary to 0, so
        /// PerBasic, which is then checked against the 1–100 range, must be filled before save.
        /// </summary>
        public static void AfterChange_IsBasicOnGross(IEMPGrade grade)
        {
            // Only one of the two basic-pay fields applies; the hidden one is cleared.
            if (grade.IsBasicOnGross)
                grade.BasicSalary = 0;
            else
                grade.PerBasic = 0;
        }
    }
}
