/*
 * Tests the database-selection window on its own. Open builds the view in a window through the
 * bootstrapper and returns its control, and each test shows that window modally while Ui.Drive
 * callbacks act on it. OK is disabled until a group is opened, and the two groups exclude each
 * other. With a path, OK raises DatabaseLocated with the path and the create flag; with no path it
 * shows a message and leaves the window open.
 */
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.UI;
using Infragistics.Win.Misc;
using Xunit;

namespace Enterprise.Tests
{
	public class SelectDatabaseTests
	{
		private static SelectDatabaseControl Open(out Form window)
		{
			ISelectDatabaseView view;
			window = (Form)new BootStrapper(new string[0], typeof(BootStrapper).Assembly).CreateViewInWindow(out view);
			return (SelectDatabaseControl)view;
		}

		[Fact]
		public void OkHandsOnThePathAndWhetherToCreate()
		{
			Form window;
			SelectDatabaseControl control = Open(out window);
			DatabaseLocatedEventArgs located = null;
			control.Controller.DatabaseLocated += (s, e) => located = e;
			var create = Ui.Find<UltraExpandableGroupBox>(control, "groupCreateNewDb");
			var existing = Ui.Find<UltraExpandableGroupBox>(control, "groupUseExistingDb");
			var ok = Ui.Find<Control>(control, "btnOk");
			DialogResult result = DialogResult.None;
			// The dialog result is captured in the lambda so it can be checked after the window
			// closes.
			Ui.Drive(() => result = window.ShowDialog(),
				() => { Assert.False(ok.Enabled); existing.Expanded = true; },
				() => { Assert.True(ok.Enabled); create.Expanded = true; },
				() => { Assert.False(existing.Expanded); control.CreatePath = "/tmp/new.db"; ((Button)ok).PerformClick(); });
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("/tmp/new.db", located.DatabasePath);
			Assert.True(control.Controller.CreateDatabase);
		}

		[Fact]
		public void AnEmptyPathIsRefusedAndTheWindowStays()
		{
			Form window;
			SelectDatabaseControl control = Open(out window);
			bool located = false;
			control.Controller.DatabaseLocated += (s, e) => located = true;
			var ok = (Button)Ui.Find<Control>(control, "btnOk");
			string message = null;
			Ui.Drive(() => window.ShowDialog(),
				() => Ui.Find<UltraExpandableGroupBox>(control, "groupUseExistingDb").Expanded = true,
				() => ok.BeginInvoke((MethodInvoker)ok.PerformClick),
				() => message = Ui.CloseMessageBox(),
				() => { Assert.True(window.Visible); window.Close(); });
			Assert.Equal(Alrato.Ff.Localization.Dialogs.ChooseDatabaseNoPath, message);
			Assert.False(located);
		}
	}
}
