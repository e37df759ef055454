/*
 * Binds quote options to the view, using the selected customer's options over the company
 * profile's. A profile load first lists the quote layouts and then binds the options;
 * OnCustomerSet rebinds only the options.
 */
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class QuoteOptionsController : DocumentOptionsBaseController {
        
        public QuoteOptionsController(IQuoteOptionsView view)
            : base(view) {
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            base.OnLoadCompanyProfile(companyProfile);
            this.View.LoadLayouts(companyProfile, Alrato.Ff.Core.Entities.DocumentLayoutTypes.QuoteLayouts);
            Alrato.Ff.Core.Entities.QuoteOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.QuoteOptions;
            }
            else {
                // Without a customer the company-wide quote options are edited directly.
                options = companyProfile.QuoteOptions;
            }
            this.View.SetDataBinding(options);
        }
        
        protected override void OnCustomerSet() {
            Alrato.Ff.Core.Entities.QuoteOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.QuoteOptions;
            }
            else {
                // Clearing the customer binds null instead of the company's options.
                options = null;
            }
            this.View.SetDataBinding(options);
        }
    }
}
