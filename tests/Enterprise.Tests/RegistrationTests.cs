/*
 * Registers a new database through the start-up wizard and checks the company profile the wizard
 * creates. StartAndRegister points the settings at the database and runs the bootstrapper. Each
 * callback then answers the next window in turn: a malformed e-mail, then a valid one, a wrong
 * password, the password read from the controller's mailbox file, and finally closing the main
 * window that opens. RegisteredDatabase first creates the database file and then runs that
 * sequence.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Registration;
using Alrato.Ff.App.UI;
using Alrato.Ff.App.UI.Registration;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Xunit;

namespace Enterprise.Tests
{
	public class RegistrationTests
	{
		/// <summary>Starts the program on a new database and registers it, with a malformed e-mail and a wrong password on the way.</summary>
		public static void StartAndRegister(string path, string email)
		{
			UserSettings.Default.DatabasePath = path;
			// The test below asserts that this setting ends up holding the new profile's ID, so it
			// starts at 0.
			UserSettings.Default.DefaultCompanyProfile = 0;
			// Step2 stays false after the malformed address and turns true after the valid one, so
			// the wizard only reaches the password step on a valid e-mail.
			Ui.Drive(() => new BootStrapper(new string[0], typeof(BootStrapper).Assembly).Run(),
				() => Next(),
				() => { Login().Email = "someone.example.com"; Next(); },
				() => Assert.Equal(Alrato.Ff.Localization.Dialogs.InvalidEmail, Ui.CloseMessageBox()),
				() => { Assert.False(Login().Step2); Login().Email = email; Next(); },
				() => { Assert.True(Login().Step2); Login().Password = "wrong"; Next(); },
				() => Assert.Equal(Alrato.Ff.Localization.Dialogs.WrongPassword, Ui.CloseMessageBox()),
				() => { Login().Password = File.ReadAllText(Path.Combine(RegistrationController.Mailbox, email + ".txt")); Next(); },
				() => { Assert.IsType<ShellForm>(Ui.TopForm()); Ui.TopForm().Close(); });
		}

		/// <summary>A new database registered through the wizard; the user settings name it.</summary>
		public static string RegisteredDatabase()
		{
			string path = Path.Combine(Path.GetTempPath(), "enterprise-reg-" + System.Guid.NewGuid().ToString("N") + ".db");
			// Opening a connection on the new path creates the empty database file before the
			// wizard starts.
			new Alrato.Ff.Core.SqliteDataConnection(path, null).Open();
			StartAndRegister(path, "anna@example.com");
			return path;
		}

		private static IUserAccountLoginView Login()
		{
			return Ui.FindOf<UserAccountLoginControl>(Ui.TopForm());
		}

		private static void Next()
		{
			// The click is posted with BeginInvoke, so this callback returns before any message
			// box the click raises; the next callback then closes that box.
			Button next = Ui.TopForm().AcceptButton as Button;
			next.BeginInvoke((MethodInvoker)next.PerformClick);
		}

		[Fact]
		public void TheWizardOnANewDatabaseCreatesTheCompanyProfile()
		{
			RegisteredDatabase();

			// A separate connection reads what the wizard stored, rather than objects still held
			// by the UI.
			var connection = new Alrato.Ff.Core.SqliteDataConnection(UserSettings.Default.DatabasePath, null);
			connection.Open();
			CompanyProfile[] profiles = connection.Domain.CreateSession().GetService<OnlineService>().GetCompanyProfiles().ToArray();
			CompanyProfile cp = Assert.Single(profiles);
			Assert.Equal(cp.ID, UserSettings.Default.DefaultCompanyProfile);
			Assert.Equal("se", cp.Country.Code);
			Assert.Equal("SEK", cp.SalesDocumentOptions.Currency.Code);
			Assert.NotNull(cp.SalesDocumentOptions.VatZone);
			// Rates are fractions: the first ROT rate is 0.3 and the first RUT rate is 0.5.
			Assert.Equal(0.3M, cp.ROTPercentages[0].Rate);
			Assert.Equal(0.5M, cp.RUTPercentages[0].Rate);
			Assert.NotNull(cp.InvoiceOptions.PaymentTerms);
			Assert.NotEmpty(cp.ReminderTerms);
			Assert.NotEmpty(cp.DocumentLayouts);
			Assert.NotEmpty(cp.EmailTemplates);
			Assert.NotNull(cp.QuoteOptions.NumberSeries);
			Assert.NotNull(cp.SalesOrderOptions.NumberSeries);
			Assert.NotNull(cp.PaymentOptions);
			Assert.NotNull(cp.CancellationNoteOptions);
		}
	}
}
