using System.Linq;
using Alrato.Ff.Core.Entities;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The documents area of the shell: a page per kind of document.
	/// </summary>
	public interface IDocumentsView : IControlView
	{
		InvoiceController InvoiceController { get; }
		CreditNoteController CreditNoteController { get; }
		/// <summary>The controller of the page shown.</summary>
		DocumentController ActivePage { get; }
		void ShowPage(DocumentController page);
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

		private DocumentController[] Pages
		{
			get { return new DocumentController[] { View.CreditNoteController, View.InvoiceController }; }
		}

		/// <summary>
		/// Shows the voucher on the page of its kind.
		/// </summary>
		public void OpenVoucher(Voucher voucher)
		{
			DocumentController page = Pages.FirstOrDefault(p => voucher != null && p.ObjectType.IsInstanceOfType(voucher));
			if (page == null)
				return;
			View.ShowPage(page);
			page.SelectedObject = voucher;
		}

		/// <summary>
		/// Shows the product in the product list of the page shown.
		/// </summary>
		public void GotoProduct(Product product)
		{
			ItemsDocumentController page = View.ActivePage as ItemsDocumentController;
			if (page == null || product == null)
				return;
			IItemsView items = page.View.Items.View;
			items.ShowAddProductList = true;
			items.ProductList.SelectedProduct = product;
		}

		/// <summary>
		/// Shows a document of the customer on the page shown: the present one when it is the customer's,
		/// otherwise the customer's latest.
		/// </summary>
		public void OpenCustomer(Customer customer)
		{
			DocumentController page = View.ActivePage;
			if (page == null || customer == null)
				return;
			ItemsDocument current = page.SelectedObject as ItemsDocument;
			if (current != null && current.Customer == customer)
				return;
			Query query = Session.CreateQuery("Select " + page.ObjectType.Name + " Where {Customer} = @customer Order By {Number} desc");
			query.Parameters["@customer"] = customer;
			Voucher latest = (Voucher)query.Execute().FirstOrDefault();
			if (latest != null)
				page.SelectedObject = latest;
		}
	}
}
