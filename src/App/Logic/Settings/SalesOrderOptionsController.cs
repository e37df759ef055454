/*
 * Binds sales order options to the view, using the customer's own options when a customer is set
 * and the company profile's otherwise. A profile load lists the sales order layouts before
 * binding, while OnCustomerSet rebinds only the options.
 */
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class SalesOrderOptionsController : DocumentOptionsBaseController {
        
        public SalesOrderOptionsController(ISalesOrderOptionsView view)
            : base(view) {
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            base.OnLoadCompanyProfile(companyProfile);
            this.View.LoadLayouts(companyProfile, Alrato.Ff.Core.Entities.DocumentLayoutTypes.SalesOrderLayouts);
            Alrato.Ff.Core.Entities.SalesOrderOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.SalesOrderOptions;
            }
            else {
                // Without a customer the company-wide sales order options are edited directly.
                options = companyProfile.SalesOrderOptions;
            }
            this.View.SetDataBinding(options);
        }
        
        protected override void OnCustomerSet() {
            Alrato.Ff.Core.Entities.SalesOrderOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.SalesOrderOptions;
            }
            else {
                // Clearing the customer binds null, so the view shows no options until a customer
                // is set or the profile is loaded again.
                options = null;
            }
            this.View.SetDataBinding(options);
        }
    }
}
