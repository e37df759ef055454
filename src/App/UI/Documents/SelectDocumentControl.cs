/*
 * Lists documents with their name, date, customer and total for the user to pick one. A
 * double-click or OK hands the selected document to the controller, then closes the parent form
 * with DialogResult.OK. Cancel closes the form without telling the controller. OK is enabled only
 * while a row is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// A dialog that lists documents; a double-click or OK chooses one and closes the dialog.
	/// </summary>
	public class SelectDocumentControl : ControlBase, ISelectDocumentView
	{
		private readonly ListView documents = new ListView();
		private readonly Button ok = new Button();
		private readonly Button cancel = new Button();

		public SelectDocumentControl()
		{
			documents.Name = "documents";
			documents.Dock = DockStyle.Fill;
			documents.View = System.Windows.Forms.View.Details;
			documents.FullRowSelect = true;
			documents.MultiSelect = false;
			documents.HideSelection = false;
			documents.Columns.Add(Dialogs.Document, 160);
			documents.Columns.Add(Dialogs.Date, 90);
			documents.Columns.Add(Dialogs.Customer, 140);
			documents.Columns.Add(Dialogs.GridTotal, 100, HorizontalAlignment.Right);
			documents.DoubleClick += delegate { Choose(); };
			documents.SelectedIndexChanged += delegate { ok.Enabled = documents.SelectedItems.Count > 0; };

			// With right-to-left flow, the cancel button added first sits at the far right, with
			// OK to its left.
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			ok.Name = "ok";
			ok.Text = Dialogs.OkButton;
			ok.Enabled = false;
			ok.Click += delegate { Choose(); };
			cancel.Name = "cancel";
			cancel.Text = Dialogs.CancelButton;
			cancel.Click += delegate
			{
				if (ParentForm != null)
					ParentForm.Close();
			};
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(documents);
			Controls.Add(buttons);
			Size = new Size(520, 320);
		}

		protected override ControlControllerBase CreateController()
		{
			return new SelectDocumentController(this);
		}

		public new SelectDocumentController Controller
		{
			get { return (SelectDocumentController)base.Controller; }
		}

		protected override void OnLoad(EventArgs e)
		{
			if (ParentForm != null)
			{
				ParentForm.Text = Dialogs.SelectDocumentTitle;
				// In the hosting form, Enter acts as OK and Escape acts as Cancel.
				ParentForm.AcceptButton = ok;
				ParentForm.CancelButton = cancel;
			}
			base.OnLoad(e);
		}

		public void LoadDocuments(IList<Document> list)
		{
			documents.Items.Clear();
			foreach (Document document in list)
			{
				// Customer and total stay blank for documents that are not items or sales
				// documents. The total uses the currency's format string, or "#,##0.00" when there
				// is no currency.
				SalesDocument salesDocument = document as SalesDocument;
				ItemsDocument itemsDocument = document as ItemsDocument;
				ListViewItem item = new ListViewItem(new[]
				{
					document.ToString(),
					document.Date.ToShortDateString(),
					itemsDocument != null && itemsDocument.Customer != null ? itemsDocument.Customer.Name : "",
					salesDocument != null ? salesDocument.RoundedTotal.ToString(salesDocument.Currency != null ? salesDocument.Currency.FormatString : "#,##0.00") : "",
				});
				// The row keeps its document so that Choose can hand it back.
				item.Tag = document;
				documents.Items.Add(item);
			}
		}

		private void Choose()
		{
			// With no row selected, nothing happens and the dialog stays open.
			if (documents.SelectedItems.Count == 0)
				return;
			// The controller is told before the dialog result is set and the form closes.
			Controller.OnDocumentChosen((Document)documents.SelectedItems[0].Tag);
			if (ParentForm != null)
			{
				ParentForm.DialogResult = DialogResult.OK;
				ParentForm.Close();
			}
		}
	}
}
