using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The item lines of a credit note.
	/// </summary>
	public class CreditNoteItemsControl : SalesItemsControlBase, ICreditNoteItemsView
	{
		protected override ControlControllerBase CreateController()
		{
			return new CreditNoteItemsController(this);
		}
	}
}
