using System.Collections.Generic;
using System.Linq;
using Alrato.Data;
using Alrato.Data.Services;
using Alrato.Ff.Core.Entities;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The VAT specification of a sales document: net and VAT per VAT code. It shows again whenever the document
	/// changes.
	/// </summary>
	public class DocumentCostSummaryController : ControlControllerBase
	{
		private SalesDocument document;

		public DocumentCostSummaryController(IDocumentCostSummaryView view)
			: base(view)
		{
			EventService.AfterChanges += EventService_OnAfterChanges;
			Disposer.Register(delegate { EventService.AfterChanges -= EventService_OnAfterChanges; });
		}

		public new IDocumentCostSummaryView View
		{
			get { return (IDocumentCostSummaryView)base.View; }
		}

		public void LoadSalesDocument(SalesDocument salesDocument)
		{
			document = salesDocument;
			if (document == null)
			{
				View.ShowRows(null);
				return;
			}
			View.ShowRows(GetRows(document));
		}

		/// <summary>
		/// Per VAT code of the document: its label, the net amount and the VAT.
		/// </summary>
		public static List<string[]> GetRows(SalesDocument document)
		{
			string format = document.Currency != null ? document.Currency.FormatString : "#,##0.00";
			return document.VatSpecification
				.OrderBy(a => a.VatCode.Rate)
				.Select(a => new[] { a.VatCode.Label, a.Net.ToString(format), a.Vat.ToString(format) })
				.ToList();
		}

		private void EventService_OnAfterChanges(BatchEventsArgs e)
		{
			if (document == null)
				return;
			List<ChangeEventArgs> changes = e.Events.Where(c => c.DataObjectID == document.ID).ToList();
			if (changes.Count > 0)
				LoadSalesDocument(changes.Any(c => c.Kind == ChangeKind.Removed) ? null : document);
		}
	}
}
