using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace ZalroTor.Module.BusinessObjects.Payroll
{
    [DomainComponent]
    [NavigationItem(true, GroupName = "Settings")]
    public interface IParallelDatabaseExport : IRestrictForUserDependent
    {
        bool IsParallelDatabaseDowload { get; set; }
        eDatabase DatabaseType { get; set; }
        string Service { get; set; }
        string Port { get; set; }
        string ServerName { get; set; }
        string DatabaseName { get; set; }
        string DatabaseUserName { get; set; }
        string DatabasePassword { get; set; }
        string TableName { get; set; }
        string EmployeeCode { get; set; }
        string LogDate { get; set; }
        string Direction { get; set; }
        string WorkCode { get; set; }
        bool IsReservedField1 { get; set; }
        bool IsReservedField2 { get; set; }
        string ReservedField1 { get; set; }
        string ReservedField1Value { get; set; }
        string ReservedField2 { get; set; }
        string ReservedField2Value { get; set; }
        string LogTime { get; set; }
        string LogDateTime { get; set; }
        string LogTimeFormat { get; set; }
        string LogDateTimeFormat { get; set; }
        string LogDateFormat { get; set; }
        string InValue { get; set; }
        string OutValue { get; set; }
        string SerialNumber { get; set; }
    }
}
