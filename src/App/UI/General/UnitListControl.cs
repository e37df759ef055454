using System;
using System.Drawing;
using Alrato.Data.Entities;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI.General
{
    /// <summary>
    /// The company's units, code and name edited in the list; typing into the template row adds one. The Delete tool
    /// is offered only with <see cref="DeleteEnabled"/>.
    /// </summary>
    public class UnitListControl : ControlBase, IUnitListView
    {
        private System.ComponentModel.IContainer components;
        private DataGrid grid;
        private WinfraDataSource ds;
        private UltraToolbarsManager utm;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Right;

        public UnitListControl()
        {
            InitializeComponent();

            grid.DisplayLayout.Bands[0].Columns["Code"].Header.Caption = Alrato.Ff.Localization.Dialogs.Code;
            grid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = Alrato.Ff.Localization.Dialogs.Name;
            utm.Tools["Delete"].SharedProps.Caption = Alrato.Ff.Localization.Dialogs.ToolbarDelete;
            grid.DrawFilter = new AddRowTemplateHintDrawFilter("Code");
            grid.DisplayLayout.Override.TemplateAddRowAppearance.ForeColor = Color.Gray;
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new UnitListController(this);
        }

        public new UnitListController Controller
        {
            get { return (UnitListController)base.Controller; }
        }

        public void LoadUnits(DataObjectCollection<Unit> units)
        {
            ds.DataObjects = units == null ? null : Session.CreateQueryResult(units.GetIDs());
            utm.Enabled = false;
        }

        private void ds_CreateDataObject(object sender, CreateDataObjectArgs e)
        {
            e.DataObject = Controller.CreateNew();
        }

        /// <summary>
        /// Whether the Delete tool is shown.
        /// </summary>
        public bool DeleteEnabled
        {
            set { utm.Tools["Delete"].SharedProps.Visible = value; }
        }

        private void utm_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete" && grid.ActiveRow != null && grid.ActiveRow.Index < ds.DataObjects.Count)
                Controller.Delete((Unit)ds.DataObjects[grid.ActiveRow.Index]);
        }

        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            // The template row selects nothing to delete.
            utm.Enabled = grid.ActiveRow.Index < ds.DataObjects.Count;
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Unit", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Units");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.grid = new DataGrid();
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
            ultraGridColumn1.Width = 80;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 200;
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
            this.grid.Size = new System.Drawing.Size(220, 200);
            this.grid.TabIndex = 0;
            this.grid.AfterRowActivate += new System.EventHandler(this.grid_AfterRowActivate);
            // 
            // ds
            // 
            ultraDataColumn1.Tag = "Code";
            ultraDataColumn2.Tag = "Name";
            this.ds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ds.Band.Key = "Unit";
            this.ds.Grid = this.grid;
            this.ds.SelectCommand = null;
            this.ds.WinfraBand.DataSource = this.ds;
            this.ds.WinfraBand.Fields.Add("Code");
            this.ds.WinfraBand.Fields.Add("Name");
            this.ds.WinfraBand.ObjectType = typeof(Alrato.Ff.Core.Entities.Unit);
            this.ds.WinfraBand.ParentField = null;
            this.ds.WinfraBand.UltraDataBand = this.ds.Band;
            this.ds.CreateDataObject += new Alrato.WinForms.Data.CreateDataObjectHandler(this.ds_CreateDataObject);
            // 
            // utm
            // 
            this.utm.DesignerFlags = 1;
            this.utm.DockWithinContainer = this;
            this.utm.Enabled = false;
            this.utm.LockToolbars = true;
            this.utm.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utm.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Text = "Units";
            this.utm.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.utm.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utm.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.utm.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.utm.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.utm.ToolbarSettings.ToolSpacing = 3;
            appearance1.Image = global::Alrato.Ff.App.Properties.Resources.document_remove_16;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool2.SharedPropsInternal.Caption = "Delete";
            this.utm.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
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
            this._ControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(300, 25);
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
            this._ControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(300, 0);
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
            this._ControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(300, 25);
            this._ControlBase_Toolbars_Dock_Area_Right.Name = "_ControlBase_Toolbars_Dock_Area_Right";
            this._ControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 197);
            this._ControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utm;
            // 
            // UnitListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.grid);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Top);
            this.Name = "UnitListControl";
            this.Size = new System.Drawing.Size(220, 200);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
