using Alrato.Ff.App.Logic.Settings;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The quote options of the company, or of a customer when the controller has one.
    /// </summary>
    public class QuoteOptionsControl : DocumentOptionsControlBase, IQuoteOptionsView
    {
        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new QuoteOptionsController(this);
        }

        public new QuoteOptionsController Controller
        {
            get { return (QuoteOptionsController)base.Controller; }
        }
    }
}
