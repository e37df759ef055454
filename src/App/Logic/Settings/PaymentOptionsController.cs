/*
 * Binds payment options to the view, using the customer's own options when a customer is set and
 * the company profile's otherwise. A profile load also fills the layout list with payment layouts,
 * while setting a customer later only rebinds the options and leaves the layouts as they are.
 */
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class PaymentOptionsController : DocumentOptionsBaseController {
        
        /// <summary>
        /// The constructor accepts the broader view type, but View casts to IPaymentOptionsView, so
        /// the instance passed must implement that interface as well or View throws
        /// InvalidCastException.
        /// </summary>
        public PaymentOptionsController(IDocumentOptionsBaseView view)
            : base(view) {
        }
        
        public IPaymentOptionsView View {
            get {
                return ((IPaymentOptionsView)(base.View));
            }
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            base.OnLoadCompanyProfile(companyProfile);
            this.View.LoadLayouts(companyProfile, Alrato.Ff.Core.Entities.DocumentLayoutTypes.PaymentLayouts);
            Alrato.Ff.Core.Entities.PaymentOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.PaymentOptions;
            }
            else {
                options = companyProfile.PaymentOptions;
            }
            this.View.SetDataBinding(options);
        }
        
        protected override void OnCustomerSet() {
            Alrato.Ff.Core.Entities.PaymentOptions options;
            if ((this.Customer != null)) {
                options = this.Customer.PaymentOptions;
            }
            else {
                // When the customer is cleared, the view is bound to null rather than back to the
                // company defaults; those come back only on the next profile load.
                options = null;
            }
            this.View.SetDataBinding(options);
        }
    }
}
