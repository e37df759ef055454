/*
 * Edits a currency's name and symbol in labelled rows of a two-column table bound to
 * EditingObject, and shows an example amount in the currency's format. After each bound edit,
 * UpdateControls calls Update on the currency and then refreshes the example, so the example
 * follows the symbol as it is edited. SetDataBinding refreshes the example in the same way when a
 * currency is set.
 */
using System.Windows.Forms;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;
using DataObjects.NET.UI;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// The name and symbol of the currency of the company's documents; the format of amounts follows the symbol,
	/// with an example.
	/// </summary>
	public class EditCurrencySettingsControl : ControlBase, ICurrencySettingsView
	{
		private readonly TableLayoutPanel table = new TableLayoutPanel { Name = "table", Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
		private readonly WinfraLabel lblExample = new WinfraLabel { Name = "lblExample", AutoSize = true, Margin = new Padding(3, 7, 3, 0) };

		public EditCurrencySettingsControl()
		{
			AddRow(Dialogs.Name, new WinfraTextEditor { Name = "tbName", Width = 200 }, "EditingObject.Name");
			AddRow(Dialogs.CurrencySymbol, new WinfraTextEditor { Name = "tbSymbol", Width = 60 }, "EditingObject.Symbol");
			AddRow(Dialogs.Example, lblExample, null);
			Controls.Add(table);
			EnableBindingManager = true;
		}

		protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
		{
			return new CurrencySettingsController(this);
		}

		public new CurrencySettingsController Controller
		{
			get { return (CurrencySettingsController)base.Controller; }
		}

		public void SetDataBinding(Currency currency)
		{
			EditingObject = currency;
			ShowExample();
		}

		/// <summary>
		/// A changed symbol changes the format of amounts.
		/// </summary>
		protected override void UpdateControls(BindingManager bindingManager, Control control)
		{
			base.UpdateControls(bindingManager, control);
			((Currency)EditingObject).Update();
			// Update runs first, so the example uses the format that follows the new symbol.
			ShowExample();
		}

		private void AddRow(string label, Control editor, string expression)
		{
			// RowCount++ yields the old count as the new row's index, so rows appear in call
			// order: 0, 1, 2.
			int row = table.RowCount++;
			table.Controls.Add(new WinfraLabel { Text = label, AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, 0, row);
			table.Controls.Add(editor, 1, row);
			// The example row passes no expression, so its label is not bound.
			if (expression != null)
				bm.SetBindingExpression(editor, expression);
		}

		private void ShowExample()
		{
			Currency currency = EditingObject as Currency;
			// The example is 1234.5 formatted with the currency's format string; with no currency
			// the label is empty.
			lblExample.Text = currency == null ? string.Empty : 1234.5m.ToString(currency.FormatString);
		}
	}
}
