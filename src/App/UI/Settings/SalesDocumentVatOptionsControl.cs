using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The VAT mode, zone and group of new sales documents, bound to the sales document options of the company or of
    /// a customer; edits are written to them at once.
    /// </summary>
    public class SalesDocumentVatOptionsControl : ControlBase, ISalesDocumentVatOptionsView
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel table;
        private WinfraLabel lblVatMode;
        private ValueComboBox cmbVatMode;
        private WinfraLabel lblVatZone;
        private ValueComboBox cmbVatZone;
        private WinfraLabel lblVatGroup;
        private ValueComboBox cmbVatGroup;

        public SalesDocumentVatOptionsControl()
        {
            InitializeComponent();

            lblVatMode.Text = Alrato.Ff.Localization.Dialogs.VatMode;
            lblVatZone.Text = Alrato.Ff.Localization.Dialogs.VatZone;
            lblVatGroup.Text = Alrato.Ff.Localization.Dialogs.VatGroup;
            cmbVatMode.DataSource = System.Enum.GetValues(typeof(VatMode));

            EnableBindingManager = true;
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new SalesDocumentVatOptionsController(this);
        }

        public new SalesDocumentVatOptionsController Controller
        {
            get { return (SalesDocumentVatOptionsController)base.Controller; }
        }

        public void LoadCompanyProfile(CompanyProfile companyProfile)
        {
            DataObjects.NET.Query zones = Session.CreateQuery("Select VatZone Where {Country} = @country");
            zones.Parameters["@country"] = companyProfile.Country;
            cmbVatZone.DataSource = zones.Execute();
            cmbVatGroup.DataSource = companyProfile.Country.VatGroups;
        }

        public void SetDataBinding(SalesDocumentOptions options)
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
            this.lblVatMode = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbVatMode = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            this.lblVatZone = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbVatZone = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            this.lblVatGroup = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbVatGroup = new Alrato.Ff.App.UI.Settings.ValueComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVatMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVatZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVatGroup)).BeginInit();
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
            this.table.Controls.Add(this.lblVatMode, 0, 0);
            this.table.Controls.Add(this.cmbVatMode, 1, 0);
            this.table.Controls.Add(this.lblVatZone, 0, 1);
            this.table.Controls.Add(this.cmbVatZone, 1, 1);
            this.table.Controls.Add(this.lblVatGroup, 0, 2);
            this.table.Controls.Add(this.cmbVatGroup, 1, 2);
            this.table.Dock = System.Windows.Forms.DockStyle.Top;
            this.table.Name = "table";
            this.table.RowCount = 3;
            // 
            // lblVatMode
            // 
            this.lblVatMode.AutoSize = true;
            this.lblVatMode.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblVatMode.Name = "lblVatMode";
            // 
            // cmbVatMode
            // 
            this.bm.SetBindingExpression(this.cmbVatMode, "EditingObject.VatMode");
            this.cmbVatMode.Name = "cmbVatMode";
            this.cmbVatMode.Size = new System.Drawing.Size(200, 21);
            // 
            // lblVatZone
            // 
            this.lblVatZone.AutoSize = true;
            this.lblVatZone.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblVatZone.Name = "lblVatZone";
            // 
            // cmbVatZone
            // 
            this.bm.SetBindingExpression(this.cmbVatZone, "EditingObject.VatZone");
            this.cmbVatZone.DisplayMember = "Name";
            this.cmbVatZone.Name = "cmbVatZone";
            this.cmbVatZone.Size = new System.Drawing.Size(200, 21);
            // 
            // lblVatGroup
            // 
            this.lblVatGroup.AutoSize = true;
            this.lblVatGroup.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblVatGroup.Name = "lblVatGroup";
            // 
            // cmbVatGroup
            // 
            this.bm.SetBindingExpression(this.cmbVatGroup, "EditingObject.VatGroup");
            this.cmbVatGroup.DisplayMember = "Name";
            this.cmbVatGroup.Name = "cmbVatGroup";
            this.cmbVatGroup.Size = new System.Drawing.Size(200, 21);
            // 
            // SalesDocumentVatOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.table);
            this.Name = "SalesDocumentVatOptionsControl";
            this.Size = new System.Drawing.Size(420, 100);
            ((System.ComponentModel.ISupportInitialize)(this.cmbVatMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVatZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVatGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
