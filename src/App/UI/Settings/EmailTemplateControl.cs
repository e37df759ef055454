/*
 * Lists e-mail templates in an editable grid with name, subject and body columns. The rows come
 * from a new session query over the IDs of the given collection. A row typed into the template row
 * gets its object from the controller.
 */
using Alrato.Data.Entities;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Infragistics.Win;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The company's e-mail templates: name, subject and body, edited in the list; typing into the template row adds
    /// one.
    /// </summary>
    public class EmailTemplateControl : GridListControlBase, IEmailTemplatesView
    {
        public EmailTemplateControl()
            : base(typeof(EmailTemplate), null, true)
        {
            AddColumn("Name", 150, Dialogs.Name);
            AddColumn("Subject", 200, Dialogs.Subject);
            // The body column allows line breaks inside a cell, so longer texts can be edited in
            // place.
            AddColumn("Body", 300, Dialogs.Body).CellMultiLine = DefaultableBoolean.True;
            EndLayout("EmailTemplateControl", 220, 200);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new EmailTemplatesController(this);
        }

        public new EmailTemplatesController Controller
        {
            get { return (EmailTemplatesController)base.Controller; }
        }

        public void LoadEmailTemplates(DataObjectCollection<EmailTemplate> emailTemplates)
        {
            // Null lists no rows. Otherwise the grid lists a query result built from the
            // templates' IDs, not the collection passed in.
            LoadObjects(emailTemplates == null ? null : Session.CreateQueryResult(emailTemplates.GetIDs()));
        }

        protected override object CreateNew()
        {
            return Controller.CreateNew();
        }
    }
}
