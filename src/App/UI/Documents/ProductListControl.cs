/*
 * Shows the company's products in a read-only grid with code, description and price, narrowed by a
 * search text matched against code or description. SetPriceContext or Reload loads the products,
 * and ShowProducts rebuilds the rows from them. GetPrice works out each shown price from the price
 * list, VAT mode and VAT zone that were set last. Selection changes, double-clicks and key presses
 * are passed on to listeners through the three events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Controls;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Alrato.WinForms.Data;
using DataObjects.NET;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The company's products with their prices, filtered by what is typed in the search field (code or
	/// description).
	/// </summary>
	public class ProductListControl : UserControl, IProductListView
	{
		private readonly TextBox search = new TextBox();
		private readonly DataGridView list = new DataGridView();
		/// <summary>
		/// Holds every loaded product, unfiltered; the rows show only those matching the search,
		/// and each row's Tag holds its product.
		/// </summary>
		private List<Product> products = new List<Product>();
		private PriceList priceList;
		private VatMode vatMode;
		private VatZone vatZone;

		public ProductListControl()
		{
			Label searchLabel = new Label { Text = Dialogs.Search, AutoSize = true, Dock = DockStyle.Left, Padding = new Padding(0, 4, 4, 0) };
			Panel searchPanel = new Panel { Dock = DockStyle.Top, Height = 24 };
			search.Name = "search";
			search.Dock = DockStyle.Fill;
			searchPanel.Controls.Add(search);
			searchPanel.Controls.Add(searchLabel);

			list.Name = "products";
			list.Dock = DockStyle.Fill;
			list.ReadOnly = true;
			list.AllowUserToAddRows = false;
			list.AllowUserToDeleteRows = false;
			list.AllowUserToResizeRows = false;
			list.RowHeadersVisible = false;
			list.MultiSelect = false;
			list.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			list.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			list.BackgroundColor = SystemColors.Window;
			list.Columns.Add("Code", Dialogs.GridArticleNo);
			list.Columns.Add("Description", Dialogs.GridDescription);
			list.Columns.Add("Price", Dialogs.GridUnitPrice);
			list.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			Controls.Add(list);
			Controls.Add(searchPanel);

			// Each keystroke in the search field rebuilds the rows.
			search.TextChanged += delegate { ShowProducts(); };
			search.KeyDown += OnKeyPressed;
			list.KeyDown += OnKeyPressed;
			list.SelectionChanged += delegate
			{
				if (ProductActivate != null)
					ProductActivate(this, EventArgs.Empty);
			};
			list.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
			{
				// Row index -1 is the header, so double-clicking it chooses nothing.
				if (e.RowIndex >= 0 && DoubleClickRow != null)
					DoubleClickRow(this, EventArgs.Empty);
			};
		}

		public event EventHandler DoubleClickRow;
		public event EventHandler ProductActivate;
		public event KeyEventHandler KeyPressed;

		public Product SelectedProduct
		{
			get { return list.CurrentRow != null ? (Product)list.CurrentRow.Tag : null; }
			set
			{
				// A product that is not among those loaded triggers a reload, and one hidden by
				// the search clears the search text, which rebuilds the rows through TextChanged.
				// The row is then found by reference, and a null or unknown product leaves no row
				// selected.
				if (value != null && !products.Contains(value))
					Reload();
				if (value != null && !Matches(value))
					search.Text = "";
				foreach (DataGridViewRow row in list.Rows)
				{
					if (row.Tag == value)
					{
						list.CurrentCell = row.Cells[0];
						return;
					}
				}
				list.ClearSelection();
			}
		}

		public void SetPriceContext(PriceList priceList, VatMode vatMode, VatZone vatZone)
		{
			this.priceList = priceList;
			this.vatMode = vatMode;
			this.vatZone = vatZone;
			Reload();
		}

		public void FocusSearch()
		{
			search.Focus();
		}

		/// <summary>Reads the company's products again.</summary>
		public void Reload()
		{
			Session session = WinfraUserControl.Session;
			CompanyProfile companyProfile = Context.Current.CompanyProfile;
			products = new List<Product>();
			// Without a session or a company profile, the list stays empty.
			if (session != null && companyProfile != null)
			{
				Query query = session.CreateQuery("Select Product Where {CompanyProfile} = @companyProfile Order By {Code}");
				query.Parameters["@companyProfile"] = companyProfile;
				products = query.Execute().Cast<Product>().ToList();
			}
			ShowProducts();
		}

		private bool Matches(Product product)
		{
			string text = search.Text.Trim();
			// An empty or blank search matches every product; otherwise the text must be a
			// case-insensitive substring of the code or description, with a missing one read as
			// empty.
			return text.Length == 0
				|| (product.Code ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
				|| (product.Description ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		private void ShowProducts()
		{
			// The current product stays current if it still matches after the rebuild.
			Product selected = SelectedProduct;
			list.Rows.Clear();
			foreach (Product product in products.Where(Matches))
			{
				int index = list.Rows.Add(product.Code, product.Description, GetPrice(product).ToString("#,##0.00##"));
				list.Rows[index].Tag = product;
				if (product == selected)
					list.CurrentCell = list.Rows[index].Cells[0];
			}
		}

		/// <summary>
		/// The price of the price list when it has the product, else the product's own; with or without VAT as
		/// the VAT mode says.
		/// </summary>
		private decimal GetPrice(Product product)
		{
			decimal price = product.UnitCost;
			bool isGross = product.UnitCostIsGross;
			if (priceList != null)
			{
				foreach (ProductPrice productPrice in priceList.Prices)
				{
					// The loop has no break, so when a price list holds the product more than
					// once, the last price wins.
					if (productPrice.Product == product)
					{
						price = productPrice.UnitPrice;
						isGross = productPrice.UnitPriceIsGross;
					}
				}
			}
			VatCode vatCode = WinfraUserControl.Session != null
				? WinfraUserControl.Session.GetService<VatService>().GetVatCode(vatZone, product.VatGroup, DateTime.Today) : null;
			// Without a session or a VAT code, the rate is 0 and the price is left unchanged.
			decimal rate = vatCode != null ? vatCode.Rate : 0;
			bool showGross = vatMode == VatMode.Gross;
			// Gross to net divides by 1 + rate, so 121 at a rate of 0.21 shows 100; net to gross
			// multiplies, so 100 gives 121. Both results are rounded to 4 decimals.
			if (isGross && !showGross)
				return Math.Round(price / (1 + rate), 4);
			if (!isGross && showGross)
				return Math.Round(price * (1 + rate), 4);
			return price;
		}

		private void OnKeyPressed(object sender, KeyEventArgs e)
		{
			if (KeyPressed != null)
				KeyPressed(this, e);
		}
	}
}
