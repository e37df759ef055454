using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;

namespace Alrato.Ff.App.UI.Settings
{
    public partial class ROTPercentagesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGrid grid;
        private WinfraDataSource ds;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Right;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify
        /// the contents of this method with the source editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Label");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RatePercent");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ROTPercentage", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Label");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RatePercent");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("PaymentTerms");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            this.grid = new Alrato.Ff.App.UI.Settings.DataGrid();
            this.ds = new Alrato.WinForms.Data.WinfraDataSource();
            this.utm = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).BeginInit();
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
            ultraGridColumn1.Width = 201;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn2.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn2.MaskInput = "nn.nn %";
            ultraGridColumn2.PromptChar = ' ';
            ultraGridColumn2.Width = 99;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.grid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(0, 25);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(302, 197);
            this.grid.TabIndex = 5;
            this.grid.AfterRowActivate += new System.EventHandler(this.grid_AfterRowActivate);
            // 
            // ds
            // 
            ultraDataColumn1.Tag = "Label";
            ultraDataColumn2.DataType = typeof(decimal);
            ultraDataColumn2.Tag = "RatePercent";
            this.ds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ds.Band.Key = "ROTPercentage";
            this.ds.Grid = this.grid;
            this.ds.SelectCommand = null;
            this.ds.WinfraBand.DataSource = this.ds;
            this.ds.WinfraBand.Fields.Add("Label");
            this.ds.WinfraBand.Fields.Add("RatePercent");
            this.ds.WinfraBand.ObjectType = typeof(Alrato.Ff.Core.Entities.ROTPercentage);
            this.ds.WinfraBand.ParentField = null;
            this.ds.WinfraBand.UltraDataBand = this.ds.Band;
            this.ds.CreateDataObject += new Alrato.WinForms.Data.CreateDataObjectHandler(this.ds_CreateDataObject);
            // 
            // utm
            // 
            this.utm.DesignerFlags = 1;
            this.utm.DockWithinContainer = this;
            this.utm.LockToolbars = true;
            this.utm.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utm.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Text = "PaymentTerms";
            this.utm.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.utm.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utm.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.utm.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.utm.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.utm.ToolbarSettings.ToolSpacing = 3;
            buttonTool2.SharedPropsInternal.Caption = "New";
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.Image = global::Alrato.Ff.App.Properties.Resources.document_add_16;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            appearance16.Image = global::Alrato.Ff.App.Properties.Resources.document_remove_16;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool3.SharedPropsInternal.Caption = "Delete";
            this.utm.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3});
            this.utm.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utm_ToolClick);
            // 
            // _ControlBase_Toolbars_Dock_Area_Top
            // 
            this._ControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._ControlBase_Toolbars_Dock_Area_Top, null);
            this._ControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ControlBase_Toolbars_Dock_Area_Top.Name = "_ControlBase_Toolbars_Dock_Area_Top";
            this._ControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(302, 25);
            this._ControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.utm;
            // 
            // _ControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._ControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._ControlBase_Toolbars_Dock_Area_Bottom, null);
            this._ControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 222);
            this._ControlBase_Toolbars_Dock_Area_Bottom.Name = "_ControlBase_Toolbars_Dock_Area_Bottom";
            this._ControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(302, 0);
            this._ControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utm;
            // 
            // _ControlBase_Toolbars_Dock_Area_Left
            // 
            this._ControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._ControlBase_Toolbars_Dock_Area_Left, null);
            this._ControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._ControlBase_Toolbars_Dock_Area_Left.Name = "_ControlBase_Toolbars_Dock_Area_Left";
            this._ControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 197);
            this._ControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.utm;
            // 
            // _ControlBase_Toolbars_Dock_Area_Right
            // 
            this._ControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._ControlBase_Toolbars_Dock_Area_Right, null);
            this._ControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(302, 25);
            this._ControlBase_Toolbars_Dock_Area_Right.Name = "_ControlBase_Toolbars_Dock_Area_Right";
            this._ControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 197);
            this._ControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utm;
            // 
            // ROTPercentagesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.grid);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Top);
            this.Name = "ROTPercentagesControl";
            this.Size = new System.Drawing.Size(302, 222);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
