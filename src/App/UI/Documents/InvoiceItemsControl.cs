using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The item lines of an invoice.
	/// </summary>
	public class InvoiceItemsControl : SalesItemsControlBase
	{
		protected override ControlControllerBase CreateController()
		{
			return new SalesItemsController(this);
		}
	}
}
