namespace Alrato.Ff.Core.Entities
{
	using System;

	/// <summary>
	/// How the prices of a sales document are entered and its VAT computed.
	/// </summary>
	public enum VatMode
	{
		/// <summary>Prices are net; VAT is added on top.</summary>
		Net = 0,
		/// <summary>Prices include VAT; VAT is taken out of them.</summary>
		Gross = 1,
		/// <summary>No VAT at all.</summary>
		NoVat = 2,
	}

	/// <summary>
	/// How the gross total of a document is rounded.
	/// </summary>
	public enum RoundingMode
	{
		/// <summary>Rounded to money (two decimals) only.</summary>
		None = 0,
	}

	/// <summary>
	/// The life cycle of a document.
	/// </summary>
	public enum DocumentStatus
	{
		Draft = 0,
		FormClosed = 1,
		Sent = 2,
		Cancelled = 3,
	}

	/// <summary>
	/// What a number series numbers.
	/// </summary>
	public enum NumberSeriesType
	{
		Invoice = 0,
		CreditNote = 1,
		DeliveryNote = 2,
		Quote = 3,
		Reminder = 4,
		Customer = 5,
		Payment = 6,
		CashDiscount = 7,
		SalesOrders = 8,
		Correction = 9,
	}

	/// <summary>
	/// Options stored on a voucher.
	/// </summary>
	[Flags]
	public enum VoucherOptions
	{
		None = 0,
		/// <summary>Legacy: VAT is rounded on each sales item, so old documents keep their printed totals.</summary>
		RoundVatOnEachSalesItem = 1,
	}

	/// <summary>
	/// The kinds of document layouts a layout list may include.
	/// </summary>
	[Flags]
	public enum DocumentLayoutTypes
	{
		CreditNoteLayouts = 1,
		QuoteLayouts = 2,
		SalesOrderLayouts = 4,
		PaymentLayouts = 8,
	}

	/// <summary>
	/// The legal form of a company; no value of it is used yet.
	/// </summary>
	public enum CompanyType
	{
	}

	/// <summary>
	/// The account state of an account entry; an entry closed by a closing entry is stored as 2.
	/// </summary>
	public enum AccountStatus
	{
		Draft = 0,
		Open = 1,
		Closed = 2,
		Cancelled = 3,
	}
}
