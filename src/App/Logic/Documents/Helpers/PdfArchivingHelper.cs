using System;
using System.IO;
using System.Linq;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Documents.Helpers
{
	/// <summary>
	/// Keeps a copy of a document's PDF in the PDF backup folder of the user settings.
	/// </summary>
	public static class PdfArchivingHelper
	{
		/// <summary>With <see cref="UserSettings.SavePDFs"/>, writes the PDF as "&lt;document&gt;.pdf" into the folder
		/// (a relative folder lies in the user's documents).</summary>
		public static void BackupPdfIfEnabled(Document document, byte[] pdf)
		{
			if (!UserSettings.Default.SavePDFs || pdf == null || pdf.Length == 0)
				return;
			string folder = UserSettings.Default.PdfBackupDirectory;
			if (!Path.IsPathRooted(folder))
				folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), folder);
			Directory.CreateDirectory(folder);
			string name = new string(document.ToString().Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
			File.WriteAllBytes(Path.Combine(folder, name + ".pdf"), pdf);
		}
	}
}
