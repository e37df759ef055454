using System;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// Where the database is backed up, how many copies are kept and when backups are made; "back up now" copies the
	/// open database into the folder at once.
	/// </summary>
	public class EditBackupSettingsControl : UserSettingsControlBase
	{
		private readonly WinfraLabel lblBackupResult = new WinfraLabel { Name = "lblBackupResult", AutoSize = true };
		private readonly ComboBox cmbBackupMode = new ComboBox { Name = "cmbBackupMode", Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };

		public EditBackupSettingsControl()
		{
			AddRow(Dialogs.BackupDirectory, new WinfraTextEditor { Name = "tbBackupDirectory", Width = 300 }, "BackupDirectory");
			AddRow(Dialogs.BackupVersionsToKeep, new WinfraNumericEditor { Name = "numBackupVersionsToKeep", Width = 60, MinValue = 1 }, "BackupVersionsToKeep");
			// The mode is the index of its text: 0 never, 1 ask when the program closes, 2 when it closes.
			cmbBackupMode.Items.AddRange(new object[] { Dialogs.BackupModeNever, Dialogs.BackupModeAsk, Dialogs.BackupModeOnClose });
			AddRow(Dialogs.BackupMode, cmbBackupMode, null);
			cmbBackupMode.SelectionChangeCommitted += delegate
			{
				UserSettings.Default.BackupMode = cmbBackupMode.SelectedIndex;
				UserSettings.Default.Save();
			};
			Button backupNow = AddRow(null, new Button { Name = "btnBackupNow", Text = Dialogs.BackupNow, AutoSize = true }, null);
			backupNow.Click += btnBackupNow_Click;
			AddRow(null, lblBackupResult, null);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
				cmbBackupMode.SelectedIndex = UserSettings.Default.BackupMode;
			base.OnVisibleChanged(e);
		}

		private void btnBackupNow_Click(object sender, EventArgs e)
		{
			BootStrapper.Backup(Context.Current.Connection);
			lblBackupResult.Text = string.Format(Dialogs.BackupDone, Context.Current.Connection.GetBackupFolderFullPath(UserSettings.Default.BackupDirectory));
		}
	}
}
