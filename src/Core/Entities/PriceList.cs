namespace Alrato.Ff.Core.Entities
{
	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;

	/// <summary>
	/// Prices of products that differ from their own unit price.
	/// </summary>
	public abstract class PriceList : DataObject
	{
		[Length(255)]
		public abstract string Name { get; set; }

		public abstract DataObjectCollection<ProductPrice> Prices { get; }
	}

	/// <summary>
	/// The price of one product in a price list.
	/// </summary>
	public abstract class ProductPrice : DataObject
	{
		public abstract Product Product { get; set; }

		public abstract decimal UnitPrice { get; set; }

		/// <summary>
		/// Gets or sets whether <see cref="UnitPrice"/> includes VAT.
		/// </summary>
		public abstract bool UnitPriceIsGross { get; set; }
	}
}
