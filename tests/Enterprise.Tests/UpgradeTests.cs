/*
 * Tests the upgrade that runs when a database marked with an older version is opened. Each test
 * builds data in a TestDatabase and then calls MarkVersion to close the session and record an
 * older version, optionally after running raw SQL. Open then reconnects through
 * SqliteDataConnection, answers the backup question, and returns a new session in which the
 * upgraded objects are checked. The cases are a 5.7.5 database upgraded twice, an upgrade that
 * fails and must leave the file byte-for-byte unchanged, and a 5.3 database that must also receive
 * the steps of the versions in between.
 */
using System;
using System.IO;
using System.Linq;
using Alrato.Ff.Core;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using DataObjects.NET;
using Mono.Data.Sqlite;
using Xunit;

namespace Enterprise.Tests
{
	public class UpgradeTests
	{
		/// <summary>
		/// Runs the query text in the session and casts every result to T. The tests then count the
		/// array or pick from it.
		/// </summary>
		private static T[] Select<T>(Session s, string query)
		{
			return s.CreateQuery(query).Execute().Cast<T>().ToArray();
		}

		/// <summary>Closes the test database's session, runs the SQL and writes the version as the latest one.</summary>
		private static void MarkVersion(TestDatabase db, string version, string sql = null)
		{
			// The session is disposed and pooled connections are cleared, so no earlier connection
			// holds the file while the raw SQL changes it.
			db.Session.Dispose();
			SqliteConnection.ClearAllPools();
			using (var connection = new SqliteConnection("Data Source=" + db.Path + ";Version=3"))
			using (var command = connection.CreateCommand())
			{
				connection.Open();
				if (sql != null)
				{
					command.CommandText = sql;
					command.ExecuteNonQuery();
				}
				// The version and date are passed as parameters rather than written into the SQL
				// text.
				command.CommandText = "INSERT INTO \"VERSIONS\" (\"Version\", \"Date\") VALUES (@version, @date)";
				command.Parameters.Add(new SqliteParameter("@version", version));
				command.Parameters.Add(new SqliteParameter("@date", "2015-01-01 00:00:00"));
				command.ExecuteNonQuery();
			}
			// Pools are cleared again, so the next Open does not reuse this raw connection.
			SqliteConnection.ClearAllPools();
		}

		/// <summary>Opens the file as the program does, answering the backup question.</summary>
		private static Session Open(TestDatabase db, bool backUp, Action asked = null)
		{
			db.Connection = new SqliteDataConnection(db.Path, null);
			// The callback records that the question was asked and then answers with backUp. True
			// asks for a backup file beside the database.
			db.Connection.AskUserToBackupDBBeforeUpgrade = c => { if (asked != null) asked(); return backUp; };
			db.Connection.Open();
			// The session is stored on db, so TestDatabase.Dispose closes the latest session.
			return db.Session = db.Connection.Domain.CreateSession();
		}

		private static void DeleteBackups(TestDatabase db)
		{
			// Backups are matched by name beside the database. For example, enterprise-test-x.db
			// matches enterprise-test-x.db.anything.bak.
			foreach (string file in Directory.GetFiles(Path.GetDirectoryName(db.Path), Path.GetFileName(db.Path) + ".*.bak"))
				File.Delete(file);
		}

