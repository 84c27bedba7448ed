/*
 * Internal contract that gives an object a Department lookup. The criteria on the property filters
 * its choices.
 */
using ZalroTor.Module.BusinessObjects.Master;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.Utils
{
    interface IDepartmentDependent
    {
        [DataSourceCriteria("Department =14")]
        ERPMaster Department { get; set; }
    }
}
