using System.Collections;
using System.Collections.Generic;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Models;
using Alrato.Ff.Core.Services;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic.Documents.Helpers
{
	/// <summary>
	/// Sending documents through a send provider. Rendering and the provider service come with the send
	/// providers' own work; until then no PDF is rendered and nothing is sent.
	/// </summary>
	public static class SendProviderHelper
	{
		/// <summary>Whether the provider can take the document; a refusal has been shown.</summary>
		public static bool ValidateOptions(SendProvider sendProvider, SalesDocument document)
		{
			return sendProvider != null && document != null;
		}

		/// <summary>The document as PDF (empty while no renderer is joined).</summary>
		public static PdfDocument GetPdf(Session session, SalesDocument document)
		{
			return new PdfDocument { Data = new byte[0] };
		}

		/// <summary>Sends the documents to the provider, trying again on failure; false when they were not sent.</summary>
		public static bool SendBatchWithRetry(Session session, string providerKey, CompanyProfile companyProfile, IList invoices,
			List<CreditNoteInfo> creditNotes, IList reminders, IList quotes, IList salesOrders)
		{
			return false;
		}

		/// <summary>Notes on the document that it was sent through the provider.</summary>
		public static void LogSendProviderAction(CreationService create, SalesDocument document, SendProvider sendProvider)
		{
		}

		/// <summary>Whether the provider takes documents of this kind.</summary>
		public static bool SendProviderAppliesToDocument(SendProvider sendProvider, Document document)
		{
			return true;
		}
	}
}
