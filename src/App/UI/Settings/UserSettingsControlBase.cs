using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.WinForms.Editors;
using DataObjects.NET.UI;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// A group of the general settings page that edits user settings: its editors are bound to
	/// "EditingObject.&lt;setting&gt;" of <see cref="UserSettings.Default"/>, and every edit is saved at once.
	/// </summary>
	public class UserSettingsControlBase : ControlBase
	{
		protected readonly TableLayoutPanel table = new TableLayoutPanel { Name = "table", Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };

		public UserSettingsControlBase()
		{
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			Controls.Add(table);
			EnableBindingManager = true;
			EditingObject = UserSettings.Default;
		}

		/// <summary>
		/// Adds a row of a label and the editor bound to the setting (none when null).
		/// </summary>
		protected T AddRow<T>(string label, T editor, string setting) where T : Control
		{
			int row = table.RowCount++;
			if (label != null)
				table.Controls.Add(new WinfraLabel { Text = label, AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, 0, row);
			table.Controls.Add(editor, label != null ? 1 : 0, row);
			if (label == null)
				table.SetColumnSpan(editor, 2);
			if (setting != null)
				bm.SetBindingExpression(editor, "EditingObject." + setting);
			return editor;
		}

		/// <summary>
		/// The settings may have changed elsewhere; they are shown again whenever the group shows.
		/// </summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			if (Visible)
				EditingObject = UserSettings.Default;
			base.OnVisibleChanged(e);
		}

		protected override void UpdateControls(BindingManager bindingManager, Control control)
		{
			base.UpdateControls(bindingManager, control);
			UserSettings.Default.Save();
		}
	}
}
