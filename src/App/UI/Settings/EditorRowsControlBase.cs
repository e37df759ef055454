using System.Windows.Forms;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// Base of the views that edit properties of their editing object in rows of a label and an editor; edits are
    /// written to the object at once.
    /// </summary>
    public class EditorRowsControlBase : ScaledControlBase
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Top, Name = "table" };

        public EditorRowsControlBase()
        {
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            Controls.Add(table);
            EnableBindingManager = true;
        }

        /// <summary>
        /// Adds a row of the label with the text (none when its name is null) and the editor, bound to the property of
        /// the editing object.
        /// </summary>
        protected void AddRow(string labelName, string text, Control editor, string property)
        {
            int row = table.RowCount++;
            if (labelName != null)
                table.Controls.Add(new WinfraLabel { AutoSize = true, Margin = new Padding(3, 7, 3, 0), Name = labelName, Text = text }, 0, row);
            table.Controls.Add(editor, 1, row);
            bm.SetBindingExpression(editor, "EditingObject." + property);
        }
    }
}
