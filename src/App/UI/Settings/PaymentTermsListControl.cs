using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The company's payment terms by name. Typing a name into the template row adds terms; activating a row tells
    /// the controller.
    /// </summary>
    public class PaymentTermsListControl : GridListControlBase, IPaymentTermsListView
    {
        public PaymentTermsListControl()
            : base(typeof(PaymentTerms), null, true)
        {
            AddColumn("Name", 200, Dialogs.Name);
            EndLayout("PaymentTermsListControl", 220, 200);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new PaymentTermsListController(this);
        }

        public new PaymentTermsListController Controller
        {
            get { return (PaymentTermsListController)base.Controller; }
        }

        public void LoadPaymentTerms(PaymentTerms[] paymentTerms)
        {
            LoadObjects(paymentTerms);
        }

        protected override object CreateNew()
        {
            return Controller.CreateNew();
        }

        protected override void OnRowActivate()
        {
            // The template row activates nothing.
            if (SelectedObject != null)
                Controller.OnPaymentTermsActivate((PaymentTerms)SelectedObject);
        }
    }
}
