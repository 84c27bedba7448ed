// Excel's COM types (Microsoft.Office.Interop.Excel), which no registry serves: only the members ExportToExcel calls.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        void Quit();
    }

    public interface Workbook
    {
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
    }
}
