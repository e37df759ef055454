using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The e-mail template of the reminder terms it is given, one of their company's; edits are written to them at
    /// once.
    /// </summary>
    public class EditReminderTermsControl : EditorRowsControlBase, IEditReminderTermsView
    {
        private readonly ValueComboBox cmbEmailTemplate = new ValueComboBox { DisplayMember = "Name", Name = "cmbEmailTemplate", Size = new Size(200, 21) };

        public EditReminderTermsControl()
        {
            AddRow("lblEmailTemplate", Dialogs.EmailTemplate, cmbEmailTemplate, "EmailTemplate");
            EndLayout("EditReminderTermsControl", 300, 200);
        }

        public void EditReminderTerms(ReminderTerms reminderTerms)
        {
            cmbEmailTemplate.DataSource = reminderTerms == null ? null : reminderTerms.Owner.EmailTemplates;
            EditingObject = reminderTerms;
        }
    }
}
