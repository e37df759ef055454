namespace Alrato.Ff.Core.Entities
{
	/// <summary>
	/// An entry on a customer's account, e.g. an invoice or a correction.
	/// </summary>
	public interface IAccountEntry
	{
		/// <summary>
		/// Gets the name shown for the entry.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the amount the entry puts on the customer's account.
		/// </summary>
		decimal AccountAmount { get; }

		Customer Customer { get; }

		/// <summary>
		/// Gets the account state; Closed (2) once a closing entry closed it.
		/// </summary>
		AccountStatus AccountStatus { get; }

		/// <summary>
		/// Gets the closing entry that closed this entry together with others.
		/// </summary>
		ClosingEntry ClosingEntry { get; }

		/// <summary>
		/// Records an amount moved from one entry to another on this entry.
		/// </summary>
		void AddTransfer(IAccountEntry from, IAccountEntry to, decimal amount);

		/// <summary>
		/// Closes this entry together with the entries the closing item's closing entry closed.
		/// </summary>
		void SetClosingItem(IAccountEntry closingItem);
	}
}
