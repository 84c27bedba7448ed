/*
 * Defines a department with a unique name and code, and exposes the designations and employees
 * linked to it.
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
    [ImageName("BO_Department")]
    public interface IDepartment
    {
        [RuleRequiredField("DepartmentNameIsRequired", DefaultContexts.Save, "Department Name Is Required")]
        [RuleUniqueValue()]
        string Name { get; set; }

        /// <summary>
        /// The property name is lower-case "code"; it is still required and must be unique across
        /// all departments.
        /// </summary>
        [RuleRequiredField("DepartmentCodeIsRequired", DefaultContexts.Save, "Department Code Is Required")]
        [RuleUniqueValue()]
        string code { get; set; }

        /// <summary>
        /// This list and IDesignation.Departments hold each other's type, so a department and a
        /// designation can each list the other.
        /// </summary>
        IList<IDesignation> Positions { get; }
        IList<IEmployeeMaster> Employees { get; }
    }
}
