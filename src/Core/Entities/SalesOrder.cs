namespace Alrato.Ff.Core.Entities
{
	/// <summary>
	/// A sales order.
	/// </summary>
	public abstract class SalesOrder : SalesDocument
	{
		/// <summary>
		/// Gets or sets the payment terms; always a snapshot.
		/// </summary>
		public abstract PaymentTerms PaymentTerms { get; set; }
	}
}
