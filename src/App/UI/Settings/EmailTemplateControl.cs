using System.Drawing;
using Alrato.Data.Entities;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The company's e-mail templates: name, subject and body, edited in the list; typing into the template row adds
    /// one.
    /// </summary>
    public class EmailTemplateControl : ControlBase, IEmailTemplatesView
    {
        private System.ComponentModel.IContainer components;
        private DataGrid grid;
        private WinfraDataSource ds;

        public EmailTemplateControl()
        {
            InitializeComponent();

            grid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = Alrato.Ff.Localization.Dialogs.Name;
            grid.DisplayLayout.Bands[0].Columns["Subject"].Header.Caption = Alrato.Ff.Localization.Dialogs.Subject;
            grid.DisplayLayout.Bands[0].Columns["Body"].Header.Caption = Alrato.Ff.Localization.Dialogs.Body;
            grid.DrawFilter = new AddRowTemplateHintDrawFilter("Name");
            grid.DisplayLayout.Override.TemplateAddRowAppearance.ForeColor = Color.Gray;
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
            ds.DataObjects = emailTemplates == null ? null : Session.CreateQueryResult(emailTemplates.GetIDs());
        }

        private void ds_CreateDataObject(object sender, CreateDataObjectArgs e)
        {
            e.DataObject = Controller.CreateNew();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("EmailTemplate", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Subject");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Body");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Subject");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Body");
            this.grid = new DataGrid();
            this.ds = new Alrato.WinForms.Data.WinfraDataSource();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.bm.SetBindingExpression(this.grid, null);
            this.grid.DataSource = this.ds;
            this.grid.DefaultCell = null;
            this.grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 150;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 200;
            ultraGridColumn3.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 300;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.grid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(220, 200);
            this.grid.TabIndex = 0;
            // 
            // ds
            // 
            ultraDataColumn1.Tag = "Name";
            ultraDataColumn2.Tag = "Subject";
            ultraDataColumn3.Tag = "Body";
            this.ds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.ds.Band.Key = "EmailTemplate";
            this.ds.Grid = this.grid;
            this.ds.SelectCommand = null;
            this.ds.WinfraBand.DataSource = this.ds;
            this.ds.WinfraBand.Fields.Add("Name");
            this.ds.WinfraBand.Fields.Add("Subject");
            this.ds.WinfraBand.Fields.Add("Body");
            this.ds.WinfraBand.ObjectType = typeof(Alrato.Ff.Core.Entities.EmailTemplate);
            this.ds.WinfraBand.ParentField = null;
            this.ds.WinfraBand.UltraDataBand = this.ds.Band;
            this.ds.CreateDataObject += new Alrato.WinForms.Data.CreateDataObjectHandler(this.ds_CreateDataObject);
            // 
            // EmailTemplateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.grid);
            this.Name = "EmailTemplateControl";
            this.Size = new System.Drawing.Size(220, 200);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
