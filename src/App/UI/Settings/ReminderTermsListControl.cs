using System;
using System.Drawing;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The company's reminder terms by name. Typing a name into the template row adds terms; activating a row tells
    /// the controller.
    /// </summary>
    public class ReminderTermsListControl : ControlBase, IReminderTermsListView
    {
        private System.ComponentModel.IContainer components;
        private DataGrid grid;
        private WinfraDataSource ds;

        public ReminderTermsListControl()
        {
            InitializeComponent();

            grid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = Alrato.Ff.Localization.Dialogs.Name;
            grid.DrawFilter = new AddRowTemplateHintDrawFilter("Name");
            grid.DisplayLayout.Override.TemplateAddRowAppearance.ForeColor = Color.Gray;
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new ReminderTermsListController(this);
        }

        public new ReminderTermsListController Controller
        {
            get { return (ReminderTermsListController)base.Controller; }
        }

        public void LoadReminderTerms(ReminderTerms[] reminderTerms)
        {
            ds.DataObjects = reminderTerms;
        }

        private void ds_CreateDataObject(object sender, CreateDataObjectArgs e)
        {
            e.DataObject = Controller.CreateNew();
        }

        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            // The template row activates nothing.
            if (grid.ActiveRow.Index < ds.DataObjects.Count)
                Controller.OnReminderTermsActivate((ReminderTerms)ds.DataObjects[grid.ActiveRow.Index]);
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ReminderTerms", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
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
            ultraGridColumn1.Width = 200;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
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
            this.grid.AfterRowActivate += new System.EventHandler(this.grid_AfterRowActivate);
            // 
            // ds
            // 
            ultraDataColumn1.Tag = "Name";
            this.ds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.ds.Band.Key = "ReminderTerms";
            this.ds.Grid = this.grid;
            this.ds.SelectCommand = null;
            this.ds.WinfraBand.DataSource = this.ds;
            this.ds.WinfraBand.Fields.Add("Name");
            this.ds.WinfraBand.ObjectType = typeof(Alrato.Ff.Core.Entities.ReminderTerms);
            this.ds.WinfraBand.ParentField = null;
            this.ds.WinfraBand.UltraDataBand = this.ds.Band;
            this.ds.CreateDataObject += new Alrato.WinForms.Data.CreateDataObjectHandler(this.ds_CreateDataObject);
            // 
            // ReminderTermsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.grid);
            this.Name = "ReminderTermsListControl";
            this.Size = new System.Drawing.Size(220, 200);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
