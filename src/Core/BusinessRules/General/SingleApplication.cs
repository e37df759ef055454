using System;
using System.Diagnostics;
using System.IO;

namespace Alrato.Ff.BusinessRules.General
{
	/// <summary>
	/// Lets only one instance of the program run: the running instance keeps its process id in a lock file.
	/// </summary>
	public static class SingleApplication
	{
		public static string LockFile = Path.Combine(Path.GetTempPath(), "Alrato.Ff.App.lock");

		/// <summary>
		/// Takes the lock, or throws when another running process holds it.
		/// </summary>
		public static void Run()
		{
			Process current = Process.GetCurrentProcess();
			if (File.Exists(LockFile))
			{
				int pid;
				if (int.TryParse(File.ReadAllText(LockFile).Trim(), out pid) && pid != current.Id && IsRunningSince(pid, File.GetLastWriteTime(LockFile)))
					throw new InvalidOperationException(Alrato.Ff.Localization.Dialogs.ApplicationAlreadyRunning);
			}
			File.WriteAllText(LockFile, current.Id.ToString());
		}

		// A process id from a lock file counts only while the process that wrote it still runs.
		private static bool IsRunningSince(int pid, DateTime lockWritten)
		{
			try
			{
				Process p = Process.GetProcessById(pid);
				return !p.HasExited && p.StartTime <= lockWritten.AddSeconds(1);
			}
			catch (ArgumentException)
			{
				return false;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
		}
	}
}
