/*
 * Drives the credit-note page's output tools through the real UI and checks what each one leaves
 * behind: files on disk, the note's status and the document log. The constructor points the PDF
 * backup folder, the mail pickup folder and the send-provider folder into one unique temp folder,
 * and sets the user settings the assertions depend on. Dispose reloads the settings, clears the
 * two static folder paths and deletes the folder. Each test builds a shell and a two-line draft
 * note, triggers a tool by its key through the controller, and answers the windows that open in
 * the callbacks passed to Ui.Drive.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents.Helpers;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.UI;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using SendProviderService;
using Xunit;
using Shell = Enterprise.Tests.CreditNoteTests.Shell;

namespace Enterprise.Tests
{
	/// <summary>
	/// The document's output tools on the credit-note page: preview, PDF, e-mail, finalizing and send providers.
	/// </summary>
	public class OutputTests : IDisposable
	{
		/// <summary>
		/// A GUID in the name gives each test instance its own folder, so output from one run is
		/// never read by another; Dispose deletes it recursively.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "output-test-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Field initializers run before the constructor body, so these capture the user's values
		/// before the constructor overwrites them; the finalize test saves settings for real and
		/// writes these back first.
		/// </summary>
		private readonly string dismissed = UserSettings.Default.DismissableMessages;
		private readonly string pdfFolder = UserSettings.Default.PdfBackupDirectory;

		public OutputTests()
		{
			// The finalize question is answered in its own test only.
			UserSettings.Default.DismissableMessages = DismissableMessageHelper.Keys.FinalizeDocument.ToString();
			// PDF backups land under the test folder, where the export and provider tests look for
			// a file named after the note.
			UserSettings.Default.PdfBackupDirectory = Path.Combine(folder, "pdf");
			// With SavePDFs on, finalizing a note also writes that backup copy, which two tests
			// assert exists.
			UserSettings.Default.SavePDFs = true;
			// The export dialog then suggests "Credit note - 1 <customer>.pdf", as asserted below,
			// so argument 2 fills in the document kind, 0 the number and 1 the customer.
			UserSettings.Default.DocumentFileNamePattern = "{2} - {0} {1}";
			EmailHelper.PickupDirectory = Path.Combine(folder, "mail");
			SendProviderClient.Folder = Path.Combine(folder, "provider");
			// Fail is static, and the failing-provider test sets it, so each test starts from
			// false again.
			SendProviderClient.Fail = false;
		}

		public void Dispose()
		{
			// Reload drops the in-memory changes made by the constructor, because this class never
			// saves them.
			UserSettings.Default.Reload();
			// Both static paths are cleared so nothing outside these tests writes into the deleted
			// folder.
			EmailHelper.PickupDirectory = SendProviderClient.Folder = null;
			// The preview test writes nothing, so the folder may never have been created.
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		/// <summary>Clicks the button from the window's message loop, so that windows it opens can be driven too.</summary>
		private static void Click(IButtonControl button)
		{
			// The button may sit on a different form; TopForm only supplies the UI thread the
			// posted click runs on.
			Ui.TopForm().BeginInvoke((Action)button.PerformClick);
		}

		private static CreditNote Note(Shell shell)
		{
			// Each product is paired with a quantity: two of a product priced 100 and one priced
			// 50.
			return shell.NewNote(shell.Customer("Kund AB"), shell.Product("H1", 100), 2, shell.Product("N1", 50), 1);
		}

		private static string Total(CreditNote note)
		{
			// The note formats its own rounded total with its currency's format string, so the
			// expected text matches the printed one whatever that format is.
			return note.RoundedTotal.ToString(note.Currency.FormatString);
		}

		private static string Latin1(string file)
		{
			// Latin-1 maps every byte to exactly one character, so binary PDF content reads
			// without decoding errors and ASCII markers can be searched as plain text.
			return Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(file));
		}

		[Fact]
		public void ThePreviewShowsThePagesAndLeavesADraft()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = Note(shell);
				Ui.Drive(() => shell.Controller.OnToolClick("PrintPreview"), () =>
				{
					Assert.Equal(note.ToString(), Ui.TopForm().Text);
					// Exactly one page image is shown, because a two-line note fits on one page.
					Assert.Single(Ui.Find<FlowLayoutPanel>(Ui.TopForm(), "pages").Controls.OfType<PictureBox>());
					Ui.TopForm().Close();
				});
				// Previewing alone must not finalize the note.
				Assert.Equal(DocumentStatus.Draft, note.Status);
			}
		}

		[Fact]
		public void ExportingToPdfWritesTheNumberAndTotalAndFinalizesTheDraft()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = Note(shell);
				string file = Path.Combine(folder, "note.pdf");
				// The save dialog writes into this folder, and the constructor only sets paths
				// without creating them.
				Directory.CreateDirectory(folder);
				Ui.Drive(() => shell.Controller.OnToolClick("ExportToPdf"), () =>
				{
					// The name box is the combo whose text ends in ".pdf" and holds no "*", which
					// leaves out the file-type filter such as "*.pdf".
					ComboBox name = Ui.TopForm().Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".pdf") && !c.Text.Contains("*"));
					Assert.Equal("Credit note - 1 Kund AB.pdf", name.Text);
					name.Text = file;
					Click(Ui.TopForm().Controls.OfType<Button>().Single(b => b.Text == "Save"));
				});
				string pdf = Latin1(file);
				Assert.StartsWith("%PDF-1.4", pdf);
				// PDF text strings are written in parentheses, so this matches the heading as
				// printed text.
				Assert.Contains("(CREDIT NOTE 1)", pdf);
				Assert.Contains(Total(note), pdf);
				// Exporting a draft finalizes it to Sent, and with SavePDFs on it also leaves a
				// backup named after the note.
				Assert.Equal(DocumentStatus.Sent, note.Status);
				Assert.True(File.Exists(Path.Combine(folder, "pdf", note + ".pdf")));

				// A copy leaves a sent note as it is and says it is a copy.
				Ui.Drive(() => shell.Controller.OnToolClick("ExportCopyToPdf"), () =>
				{
					Ui.TopForm().Controls.OfType<ComboBox>().Single(c => c.Text.EndsWith(".pdf") && !c.Text.Contains("*")).Text = file + ".copy.pdf";
					Click(Ui.TopForm().Controls.OfType<Button>().Single(b => b.Text == "Save"));
				});
				// The spaces are part of the expected heading.
				Assert.Contains("(CREDIT NOTE 1    COPY)", Latin1(file + ".copy.pdf"));
			}
		}

		[Fact]
		public void EmailingWritesAMessageWithThePdfAttached()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = Note(shell);
				Ui.Drive(() => shell.Controller.OnToolClick("SendPdfEmail"), () =>
				{
					// The send dialog has a single text box, which takes the recipient.
					Ui.TopForm().Controls.OfType<TextBox>().Single().Text = "kund@example.se";
					Ui.TopForm().AcceptButton.PerformClick();
				});
				string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "mail"), "*.eml").Single());
				Assert.Contains("kund@example.se", mail);
				Assert.Contains("Credit note - 1 Kund AB.pdf", mail);
				// Eight base64 characters encode exactly six bytes, "%PDF-1", independently of
				// what follows, so they must appear at the start of the base64-encoded attachment.
				Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4")).Substring(0, 8), mail);
				Assert.Equal(DocumentStatus.Sent, note.Status);
			}
		}

		[Fact]
		public void FinalizingAsksOnceWhenTheAnswerIsKeptAndCancellingKeepsTheDraft()
		{
			using (Shell shell = new Shell())
			{
				// An empty dismissed list lets the finalize question show; the finally block
				// restores the old value.
				UserSettings.Default.DismissableMessages = "";
				try
				{
					CreditNote note = Note(shell);
					// Each call asserts that the top window is the question box before returning
					// it.
					Func<Form> box = () => { Assert.IsType<DismissableMessageForm>(Ui.TopForm()); return Ui.TopForm(); };
					Ui.Drive(() => shell.Controller.OnToolClick("FinalizeDocument"), () => box().CancelButton.PerformClick());
					Assert.Equal(DocumentStatus.Draft, note.Status);

					Ui.Drive(() => shell.Controller.OnToolClick("FinalizeDocument"), () =>
					{
						// Checking the box and accepting both finalizes the note and records that
						// the question is dismissed.
						Ui.Find<CheckBox>(box(), "dontShowAgain").Checked = true;
						box().AcceptButton.PerformClick();
					});
					Assert.Equal(DocumentStatus.Sent, note.Status);
					// Reload discards in-memory values, so the check proves the dismissal was
					// saved.
					UserSettings.Default.Reload();
					Assert.True(DismissableMessageHelper.IsDismissed(DismissableMessageHelper.Keys.FinalizeDocument));

					CreditNote next = Note(shell);
					// No answering callback is given: with the question dismissed, no window opens
					// and the second note is finalized at once.
					Ui.Drive(() => shell.Controller.OnToolClick("FinalizeDocument"));
					Assert.Equal(DocumentStatus.Sent, next.Status);
				}
				finally
				{
					// Restored and saved, because the form wrote this test's values to storage.
					// PdfBackupDirectory is restored too, so the temp path is not saved along with
					// the rest.
					UserSettings.Default.DismissableMessages = dismissed;
					UserSettings.Default.PdfBackupDirectory = pdfFolder;
					UserSettings.Default.Save();
				}
			}
		}

		[Fact]
		public void SendingThroughTheProviderStoresTheNoteAndSetsItSent()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = Note(shell);
				// Pending messages are processed so the toolbar items' Enabled states are up to
				// date before they are read.
				Application.DoEvents();
				Assert.Contains(SendProviderClient.ActionName, CreditNoteTests.ToolItems(shell.Page).Where(i => i.Enabled).Select(i => i.Text));
				string message = null;
				// A provider's tool key is "SendProvider_" followed by the client's Key.
				Ui.Drive(() => shell.Controller.OnToolClick("SendProvider_" + SendProviderClient.Key), () =>
				{
					Assert.Equal(SendProviderClient.Description, Ui.Find<Label>(Ui.TopForm(), "body").Text);
					// OK stays disabled until the accept box is checked.
					Assert.False(Ui.Find<Button>(Ui.TopForm(), "ok").Enabled);
					Ui.Find<CheckBox>(Ui.TopForm(), "accept").Checked = true;
					Click(Ui.Find<Button>(Ui.TopForm(), "ok"));
				}, () => message = Ui.CloseMessageBox());
				Assert.Equal(Strings.DocumentsSentToProvider, message);
				Assert.Equal(DocumentStatus.Sent, note.Status);
				// The provider receives a PDF and a text file, both named by the document kind and
				// number.
				Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "provider", "Credit note 1.pdf")));
				Assert.Contains("Number: 1", File.ReadAllText(Path.Combine(folder, "provider", "Credit note 1.txt")));
				Assert.True(File.Exists(Path.Combine(folder, "pdf", note + ".pdf")));
				// Single requires exactly one log entry, which is written for the send.
				DocumentLog log = shell.Db.Session.CreateQuery("Select DocumentLog").Execute().Cast<DocumentLog>().Single();
				Assert.Equal(note, log.Document);
				Assert.Equal(string.Format(Strings.SentWithProvider, SendProviderClient.ActionName), log.Text);
			}
		}

		[Fact]
		public void AFailingProviderLeavesTheNoteADraft()
		{
			using (Shell shell = new Shell())
			{
				CreditNote note = Note(shell);
				SendProviderClient.Fail = true;
				string message = null;
				Ui.Drive(() => shell.Controller.OnToolClick("SendProvider_" + SendProviderClient.Key), () =>
				{
					Ui.Find<CheckBox>(Ui.TopForm(), "accept").Checked = true;
					Click(Ui.Find<Button>(Ui.TopForm(), "ok"));
				}, () => message = Ui.CloseMessageBox());
				// Formatting with an empty argument gives the message's fixed prefix, so the match
				// holds whatever error text the failure adds.
				Assert.StartsWith(string.Format(Dialogs.SendProviderFailed, ""), message);
				Assert.Equal(DocumentStatus.Draft, note.Status);
				// Nothing was written for the provider: its folder was never even created.
				Assert.False(Directory.Exists(Path.Combine(folder, "provider")));
				Assert.Empty(shell.Db.Session.CreateQuery("Select DocumentLog").Execute());
			}
		}
	}
}
