using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The e-mail template of the reminder terms it is given, one of their company's; edits are written to them at
    /// once.
    /// </summary>
    public class EditReminderTermsControl : ControlBase, IEditReminderTermsView
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel table;
        private WinfraLabel lblEmailTemplate;
        private ValueComboBox cmbEmailTemplate;

        public EditReminderTermsControl()
        {
            InitializeComponent();

            lblEmailTemplate.Text = Alrato.Ff.Localization.Dialogs.EmailTemplate;

            EnableBindingManager = true;
        }

        public void EditReminderTerms(ReminderTerms reminderTerms)
        {
            cmbEmailTemplate.DataSource = reminderTerms == null ? null : reminderTerms.Owner.EmailTemplates;
            EditingObject = reminderTerms;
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
            this.lblEmailTemplate = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbEmailTemplate = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmailTemplate)).BeginInit();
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
            this.table.Controls.Add(this.lblEmailTemplate, 0, 0);
            this.table.Controls.Add(this.cmbEmailTemplate, 1, 0);
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            this.table.Name = "table";
            this.table.RowCount = 1;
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
            // EditReminderTermsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.table);
            this.Name = "EditReminderTermsControl";
            this.Size = new System.Drawing.Size(300, 200);
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
