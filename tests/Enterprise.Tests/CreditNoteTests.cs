/*
 * UI tests of the credit-note page, run through a real main window over a fresh test database.
 * Each test builds a Shell, which creates a Swedish company, loads it into a ShellForm through
 * ShellController and finds the CreditNoteControl. The test then drives the page's controllers,
 * grid cells, tool keys and dialogs, and asserts on both the entities and the controls. Three
 * helpers support this: Answer clicks a message-box button, ToolItems collects toolbar and menu
 * entries, and SummaryLines reads the totals panel. Every Shell sets global session holders and
 * must be disposed, so the form, the current company and the database are released in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.App.UI;
using Alrato.Ff.App.UI.Documents;
using Alrato.Ff.App.UI.General;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Alrato.WinForms.Data;
using Alrato.WinForms.Editors;
using Xunit;

namespace Enterprise.Tests
{
	/// <summary>
	/// The tests fall into two regions. The first covers the page's main jobs; the second covers
	/// its rules and special branches.
	/// </summary>
	public class CreditNoteTests
	{
		/// <summary>
		/// A company in a new database, loaded into a main window as the start does, showing the credit-note page.
		/// </summary>
		internal sealed class Shell : IDisposable
		{
			/// <summary>
			/// This field initializer runs before the constructor body, so the session exists when
			/// the company is created from it.
			/// </summary>
			public readonly TestDatabase Db = new TestDatabase();
			public readonly CompanyProfile Company;
			public readonly ShellForm Form = new ShellForm();
			/// <summary>
			/// Assigned only once the form has loaded the company and been shown; it stays null if
			/// no CreditNoteControl is found.
			/// </summary>
			public readonly CreditNoteControl Page;

			/// <param name="unitCodes">The codes of the company's units, one unit each (null: a unit without a code).</param>
			public Shell(bool rot = false, params string[] unitCodes)
			{
				// The country code "se" decides the VAT groups. Product() depends on a group named
				// "25 procent" in this country.
				Company = Db.Session.GetService<CreationService>().CompanyProfile("Bygg AB", Db.Session.GetService<LookupService>().Country("se"));
				// Set before the company is loaded into the window, so a page built with rot true
				// starts with the ROT setting on.
				Company.ActivateRotFradrag = rot;
				// Each code becomes one unit, and a null entry gives a unit without a code. For
				// example, ("st", null, "tim") makes three units. With no codes, no unit is added
				// here.
				foreach (string code in unitCodes)
				{
					Unit unit = Db.Session.CreateObject<Unit>();
					unit.Code = code;
					Company.Units.Add(unit);
				}
				// Both global session holders point at this database before the load. A later
				// Shell overwrites them, so only the newest Shell's session is current.
				Context.Current.Session = Db.Session;
				WinfraUserControl.Session = Db.Session;
				new ShellController(new BootStrapper(new string[0], typeof(BootStrapper).Assembly), Form).LoadCompanyProfile(Company);
				// Showing the form and then processing pending window messages lets the page
				// finish building before it is looked up.
				Form.Show();
				Application.DoEvents();
				Page = Ui.FindOf<CreditNoteControl>(Form);
			}

			public CreditNoteController Controller { get { return Page.Controller; } }
			/// <summary>
			/// The cast throws if the selected object is not a CreditNote. A null selection yields
			/// null.
			/// </summary>
			public CreditNote Note { get { return (CreditNote)Controller.SelectedObject; } }
			public ItemsController Items { get { return Page.Items; } }

			/// <summary>
			/// The price goes into UnitCost. Single throws when the country has no group, or more
			/// than one group, named "25 procent".
			/// </summary>
			public Product Product(string code, decimal price)
			{
				Product product = Db.Session.CreateObject<Product>(Company);
				product.Code = code;
				product.Description = "Product " + code;
				product.UnitCost = price;
				product.VatGroup = Company.Country.VatGroups.Single(g => g.Name == "25 procent");
				return product;
			}

			public Customer Customer(string name)
			{
				return Db.Session.GetService<CreationService>().Customer(Company, name);
			}

			/// <summary>A new credit note with the customer and a line per (product, quantity).</summary>
			public CreditNote NewNote(Customer customer, params object[] lines)
			{
				// Each call starts a new note through the same tool the toolbar uses, so its
				// number follows the earlier notes (the first is 1).
				Controller.OnToolClick("NewObject");
				if (customer != null)
					Page.CustomerChooser.OnCustomerChosen(customer);
				// Lines come as alternating product/quantity pairs. (a, 1, b, 2) runs for i = 0
				// and i = 2 and adds two lines. An odd count makes lines[i + 1] throw.
				// Convert.ToDecimal accepts the int literals that tests pass.
				for (int i = 0; i < lines.Length; i += 2)
				{
					Items.View.ProductList.SelectedProduct = (Product)lines[i];
					Items.View.AddProductQuantity = Convert.ToDecimal(lines[i + 1]);
					Items.OnAddProduct();
				}
				return Note;
			}

			public string[] Codes()
			{
				// Lines are ordered by Index, so the result follows the line order the page shows.
				// A line without a product code gives null.
				return Note.Items.OrderBy(i => i.Index).Select(i => i.ProductCode).ToArray();
			}

			/// <summary>
			/// The form goes first, while the database it shows is still open. The current company
			/// is cleared so no later code keeps this one.
			/// </summary>
			public void Dispose()
			{
				Form.Dispose();
				Context.Current.CompanyProfile = null;
				Db.Dispose();
			}
		}

		/// <summary>Clicks the button of the message box on top.</summary>
		private static void Answer(DialogResult result)
		{
			// Mnemonic ampersands are removed before the text is compared with the enum name:
			// "&Yes" becomes "Yes", which equals DialogResult.Yes.ToString(). Only direct child
			// buttons of the top form are searched, and First throws when none matches.
			Button button = Ui.TopForm().Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == result.ToString());
			button.PerformClick();
		}

		/// <summary>The items of the toolbars and their menus.</summary>
		internal static IEnumerable<ToolStripItem> ToolItems(Control root)
		{
			// Each ToolStrip adds its own items plus the items of their drop-downs, one level
			// deep. Child controls are then searched the same way. The result is lazy and is built
			// again on each enumeration.
			IEnumerable<ToolStripItem> items = root is ToolStrip ? ((ToolStrip)root).Items.Cast<ToolStripItem>() : Enumerable.Empty<ToolStripItem>();
			items = items.Concat(items.OfType<ToolStripDropDownItem>().SelectMany(d => d.DropDownItems.Cast<ToolStripItem>()));
			return items.Concat(root.Controls.Cast<Control>().SelectMany(ToolItems));
		}

		private static string[] SummaryLines(Control page)
		{
			// The "lines" panel is expected to hold a caption and an amount control per row. Six
			// controls give three lines: "caption0 amount0" through "caption2 amount2".
			Control lines = Ui.Find<TableLayoutPanel>(Ui.FindOf<SalesDocumentSummaryControl>(page), "lines");
			return Enumerable.Range(0, lines.Controls.Count / 2).Select(i => lines.Controls["caption" + i].Text + " " + lines.Controls["amount" + i].Text).ToArray();
		}

		#region The jobs

		[Fact]
		public void ANewCreditNoteGetsACustomerAndTwoProductsAndShowsTheTotals()
		{
			using (Shell shell = new Shell())
			{
				Customer customer = shell.Customer("Kund AB");
				// Net total: 2 × 100 + 1 × 50 = 250. VAT at 25 percent adds 62.50, giving 312.50.
				CreditNote note = shell.NewNote(customer, shell.Product("H1", 100), 2, shell.Product("N1", 50), 1);
				Application.DoEvents();
				Assert.Equal(1, note.Number);
				Assert.Equal(customer, note.Customer);
				Assert.Equal(new[] { "H1", "N1" }, shell.Codes());
				Assert.Equal(250m, note.NetTotal);
				Assert.Equal(312.50m, note.RoundedTotal);
				string format = note.Currency.FormatString;
				// The summary shows net, tax and total, each as its caption, a colon and the
				// amount in the note currency's format string.
				Assert.Equal(new[] { Dialogs.SummaryNet + ": " + 250m.ToString(format), shell.Company.Country.TaxName + ": " + 62.5m.ToString(format), Dialogs.SummaryTotal + ": " + 312.5m.ToString(format) }, SummaryLines(shell.Page));
				ListView vat = Ui.Find<ListView>(Ui.FindOf<DocumentCostSummaryControl>(shell.Page), "rows");
				// The single VAT row holds the rate, the net base (250) and the tax (62.5).
				Assert.Equal(new[] { "25%", 250m.ToString(format), 62.5m.ToString(format) }, vat.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
			}
		}

		[Fact]
		public void EachItemToolChangesTheLinesAsItSays()
		{
			using (Shell shell = new Shell())
			{
				Product a = shell.Product("A", 10), b = shell.Product("B", 20), c = shell.Product("C", 30);
				shell.NewNote(null, a, 1, b, 1);
				IItemsView view = shell.Items.View;
				// Single throws unless exactly one line has the code, so the tools are only used
				// while codes are unique.
				Func<string, Item> line = code => shell.Note.Items.Single(i => i.ProductCode == code);
				Action<string, string> tool = (code, key) => { view.SelectedItem = line(code); shell.Items.OnToolClick(key); };

				tool("B", "MoveUp");
				Assert.Equal(new[] { "B", "A" }, shell.Codes());
				tool("B", "MoveDown");
				Assert.Equal(new[] { "A", "B" }, shell.Codes());
				// InsertAbove adds an empty line before B and selects it, which is why the
				// selected line has no product code.
				tool("B", "InsertAbove");
				Assert.Equal(new[] { "A", null, "B" }, shell.Codes());
				Assert.Null(view.SelectedItem.ProductCode);
				tool("A", "Duplicate");
				Assert.Equal(new[] { "A", null, "B", "A" }, shell.Codes());
				view.SelectedItem = shell.Note.Items.Single(i => i.ProductCode == null);
				shell.Items.OnToolClick("Delete");
				// From here on two lines carry "A", so line("A") would throw. The null-code line
				// is picked by a direct query instead.
				Assert.Equal(new[] { "A", "B", "A" }, shell.Codes());

				view.SelectedItem = line("B");
				// The second delegate picks C in the product window on top and double-clicks its
				// row. The B line then turns into C, keeping its place.
				Ui.Drive(() => shell.Items.OnToolClick("ChooseProduct"), () =>
				{
					ProductsControl products = Ui.FindOf<ProductsControl>(Ui.TopForm());
					Ui.FindOf<ProductListControl>(products).SelectedProduct = c;
					products.Controller.OnDoubleClickRow();
				});
				Assert.Equal(new[] { "A", "C", "A" }, shell.Codes());

				// This line is built on the entity directly, not through the grid, so
				// SaveAsProduct is tried on a code that matches no product.
				SalesItem own = (SalesItem)shell.Note.AppendNewItem();
				own.ProductCode = "D";
				own.UnitPriceNet = 40;
				tool("D", "SaveAsProduct");
				Product saved = (Product)view.ProductList.SelectedProduct;
				Assert.Equal("D", saved.Code);
				Assert.Equal(40m, saved.UnitCost);
				// The saved product takes the line's code and net price and becomes the product
				// selected in the add list, which is then shown.
				Assert.True(view.ShowAddProductList);
			}
		}

		[Fact]
		public void TheGridShowsTheLinesAfterADeleteAndAfterAppending()
		{
			using (Shell shell = new Shell())
			{
				CreditNote source = shell.NewNote(null, shell.Product("A", 10), 1, shell.Product("B", 20), 1);
				// Creating the second note selects it, so the grid and the tools below act on it,
				// not on source.
				CreditNote note = shell.NewNote(null, shell.Product("C", 30), 1, shell.Product("D", 40), 1);
				Alrato.Ff.App.UI.DataGrid grid = Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page);
				Func<object[]> rows = () => grid.Rows.Select(r => r.Cells["ProductCode"].Value).ToArray();
				shell.Items.View.SelectedItem = note.Items.Single(i => i.ProductCode == "C");
				shell.Items.OnToolClick("Delete");
				Assert.Equal(new[] { "D" }, rows());
				// The grid must follow changes made on the entity too. The appended lines follow D
				// in source's order.
				note.AppendItemsToDocument(source, false);
				Assert.Equal(new[] { "D", "A", "B" }, rows());
			}
		}

		[Fact]
		public void DeletingALineWhileItsCellIsEditedLeavesTheNextLineAlone()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = shell.NewNote(null, shell.Product("B", 10), 5, shell.Product("C", 100), 7);
				DataGridView view = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				shell.Items.View.SelectedItem = note.Items.Single(i => i.ProductCode == "B");
				// The row stays that of the selected line (B). Only the column moves to Quantity.
				view.CurrentCell = view["Quantity", view.CurrentCell.RowIndex];
				view.BeginEdit(true);
				// The "1" is typed but not committed when the line is deleted. The assertion
				// checks it is not applied to C, whose quantity stays 7.
				view.EditingControl.Text = "1";
				shell.Items.OnToolClick("Delete");
				Application.DoEvents();
				Assert.Equal(new[] { 7m }, note.Items.Select(i => i.Quantity));
			}
		}

		[Fact]
		public void ADiscountOutOfRangeAndATypedVatGroupIdAreRefused()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = shell.NewNote(null, shell.Product("A", 100), 1);
				SalesItem line = (SalesItem)note.Items.Single();
				VatGroup vat = line.VatGroup;
				DataGridView view = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				string otherId = shell.Company.Country.VatGroups.First(g => g != vat).ID.ToString();
				foreach (string[] cell in new[] { new[] { "DiscountPercent", "150" }, new[] { "VatGroupId", otherId } })
				{
					// Row 1 holds the note's only line; the add-row tests type into row 0.
					view.CurrentCell = view[cell[0], 1];
					view.BeginEdit(true);
					view.EditingControl.Text = cell[1];
					view.EndEdit();
				}
				Assert.Equal(0m, line.DiscountPercent);
				Assert.Same(vat, line.VatGroup);
				// With the discount and VAT group unchanged, the net total is still 1 × 100.
				Assert.Equal(100m, note.NetTotal);
			}
		}

		[Fact]
		public void TheVatCellListsTheVatGroupsAndAPickSetsTheLinesVatGroup()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = shell.NewNote(null, shell.Product("A", 100), 1);
				DataGridView view = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				view.CurrentCell = view["VatGroupId", 1];
				view.BeginEdit(true);
				ComboBox list = (ComboBox)view.EditingControl;
				Assert.Equal(shell.Company.Country.VatGroups.Select(g => g.Name), list.Items.Cast<string>());
				list.SelectedItem = "6 procent";
				// SelectionChangeCommitted fires only on a user's choice, not when SelectedItem is
				// set in code, so the protected raiser is called through reflection.
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
				Assert.Equal("6 procent", ((SalesItem)note.Items.Single()).VatGroup.Name);
			}
		}

		[Fact]
		public void AUnitWithoutACodeLeavesItOutOfTheUnitCellsListOfTheOtherUnits()
		{
			using (Shell shell = new Shell(false, "st", null, "tim"))
			{
				shell.NewNote(null, shell.Product("A", 100), 1);
				DataGridView view = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				view.CurrentCell = view["UnitCode", 1];
				view.BeginEdit(true);
				// The null-code unit is missing, and the other two keep the order in which they
				// were added.
				Assert.Equal(new[] { "st", "tim" }, ((ComboBox)view.EditingControl).Items.Cast<string>());
			}
		}

		[Fact]
		public void ALineTypedIntoTheAddRowIsAddedToTheNote()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = shell.NewNote(null);
				DataGridView view = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				// GetField with default flags finds only a public instance field. If the grid type
				// has none, userInput is null and SetValue throws.
				FieldInfo userInput = view.GetType().GetField("UserInput");
				foreach (string[] cell in new[] { new[] { "Description", "Reparation" }, new[] { "Quantity", "2" }, new[] { "UnitPriceNet", "500" } })
				{
					// The field is 1 while the current cell moves and 0 before editing starts, for
					// each of the three cells.
					userInput.SetValue(view, 1);
					view.CurrentCell = view[cell[0], 0];
					userInput.SetValue(view, 0);
					view.BeginEdit(true);
					view.EditingControl.Text = cell[1];
				}
				// ProcessDialogKey is protected, so Enter is sent through reflection to commit the
				// add row. Net total: 2 × 500 = 1000.
				typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { Keys.Enter });
				Application.DoEvents();
				SalesItem line = (SalesItem)note.Items.Single();
				Assert.Equal("Reparation", line.Description);
				Assert.Equal(2m, line.Quantity);
				Assert.Equal(1000m, note.NetTotal);
			}
		}

		[Fact]
		public void WithTheRotColumnTheFittedItemGridKeepsItsFirstColumnInViewThroughTheLinesAndTheirCommits()
		{
			using (Shell shell = new Shell(rot: true))
			{
				// The window size fixes how wide the grid is, and so how many columns fit next to
				// the ROT column.
				shell.Form.Size = new System.Drawing.Size(1380, 970);
				Application.DoEvents();
				CreditNote note = shell.NewNote(null);
				DataGridView view = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				FieldInfo userInput = view.GetType().GetField("UserInput");
				for (int line = 0; line < 2; line++)
				{
					foreach (DataGridViewColumn column in view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible))
					{
						userInput.SetValue(view, 1);
						view.CurrentCell = view[column.Index, 0];
						userInput.SetValue(view, 0);
						if (column.Name == "Description")
						{
							view.BeginEdit(true);
							view.EditingControl.Text = "Reparation";
						}
						// GetColumnDisplayRectangle returns an empty rectangle for a column
						// outside the view. A zero width means ProductCode has scrolled out.
						Assert.NotEqual(0, view.GetColumnDisplayRectangle(view.Columns["ProductCode"].Index, false).Width);
					}
					typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { Keys.Enter });
					Application.DoEvents();
					Assert.NotEqual(0, view.GetColumnDisplayRectangle(view.Columns["ProductCode"].Index, false).Width);
				}
				// Two rounds of typing and Enter give two committed lines.
				Assert.Equal(2, note.Items.Count);
			}
		}

		[Fact]
		public void AppendingItemsIsRefusedWithoutACustomerAndTakesTheChosenDocumentsItems()
		{
			using (Shell shell = new Shell())
			{
				Customer customer = shell.Customer("Kund AB");
				CreditNote source = shell.NewNote(customer, shell.Product("A", 10), 2, shell.Product("B", 20), 1);
				CreditNote target = shell.NewNote(null);
				// Without a customer, the tool throws straight from OnToolClick and opens no
				// dialog.
				Assert.Throws<CustomerIsNotSetException>(() => shell.Controller.OnToolClick("AppendItemsToDocument"));

				shell.Page.CustomerChooser.OnCustomerChosen(customer);
				Ui.Drive(() => shell.Controller.OnToolClick("AppendItemsToDocument"), () =>
				{
					ListView list = Ui.Find<ListView>(Ui.TopForm(), "documents");
					// The list offers only source, the customer's other note; target is not
					// listed.
					Assert.Equal(new[] { source.ToString() }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
					list.Items[0].Selected = true;
					Ui.Find<Button>(Ui.TopForm(), "ok").PerformClick();
				});
				Assert.Equal(new[] { "A", "B" }, target.Items.OrderBy(i => i.Index).Select(i => i.ProductCode));
				// The appended quantities are 2 + 1 = 3, and the lines keep source's order.
				Assert.Equal(3m, target.Items.Sum(i => i.Quantity));
				Assert.Equal(source, shell.Controller.SelectedObject);
			}
		}

		[Fact]
		public void WhenTheCustomerHasNoOtherDocumentTheDialogClosesWithTheMessage()
		{
			using (Shell shell = new Shell())
			{
				shell.NewNote(shell.Customer("Kund AB"), shell.Product("A", 10), 1);
				string message = null;
				// The customer's only note is the current one, so a message replaces the dialog.
				// The note keeps its single line.
				Ui.Drive(() => shell.Controller.OnToolClick("AppendItemsToDocument"), () => message = Ui.CloseMessageBox());
				Assert.Equal(Strings.AppendItems_NoDocumentsAvailable, message);
				Assert.Equal(1, shell.Note.Items.Count);
			}
		}

		[Fact]
		public void CancellingSetsTheStatusAndLocksTheNote()
		{
			using (Shell shell = new Shell())
			{
				shell.NewNote(shell.Customer("Kund AB"), shell.Product("A", 10), 1);
				// Cancelling locks more than the status: the date editor turns read-only and the
				// customer list is disabled.
				shell.Controller.OnToolClick("CancelObject");
				Assert.Equal(DocumentStatus.Cancelled, shell.Note.Status);
				Assert.Equal(DocumentStatus.Cancelled, Ui.Find<DocumentStatusDropDown>(shell.Page, "cmbStatus").Value);
				Assert.True(Ui.Find<WinfraDateTimeEditor>(shell.Page, "dtDateCreated").ReadOnly);
				Assert.False(Ui.Find<ComboBox>(Ui.Find<CustomerChooserControl>(shell.Page, "customerChooser"), "customers").Enabled);
			}
		}

		[Fact]
		public void SendingIsRefusedForRotWithoutThePropertyAndPersonIdsOnTheCustomerCard()
		{
			using (Shell shell = new Shell(rot: true))
			{
				Customer customer = shell.Customer("Kund AB");
				customer.RotFradragMaximumAmount = 50000;
				CreditNote note = shell.NewNote(customer, shell.Product("A", 1000), 1);
				((SalesItem)note.Items[0]).RotFradragApplies = true;
				// The asserted 375 is 30 percent of the line's 1250 gross (1000 plus 25 percent
				// VAT). The customer's 50000 maximum is above it.
				Assert.Equal(375m, note.RotFradragAmount);

				string message = null;
				// Sending is refused with a message, and both the note and the status drop-down
				// stay at Draft.
				Ui.Drive(() => shell.Controller.SetStatus(DocumentStatus.Sent), () => message = Ui.CloseMessageBox());
				Assert.Contains("fastighetsidentifikation och personnummer", message);
				Assert.Equal(DocumentStatus.Draft, note.Status);
				Assert.Equal(DocumentStatus.Draft, Ui.Find<DocumentStatusDropDown>(shell.Page, "cmbStatus").Value);

				customer.RotFradragProperty = "Kiruna 1:1";
				customer.RotFradragPersonIds = "19800101-1234";
				// Once both ids are on the customer card, setting the drop-down alone sends the
				// note.
				Ui.Find<DocumentStatusDropDown>(shell.Page, "cmbStatus").Value = DocumentStatus.Sent;
				Assert.Equal(DocumentStatus.Sent, note.Status);
			}
		}

		#endregion

		#region Rules and branches

		[Fact]
		public void TheNumberFieldAndTheNavigatorGoToOtherCreditNotes()
		{
			using (Shell shell = new Shell())
			{
				CreditNote first = shell.NewNote(null), second = shell.NewNote(null), third = shell.NewNote(null);
				WinfraNumericEditor number = Ui.Find<WinfraNumericEditor>(shell.Page, "numNumber");
				// Typing a number opens that note. Typing 7, which no note has, leaves note 1
				// open.
				Ui.Type(number, "1");
				Assert.Equal(first, shell.Note);
				Ui.Type(number, "7");
				Assert.Equal(first, shell.Note);

				WinfraQueryNavigator navigator = Ui.FindOf<WinfraQueryNavigator>(shell.Page);
				Assert.False(navigator.QueryNavigator.CanMovePrevious);
				navigator.QueryNavigator.MoveNext();
				Assert.Equal(second, shell.Note);
				Assert.Equal(2, number.Value);
				navigator.QueryNavigator.MoveLast();
				Assert.Equal(third, shell.Note);
				Assert.False(navigator.QueryNavigator.CanMoveNext);
				navigator.QueryNavigator.MovePrevious();
				Assert.Equal(second, shell.Note);
			}
		}

		[Fact]
		public void DeleteRemovesADraftAfterYesButNotASentNote()
		{
			using (Shell shell = new Shell())
			{
				CreditNote kept = shell.NewNote(null);
				CreditNote draft = shell.NewNote(null, shell.Product("A", 10), 1);
				// No keeps the draft open. Yes deletes it and opens the remaining note. Afterwards
				// one credit note and no item remain, since the deleted draft had the only line.
				Ui.Drive(() => shell.Controller.OnToolClick("DeleteObject"), () => Answer(DialogResult.No));
				Assert.Equal(draft, shell.Note);
				Ui.Drive(() => shell.Controller.OnToolClick("DeleteObject"), () => Answer(DialogResult.Yes));
				Assert.Equal(kept, shell.Note);
				Assert.Equal(1, shell.Db.Session.CreateQuery("Select CreditNote").Execute().Count);
				Assert.Equal(0, shell.Db.Session.CreateQuery("Select Item").Execute().Count);

				shell.Controller.SetStatus(DocumentStatus.Sent);
				// With no handler given, no answer is clicked, and a sent note is still the open
				// one afterwards.
				Ui.Drive(() => shell.Controller.OnToolClick("DeleteObject"));
				Assert.Equal(kept, shell.Note);
			}
		}

		[Fact]
		public void TheCustomerBringsItsDefaultsAndTheAddressIsTheNotesOwnCopy()
		{
			using (Shell shell = new Shell())
			{
				Customer customer = shell.Customer("Kund AB");
				customer.Address.Street = "Storgatan 1";
				customer.SalesDocumentOptions.VatMode = VatMode.Gross;
				customer.RotFradragMaximumAmount = 1234;
				// Gross VAT mode comes from the customer. The total of 125 is 100 plus 25 percent,
				// and the grid swaps the net-total column for the gross one.
				CreditNote note = shell.NewNote(customer, shell.Product("A", 100), 1);
				Assert.Equal(VatMode.Gross, note.VatMode);
				Assert.Equal(1234m, note.RotFradragMaximumAmount);
				Assert.Equal(125m, note.RoundedTotal);
				DataGridView grid = Ui.FindOf<DataGridView>(Ui.FindOf<Alrato.Ff.App.UI.DataGrid>(shell.Page));
				Assert.True(grid.Columns["GrossTotal"].Visible);
				Assert.False(grid.Columns["NetTotal"].Visible);

				TextBox street = Ui.Find<TextBox>(Ui.Find<AddressChooserControl>(shell.Page, "addressChooser"), "street");
				Assert.Equal("Storgatan 1", street.Text);
				// Editing the street changes only the note's address. The customer's address keeps
				// its old street.
				Ui.Type(street, "Lillgatan 2");
				Assert.Equal("Lillgatan 2", note.Address.Street);
				Assert.Equal("Storgatan 1", customer.Address.Street);
			}
		}

		[Fact]
		public void LanguageAndCustomerReferenceAreSavedOnTheNote()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = shell.NewNote(null);
				LanguageDropDown language = Ui.Find<LanguageDropDown>(shell.Page, "languageDropDown1");
				// First throws unless the database holds a language other than the note's.
				Language other = shell.Db.Session.CreateQuery("Select Language").Execute().Cast<Language>().First(l => l != note.Language);
				language.Value = other;
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(language, new object[] { EventArgs.Empty });
				Ui.Type(Ui.Find<WinfraTextEditor>(shell.Page, "tbCustomerReference"), "Order 17");
				Assert.Equal(other, note.Language);
				Assert.Equal("Order 17", note.CustomerReference);
			}
		}

		[Fact]
		public void RelatedDocumentsAreListedAndOpen()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = shell.NewNote(null);
				// A copy of the note should appear among the page's tool items by its text. Its
				// tool key is "RelatedDocument_" followed by its ID.
				CreditNote copy = (CreditNote)note.Copy(shell.Db.Session.GetService<LookupService>().NumberSeries(shell.Company, NumberSeriesType.CreditNote), true, false, null);
				shell.Controller.SelectedObject = note;
				Application.DoEvents();
				Assert.Contains(copy.ToString(), ToolItems(shell.Page).Select(i => i.Text));
				shell.Controller.OnToolClick("RelatedDocument_" + copy.ID);
				Assert.Equal(copy, shell.Note);
			}
		}

		[Fact]
		public void CtrlUpAndDownChangeTheQuantityToAddByOneAndWithShiftByATenth()
		{
			using (Shell shell = new Shell())
			{
				shell.NewNote(null);
				Control list = Ui.Find<DataGridView>(Ui.FindOf<ProductListControl>(shell.Page), "products");
				MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
				// The asserted 2.9 matches a starting quantity of 1: two Ctrl+Up add 1 each,
				// Ctrl+Shift+Down takes 0.1 away, and the plain Up changes nothing. OnKeyDown is
				// protected, hence reflection.
				foreach (Keys keys in new[] { Keys.Control | Keys.Up, Keys.Control | Keys.Up, Keys.Control | Keys.Shift | Keys.Down, Keys.Up })
					keyDown.Invoke(list, new object[] { new KeyEventArgs(keys) });
				Assert.Equal(2.9m, shell.Items.View.AddProductQuantity);
			}
		}

		[Fact]
		public void TheProductsQueryRunsOnTheSchemaAndProductsReloadOnlyWhileTheItemsAreVisible()
		{
			using (Shell shell = new Shell())
			{
				shell.Product("B2", 1);
				// The product with an empty code is left out. The rest come sorted by code, not in
				// creation order.
				shell.Product("", 1);
				shell.Product("A1", 1);
				CreditNoteItemsControl items = Ui.FindOf<CreditNoteItemsControl>(shell.Page);
				Assert.Equal(new[] { "A1", "B2" }, items.ProductCodes);

				// While settings are shown, a new product does not reload the list. Showing the
				// documents again brings C3 in.
				shell.Form.ShowSettings();
				shell.Product("C3", 1);
				Assert.Equal(new[] { "A1", "B2" }, items.ProductCodes);
				shell.Form.ShowDocuments();
				Assert.Equal(new[] { "A1", "B2", "C3" }, items.ProductCodes);
			}
		}

		[Fact]
		public void TheRotColumnFollowsTheCompanyAndALockedNoteKeepsItsOwnPercentage()
		{
			// Kept outside the using block so the closed page can be checked after the Shell is
			// disposed.
			CreditNoteControl page;
			using (Shell shell = new Shell(rot: true))
			{
				page = shell.Page;
				CreditNote note = shell.NewNote(null, shell.Product("A", 10), 1);
				ISalesItemsView items = (ISalesItemsView)shell.Items.View;
				Assert.True(items.ShowRotFradrag);
				items.SelectedItem = note.Items[0];
				// The ROT column follows the company flag in both directions while the note is a
				// draft.
				shell.Company.ActivateRotFradrag = false;
				Assert.False(items.ShowRotFradrag);
				shell.Company.ActivateRotFradrag = true;
				Assert.True(items.ShowRotFradrag);

				// The choice between ROT and RUT in the more options shows the fields of one deduction only.
				Control rot = Ui.Find<Control>(shell.Page, "rotDropDown"), rut = Ui.Find<Control>(shell.Page, "rutDropDown");
				Infragistics.Win.UltraWinGrid.UltraCombo choice = Ui.Find<Infragistics.Win.UltraWinGrid.UltraCombo>(shell.Page, "ddlRotOrRut");
				Ui.Click(Ui.Find<Control>(shell.Page, "btnShowMoreOptions"));
				Application.DoEvents();
				// Each choice shows the drop-down of its own deduction and hides the other. The
				// options window is then closed.
				choice.Value = "RUT";
				Assert.Equal(new[] { false, true }, new[] { rot.Visible, rut.Visible });
				choice.Value = "ROT";
				Assert.Equal(new[] { true, false }, new[] { rot.Visible, rut.Visible });
				rot.FindForm().Close();

				// After the note is sent, turning the company flag off leaves the note's
				// percentage set and the column shown.
				shell.Controller.SetStatus(DocumentStatus.Sent);
				items.SelectedItem = note.Items[0];
				shell.Company.ActivateRotFradrag = false;
				Assert.NotNull(note.RotFradragPercentage);
				Assert.True(items.ShowRotFradrag);
			}
			// The closed page no longer follows the data changes.
			Delegate changes = (Delegate)typeof(Alrato.Data.Services.EventService).GetField("AfterChanges", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			// AfterChanges is a private static event field read by reflection. The disposed page
			// must not be the target of any of its handlers. If no handler remains, the field is
			// null and this line throws.
			Assert.DoesNotContain(page, changes.GetInvocationList().Select(h => h.Target));
		}

		[Fact]
		public void TheRotFieldsFillFromTheCustomerWhileTheNoteIsADraft()
		{
			using (Shell shell = new Shell(rot: true))
			{
				Customer customer = shell.Customer("Kund AB");
				customer.RotFradragProperty = "Kiruna 1:1";
				CreditNote note = shell.NewNote(customer);
				// While the note is a draft, changes on the customer card reach the note and its
				// person-id editor.
				Assert.Equal("Kiruna 1:1", note.RotFradragProperty);
				customer.RotFradragPersonIds = "19800101-1234";
				Assert.Equal("19800101-1234", note.RotFradragPersonIds);
				Assert.Equal("19800101-1234", Ui.Find<WinfraTextEditor>(shell.Page, "rotFradragPersonIDs").Text);

				shell.Controller.OnToolClick("CancelObject");
				// After cancelling, a change on the customer no longer reaches the note.
				customer.RotFradragPersonIds = "19900101-5678";
				Assert.Equal("19800101-1234", note.RotFradragPersonIds);
			}
		}

		[Fact]
		public void TheDocumentsAreaOpensInvoicesOnTheirPageAndReachesItsMessages()
		{
			using (Shell shell = new Shell())
			{
				Invoice invoice = shell.Db.Session.CreateObject<Invoice>(shell.Company, shell.Db.Session.GetService<LookupService>().NumberSeries(shell.Company, NumberSeriesType.Invoice));
				IDocumentsView area = shell.Form.DocumentsController.View;
				// Opening an invoice switches the documents area to the invoice page and selects
				// the invoice there.
				shell.Form.DocumentsController.OpenVoucher(invoice);
				Application.DoEvents();
				Assert.Same(area.InvoiceController, area.ActivePage);
				Assert.Equal(invoice, area.InvoiceController.SelectedObject);

				DocumentMessagesControl messages = Ui.FindOf<DocumentMessagesControl>(Ui.FindOf<InvoiceControl>(shell.Form));
				messages.ShowAttachments = false;
				// The handler comes from the invoice page's messages view. Calling it turns
				// attachments on in the control found in the form.
				EventHandler enabled = shell.Form.DocumentsController.View.InvoiceController.View.Messages.View.OnAttachmentsEnabled;
				enabled(null, EventArgs.Empty);
				Assert.True(messages.ShowAttachments);
			}
		}

		#endregion
	}
}
