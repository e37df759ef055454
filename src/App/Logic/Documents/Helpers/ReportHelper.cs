using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Reports;

namespace Alrato.Ff.App.Logic.Documents.Helpers
{
	/// <summary>
	/// A document as a report (for preview, printing, PDF and e-mail) and the name of its files.
	/// </summary>
	public static class ReportHelper
	{
		private const string ItemRow = "{0,-10} {1,-30} {2,8} {3,-5} {4,12} {5,12}";

		/// <summary>
		/// The name of the document's files after the pattern of the user settings ({0} number, {1} customer, {2} document
		/// type), with characters a file name cannot have replaced; the document's name when the pattern gives none.
		/// </summary>
		public static string FileName(ItemsDocument document)
		{
			string name = string.Format(UserSettings.Default.DocumentFileNamePattern ?? "", document.Number, document.Customer != null ? document.Customer.Name : "", document.VoucherType).Trim();
			return new string((name.Length > 0 ? name : document.ToString()).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
		}

		/// <summary>
		/// The document's own data as lines of text: company, document, customer, items, VAT per code and totals with the
		/// ROT/RUT deduction; <paramref name="copy"/> marks it as a copy.
		/// </summary>
		public static TextReport CreateReport(SalesDocument document, bool copy)
		{
			CompanyProfile company = document.CompanyProfile;
			string format = document.Currency != null ? document.Currency.FormatString : "#,##0.00";
			bool gross = document.VatMode == VatMode.Gross;
			List<string> lines = new List<string> { company.Name };
			if (!string.IsNullOrEmpty(company.VatNumber))
				lines.Add(Dialogs.VatNumber + ": " + company.VatNumber);
			if (!string.IsNullOrEmpty(company.CompanyRegisterId))
				lines.Add(Dialogs.RegistrationNumber + ": " + company.CompanyRegisterId + "  " + company.CompanyRegisterName);
			lines.Add("");
			lines.Add(document.ToString().ToUpper() + (copy ? "    " + Dialogs.ToolbarDocumentCopy.ToUpper() : ""));
			lines.Add(Dialogs.Date + ": " + document.Date.ToShortDateString());
			if (document.DeliveryDate != null)
				lines.Add(Dialogs.DeliveryDate + ": " + document.DeliveryDate.Value.ToShortDateString());
			if (!string.IsNullOrEmpty(document.CustomerReference))
				lines.Add(Dialogs.CustomerReference + ": " + document.CustomerReference);
			lines.Add("");
			if (document.Customer != null)
				lines.Add(Dialogs.Customer + ": " + document.Customer.Name);
			string address = document.Address == null ? "" : string.Join(", ", new[] { document.Address.Street, (document.Address.PostalCode + " " + document.Address.City).Trim() }.Where(p => !string.IsNullOrEmpty(p)));
			if (address.Length > 0)
				lines.Add(Dialogs.BillingAddress + ": " + address);
			if (document.RotFradragAmount != 0)
				lines.Add("ROT: " + document.RotFradragProperty + "  " + document.RotFradragPersonIds);
			if (document.RutFradragAmount != 0)
				lines.Add("RUT: " + document.RotFradragPersonIds);
			lines.Add("");
			lines.Add(string.Format(ItemRow, Dialogs.GridArticleNo, Dialogs.GridDescription, Dialogs.GridQuantity, Dialogs.GridUnit, Dialogs.GridUnitPrice, Dialogs.GridTotal));
			lines.Add(new string('-', 82));
			foreach (SalesItem item in document.Items.OfType<SalesItem>().OrderBy(i => i.Index))
				lines.Add(string.Format(ItemRow, Cut(item.ProductCode, 10), Cut(item.Description, 30), item.Quantity.ToString("0.##"), item.UnitCode,
					(gross ? item.UnitPriceGross : item.UnitPriceNet).ToString(format), (gross ? item.GrossTotal : item.NetTotal).ToString(format)));
			lines.Add("");
			lines.Add(Dialogs.VatSpecification);
			lines.Add(string.Format("{0,-10} {1,15} {2,15}", Dialogs.VatCode, Dialogs.SummaryNet, company.Country.TaxName));
			foreach (string[] row in DocumentCostSummaryController.GetRows(document))
				lines.Add(string.Format("{0,-10} {1,15} {2,15}", row));
			lines.Add("");
			foreach (KeyValuePair<string, string> total in SalesDocumentSummaryController.GetLines(document))
				lines.Add(string.Format("{0,-40} {1,15}", total.Key + ":", total.Value));
			return new TextReport(document.ToString(), lines);
		}

		private static string Cut(string text, int length)
		{
			return text == null || text.Length <= length ? text : text.Substring(0, length);
		}
	}
}
