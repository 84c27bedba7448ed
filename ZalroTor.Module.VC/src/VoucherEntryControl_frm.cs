/*
 * Hosts a vertical list of voucher rows (`VoucherRow_frm`) and keeps their debit and credit sides
 * balanced while amounts are typed. `LoadDefaults` seeds two rows for voucher type 1, 2, 11 or 12.
 * Each row stores a ledger filter and a "Dr"/"Cr" side, and each is wired to this control's
 * handlers. When a row's amount loses focus, `AmountLostFocus_k` either appends a row holding the
 * difference on the opposite side or removes the rows past the point where the running totals
 * match. It then raises `AmountEnteredEvent`. The shared state is `vhtype` plus the child order of
 * `lcFlowLayout`, where index 0 is the first row; most methods cast every child to
 * `VoucherRow_frm` and read rows 0 and 1 by position.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors;

namespace ZalroTor.Module.VC
{
    /// <summary>
    /// Only the panel is built here; every voucher row is added at run time, and the column
    /// accessors address rows by their child index in the panel.
    /// </summary>
    [DesignerGenerated()]
    public class VoucherEntryControl_frm : XtraUserControl
    {
        /// <summary>
        /// Designer container released in `Dispose`; no control built in `InitializeComponent` is
        /// placed in it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Signature of `AmountEnteredEvent`, which this control raises with itself as the argument
        /// after handling an amount change.
        /// </summary>
        public delegate void AmountEnteredEventEventHandler(object e);

        public delegate void ItemAddedEventHandler(object e);

        /// <summary>
        /// Voucher type code set by `LoadDefaults`. New rows receive it, and it picks the ledger
        /// filter for every added row; a code other than 1, 2, 11 or 12 adds no seed rows and loads
        /// no ledger list on rows added later.
        /// </summary>
        public byte vhtype;
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // class release the panel and the other child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one `FlowLayoutPanel` docked to fill the control with auto-scroll on, so rows
        /// added later stack in order and scroll once they overflow the control's height.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lcFlowLayout = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // lcFlowLayout
            // 
            lcFlowLayout.AutoScroll = true;
            lcFlowLayout.Dock = DockStyle.Fill;
            lcFlowLayout.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            lcFlowLayout.Location = new Point(0, 0);
            lcFlowLayout.Name = "lcFlowLayout";
            lcFlowLayout.Size = new Size(619, 320);
            lcFlowLayout.TabIndex = 0;
            // 
            // VoucherEntryControl_frm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lcFlowLayout);
            Name = "VoucherEntryControl_frm";
            Size = new Size(619, 320);
            ResumeLayout(false);
        }

        private FlowLayoutPanel _lcFlowLayout;

        /// <summary>
        /// The setter is marked Synchronized, so assignments lock on this instance; the getter
        /// takes no lock.
        /// </summary>
        internal virtual FlowLayoutPanel lcFlowLayout
        {
            get
            {
                return _lcFlowLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lcFlowLayout = value;
            }
        }

        /// <summary>
        /// Only the empty panel exists after construction; `LoadDefaults` or `ClearFrom` must run
        /// before any amount handler fires, because that handler reads rows 0 and 1 directly.
        /// </summary>
        public VoucherEntryControl_frm()
        {
            InitializeComponent();
        }

        public event AmountEnteredEventEventHandler AmountEnteredEvent;
        public event ItemAddedEventHandler ItemAdded;

        /// <summary>
        /// Appends two rows for the given type without clearing the existing ones, so a second call
        /// leaves four rows; `ClearFrom` removes them first. The first row's side is fixed and
        /// disabled, and the second row's side stays editable.
        /// </summary>
        public void LoadDefaults(byte VoucherNumber)
        {
            vhtype = VoucherNumber;
            // Type 1: the first row lists ledgers outside the cash and bank groups as a fixed
            // "Dr"; the second row lists cash and bank ledgers as "Cr" with an empty ledger name.
            if (vhtype == 1) // payemnt
            {
                var firstRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm first = firstRow;
                first.LoadLedgersList("GroupName In (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                first.LedgerSQLStr = "GroupName In (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                first.cboCrDr.Text = "Dr";
                first.cboCrDr.Enabled = false;
                lcFlowLayout.Controls.Add(firstRow);
                first = null;
                var secondRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm second = secondRow;
                second.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                second.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                second.cboLedgerName.Text = string.Empty;
                second.cboCrDr.Text = "Cr";
                second.cboCrDr.Enabled = true;
                lcFlowLayout.Controls.Add(secondRow);
                second = null;
                // Both rows report to the same handlers, which locate the sender by its index in
                // the panel.
                firstRow.AmountLostFocus += AmountLostFocus_k;
                secondRow.AmountLostFocus += AmountLostFocus_k;
                firstRow.ItemAddedEvent += LoadItemEvent;
                secondRow.ItemAddedEvent += LoadItemEvent;
            }
            else if (vhtype == 2) // receipt
            {
                // Type 2 mirrors type 1 with the sides swapped: a fixed "Cr" row for ledgers
                // outside cash and bank, then a cash or bank "Dr" row.
                var firstRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm first = firstRow;
                first.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                first.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                first.cboCrDr.Text = "Cr";
                first.cboCrDr.Enabled = false;
                lcFlowLayout.Controls.Add(firstRow);
                first = null;
                var secondRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm second = secondRow;
                second.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                second.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                second.cboCrDr.Text = "Dr";
                second.cboLedgerName.Text = string.Empty;
                second.cboCrDr.Enabled = true;
                lcFlowLayout.Controls.Add(secondRow);
                second = null;
                firstRow.AmountLostFocus += AmountLostFocus_k;
                secondRow.AmountLostFocus += AmountLostFocus_k;
                secondRow.ItemAddedEvent += LoadItemEvent;
                firstRow.ItemAddedEvent += LoadItemEvent;
            }
            else if (vhtype == 12) // contra
            {
                // Type 12 restricts both rows to cash and bank ledgers: a fixed "Cr" first row and
                // an editable "Dr" second row.
                var firstRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm first = firstRow;
                first.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                first.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                first.cboCrDr.Text = "Cr";
                first.cboCrDr.Enabled = false;
                lcFlowLayout.Controls.Add(firstRow);
                first = null;
                var secondRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm second = secondRow;
                second.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                second.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                second.cboCrDr.Text = "Dr";
                second.cboCrDr.Enabled = true;
                lcFlowLayout.Controls.Add(secondRow);
                second = null;
                firstRow.AmountLostFocus += AmountLostFocus_k;
                secondRow.AmountLostFocus += AmountLostFocus_k;
                secondRow.ItemAddedEvent += LoadItemEvent;
                firstRow.ItemAddedEvent += LoadItemEvent;
            }
            else if (vhtype == 11) // journal
            {
                // Type 11 restricts both rows to ledgers outside cash and bank: a fixed "Dr" first
                // row and an editable "Cr" second row.
                var firstRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm first = firstRow;
                first.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                first.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                first.cboCrDr.Text = "Dr";
                first.cboCrDr.Enabled = false;
                lcFlowLayout.Controls.Add(firstRow);
                first = null;
                var secondRow = new VoucherRow_frm(vhtype, 0);
                VoucherRow_frm second = secondRow;
                second.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                second.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                second.cboCrDr.Text = "Cr";
                second.cboCrDr.Enabled = true;
                lcFlowLayout.Controls.Add(secondRow);
                second = null;
                firstRow.AmountLostFocus += AmountLostFocus_k;
                secondRow.AmountLostFocus += AmountLostFocus_k;
                firstRow.ItemAddedEvent += LoadItemEvent;
                secondRow.ItemAddedEvent += LoadItemEvent;
            }
        }

        public void AmountLostFocus_k(double Amount, ref object mainobj, ref object amtobj)
        {
            double dblCredit, dblDebit;
            // First row: when row 1's amount is still zero it copies row 0's amount text into row
            // 1 and drops every row from index 2 onward; a nonzero row 1 is left untouched.
            if (lcFlowLayout.Controls.IndexOf((Control)mainobj) == 0)
            {
                if (Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[1]).txtAmount.Text) == 0.0)
                {
                    ((VoucherRow_frm)lcFlowLayout.Controls[1]).txtAmount.Text = ((VoucherRow_frm)lcFlowLayout.Controls[0]).txtAmount.Text;
                    DeleteControlsFrom(2);
                }
            }
            else if (lcFlowLayout.Controls.IndexOf((Control)mainobj) == 1 & lcFlowLayout.Controls.Count == 2)
            {
                // Second of exactly two rows: each row's amount is added to the debit or credit
                // total according to its side, where any side other than exactly "Dr" counts as
                // credit.
                dblCredit = 0.0;
                dblDebit = 0.0;
                // Here and in the later loop, the comparison with "Dr" is binary, so it is
                // case-sensitive.
                if (Operators.CompareString(((VoucherRow_frm)lcFlowLayout.Controls[1]).cboCrDr.Text, "Dr", false) == 0)
                    dblDebit = Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[1]).txtAmount.Text);
                else
                    dblCredit = Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[1]).txtAmount.Text);
                if (Operators.CompareString(((VoucherRow_frm)lcFlowLayout.Controls[0]).cboCrDr.Text, "Dr", false) == 0)
                    dblDebit += Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[0]).txtAmount.Text);
                else
                    dblCredit += Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[0]).txtAmount.Text);
                // Example: row 0 "Dr" 500 and row 1 "Cr" 300 give debit 500 and credit 300, so a
                // "Cr" row for 200 is appended; equal totals add nothing.
                if (dblCredit != dblDebit)
                {
                    var newRow = new VoucherRow_frm(vhtype, 0);
                    VoucherRow_frm row = newRow;
                    // The appended row takes the side opposite the larger total. Its ledger filter
                    // depends on `vhtype` and that side: a "Cr" row lists cash and bank ledgers
                    // for types 1 and 12, and a "Dr" row lists them for types 2 and 12.
                    if (dblDebit > dblCredit)
                    {
                        if (vhtype == 1 | vhtype == 12)
                        {
                            row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                            row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                        }
                        else if (vhtype == 2 | vhtype == 11)
                        {
                            row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                            row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                        }

                        row.cboCrDr.Text = "Cr";
                        row.txtAmount.Text = Conversions.ToString(dblDebit - dblCredit);
                    }
                    else
                    {
                        if (vhtype == 1 | vhtype == 11)
                        {
                            row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                            row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                        }
                        else if (vhtype == 2 | vhtype == 12)
                        {
                            row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                            row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                        }

                        row.cboCrDr.Text = "Dr";
                        row.txtAmount.Text = Conversions.ToString(dblCredit - dblDebit);
                    }

                    row.cboCrDr.Enabled = true;
                    // Focus moves to the side box first, then to the newly appended row, which is
                    // the last child of the panel.
                    row.cboCrDr.Focus();
                    lcFlowLayout.Controls.Add(newRow);
                    newRow.AmountLostFocus += AmountLostFocus_k;
                    newRow.ItemAddedEvent += LoadItemEvent;
                    row = null;
                    lcFlowLayout.Controls[lcFlowLayout.Controls.Count - 1].Focus();
                }
            }
            else
            {
                // Any other row: a zero amount ends the handler at once, without raising
                // `AmountEnteredEvent`.
                if (Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[lcFlowLayout.Controls.IndexOf((Control)mainobj)]).txtAmount.Text) == 0.0)
                    return;
                dblCredit = 0.0;
                dblDebit = 0.0;
                var GoToCreation = true;

                // Running totals are built row by row from the top. Example: "Dr" 500, "Cr" 300,
                // "Cr" 200, "Cr" 50 first balances at index 2, so the 50 row is removed. A zero
                // amount in row 0 balances at index 0 and removes every later row.
                for (int i = 0, loopTo = lcFlowLayout.Controls.Count - 1; i <= loopTo; i++)
                {
                    if (Operators.CompareString(((VoucherRow_frm)lcFlowLayout.Controls[i]).cboCrDr.Text, "Dr", false) == 0)
                        dblDebit += Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[i]).txtAmount.Text);
                    else
                        dblCredit += Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[i]).txtAmount.Text);
                    // The doubles are compared as decimals; that conversion rounds to 15
                    // significant digits, so a sum such as 0.1 + 0.2 matches 0.3.
                    if (Convert.ToDecimal(dblDebit) == Convert.ToDecimal(dblCredit))
                    {
                        DeleteControlsFrom(i + 1);
                        GoToCreation = false;
                        break;
                    }
                }

                if (GoToCreation)
                {
                    // No balance point was found. A row is appended only when the edited row is
                    // the last one, so editing a middle row never adds rows.
                    if (lcFlowLayout.Controls.IndexOf((Control)mainobj) < lcFlowLayout.Controls.Count - 1)
                        return;
                    // A row is appended only when no row has a zero amount, so a blank balancing
                    // row blocks a second one. The full totals from the loop give the difference
                    // and its side, using the same filter rules as the two-row case.
                    if (!CheckIfEmpty())
                    {
                        var newRow = new VoucherRow_frm(vhtype, 0);
                        VoucherRow_frm row = newRow;
                        if (dblDebit > dblCredit)
                        {
                            if (vhtype == 1 | vhtype == 12)
                            {
                                row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                                row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                            }
                            else if (vhtype == 2 | vhtype == 11)
                            {
                                row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                                row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                            }

                            row.cboCrDr.Text = "Cr";
                            row.txtAmount.Text = Conversions.ToString(dblDebit - dblCredit);
                        }
                        else
                        {
                            if (vhtype == 1 | vhtype == 11)
                            {
                                row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                                row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
                            }
                            else if (vhtype == 2 | vhtype == 12)
                            {
                                row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                                row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
                            }

                            row.cboCrDr.Text = "Dr";
                            row.txtAmount.Text = Conversions.ToString(dblCredit - dblDebit);
                        }

                        row.cboCrDr.Enabled = true;
                        lcFlowLayout.Controls.Add(newRow);
                        newRow.AmountLostFocus += AmountLostFocus_k;
                        newRow.ItemAddedEvent += LoadItemEvent;
                        row = null;
                        lcFlowLayout.Controls[lcFlowLayout.Controls.Count - 1].Focus();
                    }
                }

                // After trimming, focus leaves this control for the next tab stop in the top-level
                // container.
                if (!GoToCreation)
                    TopLevelControl.SelectNextControl(this, true, true, true, true);
            }

            // Every path that reaches this point raises the event, including the first-row case
            // when nothing changed; the early returns above skip it.
            var handler = AmountEnteredEvent;
            if (handler != null)
                handler(this);
        }

        public void FindTotals()
        {
            // Writes the totals into controls with these exact keys on the parent form. The string
            // indexer searches only the form's direct children, and a missing key or the absence
            // of a parent form causes a null dereference.
            ParentForm.Controls["txtDebitTotal"].Text = Conversions.ToString(GetDebitTotal());
            ParentForm.Controls["txtcreditTotal"].Text = Conversions.ToString(GetCreditTotal());
        }

        public double GetDebitTotal()
        {
            double dblDebitTotal = 0.0;
            for (int i = 0, loopTo = lcFlowLayout.Controls.Count - 1; i <= loopTo; i++)
            {
                // A row counts toward the debit total only when its side is exactly "Dr" and its
                // ledger name is longer than one character, so rows with a blank ledger are left
                // out.
                if (Operators.CompareString(((VoucherRow_frm)lcFlowLayout.Controls[i]).cboCrDr.Text, "Dr", false) == 0 & ((VoucherRow_frm)lcFlowLayout.Controls[i]).cboLedgerName.Text.Length > 1)
                    dblDebitTotal += Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[i]).txtAmount.Text);
            }

            return dblDebitTotal;
        }

        public double GetCreditTotal()
        {
            double dblCreditTotal = 0.0;
            for (int i = 0, loopTo = lcFlowLayout.Controls.Count - 1; i <= loopTo; i++)
            {
                // Same rule for credit: the side must be exactly "Cr", so a side holding any other
                // text falls into neither total.
                if (Operators.CompareString(((VoucherRow_frm)lcFlowLayout.Controls[i]).cboCrDr.Text, "Cr", false) == 0 & ((VoucherRow_frm)lcFlowLayout.Controls[i]).cboLedgerName.Text.Length > 1)
                    dblCreditTotal += Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[i]).txtAmount.Text);
            }

            return dblCreditTotal;
        }

        /// <summary>
        /// Removes rows from index `Fromno` to the end by deleting at the same index repeatedly,
        /// since each removal shifts later rows down. Example: 5 rows with `Fromno` 2 gives three
        /// removals and leaves rows 0 and 1. An index past the end removes nothing.
        /// </summary>
        public void DeleteControlsFrom(int Fromno)
        {
            int startIndex = Fromno;
            int lastIndex = lcFlowLayout.Controls.Count - 1;
            for (int i = startIndex; i <= lastIndex; i++)
            {
                try
                {
                    // Any exception from a removal is recorded and then cleared, and the loop
                    // continues.
                    lcFlowLayout.Controls.RemoveAt(Fromno);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        public bool CheckIfEmpty()
        {
            var booltoRet = false;
            for (int i = 0, loopTo = lcFlowLayout.Controls.Count - 1; i <= loopTo; i++)
            {
                // Returns true as soon as any row's amount parses to zero; with no rows the result
                // is false.
                if (Conversions.ToDouble(((VoucherRow_frm)lcFlowLayout.Controls[i]).txtAmount.Text) == 0.0)
                {
                    booltoRet = true;
                    break;
                }
            }

            return booltoRet;
        }

        /// <summary>
        /// Column 0 is the side, 1 the ledger name and 2 the amount. Reading always returns an
        /// empty string. Writing to another column does nothing, and an out-of-range row is
        /// swallowed.
        /// </summary>
        public string this[int col, int row]
        {
            get
            {
                return "";
            }

            set
            {
                try
                {
                    switch (col)
                    {
                        case 0:
                            {
                                ((VoucherRow_frm)lcFlowLayout.Controls[row]).cboCrDr.Text = value;
                                break;
                            }

                        case 1:
                            {
                                ((VoucherRow_frm)lcFlowLayout.Controls[row]).cboLedgerName.Text = value;
                                break;
                            }

                        case 2:
                            {
                                ((VoucherRow_frm)lcFlowLayout.Controls[row]).txtAmount.Text = value;
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Read counterpart of the indexer, using the same column numbers; an unknown column or a
        /// failed lookup returns an empty string.
        /// </summary>
        public string Items(int col, int row)
        {
            try
            {
                switch (col)
                {
                    case 0:
                        {
                            return ((VoucherRow_frm)lcFlowLayout.Controls[row]).cboCrDr.Text;
                        }

                    case 1:
                        {
                            return ((VoucherRow_frm)lcFlowLayout.Controls[row]).cboLedgerName.Text;
                        }

                    case 2:
                        {
                            return ((VoucherRow_frm)lcFlowLayout.Controls[row]).txtAmount.Text;
                        }

                    default:
                        {
                            return "";
                        }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "";
            }
        }

        public int Rowcount()
        {
            return lcFlowLayout.Controls.Count;
        }

        /// <summary>
        /// Removes every row, then reseeds with the given type, which also replaces `vhtype`.
        /// </summary>
        public void ClearFrom(byte LoadVoucherType)
        {
            DeleteControlsFrom(0);
            LoadDefaults(LoadVoucherType);
        }

        /// <summary>
        /// Appends an editable "Cr" row with the filter for the current `vhtype`. Types 1 and 12
        /// list cash and bank ledgers, and types 2 and 11 list the others. The method returns the
        /// new row's index.
        /// </summary>
        public int AddRow()
        {
            var newRow = new VoucherRow_frm(vhtype, 0);
            VoucherRow_frm row = newRow;

            if (vhtype == 1 | vhtype == 12)
            {
                row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))");
                row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] In('Cash Accounts', 'Bank Accounts'))";
            }
            else if (vhtype == 2 | vhtype == 11)
            {
                row.LoadLedgersList("GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))");
                row.LedgerSQLStr = "GroupName in (Select Oid From AccountGroup Where [GroupName] Not In('Cash Accounts', 'Bank Accounts'))";
            }

            row.cboCrDr.Text = "Cr";
            row.cboCrDr.Enabled = true;
            lcFlowLayout.Controls.Add(newRow);
            newRow.AmountLostFocus += AmountLostFocus_k;
            newRow.ItemAddedEvent += LoadItemEvent;
            return lcFlowLayout.Controls.Count - 1;
        }

        public void DeleteRowAt(int ctrlindex)
        {
            try
            {
                // An out-of-range index throws here; the exception is recorded, cleared and
                // otherwise ignored.
                lcFlowLayout.Controls.RemoveAt(ctrlindex);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Handles a row's `ItemAddedEvent` by reloading that row's ledger list from its own stored
        /// filter, so the row keeps the filter it was created with. The sender is located through
        /// its index in the panel.
        /// </summary>
        public void LoadItemEvent(object e)
        {
            ((VoucherRow_frm)lcFlowLayout.Controls[lcFlowLayout.Controls.IndexOf((Control)e)]).LoadLedgersList(((VoucherRow_frm)lcFlowLayout.Controls[lcFlowLayout.Controls.IndexOf((Control)e)]).LedgerSQLStr);
        }
    }
}
