using Alrato.Ff.App.Logic.Settings;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The payment options of the company, or of a customer when the controller has one.
    /// </summary>
    public class PaymentOptionsControl : DocumentOptionsControlBase, IPaymentOptionsView
    {
        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new PaymentOptionsController(this);
        }

        public new PaymentOptionsController Controller
        {
            get { return (PaymentOptionsController)base.Controller; }
        }
    }
}
