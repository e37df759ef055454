/*
 * Paints an italic hint, in the grid's fore color, inside one chosen column of the template
 * add-row while that column's cell has no text, and leaves every other cell to the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Alrato.WinForms.Data
{
    /// <summary>Paints a hint in one cell of the grid's template add-row while that cell is empty.</summary>
    public class AddRowTemplateHintDrawFilter : IUIElementDrawFilter
    {
        private const string Hint = "Click here to add";
        private readonly string columnKey;

        public AddRowTemplateHintDrawFilter(string columnKey)
        {
            this.columnKey = columnKey;
        }

        public bool DrawCell(UIElementDrawParams drawParams)
        {
            // Convert.ToString turns a null value into an empty string, so a null cell counts as
            // empty too.
            if (!drawParams.Row.IsTemplateAddRow || drawParams.Column.Key != columnKey
                || Convert.ToString(drawParams.Cell.Value).Length > 0)
                return false;
            // The usual background and borders are painted first, and the hint goes on top of
            // them.
            drawParams.PaintDefault();
            // Moves in 2 pixels on each side, so a cell 100 pixels wide leaves 96 for the text.
            Rectangle bounds = Rectangle.Inflate(drawParams.Bounds, -2, 0);
            using (Font font = new Font(drawParams.Font, FontStyle.Italic))
                TextRenderer.DrawText(drawParams.Graphics, Hint, font, bounds, drawParams.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            return true;
        }
    }
}
