/*
 * Shows the calculation of a line as rows of a caption and a right-aligned value in a details
 * list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// How the selected sales line is calculated.
	/// </summary>
	public class SalesItemCalculationControl : ControlBase, ISalesItemCalculationView
	{
		private readonly ListView lines = new ListView();

		public SalesItemCalculationControl()
		{
			lines.Name = "lines";
			lines.Dock = DockStyle.Fill;
			lines.View = System.Windows.Forms.View.Details;
			// There is no header row, since both columns are untitled.
			lines.HeaderStyle = ColumnHeaderStyle.None;
			lines.Columns.Add("", 160);
			lines.Columns.Add("", 140, HorizontalAlignment.Right);
			Controls.Add(lines);
		}

		protected override ControlControllerBase CreateController()
		{
			return new SalesItemCalculationController(this);
		}

		public new SalesItemCalculationController Controller
		{
			get { return (SalesItemCalculationController)base.Controller; }
		}

		/// <summary>
		/// Replaces all rows with one per pair, the key in the first column and the value in the
		/// second; a null list leaves the view empty.
		/// </summary>
		public void ShowLines(IList<KeyValuePair<string, string>> list)
		{
			lines.Items.Clear();
			if (list != null)
				foreach (KeyValuePair<string, string> line in list)
					lines.Items.Add(new ListViewItem(new[] { line.Key, line.Value }));
		}
	}
}
