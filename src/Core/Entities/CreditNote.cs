namespace Alrato.Ff.Core.Entities
{
	/// <summary>
	/// A credit note; it takes back all or part of an invoice.
	/// </summary>
	public abstract class CreditNote : SalesDocument
	{
	}
}
