/*
 * Declares a named employee type with a prefix as an XAF domain component under "School Master".
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.Records;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DevExpress.ExpressApp.DC.DomainComponent]
    [NavigationItem(true,GroupName = "School Master")]
    [ImageName("BO_Category")]
    [VisibleInReports(true)]
    public interface IEmployeeType
    {
        /// <summary>
        /// Name and Prefix are each required and must be unique across all stored employee types.
        /// </summary>
        [RuleRequiredField("EmployeeTypeIsRequired", DefaultContexts.Save, CustomMessageTemplate = "EmployeeType Is Required")]
        [RuleUniqueValue]
        string Name { get; set; }
        [RuleRequiredField("EmployeeTypePrefixIsRequired", DefaultContexts.Save, CustomMessageTemplate = "Prefix Is Required")]
        [RuleUniqueValue]
        string Prefix { get; set; }
    }
}
