/*
 * Shows ROTPercentage entries in a grid with New and Delete toolbar tools, and hands user actions
 * to a ROTPercentagesController. LoadROTPercentages fills the data source from a session query
 * result. Activating a row stores the matching object as the controller's SelectedROTPercentage,
 * then sets whether cells and the toolbar are enabled. New rows typed into the template row get
 * their entity from the controller, and Delete asks for confirmation before the tool key is passed
 * on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Data;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms;
using Alrato.WinForms.Data;

namespace Alrato.Ff.App.UI.Settings
{
    public partial class ROTPercentagesControl : ControlBase, IView, IControlView, IROTPercentagesView
    {
        public ROTPercentagesControl()
        {
            InitializeComponent();

            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            columns["Label"].Header.Caption = Alrato.Ff.Localization.Dialogs.Label;
            columns["RatePercent"].Header.Caption = Alrato.Ff.Localization.Dialogs.Rate;

            grid.DrawFilter = new AddRowTemplateHintDrawFilter("Label");

            grid.DisplayLayout.Override.TemplateAddRowAppearance.ForeColor = System.Drawing.Color.Gray;

            utm.Tools["Delete"].SharedProps.Caption = Alrato.Ff.Localization.Dialogs.ToolbarDelete;            
        }

        protected override ControlControllerBase CreateController()
        {
            return new ROTPercentagesController(this);
        }

        /// <summary>
        /// The cast holds because CreateController always builds a ROTPercentagesController.
        /// </summary>
        public new ROTPercentagesController Controller
        {
            get { return (ROTPercentagesController)base.Controller; }
        }

        public void LoadROTPercentages(Alrato.Data.Entities.DataObjectCollection<ROTPercentage> collection)
        {
            // A null collection clears the grid; otherwise the grid is filled from a query result
            // built from the collection's IDs.
            ds.DataObjects = (collection == null) ? null : WinfraUserControl.Session.CreateQueryResult(collection.GetIDs());
        }

        public void SelectROTPercentage(ROTPercentage rotPercentage) 
        {
            if (rotPercentage == null)
                return;
            // The position in DataObjects is used as the grid row index, so rows are taken to
            // follow the data source order; an object not in the list (-1) activates nothing.
            int index = ds.DataObjects.IndexOf(rotPercentage);
            if(index>=0)
                grid.Rows[index].Cells[0].Activate();
        }

        private void ds_CreateDataObject(object sender, CreateDataObjectArgs e)
        {
            // Raised when a row is added through the template row; the controller supplies the new
            // entity.
            e.DataObject = Controller.CreateNew();
        }

        private void utm_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Only Delete is confirmed: anything but Yes, including the default Cancel button,
            // stops the click; other tools go straight to the controller.
            if (e.Tool.Key == "Delete" && DialogResult.Yes != MessageBox.Show(
                String.Format(Alrato.Ff.Localization.Dialogs.ConfirmDeleteROTPercentage, Controller.SelectedROTPercentage), Alrato.Ff.Localization.Dialogs.ConfirmDelete, 
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3))
                return;
            Controller.OnToolClick(e.Tool.Key);
        }

        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            ROTPercentage selectedRotPercentage = null;
            // An index at or past Count is the add-row template, so the controller's selection is
            // left unchanged and the local selection stays null.
            if (grid.ActiveRow.Index < ds.DataObjects.Count)
            {
                Controller.SelectedROTPercentage = (ROTPercentage)ds.DataObjects[grid.ActiveRow.Index];
                selectedRotPercentage = Controller.SelectedROTPercentage;
            }
            // Custom entry: cells editable and toolbar on; non-custom entry: cells and toolbar
            // disabled; template row: cells editable, toolbar off.
            bool editEnabled = !(selectedRotPercentage != null && selectedRotPercentage.IsCustom == false);

            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            UltraGridColumn labelColumn = columns["Label"];
            UltraGridColumn ratePercentColumn = columns["RatePercent"];
            var activation = editEnabled ? Activation.AllowEdit : Activation.Disabled;
            ratePercentColumn.CellActivation = activation;
            labelColumn.CellActivation = activation;

            utm.Enabled = selectedRotPercentage != null && editEnabled;
        }
    }
}