		[Fact]
		public void A575DatabaseOpensUpgradedAndAnotherUpgradeAddsNothingTwice()
		{
			using (var db = new TestDatabase())
			{
				// A database of this program, taken back to what version 5.7.5 had.
				Session s = db.Session;
				CreationService create = s.GetService<CreationService>();
				CompanyProfile cp = create.CompanyProfile("Firma AB", s.GetService<LookupService>().Country("se"));
				Customer customer = create.Customer(cp, "Kund");
				EmailAddress email = s.CreateObject<EmailAddress>();
				email.Name = Strings.DefaultEmailAddressName;
				customer.EmailAddresses.Add(email);
				s.CreateObject<Payment>(cp, customer, DateTime.Today, 100M);
				CancellationNote note = s.CreateObject<CancellationNote>(cp, cp.CancellationNoteOptions.NumberSeries);
				note.DocumentLayout = cp.DocumentLayouts[0];
				// Options are nulled and collections cleared so the upgrade must create them
				// again, and the assertions below can see that it did.
				cp.CancellationNoteOptions = customer.CancellationNoteOptions = null;
				cp.PaymentOptions = customer.PaymentOptions = null;
				cp.CancellationNoteLayouts.Clear();
				cp.PaymentLayouts.Clear();
				cp.ROTPercentages.Clear();
				cp.RUTPercentages.Clear();
				cp.ReminderTerms.Clear();
				// These values are set to ones the upgrade must replace: the send method becomes
				// "[Print]", and the "?" names become the four VAT group names.
				cp.DocumentOptions.PreferredSendMethod = "[Email]";
				foreach (VatGroup group in cp.Country.VatGroups)
					group.Name = "?";
				// An invoice closed together with a correction whose outstanding amounts do not sum to zero.
				Invoice invoice = s.CreateObject<Invoice>(cp, null);
				invoice.Customer = customer;
				ClosingEntry closing = s.CreateObject<ClosingEntry>();
				invoice.SetProperty("ClosingEntry", closing);
				invoice.SetProperty("AccountStatus", AccountStatus.Closed);
				// The fifth decimal lets the test check rounding. 1000.00004 is kept as 1000, and
				// against the correction of 999.9 the difference left is 0.1.
				closing.Close(invoice, 1000.00004M);
				create.Correction(customer, 999.9M).SetClosingItem(invoice);
				MarkVersion(db, "5.7.5");

				bool asked = false;
				// False declines the backup, so the assertion below expects no .bak file. The
				// asked flag proves the question was still put.
				s = Open(db, false, () => asked = true);
				Assert.True(asked);
				Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(db.Path), Path.GetFileName(db.Path) + ".*.bak"));
				Assert.Equal(DataConnectionBase.CurrentVersion, db.Connection.GetDatabaseVersion());
				cp = s.GetService<OnlineService>().GetCompanyProfiles().Single();
				customer = s.GetService<LookupService>().Customers(cp).Cast<Customer>().Single();
				Assert.Equal(0.3M, cp.ROTPercentages.Single().Rate);
				Assert.Equal(0.5M, cp.RUTPercentages.Single().Rate);
				// Ordinal sorting makes the expected order independent of the current culture.
				Assert.Equal(new[] { "12 procent", "25 procent", "6 procent", "Momsfri" }, cp.Country.VatGroups.Select(g => g.Name).OrderBy(n => n, StringComparer.Ordinal));
				Assert.Equal("[Print]", cp.DocumentOptions.PreferredSendMethod);
				Assert.Same(cp.DefaultReminderTerms, cp.ReminderTerms.Single());
				// The default email address name has been replaced by the customer's name.
				Assert.Equal("Kund", customer.EmailAddresses.Single().Name);

				// The recreated cancellation note options use the company's invoice number series.
				Assert.Same(s.GetService<LookupService>().NumberSeries(cp, NumberSeriesType.Invoice), cp.CancellationNoteOptions.NumberSeries);
				Assert.Same(cp.CancellationNoteOptions, customer.CancellationNoteOptions.Parent);
				Assert.Equal(Strings.cancellationNoteTitle1, customer.CancellationNoteOptions.CancellationNoteTitle);
				CancellationNote upgradedNote = Select<CancellationNote>(s, "Select CancellationNote").Single();
				Assert.Same(cp.CancellationNoteOptions.Layout, upgradedNote.DocumentLayout);
				Assert.Same(cp.CancellationNoteLayouts.Single(), upgradedNote.DocumentLayout);
				Assert.Same(cp.PaymentOptions, customer.PaymentOptions.Parent);
				Assert.Same(cp.PaymentLayouts.Single(), cp.PaymentOptions.Layout);
				Assert.Equal("DEF", cp.PaymentOptions.Layout.Template);
				Assert.Same(cp.PaymentOptions.Layout, Select<Payment>(s, "Select Payment").Single().PaymentReceipt.DocumentLayout);

				// The correction closes the difference of 0.1, and the amounts are kept to four decimals.
				closing = Select<ClosingEntry>(s, "Select ClosingEntry").Single();
				// The upgrade adds a correction of -0.1, so the closed amounts 1000, -999.9 and
				// -0.1 sum to zero.
				Assert.Equal(new[] { 1000M, -999.9M, -0.1M }, closing.ClosedEntries.Select(e => e.OutstandingAmount));
				Correction correction = Select<Correction>(s, "Select Correction").Single(c => c.Amount == -0.1M);
				Assert.Equal(AccountStatus.Closed, correction.AccountStatus);
				// The two transfers of the new correction are sorted so their order does not
				// matter.
				Assert.Equal(new[] { -0.1M, 0.1M }, Select<AccountTransfer>(s, "Select AccountTransfer").Select(t => t.Amount).OrderBy(a => a));

