namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;

	/// <summary>
	/// The company that issues the documents, with its settings.
	/// </summary>
	public abstract class CompanyProfile : DataObject
	{
		#region Database fields

		[Length(255)]
		public abstract string Name { get; set; }

		[BlockDeletion]
		public abstract Country Country { get; }

		public abstract SalesDocumentOptions SalesDocumentOptions { get; }

		public abstract InvoiceOptions InvoiceOptions { get; }

		public abstract DocumentOptions DocumentOptions { get; }

		public abstract QuoteOptions QuoteOptions { get; }

		public abstract SalesOrderOptions SalesOrderOptions { get; }

		public abstract PaymentOptions PaymentOptions { get; set; }

		public abstract CancellationNoteOptions CancellationNoteOptions { get; set; }

		public abstract bool ActivateRotFradrag { get; set; }

		public abstract bool ActivateRutFradrag { get; set; }

		/// <summary>
		/// Gets the ROT rates; the first is the default of new documents.
		/// </summary>
		public abstract DataObjectCollection<ROTPercentage> ROTPercentages { get; }

		/// <summary>
		/// Gets the RUT rates; the first is the default of new documents.
		/// </summary>
		public abstract DataObjectCollection<ROTPercentage> RUTPercentages { get; }

		public abstract DataObjectCollection<ReminderTerms> ReminderTerms { get; }

		public abstract ReminderTerms DefaultReminderTerms { get; set; }

		public abstract DataObjectCollection<PriceList> PriceLists { get; }

		public abstract DataObjectCollection<EmailTemplate> EmailTemplates { get; }

		/// <summary>
		/// Gets the layouts of items documents; the first is the base of new layouts.
		/// </summary>
		public abstract DataObjectCollection<DocumentLayout> DocumentLayouts { get; }

		public abstract DataObjectCollection<CancellationNoteLayout> CancellationNoteLayouts { get; }

		public abstract DataObjectCollection<PaymentLayout> PaymentLayouts { get; }

		public abstract DataObjectCollection<Unit> Units { get; }

		public abstract DataObjectCollection<SendProvider> SendProviders { get; }

		public abstract License CurrentLicense { get; set; }

		/// <summary>
		/// Gets or sets when the licence expires.
		/// </summary>
		public abstract DateTime LicenseExpires { get; set; }

		[Length(255)]
		public abstract string CompanyRegisterName { get; set; }

		[Length(255)]
		public abstract string CompanyRegisterId { get; set; }

		[Length(255)]
		public abstract string VatNumber { get; set; }

		public abstract bool HasTaxCertificate { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Gets the send provider with the key, or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SendProvider GetSendProvider(string key)
		{
			foreach (SendProvider sendProvider in this.SendProviders)
				if (sendProvider.Key == key)
					return sendProvider;
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(string name, Country country)
		{
			this.Name = name;
			this.SetProtectedProperty("Country", country);
		}

		/// <summary>
		/// Sets the options that are created with the profile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOptions(SalesDocumentOptions salesDocumentOptions, InvoiceOptions invoiceOptions, DocumentOptions documentOptions, QuoteOptions quoteOptions, SalesOrderOptions salesOrderOptions)
		{
			this.SetProtectedProperty("SalesDocumentOptions", salesDocumentOptions);
			this.SetProtectedProperty("InvoiceOptions", invoiceOptions);
			this.SetProtectedProperty("DocumentOptions", documentOptions);
			this.SetProtectedProperty("QuoteOptions", quoteOptions);
			this.SetProtectedProperty("SalesOrderOptions", salesOrderOptions);
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
