/*
 * Shows rows of texts in a details list, with a first column and two right-aligned amount columns,
 * each row filled by the controller through ShowRows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The VAT specification of a sales document: net and VAT per VAT code.
	/// </summary>
	public class DocumentCostSummaryControl : ControlBase, IDocumentCostSummaryView
	{
		private readonly ListView rows = new ListView();

		public DocumentCostSummaryControl()
		{
			rows.Name = "rows";
			rows.Dock = DockStyle.Fill;
			rows.View = System.Windows.Forms.View.Details;
			rows.Columns.Add(GetTaxName(), 160);
			rows.Columns.Add(Dialogs.SummaryNet, 110, HorizontalAlignment.Right);
			rows.Columns.Add(GetTaxName(), 110, HorizontalAlignment.Right);
			Controls.Add(rows);
		}

		protected override ControlControllerBase CreateController()
		{
			return new DocumentCostSummaryController(this);
		}

		public new DocumentCostSummaryController Controller
		{
			get { return (DocumentCostSummaryController)base.Controller; }
		}

		/// <summary>
		/// Replaces every row, and each array gives one row's cells in column order, so {"A",
		/// "100.00", "21.00"} fills the three columns left to right; a null list just leaves the
		/// view empty.
		/// </summary>
		public void ShowRows(IList<string[]> list)
		{
			rows.Items.Clear();
			if (list != null)
				foreach (string[] row in list)
					rows.Items.Add(new ListViewItem(row));
		}
	}
}
