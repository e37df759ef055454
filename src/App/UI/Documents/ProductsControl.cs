/*
 * Wraps a product list in a dialog, passes a double-click on a row to the controller and gives the
 * chosen product through SelectedProduct.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Products;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// A dialog with the company's products; a double-click chooses one.
	/// </summary>
	public class ProductsControl : ControlBase, IProductsView
	{
		private readonly ProductListControl productList = new ProductListControl();

		public ProductsControl()
		{
			productList.Name = "productList";
			productList.Dock = DockStyle.Fill;
			productList.DoubleClickRow += delegate { Controller.OnDoubleClickRow(); };
			Controls.Add(productList);
			Size = new Size(480, 360);
		}

		protected override ControlControllerBase CreateController()
		{
			return new ProductsController(this);
		}

		public new ProductsController Controller
		{
			get { return (ProductsController)base.Controller; }
		}

		public Product SelectedProduct
		{
			get { return productList.SelectedProduct; }
		}

		protected override void OnLoad(EventArgs e)
		{
			if (ParentForm != null)
				ParentForm.Text = Dialogs.ChooseProductTitle;
			// The company's resolved sales document options set the price list, VAT mode and VAT
			// zone, so prices appear as they do in sales documents. This call is also what loads
			// the products here, so without a company profile the list stays empty.
			CompanyProfile companyProfile = Context.Current.CompanyProfile;
			if (companyProfile != null)
				productList.SetPriceContext(companyProfile.SalesDocumentOptions.PriceListResolved, companyProfile.SalesDocumentOptions.VatModeResolved, companyProfile.SalesDocumentOptions.VatZoneResolved);
			base.OnLoad(e);
		}
	}
}
