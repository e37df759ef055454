namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;

	/// <summary>
	/// A customer of a company profile, with its own settings; a setting it leaves empty is taken
	/// from the company.
	/// </summary>
	public abstract class Customer : DataObject
	{
		#region Database fields

		public abstract CompanyProfile CompanyProfile { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		/// <summary>
		/// Gets the billing address.
		/// </summary>
		public abstract Address Address { get; }

		/// <summary>
		/// Gets or sets the delivery address, when it differs from the billing address.
		/// </summary>
		public abstract Address DeliveryAddress { get; set; }

		public abstract DataObjectCollection<EmailAddress> EmailAddresses { get; }

		public abstract SalesDocumentOptions SalesDocumentOptions { get; }

		public abstract InvoiceOptions InvoiceOptions { get; }

		public abstract QuoteOptions QuoteOptions { get; }

		public abstract SalesOrderOptions SalesOrderOptions { get; }

		public abstract PaymentOptions PaymentOptions { get; set; }

		public abstract CancellationNoteOptions CancellationNoteOptions { get; set; }

		/// <summary>
		/// Gets or sets the ROT deduction the customer has left this year.
		/// </summary>
		public abstract decimal RotFradragMaximumAmount { get; set; }

		/// <summary>
		/// Gets or sets the RUT deduction the customer has left this year.
		/// </summary>
		public abstract decimal RutFradragMaximumAmount { get; set; }

		/// <summary>
		/// Gets or sets the personnummer of the people who get the work done.
		/// </summary>
		[Length(255)]
		public abstract string RotFradragPersonIds { get; set; }

		/// <summary>
		/// Gets or sets the property (fastighet) the ROT work is done on.
		/// </summary>
		[Length(255)]
		public abstract string RotFradragProperty { get; set; }

		/// <summary>
		/// Gets or sets the last year a ROT deduction was used.
		/// </summary>
		public abstract int RotFradragLastYearUsed { get; set; }

		/// <summary>
		/// Gets or sets the last year a RUT deduction was used.
		/// </summary>
		public abstract int RutFradragLastYearUsed { get; set; }

		#endregion

		/// <summary>
		/// Creates the customer with a billing address and options that inherit the company's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile companyProfile, string name)
		{
			this.SetProtectedProperty("CompanyProfile", companyProfile);
			this.Name = name;
			this.SetProtectedProperty("Address", this.Session.CreateObject<Address>(this));
			this.SetProtectedProperty("SalesDocumentOptions", this.Session.CreateObject<SalesDocumentOptions>(companyProfile.SalesDocumentOptions));
			this.SetProtectedProperty("InvoiceOptions", this.Session.CreateObject<InvoiceOptions>(companyProfile.InvoiceOptions));
			this.SetProtectedProperty("QuoteOptions", this.Session.CreateObject<QuoteOptions>(companyProfile.QuoteOptions));
			this.SetProtectedProperty("SalesOrderOptions", this.Session.CreateObject<SalesOrderOptions>(companyProfile.SalesOrderOptions));
			if (companyProfile.PaymentOptions != null)
				this.PaymentOptions = this.Session.CreateObject<PaymentOptions>(companyProfile.PaymentOptions);
			if (companyProfile.CancellationNoteOptions != null)
				this.CancellationNoteOptions = this.Session.CreateObject<CancellationNoteOptions>(companyProfile.CancellationNoteOptions);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
