using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The company's reminder terms by name. Typing a name into the template row adds terms; activating a row tells
    /// the controller.
    /// </summary>
    public class ReminderTermsListControl : GridListControlBase, IReminderTermsListView
    {
        public ReminderTermsListControl()
            : base(typeof(ReminderTerms), null, true)
        {
            AddColumn("Name", 200, Dialogs.Name);
            EndLayout("ReminderTermsListControl", 220, 200);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new ReminderTermsListController(this);
        }

        public new ReminderTermsListController Controller
        {
            get { return (ReminderTermsListController)base.Controller; }
        }

        public void LoadReminderTerms(ReminderTerms[] reminderTerms)
        {
            LoadObjects(reminderTerms);
        }

        protected override object CreateNew()
        {
            return Controller.CreateNew();
        }

        protected override void OnRowActivate()
        {
            // The template row activates nothing.
            if (SelectedObject != null)
                Controller.OnReminderTermsActivate((ReminderTerms)SelectedObject);
        }
    }
}
