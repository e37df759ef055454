/*
 * Tests that start the program on a registered database and check what its main window shows and
 * what it stores. InShell runs the bootstrapper through Ui.Drive, gives each step the open
 * ShellForm, then closes that form so Run returns, and asserts that ShellShown fired. Tests that
 * check stored values open the file again through a new SqliteDataConnection after the shell has
 * closed. They therefore read what was written to disk, not what the program's session still
 * holds. Each test first calls RegistrationTests.RegisteredDatabase and then reads the database
 * path and company profile from UserSettings.Default.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.App.UI;
using Alrato.Ff.App.UI.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;
using Xunit;

namespace Enterprise.Tests
{
	public class ShellTests
	{
		/// <summary>Starts the program on the registered database and runs the steps in its main window.</summary>
		private static void InShell(params Action<ShellForm>[] steps)
		{
			// An empty argument array starts the program as it starts with no command-line
			// arguments.
			var bootStrapper = new BootStrapper(new string[0], typeof(BootStrapper).Assembly);
			bool shown = false;
			// The flag lets the assertion after the run fail when the run ended without the main
			// window ever being shown.
			bootStrapper.ShellShown += delegate { shown = true; };
			// Each step looks up the ShellForm at its own tick, because the form exists only once
			// Run has started its message loop. The appended last step closes the form so Run can
			// return.
			Ui.Drive(() => bootStrapper.Run(),
				steps.Select(step => (Action)(() => step((ShellForm)Application.OpenForms.Cast<Form>().First(f => f is ShellForm))))
					.Concat(new Action[] { () => Application.OpenForms.Cast<Form>().First(f => f is ShellForm).Close() }).ToArray());
			Assert.True(shown);
		}

		[Fact]
		public void ARegisteredDatabaseStartsStraightIntoTheMainWindow()
		{
			RegistrationTests.RegisteredDatabase();
			// The profile ID is read before start-up, because start-up may rewrite this setting.
			long profile = UserSettings.Default.DefaultCompanyProfile;
			InShell(shell => Assert.Equal(profile, Context.Current.CompanyProfile.ID));
		}

		[Fact]
		public void ADatabaseOpenedWithASettingThatNamesNoCompanyOfItStartsWithItsOwnCompany()
		{
			RegistrationTests.RegisteredDatabase();
			long profile = UserSettings.Default.DefaultCompanyProfile;
			// Adding 100 names a profile ID that the database does not have. For example, a
			// registered ID of 5 becomes 105.
			UserSettings.Default.DefaultCompanyProfile = profile + 100;
			InShell(shell => Assert.Equal(profile, Context.Current.CompanyProfile.ID));
			// Start-up has written the real profile's ID back into the setting. The Assert.Single
			// below checks that start-up did not create a second profile to match the wrong ID.
			Assert.Equal(profile, UserSettings.Default.DefaultCompanyProfile);
			var reopened = new Alrato.Ff.Core.SqliteDataConnection(UserSettings.Default.DatabasePath, null);
			reopened.Open();
			using (var session = reopened.Domain.CreateSession())
				Assert.Single(session.GetService<OnlineService>().GetCompanyProfiles());
		}

		[Fact]
		public void ALegalInformationEditIsStoredAndRaisesTheRotEvent()
		{
			RegistrationTests.RegisteredDatabase();
			int rotChanges = 0;
			EventHandler handler = (s, e) => rotChanges++;
			// The event is static, so the handler is removed in finally. Without that, a failing
			// step would leave the counter attached for later tests.
			ItemsController.RotFradragChanged += handler;
			try
			{
				InShell(shell =>
				{
					shell.ShowSettings();
					Control page = shell.Settings.ShowPage(Dialogs.LegalCompanyInformation);
					Ui.Type(Ui.Find<WinfraTextEditor>(page, "tbCompanyRegisterName"), "Anna Bygg AB");
					var rot = Ui.Find<WinfraCheckEditor>(page, "chkActivateRotFradrag");
					// Ui.Click calls the protected OnClick by reflection, so the check box toggles
					// as it does for a user's click.
					Ui.Click(rot);
				});
			}
			finally
			{
				ItemsController.RotFradragChanged -= handler;
			}
			// The count must be exactly one over the whole run, so the company name edit did not
			// raise the event.
			Assert.Equal(1, rotChanges);
			// The file is opened again after the shell has closed, so both values must have been
			// stored, not only held in memory.
			var reopened = new Alrato.Ff.Core.SqliteDataConnection(UserSettings.Default.DatabasePath, null);
			reopened.Open();
			using (var session = reopened.Domain.CreateSession())
			{
				CompanyProfile cp = session.GetService<OnlineService>().GetCompanyProfiles().Single();
				Assert.Equal("Anna Bygg AB", cp.CompanyRegisterName);
				Assert.True(cp.ActivateRotFradrag);
			}
		}

		[Fact]
		public void TheLicencePageShowsTheLicenceAndRenewingIsRefused()
		{
			RegistrationTests.RegisteredDatabase();
			string message = null;
			InShell(shell =>
				{
					CompanyProfile cp = Context.Current.CompanyProfile;
					// The license is created in a nested transaction of the shell's own session,
					// so the licence page sees it when it opens.
					Context.Current.Session.ExecTransactionally(DataObjects.NET.TransactionMode.Nested, delegate
					{
						License license = Context.Current.Session.CreateObject<License>();
						license.Key = "ABCD-1234";
						cp.CurrentLicense = license;
						cp.LicenseExpires = new DateTime(2027, 6, 30);
					});
					shell.ShowSettings();
					Control page = shell.Settings.ShowPage(Dialogs.LicenseInformation);
					Assert.Equal("ABCD-1234", Ui.Find<Label>(page, "lblKey").Text);
					Assert.Equal(new DateTime(2027, 6, 30).ToShortDateString(), Ui.Find<Label>(page, "lblExpires").Text);
					Button renew = Ui.Find<Button>(page, "btnRenew");
					// BeginInvoke posts the click so this step returns at once. If the click opens
					// a modal window, a direct PerformClick would block the timer tick, and the
					// next steps could never run.
					renew.BeginInvoke((MethodInvoker)renew.PerformClick);
				},
				shell => { Form wizard = Ui.TopForm(); Ui.Find<TextBox>(wizard, "tbKey").Text = "NEW-KEY"; Ui.Find<Button>(wizard, "btnOk").PerformClick(); },
				shell => message = Ui.CloseMessageBox());
			// Only the first ten characters of LicenseRefused are compared, so the shown message
			// may differ after them.
			Assert.StartsWith(Dialogs.LicenseRefused.Substring(0, 10), message);
			// After the refusal, the company still holds the key it had before.
			Assert.Equal("ABCD-1234", Context.Current.CompanyProfile.CurrentLicense.Key);
		}
	}
}
