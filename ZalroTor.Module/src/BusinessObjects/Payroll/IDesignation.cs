/*
 * Defines a designation with a required, globally unique name and the departments it belongs to.
 */
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "School Master")]
    [VisibleInReports()]
    [XafDefaultProperty("Name")]
    [ImageName("BO_Position")]
    public interface IDesignation
    {
        [RuleRequiredField("DesignationNameIsRequired", DefaultContexts.Save, "Designation Name Is Required")]
        [RuleUniqueValue()]
        string Name { get; set; }

        /// <summary>
        /// This is the other side of IDepartment.Positions.
        /// </summary>
        IList<IDepartment> Departments { get; }
    }
}
