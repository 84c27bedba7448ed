using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace ZalroTor.Module.BusinessObjects.Master
{
    /// <summary>
    /// Accounting year, named "StartYear-EndYear". The logon creates the one that belongs to the
    /// chosen academic year when it is missing.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("School Master")]
    [System.ComponentModel.DisplayName("Finance Year")]
    [DefaultProperty("FinanceYear")]
    [RuleCriteria("RuleCriteriaObject For FinanceYearMaster.StartYear", DefaultContexts.Save, "EndYear > StartYear and EndYear-StartYear=1")]
    public class FinanceYearMaster : BaseObject
    {
        private string strFinanceYear;
        private int intStartYear;
        private int intEndYear;
        private DateTime dtStartDate;
        private DateTime dtEndDate;
        public FinanceYearMaster(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        [RuleRequiredField("RuleRequiredField for FinanceYearMaster.FinanceYear", DefaultContexts.Save)]
        [RuleUniqueValue("RuleUniqueValue for FinanceYearMaster.FinanceYear", DefaultContexts.Save)]
        public string FinanceYear
        {
            get { return strFinanceYear; }
            set { SetPropertyValue<string>("FinanceYear", ref strFinanceYear, value); }
        }
        public int StartYear
        {
            get { return intStartYear; }
            set { SetPropertyValue<int>("StartYear", ref intStartYear, value); }
        }
        public int EndYear
        {
            get { return intEndYear; }
            set { SetPropertyValue<int>("EndYear", ref intEndYear, value); }
        }
        public DateTime StartDate
        {
            get { return dtStartDate; }
            set { SetPropertyValue<DateTime>("StartDate", ref dtStartDate, value); }
        }
        public DateTime EndDate
        {
            get { return dtEndDate; }
            set { SetPropertyValue<DateTime>("EndDate", ref dtEndDate, value); }
        }
    }
}
