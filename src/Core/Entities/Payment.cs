namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;

	/// <summary>
	/// A payment received from a customer.
	/// </summary>
	public abstract class Payment : DataObject
	{
		public abstract CompanyProfile CompanyProfile { get; }

		public abstract Customer Customer { get; }

		public abstract DateTime Date { get; set; }

		public abstract decimal Amount { get; set; }

		/// <summary>
		/// Gets or sets the receipt printed for the payment.
		/// </summary>
		public abstract PaymentReceipt PaymentReceipt { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile companyProfile, Customer customer, DateTime date, decimal amount)
		{
			this.SetProtectedProperty("CompanyProfile", companyProfile);
			this.SetProtectedProperty("Customer", customer);
			this.Date = date;
			this.Amount = amount;
		}
	}
}
