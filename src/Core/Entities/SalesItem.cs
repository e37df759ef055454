namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Ff.Core.Services;

	/// <summary>
	/// SalesItem is a priced line of a sales document.
	/// </summary>
	public abstract class SalesItem : Item
	{
		#region Database fields

		/// <summary>
		/// Gets or sets the unit price without VAT; the gross price follows.
		/// </summary>
		public abstract decimal UnitPriceNet { get; set; }

		/// <summary>
		/// Gets or sets the unit price with VAT; the net price follows.
		/// </summary>
		public abstract decimal UnitPriceGross { get; set; }

		/// <summary>
		/// Gets or sets the line discount in percent, 0 to 100.
		/// </summary>
		public abstract decimal DiscountPercent { get; set; }

		/// <summary>
		/// Gets the line total without VAT, after the line discount. The document discount is not
		/// in it.
		/// </summary>
		public abstract decimal NetTotal { get; }

		/// <summary>
		/// Gets the line total with VAT, after the line discount.
		/// </summary>
		public abstract decimal GrossTotal { get; }

		/// <summary>
		/// Gets or sets whether the line counts for ROT or RUT deduction.
		/// </summary>
		public abstract bool RotFradragApplies { get; set; }

		/// <summary>
		/// Gets the vat group; it is set through <see cref="VatGroupId"/>.
		/// </summary>
		[BlockDeletion]
		public abstract VatGroup VatGroup { get; }

		/// <summary>
		/// Gets the vat code that the document's vat zone, the vat group and the document date map
		/// to.
		/// </summary>
		[BlockDeletion]
		public abstract VatCode VatCode { get; }

		/// <summary>
		/// Gets or sets the date of the line, for intermittent invoices.
		/// </summary>
		public abstract DateTime? ProductDate { get; set; }

		#endregion

		#region Virtual properties

		/// <summary>
		/// Gets or sets the ID of the vat group; 0 when there is none. Only the groups of the
		/// company's country can be set.
		/// </summary>
		[NotPersistent]
		public virtual long VatGroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.VatGroup != null ? this.VatGroup.ID : 0; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				VatGroup vatGroup = null;
				foreach (VatGroup group in this.Document.CompanyProfile.Country.VatGroups)
					if (group.ID == value)
						vatGroup = group;
				this.SetProtectedProperty("VatGroup", vatGroup);
			}
		}

		#endregion

		#region Construction

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCreate(ItemsDocument document, int index)
		{
			base.OnCreate(document, index);
			this.SetProtectedProperty("VatGroup", document.ResolveSalesDocumentSetting(document.Customer, (o) => o.VatGroupResolved));
		}

		#endregion

		#region Calculation

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SalesDocument GetSalesDocument()
		{
			return (SalesDocument)this.Document;
		}

		/// <summary>
		/// Maps the document's vat zone, the vat group and the document date to the vat code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateVatCode()
		{
			SalesDocument document = this.GetSalesDocument();
			VatCode vatCode = this.Session.GetService<VatService>().GetVatCode(document.VatZone, this.VatGroup, document.Date);
			if (vatCode != this.VatCode)
				this.SetProtectedProperty("VatCode", vatCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private decimal GetVatRate()
		{
			return this.VatCode != null && this.GetSalesDocument().VatMode != VatMode.NoVat ? this.VatCode.Rate : 0;
		}

		/// <summary>
		/// Derives the other unit price from the one given as master, then the line totals from the
		/// price of the document's vat mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateLine(bool grossPriceWasSet)
		{
			decimal rate = this.GetVatRate();
			this.calculating = true;
			try
			{
				if (grossPriceWasSet)
					this.UnitPriceNet = Math.Round(this.UnitPriceGross / (1 + rate), 4, MidpointRounding.AwayFromZero);
				else
					this.UnitPriceGross = Math.Round(this.UnitPriceNet * (1 + rate), 4, MidpointRounding.AwayFromZero);
			}
			finally
			{
				this.calculating = false;
			}

			decimal factor = this.Quantity * (1 - this.DiscountPercent / 100);
			decimal netTotal, grossTotal;
			if (this.GetSalesDocument().VatMode == VatMode.Gross)
			{
				grossTotal = Calc.RoundMoney(this.UnitPriceGross * factor);
				netTotal = Calc.RoundMoney(grossTotal / (1 + rate));
			}
			else
			{
				netTotal = Calc.RoundMoney(this.UnitPriceNet * factor);
				grossTotal = Calc.RoundMoney(netTotal * (1 + rate));
			}
			this.SetProtectedProperty("NetTotal", netTotal);
			this.SetProtectedProperty("GrossTotal", grossTotal);
		}

		/// <summary>
		/// Recalculates the line for the document's present vat mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Recalculate()
		{
			this.CalculateLine(this.GetSalesDocument().VatMode == VatMode.Gross);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPropertyChanged(string name, Culture culture, object value)
		{
			if (!this.IsRemoving && !this.calculating && this.Document != null)
			{
				if (name == "Product" && value != null)
					this.FillFromProduct((Product)value);
				if (name == "VatGroup")
					this.UpdateVatCode();
				if (name == "Quantity" || name == "DiscountPercent" || name == "VatCode")
					this.CalculateLine(this.GetSalesDocument().VatMode == VatMode.Gross);
				if (name == "UnitPriceNet" || name == "UnitPriceGross")
					this.CalculateLine(name == "UnitPriceGross");
				if (name == "NetTotal" || name == "GrossTotal" || name == "VatCode" || name == "RotFradragApplies")
					this.GetSalesDocument().Calculate();
			}
			base.OnPropertyChanged(name, culture, value);
		}

		/// <summary>
		/// Takes code, description, unit, vat group and price from the product; the price of the
		/// document's price list wins over the product's own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillFromProduct(Product product)
		{
			this.ProductCode = product.Code;
			this.Description = product.Description;
			this.UnitCode = product.Unit != null ? product.Unit.Code : null;
			if (product.VatGroup != null)
				this.SetProtectedProperty("VatGroup", product.VatGroup);

			decimal price = product.UnitCost;
			bool isGross = product.UnitCostIsGross;
			PriceList priceList = this.GetSalesDocument().PriceList;
			if (priceList != null)
				foreach (ProductPrice productPrice in priceList.Prices)
					if (productPrice.Product == product)
					{
						price = productPrice.UnitPrice;
						isGross = productPrice.UnitPriceIsGross;
					}
			if (isGross)
				this.UnitPriceGross = price;
			else
				this.UnitPriceNet = price;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CopyFieldsTo(Item copy)
		{
			base.CopyFieldsTo(copy);
			SalesItem salesItem = (SalesItem)copy;
			salesItem.SetProtectedProperty("VatGroup", this.VatGroup);
			salesItem.DiscountPercent = this.DiscountPercent;
			salesItem.RotFradragApplies = this.RotFradragApplies;
			salesItem.ProductDate = this.ProductDate;
			if (this.GetSalesDocument().VatMode == VatMode.Gross)
				salesItem.UnitPriceGross = this.UnitPriceGross;
			else
				salesItem.UnitPriceNet = this.UnitPriceNet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Product CreateProduct()
		{
			Product product = base.CreateProduct();
			product.VatGroup = this.VatGroup;
			product.UnitCostIsGross = this.GetSalesDocument().VatMode == VatMode.Gross;
			product.UnitCost = product.UnitCostIsGross ? this.UnitPriceGross : this.UnitPriceNet;
			return product;
		}

		#endregion

		private bool calculating;
	}
}
