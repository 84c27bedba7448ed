/*
 * Holds one Excel application and one workbook as COM objects in two fields. QuitExcel shuts them
 * down in order: the workbook is closed and released before the application quits. Each field is
 * then set to null, so a second call does nothing.
 */
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.TT
{
    public class ExportToExcel
    {
        #region MS Office Excelt DLL is used for this

        Microsoft.Office.Interop.Excel.Application xlExcel;
        Microsoft.Office.Interop.Excel.Workbook xlWorkBook;

        private void QuitExcel()
        {
            if (xlWorkBook != null)
            {
                try
                {
                    // Missing.Value for all three arguments leaves save-changes, file name and
                    // routing to Excel's own defaults.
                    xlWorkBook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkBook);
                }
                catch (COMException)
                {
                }

                // The field is cleared even when Close or the release threw a COMException, so the
                // old reference is not used again.
                xlWorkBook = null;
            }

            if (xlExcel != null)
            {
                try
                {
                    xlExcel.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlExcel);
                }
                catch (COMException)
                {
                }

                xlExcel = null;
            }
        }

        public void ExportExcel2(System.Windows.Forms.DataGridView dgv, string rptName, int inFirstRow, int inFirstCol, string Format)
        {
        }

        #endregion



    }
}
