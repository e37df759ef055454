using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataObjects.NET.UI;

namespace Alrato.WinForms.Data
{
    /// <summary>
    /// Base of the program's views. It carries the program's current session and a binding manager: the designer
    /// gives controls expressions such as "EditingObject.VatNumber"; with <see cref="EnableBindingManager"/> on,
    /// assigning <see cref="EditingObject"/> shows those values in the controls, and the user's edits are written
    /// back to the object at once.
    /// </summary>
    public class WinfraUserControl : UserControl, ISupportInitialize
    {
        /// <summary>The binding expressions of this control's children ("EditingObject.Property", or none).</summary>
        protected BindingManager bm = new BindingManager();

        private readonly HashSet<Control> watched = new HashSet<Control>();
        private object editingObject;
        private bool enableBindingManager;
        private int filling;

        public WinfraUserControl()
        {
            bm.BindingExpressionChanged += bm_BindingExpressionChanged;
        }

        /// <summary>The session of the open database (null while none is open).</summary>
        public static DataObjects.NET.Session Session { get; set; }

        /// <summary>Turns the binding of <see cref="EditingObject"/> to the bound controls on or off.</summary>
        public bool EnableBindingManager
        {
            get { return enableBindingManager; }
            set
            {
                if (enableBindingManager == value)
                    return;
                enableBindingManager = value;
                if (value && editingObject != null)
                    Fill();
            }
        }

        /// <summary>The object the bound controls show and edit. Assigning it (again) refills the controls.</summary>
        public object EditingObject
        {
            get { return editingObject; }
            set
            {
                editingObject = value;
                Dirty = false;
                if (enableBindingManager)
                    Fill();
            }
        }

        /// <summary>Set when the user changed a bound value since <see cref="EditingObject"/> was assigned.</summary>
        public bool Dirty { get; set; }

        public bool DisableSaveOnNoAccess { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
            Watch(this);
        }

        /// <summary>Shows the bound values of <see cref="EditingObject"/> in the controls.</summary>
        protected virtual void FillControls()
        {
            foreach (KeyValuePair<Control, string> pair in bm.Expressions.ToList())
                FillControl(pair.Key, pair.Value);
        }

        /// <summary>
        /// Called after the user changed a control that <see cref="EnableBindingForControl"/> accepts; writes a bound
        /// control's value to its property of <see cref="EditingObject"/>.
        /// </summary>
        protected virtual void UpdateControls(BindingManager bindingManager, Control control)
        {
            string expression = bindingManager.GetBindingExpression(control);
            IBindableEditor editor = control as IBindableEditor;
            if (string.IsNullOrEmpty(expression) || (editor != null && (!editor.ReadsData || !editor.WritesData)))
                return;
            try
            {
                BindingPath.SetValue(this, expression, GetControlValue(control));
            }
            catch
            {
                // A refused value (a watcher or the object vetoed it): show what the object still holds.
                FillControl(control, expression);
                throw;
            }
        }

        /// <summary>Whether the binding serves the control: by default, whether it has a binding expression.</summary>
        protected virtual bool EnableBindingForControl(Control c)
        {
            return !string.IsNullOrEmpty(bm.GetBindingExpression(c));
        }

        protected override void OnLoad(EventArgs e)
        {
            Watch(this);
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                bm.Dispose();
            base.Dispose(disposing);
        }

        private void Fill()
        {
            Watch(this);
            filling++;
            try
            {
                FillControls();
            }
            finally
            {
                filling--;
            }
        }

        private void FillControl(Control control, string expression)
        {
            if (!EnableBindingForControl(control))
                return;
            IBindableEditor editor = control as IBindableEditor;
            if (editor != null && !editor.ReadsData)
                return;
            filling++;
            try
            {
                SetControlValue(control, BindingPath.GetValue(this, expression));
            }
            finally
            {
                filling--;
            }
        }

        private static object GetControlValue(Control control)
        {
            IBindableEditor editor = control as IBindableEditor;
            if (editor != null)
                return editor.BindingValue;
            if (control is CheckBox)
                return ((CheckBox)control).Checked;
            if (control is DateTimePicker)
                return ((DateTimePicker)control).Value;
            return control.Text;
        }

        private static void SetControlValue(Control control, object value)
        {
            IBindableEditor editor = control as IBindableEditor;
            if (editor != null)
                editor.BindingValue = value;
            else if (control is CheckBox)
                ((CheckBox)control).Checked = value is bool && (bool)value;
            else if (control is DateTimePicker)
            {
                if (value is DateTime)
                    ((DateTimePicker)control).Value = (DateTime)value;
            }
            else
                control.Text = Convert.ToString(value);
        }

        private void bm_BindingExpressionChanged(object sender, ControlEventArgs e)
        {
            WatchControl(e.Control);
            string expression = bm.GetBindingExpression(e.Control);
            if (enableBindingManager && editingObject != null && !string.IsNullOrEmpty(expression))
                FillControl(e.Control, expression);
        }

        /// <summary>Listens to the user's changes in the children, except inside nested views (they bind their own).</summary>
        private void Watch(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                WatchControl(child);
                if (!(child is WinfraUserControl))
                    Watch(child);
            }
        }

        private void WatchControl(Control control)
        {
            if (control == this || !watched.Add(control))
                return;
            IBindableEditor editor = control as IBindableEditor;
            if (editor != null)
                editor.UserValueChanged += control_UserChanged;
            else if (control is CheckBox)
                control.Click += control_UserChanged;
            else if (control is ComboBox)
                ((ComboBox)control).SelectionChangeCommitted += control_UserChanged;
            else if (control is DateTimePicker)
                ((DateTimePicker)control).ValueChanged += control_FocusedChanged;
            else if (control is TextBoxBase)
                control.TextChanged += control_FocusedChanged;
        }

        /// <summary>Plain text boxes and date pickers report every change; only a focused one is the user's.</summary>
        private void control_FocusedChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
                control_UserChanged(sender, e);
        }

        private void control_UserChanged(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            if (filling > 0 || !enableBindingManager || !EnableBindingForControl(control))
                return;
            Dirty = true;
            UpdateControls(bm, control);
        }
    }
}
