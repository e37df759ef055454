/*
 * Opens each settings page inside a main window on a fresh TestDatabase, edits it as a user would,
 * and checks that the edits reach the entities. Stored then reads them back from the file through
 * a new session. OnPage sets the shared Context and session, creates a company profile, loads it
 * into a shell and shows the named page before handing page and profile to the test. The helpers
 * reach several non-public WinForms members by reflection to imitate user input that setting
 * properties in code does not. Tests that change user settings capture the old values first and
 * write them back in finally.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.UI;
using Alrato.Ff.App.UI.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Alrato.WinForms.Data;
using Alrato.WinForms.Editors;
using DataObjects.NET;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using DataGrid = Alrato.WinForms.Data.DataGrid;
using DataObject = DataObjects.NET.DataObject;

namespace Enterprise.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// Opens the settings page in a main window on the database with a new company, as the start does, and runs
		/// the test on it; the window is closed before this returns.
		/// </summary>
		private static void OnPage<T>(TestDatabase db, string title, Action<T, CompanyProfile> test) where T : Control
		{
			Session s = db.Session;
			// Context is shared static state, so every test sets it again. The same session goes
			// to both Context and WinfraUserControl, and CompanyProfile is cleared so no profile
			// from an earlier test is current.
			Context.Current.Connection = db.Connection;
			Context.Current.Session = WinfraUserControl.Session = s;
			Context.Current.CompanyProfile = null;
			// Creates the profile through the creation service for the country "se", with the
			// defaults that service gives it.
			CompanyProfile cp = s.GetService<CreationService>().CompanyProfile("Firma AB", s.GetService<LookupService>().Country("se"));
			using (var shell = new ShellForm())
			{
				// The controller is created only to load the profile into the shell and is not
				// kept.
				new ShellController(new BootStrapper(new string[0], typeof(BootStrapper).Assembly), shell).LoadCompanyProfile(cp);
				shell.Show();
				shell.ShowSettings();
				T page = (T)shell.Settings.ShowPage(title);
				// Pending layout and binding messages run before the test reads the page.
				Application.DoEvents();
				test(page, cp);
			}
		}

		/// <summary>The object as a new session reads it from the database file.</summary>
		private static T Stored<T>(TestDatabase db, long id) where T : DataObject
		{
			// Reopen gives a new session, so the object comes from the database file rather than
			// from the page's session; this is what proves an edit was saved.
			return (T)db.Reopen().CreateQueryResult(new[] { id }).Single();
		}

		private static DataGrid Grid(Control page)
		{
			return Ui.FindOf<DataGrid>(page);
		}

		/// <summary>Activates the first row whose cell in the column shows the text.</summary>
		private static void Activate(Control page, string column, string text)
		{
			// Cells are compared as strings after Convert.ToString; First throws if no row
			// matches.
			Grid(page).Rows.First(r => Convert.ToString(r.Cells[column].Value) == text).Cells[0].Activate();
		}

		/// <summary>Types the values (column, text, column, text, ...) into the template add-row and presses Enter.</summary>
		private static void TypeInTemplateRow(Control page, bool onTop, params string[] cells)
		{
			DataGridView view = Ui.FindOf<DataGridView>(Grid(page));
			// UserInput is a public field on the grid's runtime type, reached by reflection. It is
			// set to 1 only while the current cell moves, and back to 0 before editing starts.
			FieldInfo userInput = view.GetType().GetField("UserInput");
			for (int i = 0; i < cells.Length; i += 2)
			{
				userInput.SetValue(view, 1);
				// onTop selects row 0 for grids whose add-row is at the top; otherwise the last
				// row is the add-row.
				view.CurrentCell = view[cells[i], onTop ? 0 : view.RowCount - 1];
				userInput.SetValue(view, 0);
				// BeginEdit(true) selects the cell's existing text, so the assigned text replaces
				// it.
				view.BeginEdit(true);
				view.EditingControl.Text = cells[i + 1];
			}
			// Enter is sent through the protected ProcessDialogKey, which commits the row the way
			// pressing Enter does.
			typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { Keys.Enter });
		}

		private static ToolStripItem Tool(Control page, string key)
		{
			Application.DoEvents();
			// Tools are the items of the ToolStrips inside the dock areas, each tagged with the
			// ToolBase whose Key names it; Single requires exactly one match.
			return page.Controls.OfType<UltraToolbarsDockArea>().SelectMany(a => a.Controls.OfType<ToolStrip>()).SelectMany(s => s.Items.Cast<ToolStripItem>())
				.Single(item => ((ToolBase)item.Tag).Key == key);
		}

		/// <summary>Answers the message box on top with the button.</summary>
		private static void Answer(string button)
		{
			// This clicks directly, so it is called from a Drive callback while the box is shown.
			Ui.TopForm().Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
		}

		/// <summary>Chooses the item as the user does.</summary>
		private static void Choose(ComboBox combo, object item)
		{
			combo.SelectedItem = item;
			// Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
			// protected raiser is invoked to make the page react as it does to a user's choice.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void ARotRateAddedInTheTemplateRowIsStoredAndABuiltInOneCannotBeDeleted()
		{
			using (var db = new TestDatabase())
			{
				long id = 0;
				OnPage<ROTPercentagesControl>(db, Dialogs.ROTPercentages, (page, cp) =>
				{
					// A rate typed as 20 percent is stored as the fraction 0.2.
					TypeInTemplateRow(page, false, "Label", "Grön", "RatePercent", "20");
					Assert.Equal(0.2m, cp.ROTPercentages.Single(p => p.IsCustom).Rate);

					Activate(page, "Label", "ROT");
					// The built-in ROT rate cannot be deleted, so the tool is disabled while its
					// row is active.
					Assert.False(Tool(page, "Delete").Enabled);

					Activate(page, "Label", "Grön");
					// Answering No keeps both rates; the second delete is confirmed with Yes.
					Ui.Drive(() => Tool(page, "Delete").PerformClick(), () => Answer("No"));
					Assert.Equal(2, cp.ROTPercentages.Count());
					Ui.Drive(() => Tool(page, "Delete").PerformClick(), () => Answer("Yes"));
					Assert.Equal(new[] { "ROT" }, cp.ROTPercentages.Select(p => p.Label));
					TypeInTemplateRow(page, false, "Label", "Gul", "RatePercent", "15");
					// The ID is taken inside the page, because it is only checked after OnPage has
					// closed the window.
					id = cp.ROTPercentages.Single(p => p.IsCustom).ID;
				});
				Assert.Equal("Gul", Stored<ROTPercentage>(db, id).Label);
			}
		}

		[Fact]
		public void ARutRateIsAddedToTheRutRates()
		{
			using (var db = new TestDatabase())
			{
				OnPage<RUTPercentagesControl>(db, Dialogs.RUTPercentages, (page, cp) =>
				{
					// The RUT grid's add-row is at the top, so row 0 is written.
					TypeInTemplateRow(page, true, "Label", "Städ", "RatePercent", "40");
					Assert.Equal(new[] { "RUT", "Städ" }, cp.RUTPercentages.Select(p => p.Label));
					Assert.Equal(0.4m, cp.RUTPercentages.ElementAt(1).Rate);
					// The ROT list is unchanged: a rate added on this page goes only to the RUT
					// rates.
					Assert.Equal(new[] { "ROT" }, cp.ROTPercentages.Select(p => p.Label));
				});
			}
		}

		[Fact]
		public void ARotRateTakesOnlyWhatItsMaskAllows()
		{
			using (var db = new TestDatabase())
			{
				OnPage<ROTPercentagesControl>(db, Dialogs.ROTPercentages, (page, cp) =>
				{
					// "12,5" with a decimal comma is accepted and stored as 0.125.
					TypeInTemplateRow(page, false, "Label", "Grön", "RatePercent", "12,5");
					DataGridView view = Ui.FindOf<DataGridView>(Grid(page));
					// Row 1 is the custom rate below the built-in one. 150 is over what the mask
					// allows and "abc" is not a number, so neither edit changes the stored 0.125.
					foreach (string text in new[] { "150", "abc" })
					{
						view.CurrentCell = view["RatePercent", 1];
						view.BeginEdit(true);
						view.EditingControl.Text = text;
						view.EndEdit();
						Assert.Equal(0.125m, cp.ROTPercentages.Single(p => p.IsCustom).Rate);
					}
				});
			}
		}

		[Fact]
		public void AVatCodeIsCreatedAndDeletedAndOneInUseIsRefused()
		{
			using (var db = new TestDatabase())
			{
				OnPage<VatCodesControl>(db, Dialogs.VatCodes, (page, cp) =>
				{
					Ui.Type(Ui.Find<WinfraTextEditor>(page, "tbName"), "18 procent");
					Ui.Type(Ui.Find<WinfraNumericEditor>(page, "numRate"), "18");
					Ui.Type(Ui.Find<WinfraTextEditor>(page, "tbLabel"), "18%");
					Ui.Click(Ui.Find<Button>(page, "btnNew"));
					VatCode created = page.SelectedVatCode;
					// A rate typed as 18 is stored as 0.18, and the code belongs to the profile's
					// country.
					Assert.Equal(new object[] { "18 procent", 0.18m, "18%", cp.Country }, new object[] { created.Name, created.Rate, created.Label, created.Country });

					// The new, unused code is deleted without a question.
					Tool(page, "Delete").PerformClick();
					Assert.DoesNotContain("18 procent", Grid(page).Rows.Select(r => r.Cells["Name"].Value));

					Activate(page, "Name", "25 procent");
					string message = null;
					// The code already exists in the new database and is in use, so the delete
					// shows the in-use message and the row stays.
					Ui.Drive(() => Tool(page, "Delete").PerformClick(), () => message = Ui.CloseMessageBox());
					Assert.Equal(string.Format(Strings.ObjectIsInUse, "25 procent"), message);
					Assert.Contains("25 procent", Grid(page).Rows.Select(r => r.Cells["Name"].Value));
				});
			}
		}

		[Fact]
		public void AVatGroupIsCreatedAndDeletedAndOneInUseIsRefused()
		{
			using (var db = new TestDatabase())
			{
				OnPage<VatGroupsControl>(db, Dialogs.VatGroups, (page, cp) =>
				{
					Ui.Type(Ui.Find<WinfraTextEditor>(page, "tbName"), "Livsmedel");
					Ui.Click(Ui.Find<Button>(page, "btnNew"));
					Assert.Equal("Livsmedel", page.SelectedVatGroup.Name);
					Tool(page, "Delete").PerformClick();
					Assert.DoesNotContain(cp.Country.VatGroups, g => g.Name == "Livsmedel");

					Activate(page, "Name", "Momsfri");
					string message = null;
					// Deleting a group that is in use is refused with the same kind of message,
					// and it stays in the country's groups.
					Ui.Drive(() => Tool(page, "Delete").PerformClick(), () => message = Ui.CloseMessageBox());
					Assert.Equal(string.Format(Strings.ObjectIsInUse, "Momsfri"), message);
					Assert.Contains(cp.Country.VatGroups, g => g.Name == "Momsfri");
				});
			}
		}

		[Fact]
		public void ADuplicateVatMappingIsRefusedAndAnOverlappingOneClosesTheOlderOnYes()
		{
			using (var db = new TestDatabase())
			{
				OnPage<VatCodeReferencesControl>(db, Dialogs.VatCodeReferences, (page, cp) =>
				{
					// A new group has no mappings yet, so mappings() sees only the ones added
					// here.
					VatGroup group = cp.Session.GetService<CreationService>().VatGroup(cp.Country, "Böcker");
					page.LoadCountrySettings(cp.Country);
					// Mappings are read from the grid's rows and filtered to the new group.
					Func<VatCodeReference[]> mappings = () => Grid(page).Rows.Select(r => (VatCodeReference)r.ListObject).Where(r => r.Group == group).ToArray();
					Action<string, DateTime> add = (code, from) =>
					{
						Ui.Find<UltraCombo>(page, "cmbZone").Value = cp.Country.Session.CreateQuery("Select VatZone").Execute().Cast<VatZone>().Single(z => z.Name == "Sverige");
						Ui.Find<UltraCombo>(page, "cmbGroup").Value = group;
						// The code is picked from the code combo's own data source by name, so it
						// is an object the combo holds.
						Ui.Find<UltraCombo>(page, "cmbCode").Value = ((System.Collections.IEnumerable)Ui.Find<UltraCombo>(page, "cmbCode").DataSource).Cast<VatCode>().Single(c => c.Name == code);
						Ui.Find<WinfraDateTimeEditor>(page, "dtActiveFrom").Value = from;
						Ui.Click(Ui.Find<Button>(page, "btnNew"));
					};

					add("25 procent", new DateTime(2024, 1, 1));
					// The first mapping for the group is a custom one.
					VatCodeReference older = Assert.Single(mappings());
					Assert.True(older.IsCustom);

					// Declined, then accepted: the older one ends on the new start day.
					Ui.Drive(() => add("12 procent", new DateTime(2025, 3, 2)), () => Answer("No"));
					Assert.Single(mappings());
					Ui.Drive(() => add("12 procent", new DateTime(2025, 3, 2)), () => Answer("Yes"));
					// After Yes, the older mapping ends on the day the new one starts, and both
					// remain listed, older first.
					Assert.Equal(new DateTime(2025, 3, 2), older.ActiveUntil);
					Assert.Equal(new[] { "25 procent", "12 procent" }, mappings().Select(r => r.Code.Name));

					// The same start again overlaps the newer one, which started no earlier: refused.
					string message = null;
					Ui.Drive(() => add("6 procent", new DateTime(2025, 3, 2)), () => message = Ui.CloseMessageBox());
					Assert.Equal(Strings.VatCodeReferenceAlreadyExistsMessage, message);
					Assert.Equal(2, mappings().Length);

					// Deleting the older custom mapping leaves only the newer one.
					Grid(page).Rows.First(r => r.ListObject == older).Cells[0].Activate();
					Tool(page, "Delete").PerformClick();
					Assert.Equal(new[] { "12 procent" }, mappings().Select(r => r.Code.Name));
				});
			}
		}

		[Fact]
		public void AVatModeEditIsStoredOnTheProfileAndOnTheCustomerWhenOneIsSet()
		{
			using (var db = new TestDatabase())
			{
				long customerId = 0, profileOptions = 0;
				OnPage<SalesDocumentVatOptionsControl>(db, Dialogs.SalesDocumentVatOptions, (page, cp) =>
				{
					ComboBox vatMode = Ui.Find<ComboBox>(page, "cmbVatMode");
					// The profile starts on Net, so choosing Gross is a real change.
					Assert.Equal(VatMode.Net, vatMode.SelectedItem);
					Choose(vatMode, VatMode.Gross);
					Assert.Equal(VatMode.Gross, cp.SalesDocumentOptions.VatMode);

					Customer customer = cp.Session.GetService<CreationService>().Customer(cp, "Kund AB");
					page.Controller.Customer = customer;
					// Setting a customer rebinds the page to that customer's own options; the
					// empty selection shows that the customer has no mode of its own yet.
					Assert.Null(vatMode.SelectedItem);
					Choose(vatMode, VatMode.NoVat);
					Assert.Equal(VatMode.NoVat, customer.SalesDocumentOptions.VatMode);
					// The profile keeps Gross: the customer's edit is written only to the
					// customer's options.
					Assert.Equal(VatMode.Gross, cp.SalesDocumentOptions.VatMode);
					customerId = customer.SalesDocumentOptions.ID;
					profileOptions = cp.SalesDocumentOptions.ID;
				});
				// Both option objects are read back from the file and keep separate modes.
				Assert.Equal(VatMode.NoVat, Stored<SalesDocumentOptions>(db, customerId).VatMode);
				Assert.Equal(VatMode.Gross, Stored<SalesDocumentOptions>(db, profileOptions).VatMode);
			}
		}
			[Fact]
		public void QuoteOptionsBoundToTheCompanyAndThenToACustomerStoreEachEditOnItsOwnOptions()
		{
			using (var db = new TestDatabase())
			{
				long companyOptions = 0, customerOptions = 0;
				OnPage<QuoteOptionsControl>(db, Dialogs.QuoteOptions, (page, cp) =>
				{
					WinfraTextEditor message = Ui.Find<WinfraTextEditor>(page, "tbMessage1");
					ComboBox layout = Ui.Find<ComboBox>(page, "cmbLayout");
					// The layout combo offers exactly the profile's layouts, in order, and shows
					// the quote options' current layout as the same object.
					Assert.Equal(cp.DocumentLayouts.ToArray(), layout.Items.Cast<object>());
					Assert.Same(cp.QuoteOptions.Layout, layout.SelectedItem);
					Ui.Type(message, "Offerten gäller i 30 dagar.");
					Assert.Equal("Offerten gäller i 30 dagar.", cp.QuoteOptions.Message1);

					Customer customer = cp.Session.GetService<CreationService>().Customer(cp, "Kund AB");
					page.Controller.Customer = customer;
					// The customer's options start with an empty message, not the profile's text.
					Assert.Equal("", message.Text);
					Ui.Type(message, "Kundens text");
					Assert.Equal("Kundens text", customer.QuoteOptions.Message1);
					Assert.Equal("Offerten gäller i 30 dagar.", cp.QuoteOptions.Message1);

					// Clearing the customer binds nothing: an edit is written nowhere.
					page.Controller.Customer = null;
					Ui.Type(message, "Ingenstans");
					Assert.Equal("Kundens text", customer.QuoteOptions.Message1);
					Assert.Equal("Offerten gäller i 30 dagar.", cp.QuoteOptions.Message1);
					companyOptions = cp.QuoteOptions.ID;
					customerOptions = customer.QuoteOptions.ID;
				});
				Assert.Equal("Offerten gäller i 30 dagar.", Stored<QuoteOptions>(db, companyOptions).Message1);
				Assert.Equal("Kundens text", Stored<QuoteOptions>(db, customerOptions).Message1);
			}
		}

		[Fact]
		public void PaymentOptionsOfferThePaymentLayoutsAndStoreTheNextNumber()
		{
			using (var db = new TestDatabase())
			{
				OnPage<PaymentOptionsControl>(db, Dialogs.PaymentOptions, (page, cp) =>
				{
					Assert.Equal(cp.PaymentLayouts.ToArray(), Ui.Find<ComboBox>(page, "cmbLayout").Items.Cast<object>());
					Ui.Type(Ui.Find<WinfraNumericEditor>(page, "numNextNumber"), "1001");
					// The typed next number goes straight to the payment number series.
					Assert.Equal(1001, cp.PaymentOptions.NumberSeries.NextNumber);
				});
			}
		}

		[Fact]
		public void ActivatedPaymentTermsOpenInTheEditorAndAnEditIsStored()
		{
			using (var db = new TestDatabase())
			{
				long id = 0;
				OnPage<PaymentTermsControl>(db, Dialogs.PaymentTerms, (page, cp) =>
				{
					PaymentTerms terms = cp.InvoiceOptions.PaymentTerms;
					WinfraNumericEditor days = Ui.Find<WinfraNumericEditor>(page, "numDays");
					// Activating a row loads those terms into the editor fields; the default terms
					// have 30 days.
					Activate(page, "Name", terms.Name);
					Assert.Equal(30, days.Value);
					Ui.Type(days, "45");
					Ui.Type(Ui.Find<WinfraNumericEditor>(page, "numCashDiscountPercent"), "2");
					// A cash discount typed as 2 is stored as 2, not as 0.02 as the ROT and RUT
					// rates are.
					Assert.Equal(new object[] { 45, 2m }, new object[] { terms.Days, terms.CashDiscountPercent });

					// A new terms row needs only a name; its days are then set in the editor, and
					// its owner is the profile.
					TypeInTemplateRow(page, false, "Name", "Kontant");
					Activate(page, "Name", "Kontant");
					Ui.Type(days, "0");
					PaymentTerms added = (PaymentTerms)Grid(page).ActiveRow.ListObject;
					Assert.Equal(new object[] { "Kontant", 0, cp }, new object[] { added.Name, added.Days, added.Owner });
					id = terms.ID;
				});
				Assert.Equal(45, Stored<PaymentTerms>(db, id).Days);
			}
		}

		[Fact]
		public void ActivatedReminderTermsOpenInTheEditorAndAnEditIsStored()
		{
			using (var db = new TestDatabase())
			{
				long id = 0;
				OnPage<ReminderTermsControl>(db, Dialogs.ReminderTerms, (page, cp) =>
				{
					// A second template gives the combo something to switch to.
					EmailTemplate second = cp.Session.GetService<CreationService>().EmailTemplate(cp.EmailTemplates, "Påminnelse", "Påminnelse", "Betala");
					ReminderTerms terms = cp.DefaultReminderTerms;
					Activate(page, "Name", terms.Name);
					ComboBox template = Ui.Find<ComboBox>(page, "cmbEmailTemplate");
					Assert.Same(terms.EmailTemplate, template.SelectedItem);
					Choose(template, second);
					Assert.Same(second, terms.EmailTemplate);

					TypeInTemplateRow(page, false, "Name", "Hård");
					// The added terms come after the existing default terms.
					Assert.Equal(new[] { terms.Name, "Hård" }, cp.ReminderTerms.Select(t => t.Name));
					id = terms.ID;
				});
				Assert.Equal("Påminnelse", Stored<ReminderTerms>(db, id).EmailTemplate.Name);
			}
		}

		[Fact]
		public void ARememberedDialogAnswerIsReturnedOnTheNextAsk()
		{
			StringCollection saved = UserSettings.Default.RememberableMessages;
			try
			{
				// A missing list is created by the first call, which keeps its answer; a later answer does not replace it.
				UserSettings.Default.RememberableMessages = null;
				RememberableMessageHelper.RememberMessage(RememberableMessageHelper.Keys.PaymentPrintPreview, DialogResult.Yes);
				RememberableMessageHelper.RememberMessage(RememberableMessageHelper.Keys.PaymentPrintPreview, DialogResult.No);
				// Reload discards in-memory values, so both asserts read what the helper saved.
				UserSettings.Default.Reload();
				Assert.True(RememberableMessageHelper.IsRemembered(RememberableMessageHelper.Keys.PaymentPrintPreview));
				Assert.Equal(DialogResult.Yes, RememberableMessageHelper.GetRememberedDialogResult(RememberableMessageHelper.Keys.PaymentPrintPreview));
				// A key that was never remembered gives DialogResult.None.
				Assert.Equal(DialogResult.None, RememberableMessageHelper.GetRememberedDialogResult(RememberableMessageHelper.Keys.PrintCancellationNotes));

				// Reset clears every remembered answer, and Reload shows the cleared state was
				// saved.
				RememberableMessageHelper.ResetRememberedMessages();
				UserSettings.Default.Reload();
				Assert.False(RememberableMessageHelper.IsRemembered(RememberableMessageHelper.Keys.PaymentPrintPreview));
			}
			finally
			{
				// Restored and saved, because the helper saves the settings it changes.
				UserSettings.Default.RememberableMessages = saved;
				UserSettings.Default.Save();
			}
		}
			[Fact]
		public void TheGeneralPageOpensInTheShellWithOneGroupOpenAtATime()
		{
			using (var db = new TestDatabase())
			{
				OnPage<GeneralControl>(db, Dialogs.GeneralSettings, (page, cp) =>
				{
					Func<string, UltraExpandableGroupBox> group = name => Ui.Find<UltraExpandableGroupBox>(page, name);
					// The units group is open by default, and its grid has one row per unit of the
					// profile.
					Assert.True(group("groupUnits").Expanded);
					Assert.Equal(cp.Units.Count(), Grid(group("groupUnits")).Rows.Count);

					// Expanding one main group collapses the one open before it.
					group("groupBackupSettings").Expanded = true;
					Assert.False(group("groupUnits").Expanded);
					// The PDF and cloud backup groups stay open beside another.
					group("pdfBackupSettingsGroup").Expanded = true;
					group("CloudBackupSettingsGroup").Expanded = true;
					Assert.True(group("groupBackupSettings").Expanded);
					group("groupROT").Expanded = true;
					// Ordering by name length makes the comparison independent of control order:
					// "groupROT" has 8 characters, "pdfBackupSettingsGroup" 22 and
					// "CloudBackupSettingsGroup" 24. Opening ROT has also collapsed the backup
					// group.
					Assert.Equal(new[] { "groupROT", "pdfBackupSettingsGroup", "CloudBackupSettingsGroup" },
						page.Controls.OfType<UltraExpandableGroupBox>().Where(g => g.Expanded).Select(g => g.Name).OrderBy(n => n.Length));

					// Activating the templates view opens its group and collapses the ROT group,
					// like a manual expand.
					page.ActivateEmailTemplatesView();
					Assert.True(group("groupEmailTemplates").Expanded);
					Assert.False(group("groupROT").Expanded);
				});
			}
		}

		[Fact]
		public void TheEmailTemplatesGroupListsTheTemplatesAndAnEditIsStored()
		{
			using (var db = new TestDatabase())
			{
				long id = 0;
				OnPage<GeneralControl>(db, Dialogs.GeneralSettings, (page, cp) =>
				{
					page.ActivateEmailTemplatesView();
					var group = Ui.Find<UltraExpandableGroupBox>(page, "groupEmailTemplates");
					Assert.Equal(cp.EmailTemplates.Select(t => t.Name), Grid(group).Rows.Select(r => r.Cells["Name"].Value));
					// The add-row is written at row 0, and Single requires the profile to hold
					// exactly one template afterwards.
					TypeInTemplateRow(group, true, "Subject", "Faktura {0}", "Body", "Hej!");
					id = cp.EmailTemplates.Single().ID;
				});
				EmailTemplate stored = Stored<EmailTemplate>(db, id);
				Assert.Equal(new[] { "Faktura {0}", "Hej!" }, new[] { stored.Subject, stored.Body });
			}
		}

		[Fact]
		public void ShiftEnterInATemplatesTextTypesALineBreakThatIsStored()
		{
			using (var db = new TestDatabase())
			{
				long id = 0;
				OnPage<GeneralControl>(db, Dialogs.GeneralSettings, (page, cp) =>
				{
					page.ActivateEmailTemplatesView();
					DataGridView view = Ui.FindOf<DataGridView>(Grid(Ui.Find<UltraExpandableGroupBox>(page, "groupEmailTemplates")));
					view.CurrentCell = view["Body", 0];
					// BeginEdit(false) starts editing without selecting the text, and the caret is
					// then moved to the end.
					view.BeginEdit(false);
					TextBox box = (TextBox)view.EditingControl;
					box.Text = "Hej!";
					box.SelectionStart = box.Text.Length;
					object[] key = { new Message(), Keys.Shift | Keys.Enter };
					// ProcessCmdKey is protected, so it is invoked by reflection with Shift+Enter
					// and an empty Message; the box inserts a line break at the caret, and the
					// following text goes after it.
					typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, key);
					box.SelectedText = "Anna";
					view.EndEdit();
					id = cp.EmailTemplates.Single().ID;
				});
				// The stored body holds the break as Environment.NewLine.
				Assert.Equal("Hej!" + Environment.NewLine + "Anna", Stored<EmailTemplate>(db, id).Body);
			}
		}

		[Fact]
		public void TheReopenGroupShowsOnlyWithTheAdminOverrideReadEachTimeThePageShows()
		{
			bool saved = UserSettings.Default.OpenClosedEntriesAdminVisibilityOverride;
			try
			{
				using (var db = new TestDatabase())
				{
					OnPage<GeneralControl>(db, Dialogs.GeneralSettings, (page, cp) =>
					{
						ShellForm shell = (ShellForm)page.FindForm();
						UltraExpandableGroupBox reopen = Ui.Find<UltraExpandableGroupBox>(page, "groupReopenInvoice");
						Panel spacer = Ui.Find<Panel>(page, "panel6");
						// Both values of the override are tried. Switching to documents and back
						// shows the page again, which rereads the setting each time.
						foreach (bool visible in new[] { false, true })
						{
							UserSettings.Default.OpenClosedEntriesAdminVisibilityOverride = visible;
							shell.ShowDocuments();
							shell.ShowSettings();
							// The reopen group and the spacer panel beside it are shown or hidden
							// together.
							Assert.Equal(new[] { visible, visible }, new[] { reopen.Visible, spacer.Visible });
						}
						// When shown, the group starts collapsed.
						Assert.False(reopen.Expanded);
					});
				}
			}
			finally
			{
				UserSettings.Default.OpenClosedEntriesAdminVisibilityOverride = saved;
			}
		}

		[Fact]
		public void ABackupSettingsEditIsSavedAndBackupNowKeepsTheSetNumberOfCopies()
		{
			// A unique backup folder, deleted in finally along with its copies.
			string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "enterprise-backup-" + Guid.NewGuid().ToString("N"));
			string savedFolder = UserSettings.Default.BackupDirectory;
			int savedVersions = UserSettings.Default.BackupVersionsToKeep;
			try
			{
				using (var db = new TestDatabase())
				{
					OnPage<GeneralControl>(db, Dialogs.GeneralSettings, (page, cp) =>
					{
						Ui.Find<UltraExpandableGroupBox>(page, "groupBackupSettings").Expanded = true;
						Ui.Type(Ui.Find<WinfraTextEditor>(page, "tbBackupDirectory"), folder);
						Ui.Type(Ui.Find<WinfraNumericEditor>(page, "numBackupVersionsToKeep"), "2");
						// Typing writes the settings; Reload shows they were saved and not only
						// held in memory.
						UserSettings.Default.Reload();
						Assert.Equal(new object[] { folder, 2 }, new object[] { UserSettings.Default.BackupDirectory, UserSettings.Default.BackupVersionsToKeep });

						Button backupNow = Ui.Find<Button>(page, "btnBackupNow");
						// Three backups with two versions to keep must leave exactly two copies.
						// The short pauses stop the copies from being made at the same instant.
						for (int i = 0; i < 3; i++)
						{
							Ui.Click(backupNow);
							System.Threading.Thread.Sleep(20);
						}
						string[] copies = System.IO.Directory.GetFiles(folder);
						Assert.Equal(2, copies.Length);
						// A copy is the same size as the database file.
						Assert.Equal(new System.IO.FileInfo(db.Path).Length, new System.IO.FileInfo(copies[0]).Length);
						// With online backup on, the newest copy also goes to the cloud backup stand-in's folder.
						Assert.True(System.IO.File.Exists(System.IO.Path.Combine(CloudBackup.CloudBackupClient.ConfiguredFolder, System.IO.Path.GetFileName(copies.Max()))));
					});
				}
			}
			finally
			{
				UserSettings.Default.BackupDirectory = savedFolder;
				UserSettings.Default.BackupVersionsToKeep = savedVersions;
				UserSettings.Default.Save();
				if (System.IO.Directory.Exists(folder))
					System.IO.Directory.Delete(folder, true);
			}
		}
	}
}
