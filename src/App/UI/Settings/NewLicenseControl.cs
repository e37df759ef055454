/*
 * A small page that asks for a licence key. It has a text box, read through LicenseKey, and OK and
 * Cancel buttons that carry dialog results for the form hosting the page.
 */
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// The new-licence wizard's page: the licence key, OK and Cancel.
	/// </summary>
	public class NewLicenseControl : ControlBase, INewLicenseView
	{
		private readonly TextBox tbKey = new TextBox { Name = "tbKey" };

		public NewLicenseControl()
		{
			Size = new System.Drawing.Size(380, 110);
			Label label = new Label { Text = Dialogs.EnterLicenseKey, AutoSize = true, Location = new System.Drawing.Point(10, 12) };
			tbKey.SetBounds(10, 36, 360, 21);
			// On a modal form, clicking either button sets the form's DialogResult to the button's
			// value and closes the form.
			Button ok = new Button { Name = "btnOk", Text = Dialogs.OkButton, DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = Dialogs.CancelButton, DialogResult = DialogResult.Cancel };
			ok.SetBounds(214, 72, 75, 23);
			cancel.SetBounds(295, 72, 75, 23);
			Controls.AddRange(new Control[] { label, tbKey, ok, cancel });
		}

		public string LicenseKey
		{
			get { return tbKey.Text; }
		}
	}
}
