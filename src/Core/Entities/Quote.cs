namespace Alrato.Ff.Core.Entities
{
	/// <summary>
	/// A quote.
	/// </summary>
	public abstract class Quote : SalesDocument
	{
		/// <summary>
		/// Gets or sets the payment terms; always a snapshot.
		/// </summary>
		public abstract PaymentTerms PaymentTerms { get; set; }
	}
}
