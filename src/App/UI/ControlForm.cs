/*
 * Wraps one view control in a fixed dialog centred on screen and titled with the product name.
 */
using System.Windows.Forms;
using Alrato.Ff.App.Logic;

namespace Alrato.Ff.App.UI
{
	/// <summary>
	/// The window around one view control.
	/// </summary>
	public class ControlForm : Form, IControlFormView
	{
		public ControlForm(Control control)
		{
			// This is set before docking, so the window takes the control's designed size.
			ClientSize = control.Size;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
			Text = Application.ProductName;
			StartPosition = FormStartPosition.CenterScreen;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
		}
	}
}
