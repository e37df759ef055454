/*
 * Lists the file names of a document's attachments in a box that fills the control, with a button
 * below it that asks for a file and hands the chosen path to the controller. The controller drives
 * the view through the two setters and ShowFiles, and the button is enabled only while adding is
 * allowed and the view is not read-only.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The files attached to a document, and a button to attach one.
	/// </summary>
	public class DocumentAttachmentsControl : ControlBase, IDocumentAttachmentsView
	{
		private readonly ListBox files = new ListBox();
		private readonly Button add = new Button();
		private bool canAdd;
		private bool readOnly;

		public DocumentAttachmentsControl()
		{
			files.Name = "files";
			files.Dock = DockStyle.Fill;
			files.IntegralHeight = false;
			add.Name = "add";
			add.Text = Dialogs.AddAttachment;
			add.Dock = DockStyle.Bottom;
			// The dialog is disposed after each use, and cancelling it adds nothing.
			add.Click += delegate
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
						Controller.AddFile(dialog.FileName);
				}
			};
			Controls.Add(files);
			Controls.Add(add);
		}

		protected override ControlControllerBase CreateController()
		{
			return new DocumentAttachmentsController(this);
		}

		public new DocumentAttachmentsController Controller
		{
			get { return (DocumentAttachmentsController)base.Controller; }
		}

		public bool ReadOnly
		{
			set
			{
				readOnly = value;
				// Both setters apply the same rule, so either one may be called first.
				add.Enabled = canAdd && !readOnly;
			}
		}

		public bool CanAdd
		{
			set
			{
				canAdd = value;
				add.Enabled = canAdd && !readOnly;
			}
		}

		public void ShowFiles(IList<string> fileNames)
		{
			files.Items.Clear();
			foreach (string name in fileNames)
				files.Items.Add(name);
		}
	}
}
