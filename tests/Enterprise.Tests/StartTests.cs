/*
 * Tests program start-up and the single-instance lock file. The first test calls the non-public
 * Program.Main by reflection, with no database path and no language set. It then checks which
 * window appears first and that Swedish text is in use. The second test writes another live
 * process's ID into the lock file and checks that SingleApplication.Run throws until that process
 * has exited.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.BusinessRules.General;
using PerpetuumSoft.Framework.Localization;
using Xunit;

namespace Enterprise.Tests
{
	public class StartTests
	{
		// The tests keep their own lock, so a program running beside them does not count as the first instance.
		static StartTests()
		{
			SingleApplication.LockFile = Path.Combine(Path.GetTempPath(), "enterprise-tests.lock");
		}

		[Fact]
		public void StartSetsSwedishAndShowsDatabaseWindow()
		{
			// Removing the lock first makes Main run as the first instance, even when an earlier
			// run left the file behind.
			File.Delete(SingleApplication.LockFile);
			Language.CurrentLanguage = null;
			// An empty path means no database is known, so start-up has to ask for one.
			UserSettings.Default.DatabasePath = "";
			MethodInfo main = typeof(BootStrapper).Assembly.GetType("Alrato.Ff.App.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			string shown = null;
			Ui.Drive(() => main.Invoke(null, new object[] { new string[0] }),
				() => { shown = Ui.TopForm().Controls[0].GetType().Name; Ui.TopForm().Close(); });
			Assert.Equal("SelectDatabaseControl", shown);
			Assert.Equal("Sida", Language.CurrentLanguage.GetText("Page"));
		}

		[Fact]
		public void SecondInstanceIsRefusedWhileTheFirstRuns()
		{
			// The sleep process is a live process whose ID goes into the lock file.
			using (Process first = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
			{
				File.WriteAllText(SingleApplication.LockFile, first.Id.ToString());
				Assert.Throws<InvalidOperationException>(() => SingleApplication.Run());
				// The process is killed and awaited so it has surely exited before Run is tried
				// again.
				first.Kill();
				first.WaitForExit();
			}
			// Once the recorded process has exited, Run succeeds and writes the current process's
			// ID into the lock file.
			SingleApplication.Run();
			Assert.Equal(Process.GetCurrentProcess().Id.ToString(), File.ReadAllText(SingleApplication.LockFile));
		}
	}
}
