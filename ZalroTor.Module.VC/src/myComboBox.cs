using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace IMS.myComboBox
{
    /// <summary>
    /// A combo box that colours itself while focused, lets through only the kinds of characters
    /// allowed, sets the case of typed letters, and moves on with Enter.
    /// </summary>
    public class myComboBox : ComboBoxEdit
    {
        public enum ChangCaseValues { Normal, Upper, Lower, Pascal }

        public bool AllowEmpty { get; set; } = true;
        public bool AllowOnlyListValues { get; set; }
        public ChangCaseValues CharcterCase { get; set; }
        public Color GFocusBackColor { get; set; } = Color.Yellow;
        public Color GotFocusFontColor { get; set; } = Color.Black;
        public Color LFocusBackColor { get; set; } = Color.White;
        public Color LostFocusFontColor { get; set; } = Color.Black;
        public bool IsAllowDigits { get; set; } = true;
        public bool IsAllowSpace { get; set; } = true;
        public bool IsAllowSplChars { get; set; } = true;
        public string SpecialCharList { get; set; } = "";
        public bool UseFunctionKeys { get; set; }

        public myComboBox()
        {
            EnterMoveNextControl = true;
            Inner.Enter += (s, e) => { Inner.BackColor = GFocusBackColor; Inner.ForeColor = GotFocusFontColor; };
            Inner.Leave += (s, e) => { Inner.BackColor = LFocusBackColor; Inner.ForeColor = LostFocusFontColor; };
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c))
            {
                // Letters always pass; digits, spaces and other characters only when allowed, and
                // other characters only when SpecialCharList holds them.
                if ((char.IsDigit(c) && !IsAllowDigits) || (c == ' ' && !IsAllowSpace)
                    || (!char.IsLetterOrDigit(c) && c != ' ' && (!IsAllowSplChars || SpecialCharList.IndexOf(c) < 0)))
                    e.Handled = true;
                else if (CharcterCase == ChangCaseValues.Upper)
                    e.KeyChar = char.ToUpper(c);
                else if (CharcterCase == ChangCaseValues.Lower)
                    e.KeyChar = char.ToLower(c);
                else if (CharcterCase == ChangCaseValues.Pascal)
                    e.KeyChar = SelectionStart == 0 || Text.Substring(0, SelectionStart).EndsWith(" ") ? char.ToUpper(c) : char.ToLower(c);
            }
            base.OnKeyPress(e);
        }

        /// <summary>Refuses to leave an empty box when AllowEmpty is off, or a text not in the list when AllowOnlyListValues is on.</summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if ((!AllowEmpty && Text.Length == 0)
                || (AllowOnlyListValues && Text.Length > 0 && !Properties.Items.Contains(Text)))
                e.Cancel = true;
            base.OnValidating(e);
        }
    }
}
