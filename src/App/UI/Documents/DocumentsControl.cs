/*
 * Hosts the credit note and invoice pages in a tab control and gives out their controllers.
 * EnsurePages makes both pages once, and every accessor calls it first, so a page's controller can
 * be reached before this control has loaded. ActivePage and ShowPage find a tab's page by
 * searching that tab's controls for a DocumentControlBase.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The documents area of the shell: a tab per document page. The pages are made when the area loads or is
	/// first asked for one, so that they are made for the company profile then loaded (e.g. its tax name).
	/// </summary>
	public class DocumentsControl : ControlBase, IDocumentsView
	{
		private readonly TabControl pages = new TabControl();
		private CreditNoteControl creditNotes;
		private InvoiceControl invoices;

		public DocumentsControl()
		{
			pages.Name = "pages";
			pages.Dock = DockStyle.Fill;
			Controls.Add(pages);
		}

		private void EnsurePages()
		{
			// Both pages are made together, so a set creditNotes means invoices is set too.
			if (creditNotes != null)
				return;
			creditNotes = new CreditNoteControl();
			invoices = new InvoiceControl();
			AddPage(creditNotes, "creditNotes", Strings.VoucherType_CreditNote);
			AddPage(invoices, "invoices", Strings.VoucherType_Invoice);
		}

		protected override void OnLoad(EventArgs e)
		{
			// The pages are added before base.OnLoad, which passes the load on to this area's
			// controller, so that controller finds them in place.
			EnsurePages();
			base.OnLoad(e);
		}

		private void AddPage(DocumentControlBase page, string name, string title)
		{
			page.Name = name;
			page.Dock = DockStyle.Fill;
			TabPage tab = new TabPage(title);
			tab.Controls.Add(page);
			pages.TabPages.Add(tab);
		}

		protected override ControlControllerBase CreateController()
		{
			return new DocumentsController(this);
		}

		public new DocumentsController Controller
		{
			get { return (DocumentsController)base.Controller; }
		}

		public InvoiceController InvoiceController
		{
			get
			{
				EnsurePages();
				return invoices.Controller;
			}
		}

		public CreditNoteController CreditNoteController
		{
			get
			{
				EnsurePages();
				return creditNotes.Controller;
			}
		}

		public DocumentController ActivePage
		{
			get
			{
				EnsurePages();
				// Null when no tab is selected or the selected tab holds no document page.
				DocumentControlBase page = pages.SelectedTab != null ? pages.SelectedTab.Controls.OfType<DocumentControlBase>().FirstOrDefault() : null;
				return page != null ? (DocumentController)page.Controller : null;
			}
		}

		public void ShowPage(DocumentController page)
		{
			EnsurePages();
			foreach (TabPage tab in pages.TabPages)
			{
				// Controllers are compared by reference; with no match, the selected tab stays as
				// it was.
				if (tab.Controls.OfType<DocumentControlBase>().Any(c => c.Controller == page))
					pages.SelectedTab = tab;
			}
		}
	}
}
