/*
 * Binds price options either to a customer or to the company profile. The customer is held in its
 * own field. A profile load binds the customer when one is set and the profile otherwise, while
 * setting Customer rebinds the view at once.
 */
namespace Alrato.Ff.App.Logic.Settings {
    public class SalesDocumentPriceOptionsController : ControlControllerBase {
        private Alrato.Ff.Core.Entities.Customer customer;
        
        public SalesDocumentPriceOptionsController(ISalesDocumentPriceOptionsView view)
            : base(view) {
        }
        
        public ISalesDocumentPriceOptionsView View {
            get {
                return ((ISalesDocumentPriceOptionsView)(base.View));
            }
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            // The view receives the profile before the base handling and the binding run.
            this.View.LoadCompanyProfile(companyProfile);
            base.OnLoadCompanyProfile(companyProfile);
            if ((this.customer == null)) {
                this.View.SetDataBinding(companyProfile);
            }
            else {
                this.View.SetDataBinding(this.customer);
            }
        }
        
        public Alrato.Ff.Core.Entities.Customer Customer {
            get {
                return this.customer;
            }
            set {
                this.customer = value;
                // The value is bound as given, so setting null clears the binding instead of
                // falling back to the company profile.
                this.View.SetDataBinding(value);
            }
        }
    }
}
