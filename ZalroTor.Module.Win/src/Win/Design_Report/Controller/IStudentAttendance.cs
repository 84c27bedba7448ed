/*
 * Defines a report-visible daily attendance header whose read-only detail rows hold roll, present,
 * absent and leave figures per class and section.
 */
using System;
using System.Collections.Generic;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;

using ZalroTor.Module.BusinessObjects.Master;

namespace ZalroTor.Module.Win.Design_Report.Controller
{
    [DomainComponent]
    [VisibleInReports]
    [NavigationItem(true, GroupName = "Student Attendance")]
    public interface IStudentAttendance
    {
        [ModelDefault("AllowEdit", "False")]
        string ID { get; set; }
        DateTime Date { get; set; }

        #region Details
        /// <summary>
        /// Owned rows that the UI cannot add or remove, so they are created in code for each class
        /// and section.
        /// </summary>
        [Aggregated]
        [CollectionOperationSet(AllowAdd = false, AllowRemove = false)]
        IList<IStudentAttendanceDetail> Details { get; }
        #endregion
    }

    [DomainComponent]
    [VisibleInReports]
    [NavigationItem(false)]
    public interface IStudentAttendanceDetail
    {
        /// <summary>
        /// Hidden link back to the owning attendance header.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        IStudentAttendance Master { get; set; }
        ClassMaster ClassName { get; set; }
        SectionMaster SectionName { get; set; }
        /// <summary>
        /// The four figures have no setters, so the UI can only display them.
        /// </summary>
        double NoonRoll { get; }
        double Present { get; }
        double Absent { get; }
        double Leave { get; }
    }
}
