/*
 * Drives the application's start through its database selection window. Each step passed to
 * Ui.Drive runs against the window then on top: locate a file that is not a database, read the
 * refusal, then create a new database. A second start checks that the remembered database opens
 * without the selection window.
 */
using System.IO;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.UI;
using Infragistics.Win.Misc;
using Xunit;

namespace Enterprise.Tests
{
	public class OpenDatabaseTests
	{
		[Fact]
		public void AnEmptyFileIsRefusedThenTheNewOneIsOpenedAndRemembered()
		{
			// GetTempFileName creates an empty file for the locate step to refuse, while the new
			// path names a file that does not exist yet.
			string notADatabase = Path.GetTempFileName();
			string path = Path.Combine(Path.GetTempPath(), "enterprise-open-" + System.Guid.NewGuid().ToString("N") + ".db");
			UserSettings.Default.DatabasePath = "";
			string message = null;
			bool windowAgain = false;
			Ui.Drive(() => new BootStrapper(new string[0], typeof(BootStrapper).Assembly).Run(),
				() => Choose(Ui.TopForm(), "groupUseExistingDb", notADatabase),
				() => message = Ui.CloseMessageBox(),
				() => { windowAgain = Ui.TopForm().Controls[0] is SelectDatabaseControl; Choose(Ui.TopForm(), "groupCreateNewDb", path); },
				() => Ui.TopForm().Close());
			Assert.Contains(notADatabase, message);
			Assert.True(windowAgain);
			Assert.True(File.Exists(path));
			Assert.Equal(path, UserSettings.Default.DatabasePath);

			// The next start opens it without asking and goes on to the registration, which is cancelled.
			string next = null;
			Ui.Drive(() => new BootStrapper(new string[0], typeof(BootStrapper).Assembly).Run(),
				() => { next = Ui.TopForm().GetType().Name; Ui.TopForm().Close(); });
			Assert.Equal("RegistrationWizard", next);
			Assert.Equal(path, Context.Current.Connection.GetDbPath());
		}

		private static void Choose(Form window, string group, string path)
		{
			var control = (SelectDatabaseControl)window.Controls[0];
			Ui.Find<UltraExpandableGroupBox>(control, group).Expanded = true;
			// The control either locates or creates depending on which group is open, so the path
			// goes to the matching field.
			if (control.IsLocatingDatabase)
				control.LocatePath = path;
			else
				control.CreatePath = path;
			var ok = Ui.Find<Button>(control, "btnOk");
			// BeginInvoke posts the click to the message loop, so this step returns before the
			// click's work, such as showing a message box, runs.
			ok.BeginInvoke((MethodInvoker)ok.PerformClick);
		}
	}
}
