using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// Whether the database is also backed up online.
	/// </summary>
	public class EditCloudBackupSettingsControl : UserSettingsControlBase
	{
		public EditCloudBackupSettingsControl()
		{
			AddRow(null, new WinfraCheckEditor { Name = "chkOnlineBackup", Text = Dialogs.OnlineBackup, AutoSize = true }, "OnlineBackup");
		}
	}
}
