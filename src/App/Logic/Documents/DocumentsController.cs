using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The documents area of the shell.
	/// </summary>
	public interface IDocumentsView : IControlView
	{
	}

	/// <summary>
	/// Drives the documents area: which document page shows, and what it opens.
	/// </summary>
	public class DocumentsController : ControlControllerBase
	{
		public DocumentsController(IDocumentsView view) : base(view)
		{
		}

		public new IDocumentsView View
		{
			get { return (IDocumentsView)base.View; }
		}

		public void OpenVoucher(Voucher voucher)
		{
		}

		public void GotoProduct(Product product)
		{
		}

		public void OpenCustomer(Customer customer)
		{
		}
	}
}
