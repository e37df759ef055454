/*
 * Binds sales document VAT options to the view, taking them from the customer when one is set and
 * from the company profile otherwise. A profile load first passes the profile to the view, then
 * runs the base handling and then binds. Setting Customer rebinds straight away from the new
 * customer's options.
 */
namespace Alrato.Ff.App.Logic.Settings {
    public class SalesDocumentVatOptionsController : ControlControllerBase {
        private Alrato.Ff.Core.Entities.Customer customer;
        
        public SalesDocumentVatOptionsController(ISalesDocumentVatOptionsView view)
            : base(view) {
        }
        
        public ISalesDocumentVatOptionsView View {
            get {
                return ((ISalesDocumentVatOptionsView)(base.View));
            }
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            // The view receives the profile before the options are bound, so any lists it fills
            // from the profile are ready first.
            this.View.LoadCompanyProfile(companyProfile);
            base.OnLoadCompanyProfile(companyProfile);
            Alrato.Ff.Core.Entities.SalesDocumentOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.SalesDocumentOptions;
            }
            else {
                options = companyProfile.SalesDocumentOptions;
            }
            this.View.SetDataBinding(options);
        }
        
        public Alrato.Ff.Core.Entities.Customer Customer {
            get {
                return this.customer;
            }
            set {
                this.customer = value;
                Alrato.Ff.Core.Entities.SalesDocumentOptions options;
                if ((value != null)) {
                    options = value.SalesDocumentOptions;
                }
                else {
                    // Clearing the customer binds null and does not restore the company's options;
                    // those return only on the next profile load.
                    options = null;
                }
                this.View.SetDataBinding(options);
            }
        }
    }
}
