/*
 * Lists, creates and deletes VAT codes for the company's country. A profile load gives the view a
 * query limited to that profile's country, while CreateNew always uses the country of Context's
 * profile. Delete removes the code selected in the view inside a transaction, and other toolbar
 * keys are ignored.
 */
using DataObjects.NET;
using static DataObjects.NET.Session;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.App.Metadata;

namespace Alrato.Ff.App.Logic.Settings {
    public class VatCodesController : ControlControllerBase {
        
        public VatCodesController(IVatCodesView view)
            : base(view) {
        }
        
        public IVatCodesView View {
            get {
                return ((IVatCodesView)(base.View));
            }
        }
        
        public VatCode CreateNew(string name, decimal rate, string label) {
            // The country comes from Context.CompanyProfile, not from the profile last passed to
            // OnLoadCompanyProfile.
            return Create.VatCode(Context.CompanyProfile.Country, name, rate, label);
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            // The query text is built by joining in the country ID and keeps doubled braces and a
            // trailing {0} slot for the view.
            this.View.LoadVatCodes(("Select VatCode Where {{Country}} = " + companyProfile.Country.ID + " {0}"));
            base.OnLoadCompanyProfile(companyProfile);
        }
        
        public void OnToolClick(string key) {
            if ((key != null)) {
                if ((key == "Delete")) {
                    this.ExecTransactionally(new TransactionalOperation(this.RemoveSelectedVatCode));
                }
            }
        }
        
        private void RemoveSelectedVatCode() {
            // Removes whatever code the view reports as selected when the transaction runs.
            this.View.SelectedVatCode.Remove();
        }
    }
}
