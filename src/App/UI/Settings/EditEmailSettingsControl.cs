using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// How e-mails are sent: through the e-mail program of the computer or not.
	/// </summary>
	public class EditEmailSettingsControl : UserSettingsControlBase
	{
		public EditEmailSettingsControl()
		{
			AddRow(null, new WinfraCheckEditor { Name = "chkUseMapiClientForEmails", Text = Dialogs.UseMapiClientForEmails, AutoSize = true }, "UseMapiClientForEmails");
		}
	}
}
