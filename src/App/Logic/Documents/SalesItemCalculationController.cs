/*
 * Shows how the selected sales line is calculated as caption and value pairs, and redraws them
 * when the data layer reports a change to that line. LoadSalesItem keeps the line in a field that
 * the change handler reads, and takes the currency format and VAT mode from the line's document.
 */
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
	/// How the selected sales line is calculated: quantity, unit price, discount, VAT rate and the line totals.
	/// It shows again whenever the line changes.
	/// </summary>
	public class SalesItemCalculationController : ControlControllerBase
	{
		private SalesItem item;

		public SalesItemCalculationController(ISalesItemCalculationView view)
			: base(view)
		{
			EventService.AfterChanges += EventService_OnAfterChanges;
			Disposer.Register(delegate { EventService.AfterChanges -= EventService_OnAfterChanges; });
		}

		public new ISalesItemCalculationView View
		{
			get { return (ISalesItemCalculationView)base.View; }
		}

		public void LoadSalesItem(SalesItem salesItem)
		{
			item = salesItem;
			if (item == null)
			{
				View.ShowLines(null);
				return;
			}
			// The cast requires the line's document to be a SalesDocument; its VAT mode decides
			// whether the gross or the net unit price shows.
			SalesDocument document = (SalesDocument)item.Document;
			string format = document.Currency != null ? document.Currency.FormatString : "#,##0.00";
			bool gross = document.VatMode == VatMode.Gross;
			List<KeyValuePair<string, string>> lines = new List<KeyValuePair<string, string>>();
			lines.Add(Line(Dialogs.GridQuantity, item.Quantity.ToString("#,##0.####")));
			lines.Add(Line(Dialogs.GridUnitPrice, (gross ? item.UnitPriceGross : item.UnitPriceNet).ToString(format)));
			lines.Add(Line(Dialogs.Discount, item.DiscountPercent.ToString("0.##") + " %"));
			// The rate is held as a fraction, so 0.25 shows as "25 %"; without a VAT code, or in
			// NoVat mode, it shows "-".
			lines.Add(Line(document.CompanyProfile.Country.TaxName, item.VatCode != null && document.VatMode != VatMode.NoVat ? (item.VatCode.Rate * 100).ToString("0.##") + " %" : "-"));
			lines.Add(Line(Dialogs.SummaryNet, item.NetTotal.ToString(format)));
			lines.Add(Line(Dialogs.SummaryTotal, item.GrossTotal.ToString(format)));
			View.ShowLines(lines);
		}

		private static KeyValuePair<string, string> Line(string caption, string value)
		{
			return new KeyValuePair<string, string>(caption, value);
		}

		private void EventService_OnAfterChanges(BatchEventsArgs e)
		{
			if (item == null)
				return;
			// Changes to other objects, including the line's own document, do not redraw this
			// view; a removal of the line clears it.
			List<ChangeEventArgs> changes = e.Events.Where(c => c.DataObjectID == item.ID).ToList();
			if (changes.Count > 0)
				LoadSalesItem(changes.Any(c => c.Kind == ChangeKind.Removed) ? null : item);
		}
	}
}
