/*
 * Defines a report-visible stock valuation header for a date range, whose detail rows each give
 * one item type, one movement category and a value.
 */
using System;
using System.Collections.Generic;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;

using ZalroTor.Module.BusinessObjects;
using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Design_Report.Controller
{
    [DomainComponent]
    [VisibleInReports]
    [NavigationItem(true, GroupName = "Inventory")]
    public interface IStockConsolidateValue
    {
        [ModelDefault("AllowEdit", "False")]
        string ID { get; set; }
        DateTime FromDate { get; set; }
        DateTime ToDate { get; set; }

        #region Details
        /// <summary>
        /// Details are owned by the header and cannot be added or removed through the UI, so rows
        /// must be created in code.
        /// </summary>
        [Aggregated]
        [CollectionOperationSet(AllowAdd = false, AllowRemove = false)]
        IList<IStockConsolidateValueDetail> Details { get; }
        #endregion
    }

    [DomainComponent]
    [VisibleInReports]
    [NavigationItem(false)]
    public interface IStockConsolidateValueDetail
    {
        /// <summary>
        /// Back-reference to the owning header, hidden from both views because it is implied by the
        /// parent.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        IStockConsolidateValue Master { get; set; }
        eItemType ItemType { get; set; }
        eheaderTitle Title { get; set; }
        [ModelDefault("DisplayFormat", "{0:n2}")]
        double Value { get; }
    }

    /// <summary>
    /// Members have no explicit numbers, so OpeningValue is 0 through ClosingValue 5. Inserting or
    /// reordering a member shifts the values of the members after it.
    /// </summary>
    public enum eheaderTitle
    {
        OpeningValue,
        Puchase,
        Issue,
        Return,
        Shortage,
        ClosingValue
    }
}
