// Stand-in for the online (cloud) backup service: it makes no connection; an uploaded backup is stored in the
// folder the app setting "CloudBackupFolder" names (this machine's temp folder by default).
using System.Configuration;
using System.IO;

namespace CloudBackup
{
	public class CloudBackupClient
	{
		private readonly string folder;

		public CloudBackupClient(string folder)
		{
			this.folder = folder;
		}

		public static string ConfiguredFolder
		{
			get { return ConfigurationManager.AppSettings["CloudBackupFolder"] ?? Path.Combine(Path.GetTempPath(), "cloud-backup"); }
		}

		/// <summary>Stores a copy of the file; returns where it is kept.</summary>
		public string Upload(string file)
		{
			Directory.CreateDirectory(folder);
			string target = Path.Combine(folder, Path.GetFileName(file));
			File.Copy(file, target, true);
			return target;
		}
	}
}
