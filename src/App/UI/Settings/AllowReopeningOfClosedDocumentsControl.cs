using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// Whether closed documents may be opened for editing again.
	/// </summary>
	public class AllowReopeningOfClosedDocumentsControl : UserSettingsControlBase
	{
		public AllowReopeningOfClosedDocumentsControl()
		{
			AddRow(null, new WinfraCheckEditor { Name = "chkAllowReopeningOfClosedDocuments", Text = Dialogs.AllowReopeningOfClosedDocuments, AutoSize = true }, "AllowReopeningOfClosedDocuments");
		}
	}
}
