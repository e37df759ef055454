using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Alrato.WinForms.Editors
{
    /// <summary>
    /// A number editor. <see cref="Value"/> is a boxed int (the default <see cref="NumericType"/>), decimal or
    /// double, or null when the editor is empty and <see cref="Nullable"/>. Typing updates Value at every keystroke;
    /// the text is shown formatted (<see cref="FormatString"/>, else the mask's decimals and grouping) when set and
    /// when the editor is left. <see cref="ValueChanged"/> follows every change of Value, the user's and the program's.
    /// </summary>
    public class WinfraNumericEditor : TextBox, ISupportInitialize, IBindableEditor
    {
        private object value;
        private NumericType numericType = NumericType.Integer;
        private string formatString, maskInput;
        private int programmatic;

        public WinfraNumericEditor()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public event EventHandler ValueChanged;

        public object Value
        {
            get { return value != null || Nullable ? value : Normalize(0m); }
            set { SetValue(value, true); }
        }

        /// <summary>Setting the text sets <see cref="Value"/> to the number it holds (or null).</summary>
        public override string Text
        {
            get { return base.Text; }
            set { SetValue(Parse(value), true); }
        }

        public NumericType NumericType
        {
            get { return numericType; }
            set { numericType = value; SetValue(this.value, true); }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value; ShowValue(); }
        }

        /// <summary>An input mask such as "nnnnnnnnn" or "{LOC}-nnn,nnn,nnn.nn": '-' allows negative numbers.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set { maskInput = value; ShowValue(); }
        }

        public MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; }
        /// <summary>The smallest value; smaller ones are raised to it.</summary>
        public object MinValue { get; set; }
        public bool Nullable { get; set; }
        public string StyleSetName { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            char c = e.KeyChar;
            if (e.Handled || char.IsControl(c) || char.IsDigit(c))
                return;
            bool minus = c == '-' && (string.IsNullOrEmpty(maskInput) || maskInput.IndexOf('-') >= 0);
            bool separator = numericType != NumericType.Integer
                && (c == '.' || c == ',' || CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(c) >= 0);
            e.Handled = !minus && !separator;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (programmatic > 0)
                return;
            SetValue(Parse(base.Text), false);
            if (UserValueChanged != null)
                UserValueChanged(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            ShowValue();
            base.OnLeave(e);
        }

        private void SetValue(object newValue, bool show)
        {
            newValue = Normalize(newValue);
            bool changed = !Equals(newValue, value);
            value = newValue;
            if (show)
                ShowValue();
            if (changed)
                OnValueChanged(EventArgs.Empty);
        }

        private void ShowValue()
        {
            programmatic++;
            try
            {
                base.Text = Format(value);
            }
            finally
            {
                programmatic--;
            }
        }

        /// <summary>The value as the editor's numeric type, raised to MinValue; null for no number.</summary>
        private object Normalize(object v)
        {
            if (v == null || v is DBNull || (v is string && ((string)v).Trim().Length == 0))
                return null;
            decimal d;
            try
            {
                d = Convert.ToDecimal(v, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return null;
            }
            if (MinValue != null)
                d = Math.Max(d, Convert.ToDecimal(MinValue, CultureInfo.InvariantCulture));
            switch (numericType)
            {
                case NumericType.Integer:
                    return (int)Math.Round(Math.Max(int.MinValue, Math.Min(int.MaxValue, d)));
                case NumericType.Double:
                    return (double)d;
                default:
                    return d;
            }
        }

        /// <summary>The number in a typed text (digits, sign, '.' or ',' as the decimal separator), or null.</summary>
        private static object Parse(string text)
        {
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (char.IsDigit(c) || c == '-')
                    sb.Append(c);
                else if (nf.NumberDecimalSeparator.IndexOf(c) >= 0 || ((c == '.' || c == ',') && nf.NumberGroupSeparator.IndexOf(c) < 0))
                    sb.Append(nf.NumberDecimalSeparator);
            }
            decimal d;
            return decimal.TryParse(sb.ToString(), NumberStyles.Number, nf, out d) ? (object)d : null;
        }

        private string Format(object v)
        {
            if (v == null)
                return "";
            string format = !string.IsNullOrEmpty(formatString) ? formatString : MaskFormat(maskInput);
            return ((IFormattable)v).ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>The display format a mask implies: its decimals, and grouping when it has ','.</summary>
        private static string MaskFormat(string mask)
        {
            if (string.IsNullOrEmpty(mask) || mask.IndexOf('n') < 0)
                return null;
            mask = mask.Replace("{LOC}", "");
            int dot = mask.IndexOf('.');
            int decimals = dot < 0 ? 0 : mask.Substring(dot).Split('n').Length - 1;
            string whole = dot < 0 ? mask : mask.Substring(0, dot);
            return (whole.IndexOf(',') >= 0 ? "#,##0" : "0") + (decimals > 0 ? "." + new string('0', decimals) : "");
        }

        #region IBindableEditor

        object IBindableEditor.BindingValue
        {
            get { return Value; }
            set { Value = value; }
        }

        bool IBindableEditor.ReadsData { get { return true; } }
        bool IBindableEditor.WritesData { get { return true; } }

        private event EventHandler UserValueChanged;

        event EventHandler IBindableEditor.UserValueChanged
        {
            add { UserValueChanged += value; }
            remove { UserValueChanged -= value; }
        }

        #endregion
    }
}
