using System.Collections.Generic;
using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// Layout, next number of the number series, e-mail template and messages of one kind of document, bound to the
    /// options of the company or of a customer; edits are written to the options at once.
    /// </summary>
    public class DocumentOptionsControlBase : EditorRowsControlBase, IDocumentOptionsBaseView
    {
        private readonly ValueComboBox cmbLayout = new ValueComboBox { DisplayMember = "Name", Name = "cmbLayout", Size = new Size(200, 21) };
        private readonly ValueComboBox cmbEmailTemplate = new ValueComboBox { DisplayMember = "Name", Name = "cmbEmailTemplate", Size = new Size(200, 21) };

        public DocumentOptionsControlBase()
        {
            AddRow("lblLayout", Dialogs.Layout, cmbLayout, "Layout");
            AddRow("lblNextNumber", Dialogs.NextNumber, new WinfraNumericEditor { MinValue = 1, Name = "numNextNumber", Size = new Size(80, 20) }, "NumberSeries.NextNumber");
            AddRow("lblEmailTemplate", Dialogs.EmailTemplate, cmbEmailTemplate, "EmailTemplate");
            for (int i = 1; i <= 3; i++)
                AddRow(i == 1 ? "lblMessages" : null, Dialogs.Messages, new WinfraTextEditor { Multiline = true, Name = "tbMessage" + i, Size = new Size(300, 40) }, "Message" + i);
            EndLayout("DocumentOptionsControlBase", 420, 260);
        }

        public void LoadLayouts(CompanyProfile companyProfile, DocumentLayoutTypes types)
        {
            // Quotes, sales orders and credit notes are items documents and use the company's document layouts;
            // payments have layouts of their own.
            List<DocumentLayout> layouts = new List<DocumentLayout>();
            if ((types & (DocumentLayoutTypes.CreditNoteLayouts | DocumentLayoutTypes.QuoteLayouts | DocumentLayoutTypes.SalesOrderLayouts)) != 0)
                layouts.AddRange(companyProfile.DocumentLayouts);
            if ((types & DocumentLayoutTypes.PaymentLayouts) != 0)
                layouts.AddRange(companyProfile.PaymentLayouts);
            cmbLayout.DataSource = layouts;
            cmbEmailTemplate.DataSource = companyProfile.EmailTemplates;
        }

        public void SetDataBinding(DocumentOptionsBase options)
        {
            // Null empties the editors; edits are then written nowhere.
            EditingObject = options;
        }
    }
}
