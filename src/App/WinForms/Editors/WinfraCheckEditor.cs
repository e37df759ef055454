using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alrato.WinForms.Editors
{
    /// <summary>A check box bound to a bool property; with <see cref="DataEnabled"/> off it is left out of the binding.</summary>
    public class WinfraCheckEditor : CheckBox, ISupportInitialize, IBindableEditor
    {
        public WinfraCheckEditor()
        {
            DataEnabled = true;
        }

        [DefaultValue(true)]
        public bool DataEnabled { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>A click (mouse or space bar) is the user's toggle; setting Checked does not come here.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (UserValueChanged != null)
                UserValueChanged(this, EventArgs.Empty);
        }

        #region IBindableEditor

        object IBindableEditor.BindingValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }

        bool IBindableEditor.ReadsData { get { return DataEnabled; } }
        bool IBindableEditor.WritesData { get { return DataEnabled; } }

        private event EventHandler UserValueChanged;

        event EventHandler IBindableEditor.UserValueChanged
        {
            add { UserValueChanged += value; }
            remove { UserValueChanged -= value; }
        }

        #endregion
    }
}
