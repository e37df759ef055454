namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// Item is a line of an items document.
	/// </summary>
	[Abstract]
	public abstract class Item : DataObject
	{
		#region Database fields

		/// <summary>
		/// Gets the document the item belongs to.
		/// </summary>
		public abstract ItemsDocument Document { get; }

		/// <summary>
		/// Gets the position of the item in its document; it sorts the lines.
		/// </summary>
		public abstract int Index { get; }

		/// <summary>
		/// Gets or sets the product; setting one fills the line from it.
		/// </summary>
		public abstract Product Product { get; set; }

		/// <summary>
		/// Gets or sets the quantity.
		/// </summary>
		public abstract decimal Quantity { get; set; }

		[Length(255)]
		public abstract string ProductCode { get; set; }

		/// <summary>
		/// Gets or sets the description, as formatted text.
		/// </summary>
		public abstract string Description { get; set; }

		[Length(255)]
		public abstract string UnitCode { get; set; }

		#endregion

		#region Construction

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(ItemsDocument document, int index)
		{
			this.SetProtectedProperty("Document", document);
			this.SetProtectedProperty("Index", index);
			this.Quantity = 1;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Takes the item out of its document and recalculates a sales document without it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRemove()
		{
			ItemsDocument document = this.Document;
			if (document != null && !document.IsRemoving)
			{
				document.Items.Remove(this);
				SalesDocument salesDocument = document as SalesDocument;
				if (salesDocument != null)
					salesDocument.Calculate();
			}
			base.OnRemove();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIndex(int index)
		{
			this.SetProtectedProperty("Index", index);
		}

		/// <summary>
		/// Swaps places with the item above; the first item stays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MoveUp()
		{
			Item neighbour = null;
			foreach (Item item in this.Document.Items)
				if (item.Index < this.Index && (neighbour == null || item.Index > neighbour.Index))
					neighbour = item;
			this.SwapIndex(neighbour);
		}

		/// <summary>
		/// Swaps places with the item below; the last item stays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MoveDown()
		{
			Item neighbour = null;
			foreach (Item item in this.Document.Items)
				if (item.Index > this.Index && (neighbour == null || item.Index < neighbour.Index))
					neighbour = item;
			this.SwapIndex(neighbour);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SwapIndex(Item neighbour)
		{
			if (neighbour == null)
				return;
			int index = this.Index;
			this.SetIndex(neighbour.Index);
			neighbour.SetIndex(index);
		}

		/// <summary>
		/// Appends a copy of the item to the target document; <paramref name="negatives"/> negates
		/// the quantity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item CopyTo(ItemsDocument target, bool negatives)
		{
			Item copy = target.AppendNewItem();
			this.CopyFieldsTo(copy);
			copy.Quantity = negatives ? -this.Quantity : this.Quantity;
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void CopyFieldsTo(Item copy)
		{
			copy.Product = this.Product;
			copy.ProductCode = this.ProductCode;
			copy.Description = this.Description;
			copy.UnitCode = this.UnitCode;
		}

		/// <summary>
		/// Creates a product of the company from the line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Product CreateProduct()
		{
			Product product = this.Session.CreateObject<Product>(this.Document.CompanyProfile);
			product.Code = this.ProductCode;
			product.Description = this.Description;
			foreach (Unit unit in this.Document.CompanyProfile.Units)
				if (unit.Code == this.UnitCode)
					product.Unit = unit;
			return product;
		}

		#endregion
	}
}
