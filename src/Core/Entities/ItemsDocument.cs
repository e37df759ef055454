namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;

	/// <summary>
	/// ItemsDocument is a document with a customer and item lines.
	/// </summary>
	[Abstract]
	public abstract class ItemsDocument : Document
	{
		#region Database fields

		/// <summary>
		/// Gets or sets the customer. Setting it calls <see cref="OnChangeCustomer"/> before the new
		/// customer is stored.
		/// </summary>
		public abstract Customer Customer { get; set; }

		/// <summary>
		/// Gets the snapshot of the customer's billing address.
		/// </summary>
		public abstract Address Address { get; }

		/// <summary>
		/// Gets or sets the delivery date.
		/// </summary>
		public abstract DateTime? DeliveryDate { get; set; }

		/// <summary>
		/// Gets the item lines; their order is given by <see cref="Item.Index"/>.
		/// </summary>
		public abstract DataObjectCollection<Item> Items { get; }

		#endregion

		#region Items

		/// <summary>
		/// Adds a new item after the last one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item AppendNewItem()
		{
			int index = 0;
			foreach (Item item in this.Items)
				if (item.Index >= index)
					index = item.Index + 1;
			return this.NewItem(index);
		}

		/// <summary>
		/// Inserts a new item at the index; the item there and all after it move down one place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item InsertNewItem(int index)
		{
			foreach (Item item in this.Items)
				if (item.Index >= index)
					item.SetIndex(item.Index + 1);
			return this.NewItem(index);
		}

		/// <summary>
		/// Appends copies of all items of the source document, in their order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AppendItemsToDocument(ItemsDocument source, bool negatives)
		{
			foreach (Item item in source.GetOrderedItems())
				item.CopyTo(this, negatives);
		}

		/// <summary>
		/// Gets the items sorted by index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<Item> GetOrderedItems()
		{
			List<Item> items = new List<Item>(this.Items);
			items.Sort((a, b) => a.Index.CompareTo(b.Index));
			return items;
		}

		/// <summary>
		/// The type of new items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Type GetItemType()
		{
			return typeof(SalesItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Item NewItem(int index)
		{
			Item item = (Item)this.Session.CreateObject(this.GetItemType(), this, index);
			this.Items.Add(item);
			return item;
		}

		#endregion

		#region Settings

		/// <summary>
		/// Resolves a sales document setting: the customer's own value when it has one, otherwise
		/// the company profile's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T ResolveSalesDocumentSetting<T>(Customer customer, Func<SalesDocumentOptions, T> selector)
		{
			if (customer != null && customer.SalesDocumentOptions != null)
			{
				T value = selector(customer.SalesDocumentOptions);
				if (!EqualityComparer<T>.Default.Equals(value, default(T)))
					return value;
			}
			return selector(this.CompanyProfile.SalesDocumentOptions);
		}

		/// <summary>
		/// Resolves an invoice setting: the customer's own value when it has one, otherwise the
		/// company profile's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public T ResolveInvoiceSetting<T>(Customer customer, Func<InvoiceOptions, T> selector)
		{
			if (customer != null && customer.InvoiceOptions != null)
			{
				T value = selector(customer.InvoiceOptions);
				if (!EqualityComparer<T>.Default.Equals(value, default(T)))
					return value;
			}
			return selector(this.CompanyProfile.InvoiceOptions);
		}

		#endregion

		#region Customer

		/// <summary>
		/// Called before a new customer is stored; <see cref="Customer"/> still holds the old one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnChangeCustomer(Customer newCustomer)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSetProperty(string name, Culture culture, object value)
		{
			if (name == "Customer" && !this.IsRemoving)
				this.OnChangeCustomer((Customer)value);
			base.OnSetProperty(name, culture, value);
		}

		/// <summary>
		/// Once a new customer is stored, its billing address is taken as a snapshot; what follows a
		/// changed address (a sales document's vat zone) then sees the new customer. Line totals
		/// depend on the vat mode, so every sales item is recalculated when it changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPropertyChanged(string name, Culture culture, object value)
		{
			if (name == "Customer" && !this.IsRemoving)
				this.SetProperty("Address", value != null && ((Customer)value).Address != null ? ((Customer)value).Address.GetSnapshot() : null);
			if (name == "VatMode" && !this.IsRemoving)
				foreach (Item item in this.Items)
					((SalesItem)item).Recalculate();
			base.OnPropertyChanged(name, culture, value);
		}

		#endregion

		#region Removing

		/// <summary>
		/// The items go with the document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnRemove()
		{
			foreach (Item item in this.Items)
				item.Remove();
			base.OnRemove();
		}

		#endregion

		#region Copying

		/// <summary>
		/// Copies the customer and the items as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Document Copy(NumberSeries numberSeries, bool keepRelation, bool negatives, bool? copyMessages)
		{
			ItemsDocument copy = (ItemsDocument)base.Copy(numberSeries, keepRelation, negatives, copyMessages);
			if (this.Customer != null)
				copy.Customer = this.Customer;
			copy.AppendItemsToDocument(this, negatives);
			return copy;
		}

		#endregion
	}
}
