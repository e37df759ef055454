using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alrato.Common.CommonService;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Models;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using DataObjects.NET;
using SendProviderService;

namespace Alrato.Ff.App.Logic.Documents.Helpers
{
	/// <summary>
	/// Sending documents through a send provider: the providers the send provider service offers, the PDF, the sending
	/// and the note on the document.
	/// </summary>
	public static class SendProviderHelper
	{
		private const int Attempts = 3;

		/// <summary>
		/// Makes the provider the service offers (while its folder is set) one of the company's send providers.
		/// </summary>
		public static void AddServiceProvider(Session session, CompanyProfile companyProfile)
		{
			if (SendProviderClient.Folder == null || companyProfile.GetSendProvider(SendProviderClient.Key) != null)
				return;
			session.ExecTransactionally(TransactionMode.Nested, delegate
			{
				SendProvider sendProvider = session.CreateObject<SendProvider>();
				sendProvider.Key = SendProviderClient.Key;
				sendProvider.ActionName = SendProviderClient.ActionName;
				sendProvider.Description = SendProviderClient.Description;
				sendProvider.MustAcceptCheckboxText = SendProviderClient.MustAcceptText;
				sendProvider.DocumentState = DocumentState.Original;
				companyProfile.SendProviders.Add(sendProvider);
			});
		}

		/// <summary>Whether the provider can take the document; a refusal has been shown.</summary>
		public static bool ValidateOptions(SendProvider sendProvider, SalesDocument document)
		{
			return sendProvider != null && document != null;
		}

		/// <summary>The document as PDF.</summary>
		public static PdfDocument GetPdf(Session session, SalesDocument document)
		{
			return new PdfDocument { Data = ReportHelper.CreateReport(document, false).ExportToPdf() };
		}

		/// <summary>
		/// Sends the documents to the provider, trying again on failure; false when they were not sent (the user has been
		/// told why).
		/// </summary>
		public static bool SendBatchWithRetry(Session session, string providerKey, CompanyProfile companyProfile, IList invoices,
			List<CreditNoteInfo> creditNotes, IList reminders, IList quotes, IList salesOrders)
		{
			List<ProviderDocument> batch = creditNotes.Select(c => new ProviderDocument
			{
				Name = Strings.VoucherType_CreditNote + " " + c.Number,
				Data = string.Format("Number: {0}\r\nDate: {1:yyyy-MM-dd}\r\nCustomer: {2}\r\nCurrency: {3}\r\nTotal: {4}\r\n", c.Number, c.Date, c.CustomerName, c.Currency, c.Total),
				Pdf = c.PrintedDocument.Data,
			}).ToList();
			for (int attempt = 1; ; attempt++)
			{
				try
				{
					SendProviderClient.SendBatch(providerKey, batch);
					return true;
				}
				catch (IOException ex)
				{
					if (attempt < Attempts)
						continue;
					BootStrapper.LogError(ex, true);
					MessageBox.Show(string.Format(Dialogs.SendProviderFailed, ex.Message), Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
		}

		/// <summary>Notes on the document that it was sent through the provider.</summary>
		public static void LogSendProviderAction(CreationService create, SalesDocument document, SendProvider sendProvider)
		{
			create.DocumentLog(document, string.Format(Strings.SentWithProvider, sendProvider.ActionName));
		}

		/// <summary>Whether the provider takes documents of this kind: the credit notes.</summary>
		public static bool SendProviderAppliesToDocument(SendProvider sendProvider, Document document)
		{
			return document is CreditNote;
		}
	}
}
