using System;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;

namespace Alrato.WinForms.Editors
{
    /// <summary>
    /// A text editor. <see cref="Value"/> is its text. A read-only editor still takes the focus and raises Enter;
    /// with <see cref="DataReadOnly"/> the binding shows the bound value but does not write it back.
    /// </summary>
    public class WinfraTextEditor : UltraTextEditor, IBindableEditor
    {
        private int programmatic;

        public object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public bool DataReadOnly { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                programmatic++;
                try
                {
                    base.Text = value;
                }
                finally
                {
                    programmatic--;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (programmatic == 0 && UserValueChanged != null)
                UserValueChanged(this, EventArgs.Empty);
        }

        #region IBindableEditor

        object IBindableEditor.BindingValue
        {
            get { return Text; }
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
