/*
 * A customer's account entry with a fixed amount, which it reports as its account amount. It
 * starts open, records moves of amounts to other entries as AccountTransfer objects, and closes by
 * joining the closing entry of another entry.
 */
namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;
	using Alrato.Ff.Localization;

	/// <summary>
	/// An entry that corrects a customer's account by a small amount.
	/// </summary>
	public abstract class Correction : DataObject, IAccountEntry
	{
		#region Database fields

		public abstract Customer Customer { get; }

		public abstract decimal Amount { get; }

		public abstract AccountStatus AccountStatus { get; }

		public abstract ClosingEntry ClosingEntry { get; }

		public abstract DataObjectCollection<AccountTransfer> Transfers { get; }

		#endregion

		#region IAccountEntry

		[NotPersistent]
		public virtual string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Strings.Correction; }
		}

		[NotPersistent]
		public virtual decimal AccountAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.Amount; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddTransfer(IAccountEntry from, IAccountEntry to, decimal amount)
		{
			// The casts need both entries to be DataObjects; any other IAccountEntry throws
			// InvalidCastException.
			this.Transfers.Add(this.Session.CreateObject<AccountTransfer>((DataObject)from, (DataObject)to, amount));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetClosingItem(IAccountEntry closingItem)
		{
			// The closing item must already have a ClosingEntry. The whole amount is recorded as
			// outstanding; transfers do not reduce it.
			this.SetProtectedProperty("ClosingEntry", closingItem.ClosingEntry);
			this.SetProtectedProperty("AccountStatus", AccountStatus.Closed);
			closingItem.ClosingEntry.Close(this, this.AccountAmount);
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Customer customer, decimal amount)
		{
			this.SetProtectedProperty("Customer", customer);
			this.SetProtectedProperty("Amount", amount);
			// Only SetClosingItem changes this status.
			this.SetProtectedProperty("AccountStatus", AccountStatus.Open);
		}
	}
}
