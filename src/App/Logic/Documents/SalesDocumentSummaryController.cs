/*
 * Shows a sales document's totals as caption and amount pairs, and redraws them when the data
 * layer reports a change to the loaded document. LoadDocument keeps the document in a field that
 * the change handler reads. The static GetLines also feeds the printed report, so the screen and
 * the print show the same totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrato.Data;
using Alrato.Data.Services;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The totals of a sales document: net, VAT, rounding, total and the ROT/RUT deduction with what is left to
	/// pay. They show again whenever the document changes.
	/// </summary>
	public class SalesDocumentSummaryController : ControlControllerBase
	{
		private SalesDocument document;

		public SalesDocumentSummaryController(ISalesDocumentSummaryView view)
			: base(view)
		{
			// The handler's removal is registered with Disposer at the same point as the
			// subscription, pairing the two for the controller's lifetime.
			EventService.AfterChanges += EventService_OnAfterChanges;
			Disposer.Register(delegate { EventService.AfterChanges -= EventService_OnAfterChanges; });
		}

		public new ISalesDocumentSummaryView View
		{
			get { return (ISalesDocumentSummaryView)base.View; }
		}

		public void LoadDocument(SalesDocument salesDocument)
		{
			// The field is set before the null check, so loading null also makes the change
			// handler ignore later events.
			document = salesDocument;
			if (document == null)
			{
				View.ShowLines(null);
				return;
			}
			View.ShowLines(GetLines(document));
		}

		/// <summary>
		/// The captions and amounts of the document's totals.
		/// </summary>
		public static List<KeyValuePair<string, string>> GetLines(SalesDocument document)
		{
			// Amounts use the currency's format string, or "#,##0.00" when the document has no
			// currency.
			string format = document.Currency != null ? document.Currency.FormatString : "#,##0.00";
			List<KeyValuePair<string, string>> lines = new List<KeyValuePair<string, string>>();
			lines.Add(Line(Dialogs.SummaryNet, document.NetTotal, format));
			lines.Add(Line(document.CompanyProfile.Country.TaxName, document.VatTotal, format));
			if (document.RoundingAmount != 0)
				lines.Add(Line(Dialogs.SummaryRounding, document.RoundingAmount, format));
			lines.Add(Line(Dialogs.SummaryTotal, document.RoundedTotal, format));
			// Deductions show as negative amounts, and any deduction or rounding line whose amount
			// is zero is left out.
			if (document.RotFradragAmount != 0)
				lines.Add(Line(Dialogs.SummaryRotDeduction, -document.RotFradragAmount, format));
			if (document.RutFradragAmount != 0)
				lines.Add(Line(Dialogs.SummaryRutDeduction, -document.RutFradragAmount, format));
			// Example: a rounded total of 10000 with a 3000 ROT/RUT deduction gives a to-pay line
			// of 7000.
			if (document.RotOrRutFradragAmount != 0)
				lines.Add(Line(Dialogs.SummaryToPay, document.RoundedTotal - document.RotOrRutFradragAmount, format));
			return lines;
		}

		/// <summary>
		/// No deposits are registered on these pages.
		/// </summary>
		public bool AreDepositsShowing()
		{
			return false;
		}

		private static KeyValuePair<string, string> Line(string caption, decimal amount, string format)
		{
			return new KeyValuePair<string, string>(caption, amount.ToString(format));
		}

		private void EventService_OnAfterChanges(BatchEventsArgs e)
		{
			if (document == null)
				return;
			// Only events for the loaded document's ID count. A removal among them clears the view
			// and the field; any other change recomputes from the same object.
			List<ChangeEventArgs> changes = e.Events.Where(c => c.DataObjectID == document.ID).ToList();
			if (changes.Count > 0)
				LoadDocument(changes.Any(c => c.Kind == ChangeKind.Removed) ? null : document);
		}
	}
}
