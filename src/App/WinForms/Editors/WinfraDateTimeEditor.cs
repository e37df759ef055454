using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Alrato.WinForms.Editors
{
    /// <summary>
    /// A date editor whose <see cref="Value"/> is a DateTime or null (shown empty; Delete clears it); a date typed in
    /// the shown format, its separators left out or not, is taken. A
    /// <see cref="ReadOnly"/> editor keeps the focus but undoes the user's changes; with <see cref="DataReadOnly"/>
    /// the binding shows the bound value but does not write it back.
    /// </summary>
    public class WinfraDateTimeEditor : DateTimePicker, ISupportInitialize, IBindableEditor
    {
        private bool isNull, showingNull;
        private DateTimePickerFormat shownFormat = DateTimePickerFormat.Short;
        private string shownCustomFormat, maskInput = "", typedDigits = "";
        private System.DateTime last;
        private int programmatic;

        public WinfraDateTimeEditor()
        {
            Format = DateTimePickerFormat.Short;
            last = base.Value;
            // Mono's drop-down calendar makes its day cells Font.Height high and draws no day whose line is higher, so it
            // opens as a bare title: it takes the largest font up to the editor's whose line fits.
            DropDown += delegate
            {
                for (float size = Font.SizeInPoints; TextRenderer.MeasureText("0", CalendarFont).Height > CalendarFont.Height; size -= 0.25f)
                    CalendarFont = new Font(Font.FontFamily, size);
            };
        }

        public new object Value
        {
            get { return isNull ? null : (object)base.Value; }
            set
            {
                if (value == null || value is DBNull)
                {
                    isNull = true;
                    ShowNull(true);
                    return;
                }
                System.DateTime date = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                date = date < MinDate ? MinDate : date > MaxDate ? MaxDate : date;
                isNull = false;
                programmatic++;
                try
                {
                    base.Value = last = date;
                }
                finally
                {
                    programmatic--;
                }
                ShowNull(false);
            }
        }

        public System.DateTime DateTime
        {
            get { return base.Value; }
            set { Value = value; }
        }

        /// <summary>An input mask such as "yyyy-mm-dd" (mm is the month); empty for the short date format.</summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                maskInput = value ?? "";
                if (maskInput.Length == 0)
                    SetShownFormat(DateTimePickerFormat.Short, null);
                else
                    SetShownFormat(DateTimePickerFormat.Custom, maskInput.Replace("{LOC}", "")
                        .Replace("{date}", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern).Replace("mm", "MM"));
            }
        }

        public bool AutoShowTime { get; set; }
        public bool DataReadOnly { get; set; }
        public bool ReadOnly { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (programmatic == 0)
            {
                if (ReadOnly)
                {
                    // Undo the user's change; the programmatic set raises ValueChanged itself.
                    programmatic++;
                    try
                    {
                        base.Value = last;
                    }
                    finally
                    {
                        programmatic--;
                    }
                    return;
                }
                last = base.Value;
                isNull = false;
                ShowNull(false);
            }
            base.OnValueChanged(eventargs);
            if (programmatic == 0 && UserValueChanged != null)
                UserValueChanged(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!ReadOnly && !isNull && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                Value = null;
                e.Handled = true;
                if (UserValueChanged != null)
                    UserValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes the digits typed since the editor was entered or clicked once they make a date in the shown format:
        /// Mono's DateTimePicker only edits the selected field, and none while the editor shows empty.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (char.IsDigit(e.KeyChar))
                typedDigits += e.KeyChar;
            string pattern = shownFormat == DateTimePickerFormat.Custom ? shownCustomFormat : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            System.DateTime date;
            if (!ReadOnly && System.DateTime.TryParseExact(typedDigits, Regex.Replace(pattern, "[^A-Za-z]", ""), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                typedDigits = "";
                Value = date;
                if (UserValueChanged != null)
                    UserValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            typedDigits = "";
            base.OnEnter(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            typedDigits = "";
            base.OnMouseDown(e);
        }

        private void SetShownFormat(DateTimePickerFormat format, string customFormat)
        {
            shownFormat = format;
            shownCustomFormat = customFormat;
            if (!showingNull)
            {
                Format = format;
                CustomFormat = customFormat;
            }
        }

        /// <summary>An empty value shows as a blank custom format; Mono repaints a changed custom format only when told.</summary>
        private void ShowNull(bool show)
        {
            if (show == showingNull)
                return;
            showingNull = show;
            if (show)
            {
                shownFormat = Format;
                shownCustomFormat = CustomFormat;
                Format = DateTimePickerFormat.Custom;
                CustomFormat = " ";
            }
            else
            {
                Format = shownFormat;
                CustomFormat = shownCustomFormat;
            }
            Invalidate();
        }

        #region IBindableEditor

        object IBindableEditor.BindingValue
        {
            get { return Value; }
            set { Value = value; }
        }

        bool IBindableEditor.ReadsData { get { return true; } }
        bool IBindableEditor.WritesData { get { return !DataReadOnly; } }

        private event EventHandler UserValueChanged;

        event EventHandler IBindableEditor.UserValueChanged
        {
            add { UserValueChanged += value; }
            remove { UserValueChanged -= value; }
        }

        #endregion
    }
}
