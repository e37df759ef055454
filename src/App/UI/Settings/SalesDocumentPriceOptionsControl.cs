using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The price list and currency of new sales documents, bound to the company or to a customer; edits are written
    /// to its sales document options at once.
    /// </summary>
    public class SalesDocumentPriceOptionsControl : ControlBase, ISalesDocumentPriceOptionsView
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel table;
        private WinfraLabel lblPriceList;
        private ValueComboBox cmbPriceList;
        private WinfraLabel lblCurrency;
        private ValueComboBox cmbCurrency;

        public SalesDocumentPriceOptionsControl()
        {
            InitializeComponent();

            lblPriceList.Text = Alrato.Ff.Localization.Dialogs.PriceList;
            lblCurrency.Text = Alrato.Ff.Localization.Dialogs.Currency;

            EnableBindingManager = true;
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new SalesDocumentPriceOptionsController(this);
        }

        public new SalesDocumentPriceOptionsController Controller
        {
            get { return (SalesDocumentPriceOptionsController)base.Controller; }
        }

        public void LoadCompanyProfile(CompanyProfile companyProfile)
        {
            cmbPriceList.DataSource = companyProfile.PriceLists;
            cmbCurrency.DataSource = Session.CreateQuery("Select Currency").Execute();
        }

        public void SetDataBinding(CompanyProfile companyProfile)
        {
            EditingObject = companyProfile;
        }

        public void SetDataBinding(Customer customer)
        {
            // Null empties the editors; edits are then written nowhere.
            EditingObject = customer;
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
            this.lblPriceList = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbPriceList = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            this.lblCurrency = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbCurrency = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).BeginInit();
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
            this.table.Controls.Add(this.lblPriceList, 0, 0);
            this.table.Controls.Add(this.cmbPriceList, 1, 0);
            this.table.Controls.Add(this.lblCurrency, 0, 1);
            this.table.Controls.Add(this.cmbCurrency, 1, 1);
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            this.table.Name = "table";
            this.table.RowCount = 2;
            // 
            // lblPriceList
            // 
            this.lblPriceList.AutoSize = true;
            this.lblPriceList.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblPriceList.Name = "lblPriceList";
            // 
            // cmbPriceList
            // 
            this.bm.SetBindingExpression(this.cmbPriceList, "EditingObject.SalesDocumentOptions.PriceList");
            this.cmbPriceList.DisplayMember = "Name";
            this.cmbPriceList.Name = "cmbPriceList";
            this.cmbPriceList.Size = new System.Drawing.Size(200, 21);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblCurrency.Name = "lblCurrency";
            // 
            // cmbCurrency
            // 
            this.bm.SetBindingExpression(this.cmbCurrency, "EditingObject.SalesDocumentOptions.Currency");
            this.cmbCurrency.DisplayMember = "Name";
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(200, 21);
            // 
            // SalesDocumentPriceOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.table);
            this.Name = "SalesDocumentPriceOptionsControl";
            this.Size = new System.Drawing.Size(420, 80);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
