using System;
using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;
using Alrato.WinForms.Editors;
using DataObjects.NET;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The mappings of VAT zone and group to VAT code of the company's country, with their active dates: a list, a
    /// row to add a mapping and a Delete tool.
    /// </summary>
    public class VatCodeReferencesControl : ControlBase, IVatCodeReferencesView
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
        private WinfraLabel lblZone;
        private UltraCombo cmbZone;
        private WinfraLabel lblGroup;
        private UltraCombo cmbGroup;
        private WinfraLabel lblCode;
        private UltraCombo cmbCode;
        private WinfraLabel lblActiveFrom;
        private WinfraDateTimeEditor dtActiveFrom;
        private WinfraLabel lblActiveUntil;
        private WinfraDateTimeEditor dtActiveUntil;
        private Button btnNew;

        /// <summary>
        /// The controller's query, run again after every change.
        /// </summary>
        private string query;

        private Country country;

        public VatCodeReferencesControl()
        {
            InitializeComponent();

            ColumnsCollection cols = grid.DisplayLayout.Bands[0].Columns;
            cols["Zone"].Header.Caption = lblZone.Text = Alrato.Ff.Localization.Dialogs.VatZone;
            cols["Group"].Header.Caption = lblGroup.Text = Alrato.Ff.Localization.Dialogs.VatGroup;
            cols["Code"].Header.Caption = lblCode.Text = Alrato.Ff.Localization.Dialogs.VatCode;
            cols["ActiveFrom"].Header.Caption = lblActiveFrom.Text = Alrato.Ff.Localization.Dialogs.ActiveFrom;
            cols["ActiveUntil"].Header.Caption = lblActiveUntil.Text = Alrato.Ff.Localization.Dialogs.ActiveUntil;
            btnNew.Text = Alrato.Ff.Localization.Dialogs.ToolbarNewObject;

            utm.Tools["Delete"].SharedProps.Caption = Alrato.Ff.Localization.Dialogs.ToolbarDelete;
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new VatCodeReferencesController(this);
        }

        public new VatCodeReferencesController Controller
        {
            get { return (VatCodeReferencesController)base.Controller; }
        }

        public void LoadVatCodeReferences(string query)
        {
            this.query = query;
            ds.DataObjects = Session.CreateQuery(string.Format(query, "Order By {Zone.Name}, {Group.Name}, {ActiveFrom}")).Execute();
            // Reloading leaves no row active, so nothing is selected to delete.
            utm.Enabled = false;
        }

        public void LoadCountrySettings(Country country)
        {
            this.country = country;
            Query zones = Session.CreateQuery("Select VatZone Where {Country} = @country");
            zones.Parameters["@country"] = country;
            cmbZone.DataSource = zones.Execute();
            cmbGroup.DataSource = country.VatGroups;
            Query codes = Session.CreateQuery("Select VatCode Where {Country} = @country");
            codes.Parameters["@country"] = country;
            cmbCode.DataSource = codes.Execute();
        }

        public VatCodeReference SelectedVatCodeReference
        {
            get
            {
                if (grid.ActiveRow == null || grid.ActiveRow.Index >= ds.DataObjects.Count)
                    return null;
                return (VatCodeReference)ds.DataObjects[grid.ActiveRow.Index];
            }
        }

        /// <summary>
        /// Groups and codes added on their own pages since are offered when the page shows again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && country != null)
                LoadCountrySettings(country);
            base.OnVisibleChanged(e);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            VatZone zone = cmbZone.Value as VatZone;
            VatGroup group = cmbGroup.Value as VatGroup;
            VatCode code = cmbCode.Value as VatCode;
            if (zone == null || group == null || code == null)
                return;
            // Mappings start and end on whole days; an empty date is open.
            DateTime? activeFrom = dtActiveFrom.Value == null ? (DateTime?)null : ((DateTime)dtActiveFrom.Value).Date;
            DateTime? activeUntil = dtActiveUntil.Value == null ? (DateTime?)null : ((DateTime)dtActiveUntil.Value).Date;
            // Null when the controller refused the mapping or the user declined; it told the user why.
            if (Controller.CreateNew(zone, group, code, activeFrom, activeUntil) != null)
                LoadVatCodeReferences(query);
        }

        private void utm_ToolClick(object sender, ToolClickEventArgs e)
        {
            Controller.OnToolClick(e.Tool.Key);
            LoadVatCodeReferences(query);
        }

        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            utm.Enabled = SelectedVatCodeReference != null;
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("VatCodeReference", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zone");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Group");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActiveFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActiveUntil");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Zone");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Group");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ActiveFrom");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ActiveUntil");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("VatCodeReferences");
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
            this.lblZone = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbZone = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblGroup = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbGroup = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblCode = new Alrato.WinForms.Editors.WinfraLabel();
            this.cmbCode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblActiveFrom = new Alrato.WinForms.Editors.WinfraLabel();
            this.dtActiveFrom = new Alrato.WinForms.Editors.WinfraDateTimeEditor();
            this.lblActiveUntil = new Alrato.WinForms.Editors.WinfraLabel();
            this.dtActiveUntil = new Alrato.WinForms.Editors.WinfraDateTimeEditor();
            this.btnNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtActiveFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtActiveUntil)).BeginInit();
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
            ultraGridColumn1.Width = 100;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 100;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 100;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 80;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 80;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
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
            ultraDataColumn1.Tag = "Zone";
            ultraDataColumn2.Tag = "Group";
            ultraDataColumn3.Tag = "Code";
            ultraDataColumn4.DataType = typeof(System.DateTime);
            ultraDataColumn4.Tag = "ActiveFrom";
            ultraDataColumn5.DataType = typeof(System.DateTime);
            ultraDataColumn5.Tag = "ActiveUntil";
            this.ds.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            this.ds.Band.Key = "VatCodeReference";
            this.ds.Grid = this.grid;
            this.ds.SelectCommand = null;
            this.ds.WinfraBand.DataSource = this.ds;
            this.ds.WinfraBand.Fields.Add("Zone");
            this.ds.WinfraBand.Fields.Add("Group");
            this.ds.WinfraBand.Fields.Add("Code");
            this.ds.WinfraBand.Fields.Add("ActiveFrom");
            this.ds.WinfraBand.Fields.Add("ActiveUntil");
            this.ds.WinfraBand.ObjectType = typeof(Alrato.Ff.Core.Entities.VatCodeReference);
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
            ultraToolbar1.Text = "VatCodeReferences";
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
            this.newPanel.Controls.Add(this.lblZone);
            this.newPanel.Controls.Add(this.cmbZone);
            this.newPanel.Controls.Add(this.lblGroup);
            this.newPanel.Controls.Add(this.cmbGroup);
            this.newPanel.Controls.Add(this.lblCode);
            this.newPanel.Controls.Add(this.cmbCode);
            this.newPanel.Controls.Add(this.lblActiveFrom);
            this.newPanel.Controls.Add(this.dtActiveFrom);
            this.newPanel.Controls.Add(this.lblActiveUntil);
            this.newPanel.Controls.Add(this.dtActiveUntil);
            this.newPanel.Controls.Add(this.btnNew);
            this.newPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.newPanel.Name = "newPanel";
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblZone.Name = "lblZone";
            // 
            // cmbZone
            // 
            this.bm.SetBindingExpression(this.cmbZone, null);
            this.cmbZone.Name = "cmbZone";
            this.cmbZone.Size = new System.Drawing.Size(100, 20);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblGroup.Name = "lblGroup";
            // 
            // cmbGroup
            // 
            this.bm.SetBindingExpression(this.cmbGroup, null);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(100, 20);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblCode.Name = "lblCode";
            // 
            // cmbCode
            // 
            this.bm.SetBindingExpression(this.cmbCode, null);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new System.Drawing.Size(100, 20);
            // 
            // lblActiveFrom
            // 
            this.lblActiveFrom.AutoSize = true;
            this.lblActiveFrom.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblActiveFrom.Name = "lblActiveFrom";
            // 
            // dtActiveFrom
            // 
            this.bm.SetBindingExpression(this.dtActiveFrom, null);
            this.dtActiveFrom.Name = "dtActiveFrom";
            this.dtActiveFrom.Size = new System.Drawing.Size(90, 20);
            // 
            // lblActiveUntil
            // 
            this.lblActiveUntil.AutoSize = true;
            this.lblActiveUntil.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblActiveUntil.Name = "lblActiveUntil";
            // 
            // dtActiveUntil
            // 
            this.bm.SetBindingExpression(this.dtActiveUntil, null);
            this.dtActiveUntil.Name = "dtActiveUntil";
            this.dtActiveUntil.Size = new System.Drawing.Size(90, 20);
            this.dtActiveFrom.Value = null;
            this.dtActiveUntil.Value = null;
            // 
            // btnNew
            // 
            this.btnNew.AutoSize = true;
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // VatCodeReferencesControl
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
            this.Name = "VatCodeReferencesControl";
            this.Size = new System.Drawing.Size(520, 300);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtActiveFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtActiveUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.newPanel.ResumeLayout(false);
            this.newPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
