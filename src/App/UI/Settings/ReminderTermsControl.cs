using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.Logic.Shared;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The reminder terms page: the list of the company's terms beside the editor of the terms activated in it.
    /// </summary>
    public class ReminderTermsControl : TermsControlBase<ReminderTermsListControl, EditReminderTermsControl>, IReminderTermsView
    {
        public ReminderTermsControl()
            : base("ReminderTermsControl", "reminderTermsListControl1", "editReminderTermsControl1")
        {
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new ReminderTermsController(this);
        }

        public new ReminderTermsController Controller
        {
            get { return (ReminderTermsController)base.Controller; }
        }

        public ReminderTermsListController List
        {
            get { return list.Controller; }
        }

        public IEditReminderTermsView Editor
        {
            get { return editor; }
        }
    }
}
