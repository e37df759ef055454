/*
 * Connects a payment terms list to its editor: after loading, activating terms in the list opens
 * them in the editor.
 */
using System;

namespace Alrato.Ff.App.Logic.Settings {
    public class PaymentTermsController : ControlControllerBase {
        
        public PaymentTermsController(IPaymentTermsView view)
            : base(view) {
        }
        
        public IPaymentTermsView View {
            get {
                return ((IPaymentTermsView)(base.View));
            }
        }
        
        public override void OnLoad(EventArgs e) {
            // The handler is attached before the base load runs and is not detached here, so each
            // further OnLoad call adds another subscription.
            this.View.List.PaymentTermsActivate += new Alrato.Ff.App.Logic.Shared.PaymentTermsListController.SelectPaymentTermsHandler(this.List_OnPaymentTermsActivate);
            base.OnLoad(e);
        }
        
        private void List_OnPaymentTermsActivate(Alrato.Ff.Core.Entities.PaymentTerms paymentTerms) {
            this.View.Editor.EditPaymentTerms(paymentTerms);
        }
    }
}
