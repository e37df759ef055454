using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The files attached to a document: the files in its own folder (named like the document) under the
	/// attachments folder of the user settings.
	/// </summary>
	public class DocumentAttachmentsController : ControlControllerBase
	{
		private Document selectedDocument;

		public DocumentAttachmentsController(IDocumentAttachmentsView view)
			: base(view)
		{
		}

		public new IDocumentAttachmentsView View
		{
			get { return (IDocumentAttachmentsView)base.View; }
		}

		/// <summary>Raised after a file was attached to a document.</summary>
		public static event EventHandler AttachmentsChanged;

		public Document SelectedDocument
		{
			get { return selectedDocument; }
			set
			{
				selectedDocument = value;
				View.CanAdd = value != null && !value.IsLocked;
				ShowFiles();
			}
		}

		/// <summary>The folder of the document's attachments; a relative attachments folder lies in the user's documents.</summary>
		public static string GetFolder(Document document)
		{
			string root = UserSettings.Default.AttachmentsDirectory;
			if (!Path.IsPathRooted(root))
				root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), root);
			string name = new string(document.ToString().Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
			return Path.Combine(root, name);
		}

		/// <summary>Copies the file into the document's folder.</summary>
		public void AddFile(string path)
		{
			if (selectedDocument == null || selectedDocument.IsLocked)
				return;
			string folder = GetFolder(selectedDocument);
			Directory.CreateDirectory(folder);
			File.Copy(path, Path.Combine(folder, Path.GetFileName(path)), true);
			ShowFiles();
			if (AttachmentsChanged != null)
				AttachmentsChanged(this, EventArgs.Empty);
		}

		private void ShowFiles()
		{
			string folder = selectedDocument != null ? GetFolder(selectedDocument) : null;
			View.ShowFiles(folder != null && Directory.Exists(folder)
				? Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToList()
				: new List<string>());
		}
	}
}
