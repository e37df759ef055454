namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// Payment terms of a company profile. Documents keep read-only snapshots of them.
	/// </summary>
	public abstract class PaymentTerms : DataObject
	{
		#region Database fields

		public abstract CompanyProfile Owner { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		/// <summary>
		/// Gets or sets the days from the document date to the due date.
		/// </summary>
		public abstract int Days { get; set; }

		/// <summary>
		/// Gets or sets the cash discount in percent.
		/// </summary>
		public abstract decimal CashDiscountPercent { get; set; }

		/// <summary>
		/// Gets whether this is a copy kept by a document.
		/// </summary>
		public abstract bool IsSnapshot { get; }

		public abstract bool IsReadOnly { get; }

		/// <summary>
		/// Gets the live terms a snapshot was taken from.
		/// </summary>
		public abstract PaymentTerms Original { get; }

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile owner, string name, int days)
		{
			this.SetProtectedProperty("Owner", owner);
			this.Name = name;
			this.Days = days;
		}

		/// <summary>
		/// Returns a read-only copy whose Original is the live terms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaymentTerms GetSnapshot()
		{
			PaymentTerms snapshot = this.Session.CreateObject<PaymentTerms>(this.Owner, this.Name, this.Days);
			snapshot.CashDiscountPercent = this.CashDiscountPercent;
			snapshot.SetProtectedProperty("IsSnapshot", true);
			snapshot.SetProtectedProperty("IsReadOnly", true);
			snapshot.SetProtectedProperty("Original", this.IsSnapshot ? this.Original : this);
			return snapshot;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
