using System.Collections.Generic;
using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// Layout, next number of the number series, e-mail template and messages of one kind of document, bound to the
    /// options of the company or of a customer; edits are written to the options at once.
    /// </summary>
    public class DocumentOptionsControlBase : ControlBase, IDocumentOptionsBaseView
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel table;
        private WinfraLabel lblLayout;
        private ValueComboBox cmbLayout;
        private WinfraLabel lblNextNumber;
        private WinfraNumericEditor numNextNumber;
        private WinfraLabel lblEmailTemplate;
        private ValueComboBox cmbEmailTemplate;
        private WinfraLabel lblMessages;
        private WinfraTextEditor tbMessage1;
        private WinfraTextEditor tbMessage2;
        private WinfraTextEditor tbMessage3;

        public DocumentOptionsControlBase()
        {
            InitializeComponent();

            lblLayout.Text = Alrato.Ff.Localization.Dialogs.Layout;
            lblNextNumber.Text = Alrato.Ff.Localization.Dialogs.NextNumber;
            lblEmailTemplate.Text = Alrato.Ff.Localization.Dialogs.EmailTemplate;
            lblMessages.Text = Alrato.Ff.Localization.Dialogs.Messages;

            EnableBindingManager = true;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.lblLayout = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbLayout = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            this.lblNextNumber = new Alrato.WinForms.Editors.WinfraLabel();
            this.numNextNumber = new Alrato.WinForms.Editors.WinfraNumericEditor();
            this.lblEmailTemplate = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbEmailTemplate = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            this.lblMessages = new Alrato.WinForms.Editors.WinfraLabel();
            this.tbMessage1 = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.tbMessage2 = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.tbMessage3 = new Alrato.WinForms.Editors.WinfraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNextNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            this.bm.SetBindingExpression(this.table, null);
            this.table.AutoSize = true;
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.table.Controls.Add(this.lblLayout, 0, 0);
            this.table.Controls.Add(this.cmbLayout, 1, 0);
            this.table.Controls.Add(this.lblNextNumber, 0, 1);
            this.table.Controls.Add(this.numNextNumber, 1, 1);
            this.table.Controls.Add(this.lblEmailTemplate, 0, 2);
            this.table.Controls.Add(this.cmbEmailTemplate, 1, 2);
            this.table.Controls.Add(this.lblMessages, 0, 3);
            this.table.Controls.Add(this.tbMessage1, 1, 3);
            this.table.Controls.Add(this.tbMessage2, 1, 4);
            this.table.Controls.Add(this.tbMessage3, 1, 5);
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            this.table.Name = "table";
            this.table.RowCount = 6;
            // 
            // lblLayout
            // 
            this.lblLayout.AutoSize = true;
            this.lblLayout.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblLayout.Name = "lblLayout";
            // 
            // cmbLayout
            // 
            this.bm.SetBindingExpression(this.cmbLayout, "EditingObject.Layout");
            this.cmbLayout.DisplayMember = "Name";
            this.cmbLayout.Name = "cmbLayout";
            this.cmbLayout.Size = new System.Drawing.Size(200, 21);
            // 
            // lblNextNumber
            // 
            this.lblNextNumber.AutoSize = true;
            this.lblNextNumber.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblNextNumber.Name = "lblNextNumber";
            // 
            // numNextNumber
            // 
            this.bm.SetBindingExpression(this.numNextNumber, "EditingObject.NumberSeries.NextNumber");
            this.numNextNumber.MinValue = 1;
            this.numNextNumber.Name = "numNextNumber";
            this.numNextNumber.Size = new System.Drawing.Size(80, 20);
            // 
            // lblEmailTemplate
            // 
            this.lblEmailTemplate.AutoSize = true;
            this.lblEmailTemplate.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblEmailTemplate.Name = "lblEmailTemplate";
            // 
            // cmbEmailTemplate
            // 
            this.bm.SetBindingExpression(this.cmbEmailTemplate, "EditingObject.EmailTemplate");
            this.cmbEmailTemplate.DisplayMember = "Name";
            this.cmbEmailTemplate.Name = "cmbEmailTemplate";
            this.cmbEmailTemplate.Size = new System.Drawing.Size(200, 21);
            // 
            // lblMessages
            // 
            this.lblMessages.AutoSize = true;
            this.lblMessages.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblMessages.Name = "lblMessages";
            // 
            // tbMessage1
            // 
            this.bm.SetBindingExpression(this.tbMessage1, "EditingObject.Message1");
            this.tbMessage1.Multiline = true;
            this.tbMessage1.Name = "tbMessage1";
            this.tbMessage1.Size = new System.Drawing.Size(300, 40);
            // 
            // tbMessage2
            // 
            this.bm.SetBindingExpression(this.tbMessage2, "EditingObject.Message2");
            this.tbMessage2.Multiline = true;
            this.tbMessage2.Name = "tbMessage2";
            this.tbMessage2.Size = new System.Drawing.Size(300, 40);
            // 
            // tbMessage3
            // 
            this.bm.SetBindingExpression(this.tbMessage3, "EditingObject.Message3");
            this.tbMessage3.Multiline = true;
            this.tbMessage3.Name = "tbMessage3";
            this.tbMessage3.Size = new System.Drawing.Size(300, 40);
            // 
            // DocumentOptionsControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.table);
            this.Name = "DocumentOptionsControlBase";
            this.Size = new System.Drawing.Size(420, 260);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNextNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMessage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
