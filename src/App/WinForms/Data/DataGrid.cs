using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Alrato.WinForms.Data
{
    /// <summary>
    /// The program's grid. When a row becomes active by keyboard or program, its <see cref="DefaultCell"/> becomes
    /// the active cell. With <see cref="EnableDirtyDetection"/> an accepted cell edit marks the view that holds the
    /// grid <see cref="WinfraUserControl.Dirty"/>.
    /// </summary>
    public class DataGrid : UltraGrid
    {
        public DataGrid()
        {
            EnableDirtyDetection = true;
            EnableDirtyDetectionForChildren = true;
        }

        /// <summary>The key of the cell activated when a row becomes active; null for none.</summary>
        public string DefaultCell { get; set; }

        public bool EnableDirtyDetection { get; set; }

        /// <summary>Dirty detection for the rows of child bands (this grid shows only its first band).</summary>
        public bool EnableDirtyDetectionForChildren { get; set; }

        protected override void OnAfterRowActivate(EventArgs e)
        {
            base.OnAfterRowActivate(e);
            UltraGridRow row = ActiveRow;
            // A mouse click chose its own cell.
            if (string.IsNullOrEmpty(DefaultCell) || row == null || !row.Band.Columns.Exists(DefaultCell) || Control.MouseButtons != MouseButtons.None)
                return;
            Action activate = delegate
            {
                if (row.Equals(ActiveRow))
                    row.Cells[DefaultCell].Activate();
            };
            // The grid is still moving its current cell; activate once it is done.
            if (IsHandleCreated)
                BeginInvoke(activate);
            else
                activate();
        }

        protected override void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e)
        {
            base.OnBeforeCellUpdate(e);
            if (e.Cancel || !EnableDirtyDetection)
                return;
            for (Control c = Parent; c != null; c = c.Parent)
            {
                WinfraUserControl view = c as WinfraUserControl;
                if (view != null)
                {
                    view.Dirty = true;
                    break;
                }
            }
        }
    }
}
