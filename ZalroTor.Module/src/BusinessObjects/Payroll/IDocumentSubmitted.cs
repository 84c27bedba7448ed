/*
 * Records one document submitted by an employee as an attached file with comments, shown only
 * within that employee.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(false)]
    [VisibleInReports()]
    [ImageName("BO_FileAttachment")]
    public interface IDocumentSubmitted
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        IEmployeeMaster EmployeeMaster { get; set; }

        /// <summary>
        /// Aggregated makes the file data owned by this row, so it is deleted with the row.
        /// ExpandObjectMembers.Never shows it as one file editor rather than expanding the file's
        /// own fields.
        /// </summary>
        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        DevExpress.Persistent.BaseImpl.FileData DocumentPath { get; set; }

        [DevExpress.Xpo.Size(DevExpress.Xpo.SizeAttribute.Unlimited)]
        string Comments { get; set; }
    }
}
