/*
 * Lists, creates and deletes VAT groups for the company's country. A profile load gives the view a
 * query limited to that profile's country, while CreateNew always uses the country of Context's
 * profile. Delete removes the group selected in the view inside a transaction, and other toolbar
 * keys are ignored.
 */
using DataObjects.NET;
using static DataObjects.NET.Session;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.App.Metadata;

namespace Alrato.Ff.App.Logic.Settings {
    public class VatGroupsController : ControlControllerBase {
        
        public VatGroupsController(IVatGroupsView view)
            : base(view) {
        }
        
        public IVatGroupsView View {
            get {
                return ((IVatGroupsView)(base.View));
            }
        }
        
        public VatGroup CreateNew(string name) {
            // The new group gets Context's profile country, not the country of the profile last
            // loaded.
            return Create.VatGroup(Context.CompanyProfile.Country, name);
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            // The country ID is joined into the query text, which keeps doubled braces and a
            // trailing {0} slot for the view.
            this.View.LoadVatGroups(("Select VatGroup Where {{Country}} = " + companyProfile.Country.ID + " {0}"));
            base.OnLoadCompanyProfile(companyProfile);
        }
        
        public void OnToolClick(string key) {
            if ((key != null)) {
                if ((key == "Delete")) {
                    this.ExecTransactionally(new TransactionalOperation(this.RemoveSelectedVatGroup));
                }
            }
        }
        
        private void RemoveSelectedVatGroup() {
            // Removes whatever group the view reports as selected when the transaction runs.
            this.View.SelectedVatGroup.Remove();
        }
    }
}
