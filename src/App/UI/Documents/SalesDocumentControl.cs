using System.Windows.Forms;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// A sales document page: its item lines, taking items from another document, and the Copy menu with the send
	/// providers once the document is no draft.
	/// </summary>
	public abstract class SalesDocumentControl : DocumentControlBase, ISalesDocumentView
	{
		private readonly SalesItemsControlBase items;
		private ButtonTool appendItemsTool;

		protected SalesDocumentControl(SalesItemsControlBase items, string documentNumberLabel)
		{
			this.items = items;
			items.Name = "items";
			items.Dock = DockStyle.Fill;
			mainPanel.Controls.Add(items);
			SetDocumentNumberLabel(documentNumberLabel);
			ShowDeliveryDate = true;
		}

		SalesDocumentController ISalesDocumentView.Controller
		{
			get { return (SalesDocumentController)base.Controller; }
		}

		public ItemsController Items
		{
			get { return items.Controller; }
		}

		/// <summary>
		/// Adds taking items from another document to the Proceed menu.
		/// </summary>
		public override void FillToolbars()
		{
			base.FillToolbars();
			appendItemsTool = AddTool(proceedWorkTool.Tools, "AppendItemsToDocument", Dialogs.ToolbarAppendItemsToDocument, null);
		}

		public override void SetLocked(bool isLocked)
		{
			base.SetLocked(isLocked);
			appendItemsTool.SharedProps.Enabled = !isLocked;
			// A document that is no draft any more has the Copy menu, with the send providers too.
			copyTool.SharedProps.Visible = isLocked && EditingObject != null;
			foreach (SendProvider sendProvider in Controller.Context.CompanyProfile.SendProviders)
				if (!copyTool.Tools.Exists("SendProvider_" + sendProvider.Key))
					AddTool(copyTool.Tools, "SendProvider_" + sendProvider.Key, sendProvider.ActionName, null);
		}
	}
}
