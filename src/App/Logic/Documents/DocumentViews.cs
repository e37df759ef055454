using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alrato.Ff.App.Data.Query;
using Alrato.Ff.App.Logic.Controls;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// A page that shows one voucher.
	/// </summary>
	public interface IVoucherView : IControlView
	{
		VoucherController Controller { get; }
		void SetDataBinding(Voucher voucher);
		void SetNavigator(IQueryNavigator navigator);
		void SetNumber(int? number);
	}

	/// <summary>
	/// A document page: customer, addresses, dates, number, status and the document's toolbar.
	/// </summary>
	public interface IDocumentView : IVoucherView
	{
		new DocumentController Controller { get; }
		CustomerChooserController CustomerChooser { get; }
		AddressChooserController AddressChooser { get; }
		AddressChooserController SecondAddressChooser { get; }
		DocumentMessagesController Messages { get; }
		void SetDocumentLayoutType(DocumentLayoutTypes types);
		void SetEnabled(bool enabled);
		void SetInfoBar(string infoMessage);
		void SetStatus(DocumentStatus status);
		void SetLocked(bool isLocked);
		void LoadCountryRelatedLists(Country country);
		void LoadCompanyProfileRelatedLists(CompanyProfile companyProfile);
		/// <summary>Gives the Finalize menu a tool per send provider of the company (the pages give the Copy menu theirs).</summary>
		void UpdateSendProviders();
		/// <summary>Enables the send provider tools that apply to the document.</summary>
		void UpdateSendProvidersMenuActions(Document document);
		/// <summary>Asks where the PDF is saved; false when the user cancels.</summary>
		bool ExportPdf(string suggestedFileName, out string fileName);
	}

	/// <summary>
	/// A document page with item lines.
	/// </summary>
	public interface IItemsDocumentView : IDocumentView
	{
		ItemsController Items { get; }
	}

	/// <summary>
	/// A sales document page: items, totals and the ROT/RUT fields.
	/// </summary>
	public interface ISalesDocumentView : IItemsDocumentView
	{
		new SalesDocumentController Controller { get; }
		bool EnableRotFradrag { set; }
		bool ShowRotFradrag { set; }
		bool EnableRutFradrag { set; }
		bool ShowRutFradrag { set; }
		SalesItemCalculationController SalesItemsCalculation { get; }
		SalesDocumentSummaryController Summary { get; }
		DocumentCostSummaryController DocumentCostSummaryController { get; }
	}

	/// <summary>
	/// The credit-note page.
	/// </summary>
	public interface ICreditNoteView : ISalesDocumentView
	{
	}

	/// <summary>
	/// The invoice page.
	/// </summary>
	public interface IInvoiceView : ISalesDocumentView
	{
	}

	/// <summary>
	/// The item lines of a document, with the list of products to add from.
	/// </summary>
	public interface IItemsView : IControlView
	{
		decimal? AddProductQuantity { get; set; }
		bool AddProductEnabled { set; }
		IProductListView ProductList { get; }
		bool ShowAddProductList { get; set; }
		Item SelectedItem { get; set; }
		void LoadProductCodes(List<string> codes);
		void LoadUnits(IEnumerable<Unit> units);
		void SetLocked(bool locked);
		/// <summary>Loads the items of the query; its "{0}" is where the view puts its own filter and order.</summary>
		void SetSelectCommand(string query);
		void SetItemToolbarsEnabled(bool enabled);
	}

	/// <summary>
	/// The item lines of a sales document.
	/// </summary>
	public interface ISalesItemsView : IItemsView
	{
		bool ShowRotFradrag { get; set; }
		bool ShowRutFradrag { get; set; }
		void SetVatMode(VatMode mode);
		void LoadVatGroups(IEnumerable<VatGroup> vatGroups, VatZone vatZone, DateTime date);
		void SetCurrencyFormat(string formatString, string editMask, string editMaskDetailed);
	}

	/// <summary>
	/// The item lines of a credit note.
	/// </summary>
	public interface ICreditNoteItemsView : ISalesItemsView
	{
	}

	/// <summary>
	/// The dialog that lists documents to choose one from.
	/// </summary>
	public interface ISelectDocumentView : IControlView
	{
		SelectDocumentController Controller { get; }
		void LoadDocuments(IList<Document> documents);
	}

	/// <summary>
	/// The bottom part of a document page: the calculation of the selected line, the VAT specification and the
	/// attachments.
	/// </summary>
	public interface IDocumentMessagesView : IControlView
	{
		/// <summary>Attachments were switched on in the settings: the attachments part shows.</summary>
		void OnAttachmentsEnabled(object sender, EventArgs e);
	}

	/// <summary>
	/// The totals of a sales document.
	/// </summary>
	public interface ISalesDocumentSummaryView : IControlView
	{
		/// <summary>Shows caption and amount pairs; null clears the summary.</summary>
		void ShowLines(IList<KeyValuePair<string, string>> lines);
	}

	/// <summary>
	/// The VAT specification of a sales document.
	/// </summary>
	public interface IDocumentCostSummaryView : IControlView
	{
		/// <summary>Shows a row per VAT code: label, net, VAT; null clears it.</summary>
		void ShowRows(IList<string[]> rows);
	}

	/// <summary>
	/// The calculation of one sales line.
	/// </summary>
	public interface ISalesItemCalculationView : IControlView
	{
		/// <summary>Shows caption and value pairs; null clears it.</summary>
		void ShowLines(IList<KeyValuePair<string, string>> lines);
	}

	/// <summary>
	/// The files attached to a document.
	/// </summary>
	public interface IDocumentAttachmentsView : IControlView
	{
		void ShowFiles(IList<string> fileNames);
		bool CanAdd { set; }
	}

	/// <summary>
	/// A window that shows the steps of a longer action; the action starts when the user confirms.
	/// </summary>
	public interface IProgressView : IControlView
	{
		event EventHandler OnOK;
		ProgressController Controller { get; }
		void Increment(int steps);
		DialogResult ShowDialog(int currentStep, int totalSteps);
	}

	/// <summary>
	/// The confirmation and progress window of sending a document through a send provider.
	/// </summary>
	public interface ISendProviderActionView : IProgressView
	{
		string Body { set; }
		string CheckboxText { set; }
	}
}
