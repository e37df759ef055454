/*
 * Supplies reference data a session needs: languages, the SEK and EUR currencies, and the Swedish
 * and Finnish countries. Each comes through a virtual getter that looks the object up by code and
 * creates it when absent. Every read repeats the lookup, and getters call one another, so reading
 * Sweden can in turn create Swedish and Sek. EnsureEssentialObjectsAreCreated forces all of this,
 * then asks VatService for the default VAT settings.
 */
using System.Linq;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.Core.Services
{
    public abstract class LocalizationService : DataService
    {
        /// <summary>
        /// The helper services are fetched from the Session on each access rather than cached, and
        /// the property runs in a nested transaction.
        /// </summary>
        [Transactional(TransactionMode.Nested), NotPersistent]
        protected CreationService Create { get { return Session.GetService<CreationService>(); } }
        [Transactional(TransactionMode.Nested), NotPersistent]
        protected LookupService Lookup { get { return Session.GetService<LookupService>(); } }

        /// <summary>
        /// Reading each property runs its lookup-or-create getter, so these discarded reads are what
        /// make the languages, Sek, Euro and the two countries exist before the VAT setup runs.
        /// </summary>
        public virtual void EnsureEssentialObjectsAreCreated()
        {
            _ = Danish;
            _ = Dutch;
            _ = English;
            _ = French;
            _ = German;
            _ = Norwegian;
            _ = Polish;
            _ = Spanish;
            _ = Swedish;
            _ = Finland;
            _ = Sweden;
            Session.GetService<VatService>().EnsureDefaultVatConfiguration();
        }

        public virtual Country Sweden
        {
            get
            {
                // Swedish is read twice here, once as the language and once for its Culture, and
                // each read does its own lookup.
                Country result = Lookup.Country("se") ?? Create.Country("se", Swedish, Sek, Swedish.Culture, "Sverige");
                // This runs for countries that were found as well, so any edits to these tax names
                // are overwritten each time the property is read.
                SetTaxNames(result);
                return result;
            }
        }
        public virtual Country Finland
        {
            get
            {
                Country result = Lookup.Country("fi") ?? Create.Country("fi", Swedish, Euro, Swedish.Culture, "Finland");
                SetTaxNames(result);
                return result;
            }
        }

        /// <summary>
        /// Each language property read here is itself lookup-or-create, so this also brings every
        /// listed language into existence.
        /// </summary>
        void SetTaxNames(Country country)
        {
            country.SetTaxName(English.Culture, "VAT");
            country.SetTaxName(German.Culture, "USt.");
            country.SetTaxName(Spanish.Culture, "IVA");
            country.SetTaxName(Swedish.Culture, "Moms");
            country.SetTaxName(French.Culture, "TVA");
            country.SetTaxName(Danish.Culture, "Moms");
            country.SetTaxName(Dutch.Culture, "BTW");
            country.SetTaxName(Norwegian.Culture, "MVA");
            country.SetTaxName(Polish.Culture, "VAT");
            country.SetTaxName(Swedish.Culture, "Moms");
        }

        public virtual Currency Sek { get { return Lookup.Currency("SEK") ?? Create.Currency("SEK", "Svenska kronor", "kr", false); } }
        public virtual Currency Euro { get { return Lookup.Currency("EUR") ?? Create.Currency("EUR", "Euro", "€", false); } }

        /// <summary>
        /// A new Language is created under its culture, with an argument array that alternates a
        /// culture and the language's name in it; English gets only its Swedish name.
        /// </summary>
        public virtual Language English { get { return Lookup.Language("en") ?? Session.CreateObject<Language>(Domain.Cultures["en"], new object[] { Domain.Cultures["sv"], "Engelska" }); } }
        public virtual Language German { get { return Lookup.Language("de") ?? Session.CreateObject<Language>(Domain.Cultures["de"], new object[] { Domain.Cultures["sv"], "Tyska" }); } }
        public virtual Language Spanish { get { return Lookup.Language("es") ?? Session.CreateObject<Language>(Domain.Cultures["es"], new object[] { Domain.Cultures["sv"], "Spanska" }); } }
        public virtual Language French { get { return Lookup.Language("fr") ?? Session.CreateObject<Language>(Domain.Cultures["fr"], new object[] { Domain.Cultures["sv"], "Franska" }); } }
        /// <summary>
        /// From Danish on, the array also carries an English name before the Swedish one.
        /// </summary>
        public virtual Language Danish { get { return Lookup.Language("da") ?? Session.CreateObject<Language>(Domain.Cultures["da"], new object[] { Domain.Cultures["en"], "Danish", Domain.Cultures["sv"], "Danska" }); } }
        public virtual Language Dutch { get { return Lookup.Language("nl") ?? Session.CreateObject<Language>(Domain.Cultures["nl"], new object[] { Domain.Cultures["en"], "Dutch", Domain.Cultures["sv"], "Holländska" }); } }
        public virtual Language Norwegian { get { return Lookup.Language("no") ?? Session.CreateObject<Language>(Domain.Cultures["no"], new object[] { Domain.Cultures["en"], "Norwegian", Domain.Cultures["sv"], "Norska" }); } }
        public virtual Language Polish { get { return Lookup.Language("pl") ?? Session.CreateObject<Language>(Domain.Cultures["pl"], new object[] { Domain.Cultures["en"], "Polish", Domain.Cultures["sv"], "Polska" }); } }
        /// <summary>
        /// Creating any language needs the sv culture, so Domain.Cultures must contain it along
        /// with each language's own culture.
        /// </summary>
        public virtual Language Swedish { get { return Lookup.Language("sv") ?? Session.CreateObject<Language>(Domain.Cultures["sv"], new object[] { Domain.Cultures["sv"], "Svenska", Domain.Cultures["en"], "Swedish" }); } }
    }
}
