using Alrato.Data.Entities;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// A list of ROT or RUT rates.
	/// </summary>
	public interface IROTPercentagesView : IControlView
	{
		/// <summary>Null clears the list.</summary>
		void LoadROTPercentages(DataObjectCollection<ROTPercentage> collection);
		void SelectROTPercentage(ROTPercentage rotPercentage);
	}

	/// <summary>
	/// The VAT codes of the company's country.
	/// </summary>
	public interface IVatCodesView : IControlView
	{
		/// <summary>Lists the result of the query, with the view's own filter in its {0}.</summary>
		void LoadVatCodes(string query);
		VatCode SelectedVatCode { get; }
	}

	/// <summary>
	/// The VAT groups of the company's country.
	/// </summary>
	public interface IVatGroupsView : IControlView
	{
		/// <summary>Lists the result of the query, with the view's own filter in its {0}.</summary>
		void LoadVatGroups(string query);
		VatGroup SelectedVatGroup { get; }
	}

	/// <summary>
	/// The mappings of VAT zone and group to VAT code of the company's country.
	/// </summary>
	public interface IVatCodeReferencesView : IControlView
	{
		/// <summary>Lists the result of the query, with the view's own filter in its {0}.</summary>
		void LoadVatCodeReferences(string query);
		/// <summary>The zones, groups and codes a new mapping is made of.</summary>
		void LoadCountrySettings(Country country);
		VatCodeReference SelectedVatCodeReference { get; }
	}

	/// <summary>
	/// The price options of sales documents, of the company or of a customer.
	/// </summary>
	public interface ISalesDocumentPriceOptionsView : IControlView
	{
		void LoadCompanyProfile(CompanyProfile companyProfile);
		void SetDataBinding(CompanyProfile companyProfile);
		/// <summary>Null binds nothing.</summary>
		void SetDataBinding(Customer customer);
	}

	/// <summary>
	/// The VAT options of sales documents, of the company or of a customer.
	/// </summary>
	public interface ISalesDocumentVatOptionsView : IControlView
	{
		void LoadCompanyProfile(CompanyProfile companyProfile);
		/// <summary>Null binds nothing.</summary>
		void SetDataBinding(SalesDocumentOptions options);
	}

	/// <summary>
	/// Layout, number series, e-mail template and messages of one kind of document.
	/// </summary>
	public interface IDocumentOptionsBaseView : IControlView
	{
		/// <summary>The layouts of the kinds given that the options can choose.</summary>
		void LoadLayouts(CompanyProfile companyProfile, DocumentLayoutTypes types);
		/// <summary>Null binds nothing.</summary>
		void SetDataBinding(DocumentOptionsBase options);
	}

	public interface IPaymentOptionsView : IDocumentOptionsBaseView
	{
	}

	public interface IQuoteOptionsView : IDocumentOptionsBaseView
	{
	}

	public interface ISalesOrderOptionsView : IDocumentOptionsBaseView
	{
	}

	/// <summary>
	/// A list of payment terms beside an editor of the terms activated in it.
	/// </summary>
	public interface IPaymentTermsView : IControlView
	{
		PaymentTermsListController List { get; }
		IEditPaymentTermsView Editor { get; }
	}

	public interface IEditPaymentTermsView
	{
		void EditPaymentTerms(PaymentTerms paymentTerms);
	}

	/// <summary>
	/// A list of reminder terms beside an editor of the terms activated in it.
	/// </summary>
	public interface IReminderTermsView : IControlView
	{
		ReminderTermsListController List { get; }
		IEditReminderTermsView Editor { get; }
	}

	public interface IEditReminderTermsView
	{
		void EditReminderTerms(ReminderTerms reminderTerms);
	}

	/// <summary>
	/// The general settings page.
	/// </summary>
	public interface IGeneralView : IControlView
	{
		/// <summary>Opens the e-mail templates group.</summary>
		void ActivateEmailTemplatesView();
		/// <summary>Files were attached to a document; it may be raised off the UI thread.</summary>
		void DocumentAttachmentsChanged(object sender, System.EventArgs e);
	}
}
