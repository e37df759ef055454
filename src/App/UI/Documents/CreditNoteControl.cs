/*
 * The credit-note page is the sales document page with credit-note items and no second address. It
 * has a CreditNoteController made on first use and a cancel tool in its Proceed menu.
 */
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The credit-note page.
	/// </summary>
	public class CreditNoteControl : SalesDocumentControl, ICreditNoteView
	{
		public CreditNoteControl() : base(new CreditNoteItemsControl(), Strings.VoucherType_CreditNote)
		{
			ShowSecondAddress = false;
		}

		protected override ControlControllerBase CreateController()
		{
			// ControlBase.Controller calls this only while no controller exists, so each control
			// gets one controller.
			return new CreditNoteController(this);
		}

		public new CreditNoteController Controller
		{
			get { return (CreditNoteController)base.Controller; }
		}

		/// <summary>
		/// Adds cancelling to the Proceed menu.
		/// </summary>
		public override void FillToolbars()
		{
			base.FillToolbars();
			AddTool(proceedWorkTool.Tools, "CancelObject", Dialogs.ToolbarCancelObject, null);
		}
	}
}
