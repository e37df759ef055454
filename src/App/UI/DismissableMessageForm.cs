/*
 * Shows a message in a fixed dialog with a check box. After the dialog closes, the caller reads
 * the box through DontShowAgain, and the buttons decide the dialog result.
 */
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI
{
	/// <summary>
	/// A message with a "do not show again" check box.
	/// </summary>
	public class DismissableMessageForm : Form
	{
		private readonly CheckBox dontShowAgain = new CheckBox { Name = "dontShowAgain", Text = Dialogs.DontShowAgain, AutoSize = true };

		public DismissableMessageForm(string text, string caption, MessageBoxButtons buttons)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(400, 130);
			Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(376, 60) });
			dontShowAgain.Location = new Point(12, 96);
			Controls.Add(dontShowAgain);
			// With MessageBoxButtons.OK this button returns OK. With any other value it returns
			// Yes, and a cancel button returning No is added.
			Button ok = new Button { Text = Dialogs.OkButton, DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes, Location = new Point(232, 92) };
			Controls.Add(ok);
			AcceptButton = ok;
			if (buttons != MessageBoxButtons.OK)
			{
				// As the CancelButton, this is clicked by Escape, so dismissing by key also gives
				// No.
				Button cancel = new Button { Text = Dialogs.CancelButton, DialogResult = DialogResult.No, Location = new Point(313, 92) };
				Controls.Add(cancel);
				CancelButton = cancel;
			}
		}

		public bool DontShowAgain
		{
			get { return dontShowAgain.Checked; }
		}
	}
}
