/*
 * Manages the mapping of a VAT zone, group and code over a date range for the company's country.
 * CreateNew asks VatService for a matching reference and creates a new one only when none exists,
 * or when the user agrees to close an open-ended custom one. In every other case it shows an error
 * and returns null. A profile load gives the view a country-filtered query and the country
 * settings, and Delete removes the reference selected in the view inside a transaction.
 */
using System;
using System.Windows.Forms;
using static DataObjects.NET.Session;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.App.Metadata;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.Logic.Settings {
    public class VatCodeReferencesController : ControlControllerBase {
        
        public VatCodeReferencesController(IVatCodeReferencesView view)
            : base(view) {
        }
        
        public IVatCodeReferencesView View {
            get {
                return ((IVatCodeReferencesView)(base.View));
            }
        }
        
        public VatCodeReference CreateNew(VatZone vatZone, VatGroup vatGroup, VatCode vatCode, DateTime? activeFrom, DateTime? activeUntil) {
            VatService service = base.Session.GetService<VatService>();
            // Gives back a matching reference for this combination and date range, or null when
            // there is none.
            VatCodeReference reference = service.DoesCodeReferenceExist(vatZone, vatGroup, vatCode, activeFrom, activeUntil);
            if ((reference == null)) {
                return Create.VatCodeReference(vatZone, vatGroup, vatCode, activeFrom, activeUntil, true);
            }
            // Only a custom reference without an end date that starts before the new start date
            // can be closed; if its ActiveFrom is missing it reads as DateTime.MinValue and so
            // always counts as earlier.
            if ((reference.IsCustom && !reference.ActiveUntil.HasValue && activeFrom.HasValue && (reference.ActiveFrom.GetValueOrDefault() < activeFrom.GetValueOrDefault()))) {
                // The message shows the new start date and the day before it: for a new start on
                // day D it shows D and D minus one day.
                if ((System.Windows.Forms.MessageBox.Show(string.Format(Alrato.Ff.Localization.Strings.ChangeVatMappingActiveUntilMessage, activeFrom.Value.Date.ToShortDateString(), activeFrom.Value.AddDays(-1).ToShortDateString()), Alrato.Ff.Localization.Strings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)) {
                    // The existing reference gets activeFrom itself as its end, and the new
                    // reference is created after that.
                    reference.ActiveUntil = activeFrom.Value;
                    return Create.VatCodeReference(vatZone, vatGroup, vatCode, activeFrom, activeUntil, true);
                }
                // Declining leaves the existing reference as it is and creates nothing.
                return null;
            }
            // Any other match, such as a non-custom reference or one that already has an end date,
            // is refused.
            System.Windows.Forms.MessageBox.Show(Alrato.Ff.Localization.Strings.VatCodeReferenceAlreadyExistsMessage, Alrato.Ff.Localization.Strings.VatCodeReferenceAlreadyExistsHeader, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return null;
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            // The country ID is joined into the query text, which keeps doubled braces and a
            // trailing {0} slot, so the text is passed on as a format template rather than a
            // finished query.
            this.View.LoadVatCodeReferences(("Select VatCodeReference Where {{Zone.Country}} = " + companyProfile.Country.ID + " {0}"));
            this.View.LoadCountrySettings(companyProfile.Country);
            base.OnLoadCompanyProfile(companyProfile);
        }
        
        public void OnToolClick(string key) {
            if ((key != null)) {
                if ((key == "Delete")) {
                    // Keys other than "Delete", and null, are ignored.
                    this.ExecTransactionally(new TransactionalOperation(this.RemoveSelectedVatCodeReference));
                }
            }
        }
        
        private void RemoveSelectedVatCodeReference() {
            // Acts on whatever the view reports as selected when the transaction runs.
            this.View.SelectedVatCodeReference.Remove();
        }
    }
}
