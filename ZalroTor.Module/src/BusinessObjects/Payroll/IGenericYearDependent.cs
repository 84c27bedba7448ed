/*
 * Provides a non-persistent base interface that adds a hidden YearId link to an IGenericYear for
 * the components that inherit it.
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
    [NonPersistentDc]
    public interface IGenericYearDependent
    {
        /// <summary>
        /// YearId is hidden from both views, so code has to assign it.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        IGenericYear YearId { get; set; }
    }
}
