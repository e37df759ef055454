namespace Alrato.Ff.Core.TOs
{
	using System.Runtime.CompilerServices;

	using Alrato.Ff.Core.Entities;
	using Alrato.Ff.Core.Models;

	/// <summary>
	/// Maps credit notes to the objects handed to send providers.
	/// </summary>
	public static class CreditNoteTO
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CreditNoteInfo MapToDTO(CreditNote creditNote)
		{
			return new CreditNoteInfo {
				Number = creditNote.Number,
				Date = creditNote.Date,
				CustomerName = creditNote.Customer != null ? creditNote.Customer.Name : null,
				Currency = creditNote.Currency.Code,
				Total = creditNote.RoundedTotal,
			};
		}
	}
}
