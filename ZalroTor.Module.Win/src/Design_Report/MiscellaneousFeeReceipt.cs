namespace ZalroTor.Module.Design_Report {
    /// <summary>
    /// Miscellaneous fee receipt of the selected receipts: the fee receipt's layout under its own title.
    /// </summary>
    public class MiscellaneousFeeReceipt : FeeReceipt {
        public MiscellaneousFeeReceipt() {
            this.lblTitle.Text = "Miscellaneous Fee Receipt";
        }
    }
}
