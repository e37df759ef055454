namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;

	/// <summary>
	/// An invoice; it is an entry on the customer's account.
	/// </summary>
	public abstract class Invoice : SalesDocument, IAccountEntry
	{
		#region Database fields

		/// <summary>
		/// Gets or sets the payment terms; always a snapshot.
		/// </summary>
		public abstract PaymentTerms PaymentTerms { get; set; }

		/// <summary>
		/// Gets or sets the delivery address; always a snapshot or null.
		/// </summary>
		public abstract Address DeliveryAddress { get; set; }

		public abstract AccountStatus AccountStatus { get; }

		public abstract ClosingEntry ClosingEntry { get; }

		public abstract DataObjectCollection<AccountTransfer> Transfers { get; }

		#endregion

		#region IAccountEntry

		[NotPersistent]
		public virtual string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.ToString(); }
		}

		[NotPersistent]
		public virtual decimal AccountAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.RoundedTotal - this.RotOrRutFradragAmount; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddTransfer(IAccountEntry from, IAccountEntry to, decimal amount)
		{
			this.Transfers.Add(this.Session.CreateObject<AccountTransfer>((DataObject)from, (DataObject)to, amount));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetClosingItem(IAccountEntry closingItem)
		{
			this.SetProtectedProperty("ClosingEntry", closingItem.ClosingEntry);
			this.SetProtectedProperty("AccountStatus", AccountStatus.Closed);
			closingItem.ClosingEntry.Close(this, this.AccountAmount);
		}

		#endregion
	}
}
