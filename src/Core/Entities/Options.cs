namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// Defaults of sales documents, of a company profile or of a customer. A customer's value that
	/// is null is taken from its parent, the company's options.
	/// </summary>
	public abstract class SalesDocumentOptions : DataObject
	{
		#region Database fields

		/// <summary>
		/// Gets the company's options, for a customer's options; else null.
		/// </summary>
		public abstract SalesDocumentOptions Parent { get; }

		public abstract VatMode? VatMode { get; set; }

		[BlockDeletion]
		public abstract VatZone VatZone { get; set; }

		[BlockDeletion]
		public abstract VatGroup VatGroup { get; set; }

		/// <summary>
		/// Gets or sets the document discount as a fraction.
		/// </summary>
		public abstract decimal? Discount { get; set; }

		[BlockDeletion]
		public abstract Currency Currency { get; set; }

		public abstract RoundingMode? RoundingMode { get; set; }

		public abstract PriceList PriceList { get; set; }

		public abstract bool ShowAdvancedSettingsInProductPriceList { get; set; }

		#endregion

		#region Resolved settings

		[NotPersistent]
		public virtual Entities.VatMode VatModeResolved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.VatMode ?? (this.Parent != null ? this.Parent.VatModeResolved : Entities.VatMode.Net); }
		}

		[NotPersistent]
		public virtual VatZone VatZoneResolved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.VatZone ?? (this.Parent != null ? this.Parent.VatZoneResolved : null); }
		}

		[NotPersistent]
		public virtual VatGroup VatGroupResolved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.VatGroup ?? (this.Parent != null ? this.Parent.VatGroupResolved : null); }
		}

		[NotPersistent]
		public virtual decimal DiscountResolved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.Discount ?? (this.Parent != null ? this.Parent.DiscountResolved : 0); }
		}

		[NotPersistent]
		public virtual PriceList PriceListResolved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PriceList ?? (this.Parent != null ? this.Parent.PriceListResolved : null); }
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(SalesDocumentOptions parent)
		{
			this.SetProtectedProperty("Parent", parent);
		}
	}

	/// <summary>
	/// Defaults of invoices, of a company profile or of a customer.
	/// </summary>
	public abstract class InvoiceOptions : DataObject
	{
		public abstract InvoiceOptions Parent { get; }

		[BlockDeletion]
		public abstract PaymentTerms PaymentTerms { get; set; }

		[NotPersistent]
		public virtual PaymentTerms PaymentTermsResolved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.PaymentTerms ?? (this.Parent != null ? this.Parent.PaymentTermsResolved : null); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(InvoiceOptions parent)
		{
			this.SetProtectedProperty("Parent", parent);
		}
	}

	/// <summary>
	/// Company-wide defaults of all documents.
	/// </summary>
	public abstract class DocumentOptions : DataObject
	{
		public abstract Language Language { get; set; }

		/// <summary>
		/// Gets or sets how documents are sent by default, e.g. "[Print]".
		/// </summary>
		[Length(255)]
		public abstract string PreferredSendMethod { get; set; }
	}

	/// <summary>
	/// Number series, layout, e-mail template and messages of one kind of document, of a company
	/// profile or of a customer.
	/// </summary>
	[Abstract]
	public abstract class DocumentOptionsBase : DataObject
	{
		/// <summary>
		/// Gets the company's options, for a customer's options; else null.
		/// </summary>
		public abstract DocumentOptionsBase Parent { get; }

		public abstract NumberSeries NumberSeries { get; set; }

		public abstract DocumentLayout Layout { get; set; }

		public abstract EmailTemplate EmailTemplate { get; set; }

		public abstract string Message1 { get; set; }

		public abstract string Message2 { get; set; }

		public abstract string Message3 { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(DocumentOptionsBase parent)
		{
			this.SetProtectedProperty("Parent", parent);
		}
	}

	public abstract class QuoteOptions : DocumentOptionsBase
	{
	}

	public abstract class SalesOrderOptions : DocumentOptionsBase
	{
	}

	public abstract class PaymentOptions : DocumentOptionsBase
	{
	}

	public abstract class CancellationNoteOptions : DocumentOptionsBase
	{
		[Length(255)]
		public abstract string CancellationNoteTitle { get; set; }
	}
}
