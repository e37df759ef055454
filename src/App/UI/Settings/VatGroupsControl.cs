using System;
using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;
using Alrato.WinForms.Data;
using Alrato.WinForms.Editors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The VAT groups of the company's country: a list, a row to add a group and a Delete tool.
    /// </summary>
    public class VatGroupsControl : ControlBase, IVatGroupsView
    {
        private System.ComponentModel.IContainer components;
        private DataGrid grid;
        private WinfraDataSource ds;
        private UltraToolbarsManager utm;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ControlBase_Toolbars_Dock_Area_Right;
        private FlowLayoutPanel newPanel;
        private WinfraLabel lblName;
        private WinfraTextEditor tbName;
        private Button btnNew;

        /// <summary>
        /// The controller's query, run again after every change.
        /// </summary>
        private string query;

        public VatGroupsControl()
        {
            InitializeComponent();

            ColumnsCollection cols = grid.DisplayLayout.Bands[0].Columns;
            cols["Name"].Header.Caption = lblName.Text = Alrato.Ff.Localization.Dialogs.Name;
            btnNew.Text = Alrato.Ff.Localization.Dialogs.ToolbarNewObject;

            utm.Tools["Delete"].SharedProps.Caption = Alrato.Ff.Localization.Dialogs.ToolbarDelete;
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new VatGroupsController(this);
        }

        public new VatGroupsController Controller
        {
            get { return (VatGroupsController)base.Controller; }
        }

        public void LoadVatGroups(string query)
        {
            this.query = query;
            ds.DataObjects = Session.CreateQuery(string.Format(query, "Order By {Name}")).Execute();
            // Reloading leaves no row active, so nothing is selected to delete.
            utm.Enabled = false;
        }

        public VatGroup SelectedVatGroup
        {
            get
            {
                // The template row and no active row select nothing.
                if (grid.ActiveRow == null || grid.ActiveRow.Index >= ds.DataObjects.Count)
                    return null;
                return (VatGroup)ds.DataObjects[grid.ActiveRow.Index];
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            VatGroup vatGroup = Controller.CreateNew(tbName.Text);
            tbName.Text = string.Empty;
            LoadVatGroups(query);
            int index = ds.DataObjects.IndexOf(vatGroup);
            if (index >= 0)
                grid.Rows[index].Cells[0].Activate();
        }

        private void utm_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                Controller.OnToolClick(e.Tool.Key);
            }
            catch (ObjectIsInUseException ex)
            {
                // The deletion was rolled back: a mapping or the sales document options still use the group.
                MessageBox.Show(this, ex.Message, Alrato.Ff.Localization.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            LoadVatGroups(query);
        }

        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            utm.Enabled = SelectedVatGroup != null;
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("VatGroup", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("VatGroups");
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
            this.newPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblName = new Alrato.WinForms.Editors.WinfraLabel();
            this.tbName = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.btnNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.newPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.bm.SetBindingExpression(this.grid, null);
            this.grid.DataSource = this.ds;
            this.grid.DefaultCell = null;
            this.grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 201;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this.grid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(0, 25);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(400, 197);
            this.grid.TabIndex = 5;
            this.grid.AfterRowActivate += new System.EventHandler(this.grid_AfterRowActivate);
            // 
            // ds
            // 
            ultraDataColumn1.Tag = "Name";
            this.ds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            this.ds.Band.Key = "VatGroup";
            this.ds.Grid = this.grid;
            this.ds.SelectCommand = null;
            this.ds.WinfraBand.DataSource = this.ds;
            this.ds.WinfraBand.Fields.Add("Name");
            this.ds.WinfraBand.ObjectType = typeof(Alrato.Ff.Core.Entities.VatGroup);
            this.ds.WinfraBand.ParentField = null;
            this.ds.WinfraBand.UltraDataBand = this.ds.Band;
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
            ultraToolbar1.Text = "VatGroups";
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
            this._ControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(400, 25);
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
            this._ControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(400, 0);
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
            this._ControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(400, 25);
            this._ControlBase_Toolbars_Dock_Area_Right.Name = "_ControlBase_Toolbars_Dock_Area_Right";
            this._ControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 197);
            this._ControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utm;
            // 
            // newPanel
            // 
            this.bm.SetBindingExpression(this.newPanel, null);
            this.newPanel.AutoSize = true;
            this.newPanel.Controls.Add(this.lblName);
            this.newPanel.Controls.Add(this.tbName);
            this.newPanel.Controls.Add(this.btnNew);
            this.newPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newPanel.Name = "newPanel";
            // 
            // 
            this.lblName.AutoSize = true;
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblName.Name = "lblName";
            // 
            // tbName
            // 
            this.bm.SetBindingExpression(this.tbName, null);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(140, 20);
            // 
            // 
            // 
            // 
            // 
            // btnNew
            // 
            this.btnNew.AutoSize = true;
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // VatGroupsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.newPanel);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ControlBase_Toolbars_Dock_Area_Top);
            this.Name = "VatGroupsControl";
            this.Size = new System.Drawing.Size(520, 300);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.newPanel.ResumeLayout(false);
            this.newPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
