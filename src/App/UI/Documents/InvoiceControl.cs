/*
 * The invoice page is a sales document page given an invoice item-line view and the invoice number
 * label, with its controller exposed as an InvoiceController.
 */
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The invoice page.
	/// </summary>
	public class InvoiceControl : SalesDocumentControl, IInvoiceView
	{
		public InvoiceControl() : base(new InvoiceItemsControl(), Strings.VoucherType_Invoice)
		{
		}

		protected override ControlControllerBase CreateController()
		{
			return new InvoiceController(this);
		}

		public new InvoiceController Controller
		{
			get { return (InvoiceController)base.Controller; }
		}
	}
}
