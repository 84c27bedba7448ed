/*
 * Builds one entry row of a voucher: a Cr/Dr selector, a ledger combo, an amount box and a
 * current-balance label, laid out in two rows of a table. InitializeComponent creates the controls
 * and assigns them through internal properties whose setters attach the event handlers, so the row
 * reacts from the moment it is constructed. LoadLedgersList fills the ledger combo through
 * clsModules, and each change of ledger selection asks clsModules for that ledger's balance and
 * writes it into the label. Choosing Dr or Cr moves the amount box to the left or right of its
 * cell, and leaving the amount box raises AmountLostFocus with the parsed amount.
 * ShowCurrentBalance shows or hides the label and resizes the row to match.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using IMS.myComboBox;
using IMS.myNumericTextBox;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace ZalroTor.Module.VC
{
    /// <summary>
    /// Child controls are reached through internal virtual properties, not plain fields. Their
    /// setters move event subscriptions whenever a control is assigned, and that includes the first
    /// assignment inside InitializeComponent.
    /// </summary>
    [DesignerGenerated()]
    public class VoucherRow_frm : XtraUserControl
    {
        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer added no container components, so check
            // before disposing.
            if (disposing && components != null)
                components.Dispose();
            // Runs on both paths, after this class's own components, so the base control always
            // gets its own cleanup.
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblCurrentBalance = new global::DevExpress.XtraEditors.LabelControl();
            txtAmount = new global::IMS.myNumericTextBox.myNumericTextBox();
            cboLedgerName = new global::IMS.myComboBox.myComboBox();
            cboCrDr = new global::IMS.myComboBox.myComboBox();
            lcLayout = new global::System.Windows.Forms.TableLayoutPanel();
            ((global::System.ComponentModel.ISupportInitialize)txtAmount.Properties).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)cboLedgerName.Properties).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)cboCrDr.Properties).BeginInit();
            lcLayout.SuspendLayout();
            SuspendLayout();

            // lblCurrentBalance
            lblCurrentBalance.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 9f, global::System.Drawing.FontStyle.Bold);
            lblCurrentBalance.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblCurrentBalance.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lblCurrentBalance.Location = new global::System.Drawing.Point(55, 31);
            lblCurrentBalance.Name = "lblCurrentBalance";
            lblCurrentBalance.Size = new global::System.Drawing.Size(302, 22);
            lblCurrentBalance.TabIndex = 3;
            lblCurrentBalance.Text = "Current Balance: Rs.0.00 Cr";

            // txtAmount
            txtAmount.AllHelpText = true;
            txtAmount.AllowDecimal = true;
            txtAmount.AllowFormulas = false;
            txtAmount.AllowForQty = true;
            txtAmount.AllowNegative = false;
            txtAmount.AllowPerSign = false;
            txtAmount.AllowPlusSign = false;
            txtAmount.AllowToolTip = true;
            txtAmount.DecimalPlaces = 2;
            txtAmount.EditValue = "0";
            txtAmount.ExitOnEscKey = true;
            txtAmount.GFocusBackColor = global::System.Drawing.Color.Yellow;
            txtAmount.GotFocusFontColor = global::System.Drawing.Color.Maroon;
            txtAmount.GotFocusFontSize = new global::System.Drawing.Font("Segoe UI", 9f);
            txtAmount.HelpText = null;
            txtAmount.LFocusBackColor = global::System.Drawing.Color.White;
            txtAmount.Location = new global::System.Drawing.Point(363, 3);
            txtAmount.LostFocusFontColor = global::System.Drawing.Color.Blue;
            txtAmount.LostFocusFontSize = new global::System.Drawing.Font("Segoe UI", 9f);
            txtAmount.Max = 100000000000000L; // 1e+14
            txtAmount.Min = 0L;
            txtAmount.Name = "txtAmount";
            txtAmount.NextOnEnter = true;
            txtAmount.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            txtAmount.Properties.Appearance.Options.UseFont = true;
            txtAmount.Properties.Appearance.Options.UseTextOptions = true;
            txtAmount.Properties.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            txtAmount.Properties.AppearanceDisabled.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            txtAmount.Properties.AppearanceDisabled.Options.UseFont = true;
            txtAmount.Properties.AppearanceFocused.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            txtAmount.Properties.AppearanceFocused.Options.UseFont = true;
            txtAmount.Properties.AppearanceReadOnly.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            txtAmount.Properties.AppearanceReadOnly.Options.UseFont = true;
            txtAmount.Size = new global::System.Drawing.Size(125, 22);
            txtAmount.TabIndex = 2;
            txtAmount.UseFunctionKeys = false;
            txtAmount.UseUpDownArrowKeys = false;

            // cboLedgerName
            cboLedgerName.AllowEmpty = false;
            cboLedgerName.AllowOnlyListValues = true;
            cboLedgerName.CharcterCase = global::IMS.myComboBox.myComboBox.ChangCaseValues.Pascal;
            cboLedgerName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cboLedgerName.EditValue = "";
            cboLedgerName.GFocusBackColor = global::System.Drawing.Color.Yellow;
            cboLedgerName.GotFocusFontColor = global::System.Drawing.Color.Maroon;
            cboLedgerName.IsAllowDigits = true;
            cboLedgerName.IsAllowSpace = true;
            cboLedgerName.IsAllowSplChars = true;
            cboLedgerName.LFocusBackColor = global::System.Drawing.Color.White;
            cboLedgerName.Location = new global::System.Drawing.Point(55, 3);
            cboLedgerName.LostFocusFontColor = global::System.Drawing.Color.Blue;
            cboLedgerName.Name = "cboLedgerName";
            cboLedgerName.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboLedgerName.Properties.Appearance.Options.UseFont = true;
            cboLedgerName.Properties.AppearanceDisabled.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboLedgerName.Properties.AppearanceDisabled.Options.UseFont = true;
            cboLedgerName.Properties.AppearanceDropDown.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboLedgerName.Properties.AppearanceDropDown.Options.UseFont = true;
            cboLedgerName.Properties.AppearanceFocused.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboLedgerName.Properties.AppearanceFocused.Options.UseFont = true;
            cboLedgerName.Properties.AppearanceReadOnly.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboLedgerName.Properties.AppearanceReadOnly.Options.UseFont = true;
            cboLedgerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboLedgerName.Properties.Sorted = true;
            cboLedgerName.Size = new global::System.Drawing.Size(302, 22);
            cboLedgerName.SpecialCharList = "&-/@";
            cboLedgerName.TabIndex = 1;
            cboLedgerName.UseFunctionKeys = false;

            // cboCrDr
            cboCrDr.AllowEmpty = false;
            cboCrDr.AllowOnlyListValues = true;
            cboCrDr.CharcterCase = global::IMS.myComboBox.myComboBox.ChangCaseValues.Lower;
            cboCrDr.Dock = global::System.Windows.Forms.DockStyle.Fill;
            cboCrDr.EditValue = "";
            cboCrDr.GFocusBackColor = global::System.Drawing.Color.Yellow;
            cboCrDr.GotFocusFontColor = global::System.Drawing.Color.Maroon;
            cboCrDr.IsAllowDigits = true;
            cboCrDr.IsAllowSpace = true;
            cboCrDr.IsAllowSplChars = true;
            cboCrDr.LFocusBackColor = global::System.Drawing.Color.White;
            cboCrDr.Location = new global::System.Drawing.Point(3, 3);
            cboCrDr.LostFocusFontColor = global::System.Drawing.Color.Blue;
            cboCrDr.Name = "cboCrDr";
            cboCrDr.Properties.Appearance.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboCrDr.Properties.Appearance.Options.UseFont = true;
            cboCrDr.Properties.AppearanceDisabled.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboCrDr.Properties.AppearanceDisabled.Options.UseFont = true;
            cboCrDr.Properties.AppearanceDropDown.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboCrDr.Properties.AppearanceDropDown.Options.UseFont = true;
            cboCrDr.Properties.AppearanceFocused.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboCrDr.Properties.AppearanceFocused.Options.UseFont = true;
            cboCrDr.Properties.AppearanceReadOnly.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            cboCrDr.Properties.AppearanceReadOnly.Options.UseFont = true;
            cboCrDr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboCrDr.Properties.Items.AddRange(new object[] { "Cr", "Dr" });
            cboCrDr.Properties.Sorted = true;
            cboCrDr.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboCrDr.Size = new global::System.Drawing.Size(46, 22);
            cboCrDr.SpecialCharList = "&-/@";
            cboCrDr.TabIndex = 0;
            cboCrDr.UseFunctionKeys = false;

            // lcLayout
            lcLayout.ColumnCount = 3;
            lcLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 14.47964f));
            lcLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 85.52036f));
            lcLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 258f));
            lcLayout.Controls.Add(cboCrDr, 0, 0);
            lcLayout.Controls.Add(lblCurrentBalance, 1, 1);
            lcLayout.Controls.Add(txtAmount, 2, 0);
            lcLayout.Controls.Add(cboLedgerName, 1, 0);
            lcLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
            lcLayout.Location = new global::System.Drawing.Point(0, 0);
            lcLayout.Name = "lcLayout";
            lcLayout.RowCount = 2;
            lcLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            lcLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            lcLayout.Size = new global::System.Drawing.Size(619, 56);
            lcLayout.TabIndex = 0;

            // VoucherRow_frm
            Appearance.Font = new global::System.Drawing.Font("Segoe UI", 9f);
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 15f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lcLayout);
            Name = "VoucherRow_frm";
            Size = new global::System.Drawing.Size(619, 56);
            ((global::System.ComponentModel.ISupportInitialize)txtAmount.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)cboLedgerName.Properties).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)cboCrDr.Properties).EndInit();
            lcLayout.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Backing field for cboCrDr. Assign through the property, not here, or the
        /// SelectedIndexChanged handler is never attached.
        /// </summary>
        private myComboBox _cboCrDr;

        /// <summary>
        /// Setting this detaches cboCrDr_SelectedIndexChanged from the previous combo and attaches
        /// it to the new one. Setting null leaves no combo wired.
        /// </summary>
        internal virtual myComboBox cboCrDr
        {
            get
            {
                return _cboCrDr;
            }

            // Synchronized locks on this row instance, so two concurrent assignments can't
            // interleave their detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate can still unhook the old one, because delegates to the same
                // method on the same instance compare equal when removed.
                var eh_cboCrDr_SelectedIndexChanged = new EventHandler(cboCrDr_SelectedIndexChanged);
                if (_cboCrDr != null)
                {
                    _cboCrDr.SelectedIndexChanged -= eh_cboCrDr_SelectedIndexChanged;
                }

                // Detach from the old control before taking the new one, so a replaced control
                // can't keep firing into this row.
                _cboCrDr = value;
                // A null value stops here, so the field stays null and no handler is attached.
                if (_cboCrDr != null)
                {
                    _cboCrDr.SelectedIndexChanged += eh_cboCrDr_SelectedIndexChanged;
                }
            }
        }

        private myComboBox _cboLedgerName;

        /// <summary>
        /// Moves both KeyDown and SelectedIndexChanged together. LoadLedgersList relies on this
        /// when it writes the combo back after loading.
        /// </summary>
        internal virtual myComboBox cboLedgerName
        {
            get
            {
                return _cboLedgerName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eh_cboLedgerName_KeyDown = new global::System.Windows.Forms.KeyEventHandler(cboLedgerName_KeyDown);
                var eh_cboLedgerName_SelectedIndexChanged = new global::System.EventHandler(cboLedgerName_SelectedIndexChanged);
                if (_cboLedgerName != null)
                {
                    _cboLedgerName.KeyDown -= eh_cboLedgerName_KeyDown;
                    _cboLedgerName.SelectedIndexChanged -= eh_cboLedgerName_SelectedIndexChanged;
                }

                _cboLedgerName = value;
                if (_cboLedgerName != null)
                {
                    _cboLedgerName.KeyDown += eh_cboLedgerName_KeyDown;
                    _cboLedgerName.SelectedIndexChanged += eh_cboLedgerName_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Backing field for txtAmount. Only assignments through the property move the LostFocus
        /// handler.
        /// </summary>
        private myNumericTextBox _txtAmount;

        /// <summary>
        /// The setter wires LostFocus, which raises AmountLostFocus. txtAmount_LostFocus assigns
        /// this property again with whatever control the handlers return.
        /// </summary>
        internal virtual myNumericTextBox txtAmount
        {
            get
            {
                return _txtAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var eh_txtAmount_LostFocus = new global::System.EventHandler(txtAmount_LostFocus);
                if (_txtAmount != null)
                {
                    _txtAmount.LostFocus -= eh_txtAmount_LostFocus;
                }

                _txtAmount = value;
                if (_txtAmount != null)
                {
                    _txtAmount.LostFocus += eh_txtAmount_LostFocus;
                }
            }
        }

        private LabelControl _lblCurrentBalance;

        /// <summary>
        /// Holds no events. ShowCurrentBalance toggles its visibility and the ledger handler
        /// rewrites its text.
        /// </summary>
        internal virtual LabelControl lblCurrentBalance
        {
            get
            {
                return _lblCurrentBalance;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCurrentBalance = value;
            }
        }

        private TableLayoutPanel _lcLayout;

        /// <summary>
        /// The table puts cboCrDr, the ledger and the amount in row 0, columns 0 to 2, and the
        /// balance label under the ledger in row 1. At the designer width of 619, the fixed 258
        /// column leaves 361, split about 52 and 309 by the 14.48 and 85.52 percent styles.
        /// </summary>
        internal virtual TableLayoutPanel lcLayout
        {
            get
            {
                return _lcLayout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lcLayout = value;
            }
        }

        /// <summary>
        /// Stored from the constructor argument and through SetVoucherType.
        /// </summary>
        public byte VoucherType;
        /// <summary>
        /// Stored from the constructor's ledgertype argument.
        /// </summary>
        public int LedgersType;
        /// <summary>
        /// Backing flag for ShowCurrentBalance. The constructor sets it to true.
        /// </summary>
        private bool IsShowBalance;
        public string LedgerSQLStr;
        /// <summary>
        /// Holds the combined AmountLostFocus subscribers. It is null while nobody is subscribed,
        /// which is why the raiser checks for null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AmountLostFocusEventHandler AmountLostFocusEvent;

        /// <summary>
        /// Amount is the parsed text of the amount box, mainobj is this row and amtobj is the
        /// amount box. Both are by ref, so a handler can hand back a different amount box and the
        /// row adopts it.
        /// </summary>
        public delegate void AmountLostFocusEventHandler(double Amount, ref object mainobj, ref object amtobj);

        public event AmountLostFocusEventHandler AmountLostFocus
        {
            add
            {
                AmountLostFocusEventHandler handler = AmountLostFocusEvent;
                AmountLostFocusEventHandler tmp;
                do
                {
                    tmp = handler;
                    // Lock-free add: retry until no other thread has changed the delegate between
                    // the read and the CompareExchange.
                    var newHandler = (AmountLostFocusEventHandler)global::System.Delegate.Combine(tmp, value);
                    // CompareExchange stores newHandler only if the field still equals tmp, and it
                    // returns what it found. A matching return ends the loop, and a different one
                    // means another thread changed the field, so the combine is retried on that
                    // fresh value.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref AmountLostFocusEvent, newHandler, tmp);
                }
                while ((object)handler != (object)tmp);
            }

            remove
            {
                AmountLostFocusEventHandler handler = AmountLostFocusEvent;
                AmountLostFocusEventHandler tmp;
                do
                {
                    tmp = handler;
                    // Same retry loop for removal. Removing a handler that was never added leaves
                    // the list unchanged.
                    var newHandler = (AmountLostFocusEventHandler)global::System.Delegate.Remove(tmp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref AmountLostFocusEvent, newHandler, tmp);
                }
                while ((object)handler != (object)tmp);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ItemAddedEventEventHandler ItemAddedEventEvent;

        public delegate void ItemAddedEventEventHandler(object e);

        /// <summary>
        /// Uses the same compare-and-swap retry loop as AmountLostFocus for both add and remove.
        /// </summary>
        public event ItemAddedEventEventHandler ItemAddedEvent
        {
            add
            {
                ItemAddedEventEventHandler handler = ItemAddedEventEvent;
                ItemAddedEventEventHandler tmp;
                do
                {
                    tmp = handler;
                    var newHandler = (ItemAddedEventEventHandler)global::System.Delegate.Combine(tmp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref ItemAddedEventEvent, newHandler, tmp);
                }
                while ((object)handler != (object)tmp);
            }

            remove
            {
                ItemAddedEventEventHandler handler = ItemAddedEventEvent;
                ItemAddedEventEventHandler tmp;
                do
                {
                    tmp = handler;
                    var newHandler = (ItemAddedEventEventHandler)global::System.Delegate.Remove(tmp, value);
                    handler = global::System.Threading.Interlocked.CompareExchange(ref ItemAddedEventEvent, newHandler, tmp);
                }
                while ((object)handler != (object)tmp);
            }
        }

        /// <summary>
        /// The getter returns the last value set, which starts true. The setter changes both
        /// visibility and Height, so the row's host must allow the control to resize.
        /// </summary>
        public bool ShowCurrentBalance
        {
            get
            {
                return IsShowBalance;
            }

            set
            {
                IsShowBalance = value;
                if (value)
                {
                    // Setting true always restores both the label and the full height, even if the
                    // row was never hidden.
                    lblCurrentBalance.Visible = true;
                    // 56 shows both layout rows. 37 keeps only the first row of cboCrDr, ledger
                    // and amount once the balance label is hidden.
                    Height = 56;
                }
                else
                {
                    lblCurrentBalance.Visible = false;
                    Height = 37;
                }
            }
        }

        /// <summary>
        /// voucherstype defaults to 1 and ledgertype to 0 when not given. Both are only stored
        /// here, for callers to read back.
        /// </summary>
        public VoucherRow_frm(byte voucherstype = 1, int ledgertype = 0)
        {
            // Set before InitializeComponent so the flag matches the label, which the designer
            // leaves visible.
            IsShowBalance = true;
            LedgersType = ledgertype;
            VoucherType = voucherstype;
            // Runs after the fields are set. It creates every control and assigns them through the
            // properties, which attaches all the handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Another way to reach the public VoucherType field. Both read and write the same value.
        /// </summary>
        public byte SetVoucherType
        {
            get
            {
                return VoucherType;
            }

            set
            {
                VoucherType = value;
            }
        }

        /// <summary>
        /// Every call replaces the ledger combo's contents through a new clsModules instance. An
        /// empty string picks LoadLedgers with 50, and any other string goes to
        /// LoadVouchersLedgers.
        /// </summary>
        public void LoadLedgersList(string SqlString)
        {
            var tmpModules = new clsModules();
            myComboBox tmpcbo;
            // An empty string takes the default ledger list. A null SqlString throws here, before
            // either branch runs.
            if (SqlString.Length == 0)
            {
                tmpcbo = cboLedgerName;
                tmpModules.LoadLedgers(ref tmpcbo, 50);
                // Assigning back through the property re-runs its setter, so a combo that
                // LoadLedgers swapped in gets the KeyDown and SelectedIndexChanged handlers, and
                // the old one loses them.
                cboLedgerName = tmpcbo;
            }
            else
            {
                tmpcbo = cboLedgerName;
                tmpModules.LoadVouchersLedgers(ref tmpcbo, SqlString);
                // Written back through the property for the same reason as in the empty-string
                // branch.
                cboLedgerName = tmpcbo;
            }
        }

        private void cboLedgerName_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Alt & e.KeyCode == Keys.C)
            {
            }
        }

        private void cboLedgerName_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            // A new clsModules is created per selection change, and the ledger is looked up by the
            // combo's displayed Text.
            var tmpModules = new clsModules();
            // Runs on every selection change, so each pick of an account asks for its balance
            // again. The label text becomes "Current " followed by whatever GetCurrentBalance
            // returns, in place of the designer's placeholder.
            lblCurrentBalance.Text = "Current " + tmpModules.GetCurrentBalance(cboLedgerName.Text).ToString();
        }

        private void cboCrDr_SelectedIndexChanged(object sender, global::System.EventArgs e)
        {
            // A binary, case-sensitive match, so only the exact text "Dr" anchors the amount left.
            // Every other value, including empty, anchors it right.
            if (Operators.CompareString(cboCrDr.Text, "Dr", false) == 0)
                txtAmount.Anchor = AnchorStyles.Left;
            else
            {
                txtAmount.Anchor = AnchorStyles.Right;
            }
        }

        private void txtAmount_LostFocus(object sender, global::System.EventArgs e)
        {
            // Copy the delegate to a local so a handler removed on another thread between the null
            // check and the call can't leave a null to invoke.
            AmountLostFocusEventHandler AmountLostFocusEvent = this.AmountLostFocusEvent;
            if (AmountLostFocusEvent != null)
            {
                // Copied into object locals because a ref argument must be a variable of exactly
                // the parameter type.
                object argmainobj = this;
                object argamtobj = txtAmount;
                AmountLostFocusEvent(Conversions.ToDouble(txtAmount.Text), ref argmainobj, ref argamtobj);
                // Writing back to txtAmount re-runs the setter, which unhooks and rehooks
                // LostFocus on the returned control. A handler that swaps in another text box
                // moves this row's LostFocus wiring to that box.
                txtAmount = (myNumericTextBox)argamtobj;
            }
        }
    }
}
