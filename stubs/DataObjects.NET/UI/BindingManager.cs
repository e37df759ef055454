// Stand-in for the DataObjects.NET persistence library: the UI binding manager, an extender provider that only stores
// each control's binding expression; the program's ControlBase does the binding with the stored map.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataObjects.NET.UI
{
    [ProvideProperty("BindingExpression", typeof(Control))]
    public class BindingManager : Component, IExtenderProvider
    {
        readonly Dictionary<Control, string> expressions = new Dictionary<Control, string>();

        public BindingManager() { Expressions = new ReadOnlyDictionary<Control, string>(expressions); }
        public BindingManager(IContainer container) : this() { container?.Add(this); }

        /// <summary>Bound controls and their expressions, e.g. "EditingObject.DeliveryDate".</summary>
        public IReadOnlyDictionary<Control, string> Expressions { get; }

        /// <summary>Raised after a control's expression was set or removed.</summary>
        public event ControlEventHandler BindingExpressionChanged;

        public bool CanExtend(object extendee) => extendee is Control;

        [DefaultValue(null)]
        public string GetBindingExpression(Control control)
        {
            string e;
            return control != null && expressions.TryGetValue(control, out e) ? e : null;
        }

        /// <summary>A null or empty expression unbinds the control.</summary>
        public void SetBindingExpression(Control control, string expression)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(expression)) expressions.Remove(control);
            else expressions[control] = expression;
            BindingExpressionChanged?.Invoke(this, new ControlEventArgs(control));
        }
    }
}
