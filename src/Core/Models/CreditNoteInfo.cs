namespace Alrato.Ff.Core.Models
{
	using System;

	/// <summary>
	/// A credit note as it is handed to a send provider.
	/// </summary>
	public class CreditNoteInfo
	{
		public int Number { get; set; }

		public DateTime Date { get; set; }

		public string CustomerName { get; set; }

		public string Currency { get; set; }

		public decimal Total { get; set; }

		/// <summary>
		/// The printed document, set before sending.
		/// </summary>
		public PdfDocument PrintedDocument { get; set; }
	}

	/// <summary>
	/// A printed document as PDF.
	/// </summary>
	public class PdfDocument
	{
		public byte[] Data { get; set; }
	}
}
