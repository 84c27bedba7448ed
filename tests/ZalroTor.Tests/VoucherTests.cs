using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalroTor.Module.VC;

namespace ZalroTor.Tests
{
    public class VoucherTests
    {
        // Leaving the amount of the second of two unbalanced rows adds a row on the lighter side
        // for the difference; only rows with a ledger name count in the totals.
        [Fact]
        public void UnbalancedPairGetsBalancingRowAndTotalsCountOnlyRowsWithLedger()
        {
            var voucher = new VoucherEntryControl_frm();
            voucher.AddRow();
            voucher.AddRow();
            voucher[0, 0] = "Dr"; voucher[1, 0] = "Fees Account"; voucher[2, 0] = "500";
            voucher[0, 1] = "Cr"; voucher[1, 1] = "Cash"; voucher[2, 1] = "300";

            object row = voucher.Controls.OfType<FlowLayoutPanel>().Single().Controls[1];
            object amount = null;
            voucher.AmountLostFocus_k(300, ref row, ref amount);

            Assert.Equal(3, voucher.Rowcount());
            Assert.Equal("Cr", voucher.Items(0, 2));
            Assert.Equal("200", voucher.Items(2, 2));
            Assert.Equal(500.0, voucher.GetDebitTotal());
            Assert.Equal(300.0, voucher.GetCreditTotal());
        }

        // On a form, two debits of 0.1 and 0.2 balanced by a credit of 0.3: leaving the last amount adds no balancing row.
        [Fact]
        public void DecimalAmountsThatBalanceGetNoBalancingRow()
        {
            var voucher = new VoucherEntryControl_frm();
            new Form().Controls.Add(voucher);
            voucher.AddRow();
            voucher.AddRow();
            voucher.AddRow();
            voucher[0, 0] = "Dr"; voucher[1, 0] = "Fees Account"; voucher[2, 0] = "0.1";
            voucher[0, 1] = "Dr"; voucher[1, 1] = "Fees Account"; voucher[2, 1] = "0.2";
            voucher[0, 2] = "Cr"; voucher[1, 2] = "Cash"; voucher[2, 2] = "0.3";

            object row = voucher.Controls.OfType<FlowLayoutPanel>().Single().Controls[2];
            object amount = null;
            voucher.AmountLostFocus_k(0.3, ref row, ref amount);

            Assert.Equal(3, voucher.Rowcount());
        }
    }
}
