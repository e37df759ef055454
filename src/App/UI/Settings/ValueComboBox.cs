using System;
using Alrato.WinForms;
using Infragistics.Win.UltraWinGrid;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// A drop-down list of the items of its DataSource that the binding manager of the settings pages binds: the
	/// bound value is the chosen item itself, and the user's choice is written back.
	/// </summary>
	internal class ValueComboBox : UltraCombo, IBindableEditor
	{
		private event EventHandler UserValueChanged;

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			base.OnSelectionChangeCommitted(e);
			if (UserValueChanged != null)
				UserValueChanged(this, EventArgs.Empty);
		}

		#region IBindableEditor

		object IBindableEditor.BindingValue
		{
			get { return Value; }
			set { Value = value; }
		}

		bool IBindableEditor.ReadsData { get { return true; } }
		bool IBindableEditor.WritesData { get { return true; } }

		event EventHandler IBindableEditor.UserValueChanged
		{
			add { UserValueChanged += value; }
			remove { UserValueChanged -= value; }
		}

		#endregion
	}
}
