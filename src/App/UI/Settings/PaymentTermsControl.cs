using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.Logic.Shared;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The payment terms page: the list of the company's terms beside the editor of the terms activated in it.
    /// </summary>
    public class PaymentTermsControl : TermsControlBase<PaymentTermsListControl, EditPaymentTermsControl>, IPaymentTermsView
    {
        public PaymentTermsControl()
            : base("PaymentTermsControl", "paymentTermsListControl1", "editPaymentTermsControl1")
        {
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new PaymentTermsController(this);
        }

        public new PaymentTermsController Controller
        {
            get { return (PaymentTermsController)base.Controller; }
        }

        public PaymentTermsListController List
        {
            get { return list.Controller; }
        }

        public IEditPaymentTermsView Editor
        {
            get { return editor; }
        }
    }
}
