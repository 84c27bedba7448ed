using System.Windows.Forms;

namespace ZalroTor.Module.VC
{
    /// <summary>
    /// The README's example of a caller: a receipt voucher on a form, its rows and totals read back. The ledger
    /// lists come from the accounts database that the "ConnectionString" connection string names (SQL Server).
    /// </summary>
    static class VoucherEntryExample
    {
        static string Show()
        {
            var form = new Form();
            var voucher = new VoucherEntryControl_frm { Dock = DockStyle.Fill };
            form.Controls.Add(voucher);
            voucher.LoadDefaults(2); // 1 payment, 2 receipt, 11 journal, 12 contra
            form.ShowDialog();
            string rows = "";
            for (int row = 0; row < voucher.Rowcount(); row++)
                rows += voucher.Items(0, row) + " " + voucher.Items(1, row) + " " + voucher.Items(2, row) + "\n";
            return rows + "Dr " + voucher.GetDebitTotal() + ", Cr " + voucher.GetCreditTotal();
        }
    }
}
