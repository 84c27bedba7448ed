using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IMS.myNumericTextBox
{
    /// <summary>
    /// A text box for numbers: lets through only digits and the signs allowed, keeps the value
    /// between Min and Max with DecimalPlaces decimals, colours itself while focused, and moves on
    /// with Enter (and Up/Down when UseUpDownArrowKeys).
    /// </summary>
    public class myNumericTextBox : TextEdit
    {
        public bool AllHelpText { get; set; }
        public bool AllowDecimal { get; set; } = true;
        public bool AllowFormulas { get; set; }
        public bool AllowForQty { get; set; }
        public bool AllowNegative { get; set; }
        public bool AllowPerSign { get; set; }
        public bool AllowPlusSign { get; set; }
        public bool AllowToolTip { get; set; }
        public int DecimalPlaces { get; set; }
        public bool ExitOnEscKey { get; set; }
        public Color GFocusBackColor { get; set; } = Color.Yellow;
        public Color GotFocusFontColor { get; set; } = Color.Black;
        public Font GotFocusFontSize { get; set; }
        public string HelpText { get; set; }
        public Color LFocusBackColor { get; set; } = Color.White;
        public Color LostFocusFontColor { get; set; } = Color.Black;
        public Font LostFocusFontSize { get; set; }
        public long Max { get; set; } = long.MaxValue;
        public long Min { get; set; }
        public bool NextOnEnter { get; set; } = true;
        public bool UseFunctionKeys { get; set; }
        public bool UseUpDownArrowKeys { get; set; }

        public myNumericTextBox()
        {
            Inner.Enter += (s, e) =>
            {
                Inner.BackColor = GFocusBackColor;
                Inner.ForeColor = GotFocusFontColor;
                if (GotFocusFontSize != null) Inner.Font = GotFocusFontSize;
            };
            Inner.Leave += (s, e) =>
            {
                Inner.BackColor = LFocusBackColor;
                Inner.ForeColor = LostFocusFontColor;
                if (LostFocusFontSize != null) Inner.Font = LostFocusFontSize;
                Text = FormatValue(Text);
            };
        }

        /// <summary>The number in text, held between Min and Max and given DecimalPlaces decimals; a text that is no number gives Min.</summary>
        public string FormatValue(string text)
        {
            double value;
            if (!double.TryParse(text.TrimEnd('%'), NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                value = Min;
            value = Math.Max(Min, Math.Min(Max, value));
            return value.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture) + (AllowPerSign && text.EndsWith("%") ? "%" : "");
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool allowed = char.IsControl(c) || char.IsDigit(c)
                || (AllowDecimal && DecimalPlaces > 0 && sep.IndexOf(c) >= 0 && !Text.Contains(sep))
                || (AllowNegative && c == '-' && SelectionStart == 0 && !Text.Contains("-"))
                || (AllowPlusSign && c == '+' && SelectionStart == 0 && !Text.Contains("+"))
                || (AllowPerSign && c == '%' && !Text.Contains("%"));
            if (!allowed)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((NextOnEnter && e.KeyCode == Keys.Enter) || (UseUpDownArrowKeys && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)))
            {
                Parent?.SelectNextControl(this, e.KeyCode != Keys.Up, true, true, true);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
