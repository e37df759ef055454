namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;

	using Alrato.Data.Entities;

	/// <summary>
	/// Groups account entries that close each other; their outstanding amounts sum to zero.
	/// </summary>
	public abstract class ClosingEntry : DataObject
	{
		public abstract DataObjectCollection<ClosedEntry> ClosedEntries { get; }

		/// <summary>
		/// Adds an entry with the amount it had outstanding when it was closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close(IAccountEntry entry, decimal outstandingAmount)
		{
			this.ClosedEntries.Add(this.Session.CreateObject<ClosedEntry>((DataObject)entry, outstandingAmount));
		}
	}

	/// <summary>
	/// One entry of a closing entry.
	/// </summary>
	public abstract class ClosedEntry : DataObject
	{
		/// <summary>
		/// Gets the account entry that was closed.
		/// </summary>
		public abstract DataObject Entry { get; }

		/// <summary>
		/// Gets or sets the amount the entry had outstanding when it was closed.
		/// </summary>
		public abstract decimal OutstandingAmount { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(DataObject entry, decimal outstandingAmount)
		{
			this.SetProtectedProperty("Entry", entry);
			this.OutstandingAmount = outstandingAmount;
		}
	}

	/// <summary>
	/// An amount moved between two account entries.
	/// </summary>
	public abstract class AccountTransfer : DataObject
	{
		public abstract DataObject From { get; }

		public abstract DataObject To { get; }

		public abstract decimal Amount { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(DataObject from, DataObject to, decimal amount)
		{
			this.SetProtectedProperty("From", from);
			this.SetProtectedProperty("To", to);
			this.SetProtectedProperty("Amount", amount);
		}
	}
}
