/*
 * Shows caption and amount pairs as rows of a two-column table docked at the top, which scrolls
 * when it grows taller than the control; each call to ShowLines replaces all rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The totals of a sales document, a caption and an amount per line.
	/// </summary>
	public class SalesDocumentSummaryControl : ControlBase, ISalesDocumentSummaryView
	{
		private readonly TableLayoutPanel table = new TableLayoutPanel();

		public SalesDocumentSummaryControl()
		{
			table.Name = "lines";
			table.Dock = DockStyle.Top;
			table.AutoSize = true;
			table.ColumnCount = 2;
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			AutoScroll = true;
			Controls.Add(table);
			Size = new Size(254, 167);
		}

		protected override ControlControllerBase CreateController()
		{
			return new SalesDocumentSummaryController(this);
		}

		public new SalesDocumentSummaryController Controller
		{
			get { return (SalesDocumentSummaryController)base.Controller; }
		}

		public void ShowLines(IList<KeyValuePair<string, string>> lines)
		{
			table.SuspendLayout();
			// The old labels are disposed before clearing, since Clear alone would not dispose
			// them. A copy is iterated because disposing a child removes it from table.Controls.
			foreach (Control control in new List<Control>(System.Linq.Enumerable.Cast<Control>(table.Controls)))
				control.Dispose();
			table.Controls.Clear();
			table.RowStyles.Clear();
			// A null list leaves no rows. Each pair gives one row, so ("Total", "121.00") becomes
			// "Total:" on the left and "121.00" right-aligned.
			table.RowCount = lines != null ? lines.Count : 0;
			for (int i = 0; lines != null && i < lines.Count; i++)
			{
				table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				table.Controls.Add(new Label { Name = "caption" + i, Text = lines[i].Key + ":", AutoSize = true }, 0, i);
				table.Controls.Add(new Label { Name = "amount" + i, Text = lines[i].Value, AutoSize = true, Anchor = AnchorStyles.Right }, 1, i);
			}
			table.ResumeLayout();
		}
	}
}
