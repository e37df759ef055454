using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alrato.Common.BaseClasses;
using Alrato.Ff.App.Logic.Documents.Helpers;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using DataObjects.NET;
using Interaction = Microsoft.VisualBasic.Interaction;
using Reports;
using DataObject = DataObjects.NET.DataObject;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Base of the controllers of document pages: which document shows, the toolbar's document tools (new, delete,
	/// related documents, preview, print, PDF, e-mail and their copies), the number field and navigator, the status
	/// and the customer chooser.
	/// </summary>
	public abstract class DocumentController : VoucherController
	{
		private readonly DocumentNavigator navigator;
		private Voucher selectedObject;
		private bool isLoaded;

		protected DocumentController(IDocumentView view)
			: base(view)
		{
			navigator = new DocumentNavigator(this);
			view.SetNavigator(navigator);
			view.CustomerChooser.CustomerChanged += CustomerChooserOnCustomerChanged;
		}

		#region Properties

		public new IDocumentView View
		{
			get { return (IDocumentView)base.View; }
		}

		/// <summary>
		/// The document the page shows (null for none). Setting it shows it, once the page has loaded.
		/// </summary>
		public Voucher SelectedObject
		{
			get { return selectedObject; }
			set
			{
				selectedObject = value;
				if (isLoaded)
					LoadObject();
			}
		}

		/// <summary>The type of the documents of this page.</summary>
		public abstract Type ObjectType { get; }

		/// <summary>What a new document of this page is called.</summary>
		public abstract string NewObjectCaption { get; }

		/// <summary>The number series new documents take their numbers from.</summary>
		public abstract NumberSeriesType NumberSeriesUsage { get; }

		protected abstract ApplicationContext CurrentApplicationContext { get; }

		#endregion

		#region Loading

		public override void OnLoad(EventArgs e)
		{
			isLoaded = true;
			base.OnLoad(e);
		}

		/// <summary>
		/// Fills the company's lists and shows the company's latest document, unless one of its documents was
		/// chosen already.
		/// </summary>
		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			View.LoadCompanyProfileRelatedLists(companyProfile);
			View.LoadCountryRelatedLists(companyProfile.Country);
			SendProviderHelper.AddServiceProvider(Session, companyProfile);
			View.UpdateSendProviders();
			Document document = selectedObject as Document;
			if (document == null || document.CompanyProfile != companyProfile)
				selectedObject = FindDocument(null, 0, true);
			LoadObject();
		}

		private void LoadObject()
		{
			View.SetDataBinding(selectedObject);
			OnLoadObject(selectedObject);
		}

		/// <summary>
		/// Shows the selected document's number, status, lock, customer and addresses.
		/// </summary>
		protected virtual void OnLoadObject(DataObject obj)
		{
			Document document = obj as Document;
			ItemsDocument itemsDocument = obj as ItemsDocument;
			View.SetEnabled(document != null);
			View.SetInfoBar(null);
			View.SetNumber(document != null ? document.Number : (int?)null);
			if (document != null)
				View.SetStatus(document.Status);
			View.SetLocked(document == null || document.IsLocked);
			View.CustomerChooser.SetCustomer(itemsDocument != null ? itemsDocument.Customer : null);
			View.AddressChooser.SetAddress(itemsDocument != null ? itemsDocument.Address : null);
			View.SecondAddressChooser.SetAddress(document != null && document.Type.Fields["DeliveryAddress"] != null ? (Address)document.GetProperty("DeliveryAddress") : null);
			View.UpdateSendProvidersMenuActions(document);
			navigator.OnPositionChanged();
		}

		/// <summary>
		/// The first of the company's documents of this page by number (the last with <paramref name="descending"/>),
		/// among those the condition (on @number) leaves; null when there is none.
		/// </summary>
		internal Document FindDocument(string condition, int number, bool descending)
		{
			if (Context.CompanyProfile == null)
				return null;
			Query query = Session.CreateQuery("Select " + ObjectType.Name + " Where {CompanyProfile} = @companyProfile"
				+ (condition != null ? " and " + condition : "") + " Order By {Number}" + (descending ? " desc" : ""));
			query.Parameters["@companyProfile"] = Context.CompanyProfile;
			if (condition != null)
				query.Parameters["@number"] = number;
			return (Document)query.Execute().FirstOrDefault();
		}

		#endregion

		#region Tools

		public virtual void OnToolClick(string key)
		{
			switch (key)
			{
				case "NewObject":
					NewObject();
					break;

				case "DeleteObject":
					DeleteObject();
					break;

				case "PrintPreview":
				case "Print":
				case "ExportToPdf":
				case "SendPdfEmail":
				case "FinalizeDocument":
					Output(key, false);
					break;

				// The Copy menu's tools do what the Finalize menu's do, for a copy: "PrintCopy" as "Print".
				case "PrintCopy":
				case "ExportCopyToPdf":
				case "SendPdfCopyEmail":
					Output(key.Replace("Copy", ""), true);
					break;
			}

			if (key.StartsWith("RelatedDocument_"))
				OpenRelatedDocument(long.Parse(key.Substring("RelatedDocument_".Length)));
			// The page shows the status a send through a provider has left.
			if (key.StartsWith("SendProvider_"))
				SelectedObject = SelectedObject;
		}

		/// <summary>
		/// Creates a document of the company, numbered from its number series, and shows it.
		/// </summary>
		private void NewObject()
		{
			Voucher voucher = null;
			ExecTransactionally(delegate
			{
				NumberSeries numberSeries = Session.GetService<LookupService>().NumberSeries(Context.CompanyProfile, NumberSeriesUsage);
				voucher = (Voucher)Session.CreateObject(ObjectType, Context.CompanyProfile, numberSeries);
			});
			SelectedObject = voucher;
			View.SetInfoBar(NewObjectCaption);
		}

		/// <summary>
		/// Removes a draft after the user confirms; the latest document shows then.
		/// </summary>
		private void DeleteObject()
		{
			Document document = SelectedObject as Document;
			if (document == null || document.IsLocked)
				return;
			if (MessageBox.Show(View, string.Format(Dialogs.ConfirmDeleteDocument, document), Dialogs.ConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			ExecTransactionally(delegate { document.Remove(); });
			SelectedObject = FindDocument(null, 0, true);
		}

		private void OpenRelatedDocument(long id)
		{
			Document document = SelectedObject as Document;
			if (document == null)
				return;
			Voucher related = document.GetAllRelatedDocuments().FirstOrDefault(v => v.ID == id);
			if (related != null)
				ShellController.OpenVoucher(related);
		}

		#endregion

		#region Output

		/// <summary>
		/// Shows, prints, exports or e-mails the selected document (a copy with <paramref name="copy"/>), or only finalizes
		/// it. The original finalizes a draft: after the check for sending and the user's confirmation, and once the
		/// output is done, the draft is set to sent and its PDF archived.
		/// </summary>
		private void Output(string key, bool copy)
		{
			SalesDocument document = SelectedObject as SalesDocument;
			if (document == null)
				return;
			bool finalize = !copy && key != "PrintPreview" && document.Status == DocumentStatus.Draft;
			if (finalize && (!ValidateForSending() || ShellController.BootStrapper.ShowDismissableDialog(DismissableMessageHelper.Keys.FinalizeDocument,
				Dismissables.FinalizeDocument_Text, Dismissables.FinalizeDocument_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
				return;
			TextReport report = ReportHelper.CreateReport(document, copy);
			string fileName;
			switch (key)
			{
				case "PrintPreview":
					report.ShowPreview(View);
					return;

				case "Print":
					if (!report.Print(View))
						return;
					break;

				case "ExportToPdf":
					if (!View.ExportPdf(ReportHelper.FileName(document), out fileName))
						return;
					File.WriteAllBytes(fileName, report.ExportToPdf());
					break;

				case "SendPdfEmail":
					Customer customer = document.Customer;
					string to = Interaction.InputBox(Dialogs.EmailRecipient, Dialogs.ToolbarSendPdfEmail,
						customer != null && customer.EmailAddresses.Count > 0 ? customer.EmailAddresses[0].Address : "", -1, -1);
					if (string.IsNullOrEmpty(to))
						return;
					EmailTemplate template = document.CompanyProfile.EmailTemplates[0];
					EmailHelper.Send(to, template.Subject, template.Body, ReportHelper.FileName(document) + ".pdf", report.ExportToPdf());
					break;
			}
			if (finalize)
			{
				SetStatus(DocumentStatus.Sent);
				PdfArchivingHelper.BackupPdfIfEnabled(document, report.ExportToPdf());
			}
		}

		#endregion

		#region Document actions

		/// <summary>
		/// Changes the status of the selected document; sending is validated first. A refused change is shown as a
		/// message and the page keeps the old status.
		/// </summary>
		public virtual void SetStatus(DocumentStatus status)
		{
			Document document = SelectedObject as Document;
			if (document == null || document.Status == status)
				return;
			try
			{
				if (status == DocumentStatus.Sent && !ValidateForSending())
				{
					View.SetStatus(document.Status);
					return;
				}
				ExecTransactionally(delegate { document.SetStatus(status); });
			}
			catch (Exception ex) when (ex is RotException || ex is CustomerIsNotSetException)
			{
				MessageBox.Show(View, ex.Message, Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				View.SetStatus(document.Status);
				return;
			}
			SelectedObject = document;
		}

		/// <summary>
		/// Marks the document sent (inside the caller's transaction).
		/// </summary>
		protected void SetStatusToSent(Document document)
		{
			document.SetStatus(DocumentStatus.Sent);
		}

		/// <summary>
		/// Whether the selected document may be sent; a refusal has been shown to the user.
		/// </summary>
		protected virtual bool ValidateForSending()
		{
			return true;
		}

		/// <summary>
		/// Shows the company's document of this page with the number, when there is one.
		/// </summary>
		public void GotoNumber(int number)
		{
			Document current = SelectedObject as Document;
			if (current != null && current.Number == number)
				return;
			Document found = FindDocument("{Number} = @number", number, false);
			if (found != null)
				SelectedObject = found;
		}

		#endregion

		#region Customer

		private void CustomerChooserOnCustomerChanged(object sender, EventArgs<Customer> e)
		{
			ItemsDocument document = SelectedObject as ItemsDocument;
			if (document == null || document.IsLocked || e.Data == null || document.Customer == e.Data)
				return;
			ExecTransactionally(delegate { document.Customer = e.Data; });
			SelectedObject = document;
		}

		#endregion
	}
}
