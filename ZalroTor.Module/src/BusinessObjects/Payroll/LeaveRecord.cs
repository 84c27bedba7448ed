/*
 * Persistent staff leave entry for a school. It holds the staff name, code, designation and grade
 * as plain text, together with the leave type and the number of days.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

using ZalroTor.Module.BusinessObjects.Master;
using ZalroTor.Module.Utils;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DefaultClassOptions]
    [DefaultProperty("StaffName")]
    public class LeaveRecord : BasePersistentObject
    {

        protected IObjectSpace ObjectSpace { get; set; }
        public LeaveRecord(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Required on save and hidden from both views, so it must be set by code.
        /// </summary>
        [RuleRequiredField]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public School SchoolId
        {
            get { return GetPropertyValue<School>("SchoolId"); }
            set { SetPropertyValue<School>("SchoolId", value); }
        }


        public string StaffName { get; set; }

        public string StaffCode { get; set; }

        public string Designation { get; set; }

        public string Grade { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Decimal, so part days such as 0.5 can be stored.
        /// </summary>
        public decimal Days { get; set; }

        public int index { get; set; }

    }
}
