using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The days and cash discount of the payment terms it is given; edits are written to them at once.
    /// </summary>
    public class EditPaymentTermsControl : ControlBase, IEditPaymentTermsView
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel table;
        private WinfraLabel lblDays;
        private WinfraNumericEditor numDays;
        private WinfraLabel lblCashDiscountPercent;
        private WinfraNumericEditor numCashDiscountPercent;

        public EditPaymentTermsControl()
        {
            InitializeComponent();

            lblDays.Text = Alrato.Ff.Localization.Dialogs.Days;
            lblCashDiscountPercent.Text = Alrato.Ff.Localization.Dialogs.CashDiscountPercent;

            EnableBindingManager = true;
        }

        public void EditPaymentTerms(PaymentTerms paymentTerms)
        {
            EditingObject = paymentTerms;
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
            this.lblDays = new Alrato.WinForms.Editors.WinfraLabel();
            this.numDays = new Alrato.WinForms.Editors.WinfraNumericEditor();
            this.lblCashDiscountPercent = new Alrato.WinForms.Editors.WinfraLabel();
            this.numCashDiscountPercent = new Alrato.WinForms.Editors.WinfraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCashDiscountPercent)).BeginInit();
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
            this.table.Controls.Add(this.lblDays, 0, 0);
            this.table.Controls.Add(this.numDays, 1, 0);
            this.table.Controls.Add(this.lblCashDiscountPercent, 0, 1);
            this.table.Controls.Add(this.numCashDiscountPercent, 1, 1);
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            this.table.Name = "table";
            this.table.RowCount = 2;
            // 
            // lblDays
            // 
            this.lblDays.AutoSize = true;
            this.lblDays.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblDays.Name = "lblDays";
            // 
            // numDays
            // 
            this.bm.SetBindingExpression(this.numDays, "EditingObject.Days");
            this.numDays.MaskInput = "nnn";
            this.numDays.MinValue = 0;
            this.numDays.Name = "numDays";
            this.numDays.Size = new System.Drawing.Size(60, 20);
            // 
            // lblCashDiscountPercent
            // 
            this.lblCashDiscountPercent.AutoSize = true;
            this.lblCashDiscountPercent.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblCashDiscountPercent.Name = "lblCashDiscountPercent";
            // 
            // numCashDiscountPercent
            // 
            this.bm.SetBindingExpression(this.numCashDiscountPercent, "EditingObject.CashDiscountPercent");
            this.numCashDiscountPercent.MaskInput = "nn.nn";
            this.numCashDiscountPercent.MinValue = 0;
            this.numCashDiscountPercent.Name = "numCashDiscountPercent";
            this.numCashDiscountPercent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.numCashDiscountPercent.Size = new System.Drawing.Size(60, 20);
            // 
            // EditPaymentTermsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.table);
            this.Name = "EditPaymentTermsControl";
            this.Size = new System.Drawing.Size(250, 200);
            ((System.ComponentModel.ISupportInitialize)(this.numDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCashDiscountPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
