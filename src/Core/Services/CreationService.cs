using System;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using Alrato.Data.Entities;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.Core.Services
{
    /// <summary>
    /// Creates objects and attaches them to the collection or owner they belong to.
    /// </summary>
    public abstract class CreationService : DataService
    {
        #region Company and customers

        /// <summary>
        /// Creates a company profile in the country with everything a new company needs: number
        /// series, a layout, an e-mail template, payment and reminder terms, the options of all
        /// documents and the built-in ROT and RUT rates.
        /// </summary>
        [Transactional]
        public virtual CompanyProfile CompanyProfile(string name, Country country)
        {
            VatService vatService = Session.GetService<VatService>();
            CompanyProfile companyProfile = Session.CreateObject<CompanyProfile>(name, country);
            foreach (NumberSeriesType seriesType in Enum.GetValues(typeof(NumberSeriesType)))
                Session.CreateObject<NumberSeries>(companyProfile, seriesType);
            LookupService lookup = Session.GetService<LookupService>();

            EmailTemplate emailTemplate = EmailTemplate(companyProfile.EmailTemplates, Strings.DefaultEmailTemplateName, Strings.DefaultEmailTemplateSubject, Strings.DefaultEmailTemplateBody);
            ItemsDocumentLayout layout = Session.CreateObject<ItemsDocumentLayout>(null, Strings.DefaultDocumentLayoutName);
            companyProfile.DocumentLayouts.Add(layout);

            DocumentOptions documentOptions = Session.CreateObject<DocumentOptions>();
            documentOptions.Language = country.Language;
            documentOptions.PreferredSendMethod = "[Print]";

            SalesDocumentOptions salesDocumentOptions = Session.CreateObject<SalesDocumentOptions>();
            salesDocumentOptions.VatMode = VatMode.Net;
            salesDocumentOptions.VatZone = vatService.GetVatZone(country, country);
            salesDocumentOptions.VatGroup = vatService.GetDefaultVatGroup(country);
            salesDocumentOptions.Discount = 0;
            salesDocumentOptions.Currency = country.Currency;
            salesDocumentOptions.RoundingMode = RoundingMode.None;

            InvoiceOptions invoiceOptions = Session.CreateObject<InvoiceOptions>();
            invoiceOptions.PaymentTerms = Session.CreateObject<PaymentTerms>(companyProfile, Strings.DefaultPaymentTermsName, 30);

            QuoteOptions quoteOptions = Session.CreateObject<QuoteOptions>();
            SetDocumentOptions(quoteOptions, lookup.NumberSeries(companyProfile, NumberSeriesType.Quote), layout, emailTemplate);
            SalesOrderOptions salesOrderOptions = Session.CreateObject<SalesOrderOptions>();
            SetDocumentOptions(salesOrderOptions, lookup.NumberSeries(companyProfile, NumberSeriesType.SalesOrders), layout, emailTemplate);
            companyProfile.SetOptions(salesDocumentOptions, invoiceOptions, documentOptions, quoteOptions, salesOrderOptions);

            PaymentLayout paymentLayout = PaymentLayout(companyProfile.PaymentLayouts, layout, Strings.DefaultPaymentLayoutSettingsName);
            PaymentOptions paymentOptions = PaymentOptions(companyProfile);
            SetDocumentOptions(paymentOptions, lookup.NumberSeries(companyProfile, NumberSeriesType.Payment), paymentLayout, emailTemplate);
            companyProfile.PaymentOptions = paymentOptions;

            // Cancellation notes draw their numbers from the invoice number series.
            CancellationNoteLayout cancellationNoteLayout = CancellationNoteLayout(companyProfile.CancellationNoteLayouts, layout, Strings.DefaultCancellationNoteLayoutSettingsName);
            CancellationNoteOptions cancellationNoteOptions = CancellationNoteOptions(companyProfile);
            SetDocumentOptions(cancellationNoteOptions, lookup.NumberSeries(companyProfile, NumberSeriesType.Invoice), cancellationNoteLayout, emailTemplate);
            cancellationNoteOptions.CancellationNoteTitle = Strings.cancellationNoteTitle1;
            companyProfile.CancellationNoteOptions = cancellationNoteOptions;

            ReminderTerms reminderTerms = Session.CreateObject<ReminderTerms>(companyProfile, Strings.DefaultReminderTermsName);
            reminderTerms.EmailTemplate = emailTemplate;
            companyProfile.ReminderTerms.Add(reminderTerms);
            companyProfile.DefaultReminderTerms = reminderTerms;

            ROTPercentage(companyProfile.ROTPercentages, "ROT", 0.3M, false);
            ROTPercentage(companyProfile.RUTPercentages, "RUT", 0.5M, false);
            return companyProfile;
        }

        private static void SetDocumentOptions(DocumentOptionsBase options, NumberSeries numberSeries, DocumentLayout layout, EmailTemplate emailTemplate)
        {
            options.NumberSeries = numberSeries;
            options.Layout = layout;
            options.EmailTemplate = emailTemplate;
            options.Message1 = options.Message2 = options.Message3 = string.Empty;
        }

        /// <summary>
        /// Creates a customer whose settings are taken from the company until it gets its own.
        /// </summary>
        [Transactional]
        public virtual Customer Customer(CompanyProfile companyProfile, string name)
        {
            return Session.CreateObject<Customer>(companyProfile, name);
        }

        #endregion

        #region Company settings

        /// <summary>
        /// Creates a ROT or RUT rate and adds it to the collection.
        /// </summary>
        [Transactional]
        public virtual ROTPercentage ROTPercentage(DataObjectCollection<ROTPercentage> collection, string label, decimal rate, bool isCustom)
        {
            ROTPercentage rotPercentage = Session.CreateObject<ROTPercentage>(label, rate, isCustom);
            collection.Add(rotPercentage);
            return rotPercentage;
        }

        /// <summary>
        /// Creates an e-mail template and adds it to the collection.
        /// </summary>
        [Transactional]
        public virtual EmailTemplate EmailTemplate(DataObjectCollection<EmailTemplate> emailTemplates, string name, string subject, string body)
        {
            EmailTemplate emailTemplate = Session.CreateObject<EmailTemplate>(name, subject, body);
            emailTemplates.Add(emailTemplate);
            return emailTemplate;
        }

        /// <summary>
        /// Creates a cancellation note layout with the settings of another layout and adds it to
        /// the collection.
        /// </summary>
        [Transactional]
        public virtual CancellationNoteLayout CancellationNoteLayout(DataObjectCollection<CancellationNoteLayout> layouts, DocumentLayout basedOn, string name)
        {
            CancellationNoteLayout layout = Session.CreateObject<CancellationNoteLayout>(basedOn, name);
            layouts.Add(layout);
            return layout;
        }

        /// <summary>
        /// Creates a payment layout with the settings of another layout and adds it to the
        /// collection.
        /// </summary>
        [Transactional]
        public virtual PaymentLayout PaymentLayout(DataObjectCollection<PaymentLayout> layouts, DocumentLayout basedOn, string name)
        {
            PaymentLayout layout = Session.CreateObject<PaymentLayout>(basedOn, name);
            layouts.Add(layout);
            return layout;
        }

        /// <summary>
        /// Creates cancellation note options for the company; the caller sets them on it.
        /// </summary>
        [Transactional]
        public virtual CancellationNoteOptions CancellationNoteOptions(CompanyProfile companyProfile)
        {
            return Session.CreateObject<CancellationNoteOptions>();
        }

        /// <summary>
        /// Creates cancellation note options of a customer that inherit the company's; the caller
        /// sets them on the customer.
        /// </summary>
        [Transactional]
        public virtual CancellationNoteOptions CancellationNoteOptions(Customer customer, CancellationNoteOptions companyOptions)
        {
            return Session.CreateObject<CancellationNoteOptions>(companyOptions);
        }

        /// <summary>
        /// Creates payment options for the company; the caller sets them on it.
        /// </summary>
        [Transactional]
        public virtual PaymentOptions PaymentOptions(CompanyProfile companyProfile)
        {
            return Session.CreateObject<PaymentOptions>();
        }

        /// <summary>
        /// Creates payment options of a customer that inherit the company's; the caller sets them
        /// on the customer.
        /// </summary>
        [Transactional]
        public virtual PaymentOptions PaymentOptions(Customer customer, PaymentOptions companyOptions)
        {
            return Session.CreateObject<PaymentOptions>(companyOptions);
        }

        #endregion

        #region Documents and account entries

        /// <summary>
        /// Creates the receipt of a payment; the caller sets it on the payment.
        /// </summary>
        [Transactional]
        public virtual PaymentReceipt PaymentReceipt(Payment payment)
        {
            return Session.CreateObject<PaymentReceipt>(payment);
        }

        /// <summary>
        /// Creates a correction on the customer's account that cancels the amount.
        /// </summary>
        [Transactional]
        public virtual Correction Correction(Customer customer, decimal amount)
        {
            return Session.CreateObject<Correction>(customer, -amount);
        }

        /// <summary>
        /// Writes a line into the history of the document.
        /// </summary>
        [Transactional]
        public virtual DocumentLog DocumentLog(Document document, string text)
        {
            return Session.CreateObject<DocumentLog>(document, text);
        }

        #endregion

        #region Countries, currencies and VAT

        [Transactional]
        public virtual Country Country(string code, Language language, Currency currency, Culture culture, string name)
        {
            return Session.CreateObject<Country>(code, language, currency, culture, name);
        }

        [Transactional]
        public virtual Currency Currency(string code, string name, string symbol, bool isCustom)
        {
            return Session.CreateObject<Currency>(code, name, symbol, isCustom);
        }

        [Transactional]
        public virtual VatCode VatCode(Country country, string name, decimal rate, string label)
        {
            return Session.CreateObject<VatCode>(country, name, rate, label);
        }

        [Transactional]
        public virtual VatGroup VatGroup(Country country, string name)
        {
            return Session.CreateObject<VatGroup>(country, name);
        }

        [Transactional]
        public virtual VatZone VatZone(Country country, string name)
        {
            return Session.CreateObject<VatZone>(country, name);
        }

        [Transactional]
        public virtual VatCodeReference VatCodeReference(VatZone vatZone, VatGroup vatGroup, VatCode vatCode, DateTime? activeFrom, DateTime? activeUntil, bool isCustom)
        {
            return Session.CreateObject<VatCodeReference>(vatZone, vatGroup, vatCode, activeFrom, activeUntil, isCustom);
        }

        #endregion
    }
}
