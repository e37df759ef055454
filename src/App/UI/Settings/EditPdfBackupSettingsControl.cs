using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// Whether a PDF copy of every document is kept, and in which folder.
	/// </summary>
	public class EditPdfBackupSettingsControl : UserSettingsControlBase
	{
		public EditPdfBackupSettingsControl()
		{
			AddRow(null, new WinfraCheckEditor { Name = "chkSavePDFs", Text = Dialogs.SavePDFs, AutoSize = true }, "SavePDFs");
			AddRow(Dialogs.PdfBackupDirectory, new WinfraTextEditor { Name = "tbPdfBackupDirectory", Width = 300 }, "PdfBackupDirectory");
		}
	}
}
