/*
 * A row of four equal-width buttons moves an IQueryNavigator to its first, previous, next or last
 * position. Each click runs its move only when a navigator is set, then re-reads CanMovePrevious
 * and CanMoveNext to enable the buttons. Assigning QueryNavigator moves the PositionChanged
 * subscription from the old navigator to the new one, so moves made elsewhere also refresh the
 * buttons.
 */
using System;
using System.Windows.Forms;
using Alrato.Ff.App.Data.Query;

namespace Alrato.WinForms.Editors
{
    /// <summary>First, previous, next and last buttons that move a query navigator; a button is enabled only when its move is possible.</summary>
    public class WinfraQueryNavigator : UserControl
    {
        private readonly Button first, previous, next, last;
        private IQueryNavigator queryNavigator;

        public WinfraQueryNavigator()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.Margin = table.Padding = new System.Windows.Forms.Padding(0);
            table.RowCount = 1;
            table.ColumnCount = 4;
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            first = AddButton(table, "|<", delegate { queryNavigator.MoveFirst(); });
            previous = AddButton(table, "<", delegate { queryNavigator.MovePrevious(); });
            next = AddButton(table, ">", delegate { queryNavigator.MoveNext(); });
            last = AddButton(table, ">|", delegate { queryNavigator.MoveLast(); });
            Controls.Add(table);
            // With no navigator yet, this disables all four buttons.
            UpdateButtons();
        }

        public IQueryNavigator QueryNavigator
        {
            get { return queryNavigator; }
            set
            {
                // Unsubscribing first keeps a replaced navigator from refreshing this control.
                if (queryNavigator != null)
                    queryNavigator.PositionChanged -= queryNavigator_PositionChanged;
                queryNavigator = value;
                if (queryNavigator != null)
                    queryNavigator.PositionChanged += queryNavigator_PositionChanged;
                UpdateButtons();
            }
        }

        private Button AddButton(TableLayoutPanel table, string text, Action move)
        {
            Button button = new Button();
            button.Text = text;
            button.Dock = DockStyle.Fill;
            button.Margin = new System.Windows.Forms.Padding(0);
            button.Click += delegate
            {
                if (queryNavigator != null)
                    move();
                // Buttons are refreshed after every click, even when no navigator is set.
                UpdateButtons();
            };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            // The column index is the style count minus one after the add, so the buttons fill
            // columns 0 to 3 in call order.
            table.Controls.Add(button, table.ColumnStyles.Count - 1, 0);
            return button;
        }

        private void UpdateButtons()
        {
            bool back = queryNavigator != null && queryNavigator.CanMovePrevious;
            bool forward = queryNavigator != null && queryNavigator.CanMoveNext;
            // First and previous share one state, and next and last share the other.
            first.Enabled = previous.Enabled = back;
            next.Enabled = last.Enabled = forward;
        }

        private void queryNavigator_PositionChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }
    }
}
