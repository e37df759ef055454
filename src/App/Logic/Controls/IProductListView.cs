using System;
using System.Windows.Forms;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Controls
{
	/// <summary>
	/// A searchable list of the company's products with their prices.
	/// </summary>
	public interface IProductListView
	{
		event EventHandler DoubleClickRow;
		/// <summary>The selected product changed.</summary>
		event EventHandler ProductActivate;
		event KeyEventHandler KeyPressed;

		Product SelectedProduct { get; set; }

		/// <summary>The prices shown: from the price list when it has the product, with or without VAT.</summary>
		void SetPriceContext(PriceList priceList, VatMode vatMode, VatZone vatZone);

		void FocusSearch();
	}
}
