using System;
using System.IO;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;
using DataObjects.NET.UI;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// The folder of the documents' attachments, whether they are stored online and printed with their document,
	/// and how many files are attached. Choosing a folder enables attachments: <see cref="OnEnabled"/> is raised.
	/// </summary>
	public class EditAttachmentsSettingsControl : UserSettingsControlBase
	{
		private readonly WinfraTextEditor tbAttachmentsDirectory;
		private readonly WinfraLabel lblAttachedFiles = new WinfraLabel { Name = "lblAttachedFiles", AutoSize = true };

		public EditAttachmentsSettingsControl()
		{
			tbAttachmentsDirectory = AddRow(Dialogs.AttachmentsDirectory, new WinfraTextEditor { Name = "tbAttachmentsDirectory", Width = 300 }, "AttachmentsDirectory");
			AddRow(null, new WinfraCheckEditor { Name = "chkStoreAttachmentsOnline", Text = Dialogs.StoreAttachmentsOnline, AutoSize = true }, "StoreAttachmentsOnline");
			AddRow(null, new WinfraCheckEditor { Name = "chkPrintAttachmentsWithDocument", Text = Dialogs.PrintAttachmentsWithDocument, AutoSize = true }, "PrintAttachmentsWithDocument");
			AddRow(null, lblAttachedFiles, null);
		}

		/// <summary>
		/// Raised when the user sets an attachments folder.
		/// </summary>
		public event EventHandler OnEnabled;

		/// <summary>
		/// Files were attached: the count is shown again.
		/// </summary>
		public void DocumentAttachmentsChanged(object sender, EventArgs e)
		{
			ShowAttachedFiles();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (Visible)
				ShowAttachedFiles();
			base.OnVisibleChanged(e);
		}

		protected override void UpdateControls(BindingManager bindingManager, Control control)
		{
			base.UpdateControls(bindingManager, control);
			if (control == tbAttachmentsDirectory && UserSettings.Default.AttachmentsDirectory.Length > 0 && OnEnabled != null)
				OnEnabled(this, EventArgs.Empty);
		}

		/// <summary>
		/// The files in the attachments folder; a relative folder lies in the user's documents, as the documents'
		/// attachments do.
		/// </summary>
		private void ShowAttachedFiles()
		{
			string root = UserSettings.Default.AttachmentsDirectory;
			if (!Path.IsPathRooted(root))
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), root);
			lblAttachedFiles.Text = string.Format(Dialogs.AttachedFiles, Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories).Length : 0);
		}
	}
}
