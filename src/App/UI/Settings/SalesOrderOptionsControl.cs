using Alrato.Ff.App.Logic.Settings;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The sales order options of the company, or of a customer when the controller has one.
    /// </summary>
    public class SalesOrderOptionsControl : DocumentOptionsControlBase, ISalesOrderOptionsView
    {
        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new SalesOrderOptionsController(this);
        }

        public new SalesOrderOptionsController Controller
        {
            get { return (SalesOrderOptionsController)base.Controller; }
        }
    }
}
