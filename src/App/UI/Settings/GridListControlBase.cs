using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Localization;
using Alrato.WinForms.Data;
using Alrato.WinForms.Editors;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// Base of the views that list objects in a grid. With a template row the objects are edited in the grid and
    /// typing into the template row adds one (<see cref="CreateNew"/>); without, the list is read-only and the row of
    /// editors below it (<see cref="AddField"/>) adds one with its New button (<see cref="OnNew"/>). With a toolbar,
    /// its Delete tool (<see cref="OnToolClick"/>) is enabled only while a listed object is selected.
    /// </summary>
    public class GridListControlBase : ScaledControlBase
    {
        private readonly System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        protected readonly DataGrid grid = new DataGrid();
        protected readonly WinfraDataSource ds = new WinfraDataSource();

        /// <summary>
        /// The manager of the Delete tool; null without a toolbar.
        /// </summary>
        protected readonly UltraToolbarsManager utm;

        /// <summary>
        /// The row of editors that adds objects; null with a template row.
        /// </summary>
        private readonly FlowLayoutPanel newPanel;

        /// <summary>
        /// The controller's query and its order, run again after every change.
        /// </summary>
        private string query, order;

        protected GridListControlBase(Type objectType, string toolbar, bool templateRow)
        {
            grid.BeginInit();
            grid.DataSource = ds;
            grid.DefaultCell = null;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            grid.DisplayLayout.BandsSerializer.Add(new UltraGridBand(objectType.Name, -1));
            grid.DisplayLayout.Override.AllowAddNew = templateRow ? AllowAddNew.TemplateOnBottom : AllowAddNew.No;
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            grid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            grid.Dock = DockStyle.Fill;
            grid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            grid.Name = "grid";
            grid.AfterRowActivate += grid_AfterRowActivate;
            ds.Band.Key = objectType.Name;
            ds.Grid = grid;
            ds.WinfraBand.DataSource = ds;
            ds.WinfraBand.ObjectType = objectType;
            ds.WinfraBand.UltraDataBand = ds.Band;
            Controls.Add(grid);
            if (templateRow)
            {
                ds.CreateDataObject += ds_CreateDataObject;
                grid.DisplayLayout.Override.TemplateAddRowAppearance.ForeColor = Color.Gray;
            }
            else
            {
                newPanel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, Name = "newPanel" };
                Controls.Add(newPanel);
            }
            if (toolbar == null)
                return;

            utm = new UltraToolbarsManager(components);
            utm.BeginInit();
            utm.DesignerFlags = 1;
            utm.DockWithinContainer = this;
            utm.Enabled = false;
            utm.LockToolbars = true;
            utm.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            utm.ShowFullMenusDelay = 500;
            UltraToolbar ultraToolbar = new UltraToolbar(toolbar) { DockedColumn = 0, DockedRow = 0, Text = toolbar };
            ultraToolbar.NonInheritedTools.Add(new ButtonTool("Delete"));
            utm.Toolbars.Add(ultraToolbar);
            utm.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            utm.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            utm.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            utm.ToolbarSettings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            utm.ToolbarSettings.ToolSpacing = 3;
            ButtonTool delete = new ButtonTool("Delete");
            delete.SharedPropsInternal.AppearancesSmall.Appearance = new Infragistics.Win.Appearance { Image = global::Alrato.Ff.App.Properties.Resources.document_remove_16 };
            delete.SharedPropsInternal.Caption = "Delete";
            utm.Tools.Add(delete);
            utm.ToolClick += utm_ToolClick;
            foreach (DockedPosition side in new[] { DockedPosition.Left, DockedPosition.Right, DockedPosition.Bottom, DockedPosition.Top })
                Controls.Add(new UltraToolbarsDockArea { AccessibleRole = AccessibleRole.Grouping, BackColor = SystemColors.Control, DockedPosition = side, ForeColor = SystemColors.ControlText, Name = "_ControlBase_Toolbars_Dock_Area_" + side, ToolbarsManager = utm });
        }

        /// <summary>
        /// Adds the column of the object's property to the list; it is read-only without a template row.
        /// </summary>
        protected UltraGridColumn AddColumn(string key, int width, string caption, Type dataType = null)
        {
            UltraGridColumn column = new UltraGridColumn(key);
            if (newPanel != null)
                column.CellActivation = Activation.NoEdit;
            column.Header.Caption = caption;
            column.Header.VisiblePosition = grid.DisplayLayout.Bands[0].Columns.Count;
            column.Width = width;
            grid.DisplayLayout.Bands[0].Columns.AddRange(new object[] { column });
            ds.Band.Columns.AddRange(new object[] { new UltraDataColumn(key) { DataType = dataType ?? typeof(string), Tag = key } });
            ds.WinfraBand.Fields.Add(key);
            return column;
        }

        /// <summary>
        /// Adds the editor of the column's property, after a label with the column's caption, to the row that adds
        /// objects; the New button follows the editors.
        /// </summary>
        protected void AddField(string column, Control editor)
        {
            newPanel.Controls.Add(new WinfraLabel { AutoSize = true, Margin = new Padding(3, 7, 0, 0), Name = "lbl" + column, Text = grid.DisplayLayout.Bands[0].Columns[column].Header.Caption });
            newPanel.Controls.Add(editor);
        }

        protected override void EndLayout(string name, int width, int height)
        {
            Button btnNew = null;
            if (newPanel != null)
            {
                btnNew = new Button { AutoSize = true, Name = "btnNew" };
                btnNew.Click += delegate { OnNew(); };
                newPanel.Controls.Add(btnNew);
            }
            else
                grid.DrawFilter = new AddRowTemplateHintDrawFilter(grid.DisplayLayout.Bands[0].Columns[0].Key);
            grid.EndInit();
            if (utm != null)
                utm.EndInit();
            base.EndLayout(name, width, height);
            // As on the designer's views, the texts come once the view is scaled: the New button grows to its text and
            // the toolbar is laid out again.
            if (btnNew != null)
                btnNew.Text = Dialogs.ToolbarNewObject;
            if (utm != null)
                utm.Tools["Delete"].SharedProps.Caption = Dialogs.ToolbarDelete;
        }

        /// <summary>
        /// The object of the active row; null for none and for the template row.
        /// </summary>
        protected object SelectedObject
        {
            get
            {
                if (grid.ActiveRow == null || grid.ActiveRow.Index >= ds.DataObjects.Count)
                    return null;
                return ds.DataObjects[grid.ActiveRow.Index];
            }
        }

        /// <summary>
        /// Lists the objects, none for null. Reloading leaves no row active, so nothing is selected to delete.
        /// </summary>
        protected void LoadObjects(IList objects)
        {
            ds.DataObjects = objects;
            if (utm != null)
                utm.Enabled = false;
        }

        /// <summary>
        /// Lists the result of the controller's query with the order in its {0}; <see cref="Reload"/> runs it again.
        /// </summary>
        protected void LoadQuery(string query, string order)
        {
            this.query = query;
            this.order = order;
            Reload();
        }

        protected void Reload()
        {
            LoadObjects(Session.CreateQuery(string.Format(query, order)).Execute());
        }

        /// <summary>
        /// Activates the row of the object when it is listed.
        /// </summary>
        protected void SelectObject(object item)
        {
            int index = ds.DataObjects.IndexOf(item);
            if (index >= 0)
                grid.Rows[index].Cells[0].Activate();
        }

        /// <summary>
        /// Runs the tool and lists the objects again. A deletion refused because the object is still in use was rolled
        /// back; the user is told so.
        /// </summary>
        protected void RunToolAndReload(Action tool)
        {
            try
            {
                tool();
            }
            catch (ObjectIsInUseException ex)
            {
                MessageBox.Show(this, ex.Message, Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Reload();
        }

        /// <summary>
        /// The object for a row typed into the template row; null adds none.
        /// </summary>
        protected virtual object CreateNew()
        {
            return null;
        }

        /// <summary>
        /// The New button of the row of editors was clicked.
        /// </summary>
        protected virtual void OnNew()
        {
        }

        protected virtual void OnToolClick(string key)
        {
        }

        /// <summary>
        /// A row, or the template row, became active.
        /// </summary>
        protected virtual void OnRowActivate()
        {
        }

        private void ds_CreateDataObject(object sender, CreateDataObjectArgs e)
        {
            e.DataObject = CreateNew();
        }

        private void utm_ToolClick(object sender, ToolClickEventArgs e)
        {
            OnToolClick(e.Tool.Key);
        }

        private void grid_AfterRowActivate(object sender, EventArgs e)
        {
            // The template row selects nothing to delete.
            if (utm != null)
                utm.Enabled = SelectedObject != null;
            OnRowActivate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