				// Row counts of everything the upgrade creates are taken before the upgrade steps
				// run a second time.
				int[] counts = { Select<DataObject>(s, "Select ROTPercentage").Length, Select<DataObject>(s, "Select CancellationNoteOptions").Length,
					Select<DataObject>(s, "Select PaymentOptions").Length, Select<DataObject>(s, "Select DocumentLayout").Length,
					Select<DataObject>(s, "Select EmailTemplate").Length, Select<DataObject>(s, "Select PaymentReceipt").Length,
					Select<DataObject>(s, "Select AccountTransfer").Length, cp.ReminderTerms.Count };
				// Marking 5.7.5 again makes the next Open repeat the same steps on data that is
				// already upgraded. Equal counts show that no step adds a second copy.
				MarkVersion(db, "5.7.5");
				s = Open(db, false);
				cp = s.GetService<OnlineService>().GetCompanyProfiles().Single();
				Assert.Equal(counts, new[] { Select<DataObject>(s, "Select ROTPercentage").Length, Select<DataObject>(s, "Select CancellationNoteOptions").Length,
					Select<DataObject>(s, "Select PaymentOptions").Length, Select<DataObject>(s, "Select DocumentLayout").Length,
					Select<DataObject>(s, "Select EmailTemplate").Length, Select<DataObject>(s, "Select PaymentReceipt").Length,
					Select<DataObject>(s, "Select AccountTransfer").Length, cp.ReminderTerms.Count });
				Assert.Equal(DataConnectionBase.CurrentVersion, db.Connection.GetDatabaseVersion());
			}
		}

		[Fact]
		public void AFailingStepLeavesTheDatabaseAsItWasBeforeTheUpgrade()
		{
			using (var db = new TestDatabase())
			{
				try
				{
					Session s = db.Session;
					CreationService create = s.GetService<CreationService>();
					Country sweden = s.GetService<LookupService>().Country("se");
					create.CompanyProfile("Firma AB", sweden);
					// The new layouts are based on the first layout of each profile, so a profile without one fails.
					create.CompanyProfile("Utan layout", sweden).DocumentLayouts.Clear();
					// At 5.7.5, the next Open runs the upgrade over the profile that has no
					// layout.
					MarkVersion(db, "5.7.5");
					// The file is read after MarkVersion has closed every connection, so these
					// bytes are the state before the upgrade.
					byte[] before = File.ReadAllBytes(db.Path);

					// True asks for a backup, so a backup is made before the failing step, and
					// finally must delete it.
					Assert.ThrowsAny<Exception>(() => Open(db, true));
					// Identical bytes show that every change the upgrade made before failing was
					// undone.
					Assert.Equal(before, File.ReadAllBytes(db.Path));
					Assert.Null(db.Connection.Domain);
					// The recorded version stays 5.7.5, so the next open attempts the upgrade
					// again.
					Assert.Equal(new Version(5, 7, 5), db.Connection.GetDatabaseVersion());
				}
				finally
				{
					DeleteBackups(db);
				}
			}
		}

		[Fact]
		public void A53DatabaseAlsoGetsTheStepsOfTheVersionsBetween()
		{
			using (var db = new TestDatabase())
			{
				// Starting with an empty array lets finally run safely when setup fails before the
				// paths are known.
				string[] files = new string[0];
				try
				{
					Session s = db.Session;
					CreationService create = s.GetService<CreationService>();
					CompanyProfile cp = create.CompanyProfile("Firma AB", s.GetService<LookupService>().Country("se"));
					long quote = s.CreateObject<Quote>(cp, null).ID;
					long reminder = s.CreateObject<ReminderTerms>(cp, "Påminnelse").ID;
					long code = create.VatCode(cp.Country, "Special", 0.1M, null).ID;
					// The SQL clears the payment terms of every quote, so the steps of the
					// versions in between must give the quote terms again.
					MarkVersion(db, "5.3", "UPDATE \"Quote\" SET \"PaymentTerms\" = NULL");
					// Saved terms that cannot be written back are moved beside a file of the same name from an earlier upgrade.
					string name = "DeliveryTerms_" + Guid.NewGuid().ToString("N") + "_sv.txt";
					string saved = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Galsarix\UpgradeDeliveryTerms")).FullName;
					// The first file is an earlier saved file and the second is the name for a
					// clash. The third is the upgrade's temp file, whose content must be moved
					// into the second.
					files = new[] { Path.Combine(saved, name), Path.Combine(saved, Path.GetFileNameWithoutExtension(name) + " (2).txt"),
						Path.Combine(Directory.CreateDirectory(Path.Combine(db.Connection.TempFolder, "upgrade")).FullName, name) };
					File.WriteAllText(files[2], "new");
					File.WriteAllText(files[0], "old");

					s = Open(db, true);
					// The earlier file keeps "old", and the moved content "new" lands under the "
					// (2)" name.
					Assert.Equal(new[] { "old", "new" }, files.Take(2).Select(File.ReadAllText));
					cp = s.GetService<OnlineService>().GetCompanyProfiles().Single();
					PaymentTerms terms = Select<Quote>(s, "Select Quote Where {ID} = " + quote).Single().PaymentTerms;
					// The quote's new terms are a snapshot that points back to the company's
					// invoice payment terms.
					Assert.True(terms.IsSnapshot);
					Assert.Same(cp.InvoiceOptions.PaymentTerms, terms.Original);
					Assert.Same(cp.EmailTemplates[0], Select<ReminderTerms>(s, "Select ReminderTerms Where {ID} = " + reminder).Single().EmailTemplate);
					Assert.Equal("Special", Select<VatCode>(s, "Select VatCode Where {ID} = " + code).Single().Label);
					Assert.Equal("CLN", cp.DocumentLayouts[0].Template);
					Assert.Equal(DataConnectionBase.CurrentVersion, db.Connection.GetDatabaseVersion());
				}
				finally
				{
					// The backups and any of the three files that still exist are deleted, whether
					// or not the test passed.
					DeleteBackups(db);
					foreach (string file in files.Where(File.Exists))
						File.Delete(file);
				}
			}
		}
	}
}
