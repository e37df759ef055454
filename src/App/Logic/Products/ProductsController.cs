using System;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Products
{
	/// <summary>
	/// The products dialog: the company's products to choose one from.
	/// </summary>
	public interface IProductsView : IControlView
	{
		ProductsController Controller { get; }
		Product SelectedProduct { get; }
	}

	/// <summary>
	/// Reports the product the user chooses with a double-click.
	/// </summary>
	public class ProductsController : ControlControllerBase
	{
		public ProductsController(IProductsView view)
			: base(view)
		{
		}

		public new IProductsView View
		{
			get { return (IProductsView)base.View; }
		}

		public event EventHandler DoubleClickRow;

		public void OnDoubleClickRow()
		{
			if (View.SelectedProduct != null && DoubleClickRow != null)
				DoubleClickRow(this, EventArgs.Empty);
		}
	}
}
