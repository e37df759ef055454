/*
 * Edits one user setting in a three-column row: label, editor and description. Setting Source
 * looks up the named property of UserSettings by reflection and replaces any earlier editor. An
 * int property gets a numeric editor and any other type a text editor, bound to that property of
 * EditingObject. The tooltip text is kept so that it applies whichever of Tooltip or Source is set
 * first.
 */
using System.Reflection;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// One user setting, named by <see cref="Source"/>, with its label and description: a number is edited as a
	/// number, anything else as text.
	/// </summary>
	public class EditUserSetting : UserSettingsControlBase
	{
		private readonly WinfraLabel lblLabel = new WinfraLabel { Name = "lblLabel", AutoSize = true, Margin = new Padding(3, 7, 3, 0) };
		private readonly WinfraLabel lblDescription = new WinfraLabel { Name = "lblDescription", AutoSize = true, Margin = new Padding(3, 7, 3, 0) };
		private readonly ToolTip toolTip = new ToolTip();
		private Control editor;
		private string tooltipText;

		public EditUserSetting()
		{
			table.ColumnCount = 3;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.Controls.Add(lblLabel, 0, 0);
			table.Controls.Add(lblDescription, 2, 0);
		}

		public string Label
		{
			set { lblLabel.Text = value; }
		}

		public string Description
		{
			set { lblDescription.Text = value; }
		}

		public string Tooltip
		{
			set
			{
				tooltipText = value;
				if (editor != null)
					toolTip.SetToolTip(editor, value);
			}
		}

		/// <summary>
		/// The name of the user setting edited.
		/// </summary>
		public string Source
		{
			set
			{
				if (editor != null)
					table.Controls.Remove(editor);
				// Source must name a public property of UserSettings, since GetProperty returns
				// null for any other name.
				PropertyInfo property = typeof(UserSettings).GetProperty(value);
				if (property.PropertyType == typeof(int))
					editor = new WinfraNumericEditor { Name = "numValue", Width = 60 };
				else
					editor = new WinfraTextEditor { Name = "tbValue", Width = 200 };
				table.Controls.Add(editor, 1, 0);
				if (tooltipText != null)
					toolTip.SetToolTip(editor, tooltipText);
				bm.SetBindingExpression(editor, "EditingObject." + value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The tooltip is not among the child controls, so it is disposed here.
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
