/*
 * Connects a reminder terms list to its editor: after loading, activating terms in the list opens
 * them in the editor.
 */
using System;

namespace Alrato.Ff.App.Logic.Settings {
    public class ReminderTermsController : ControlControllerBase {
        
        public ReminderTermsController(IReminderTermsView view)
            : base(view) {
        }
        
        public IReminderTermsView View {
            get {
                return ((IReminderTermsView)(base.View));
            }
        }
        
        public override void OnLoad(EventArgs e) {
            // The handler is attached before the base load and is not removed here, so each OnLoad
            // call adds another subscription.
            this.View.List.ReminderTermsActivate += new Alrato.Ff.App.Logic.Shared.ReminderTermsListController.SelectReminderTermsHandler(this.List_OnReminderTermsActivate);
            base.OnLoad(e);
        }
        
        private void List_OnReminderTermsActivate(Alrato.Ff.Core.Entities.ReminderTerms reminderTerms) {
            this.View.Editor.EditReminderTerms(reminderTerms);
        }
    }
}
