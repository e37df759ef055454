/*
 * Controls the credit note screen. It fixes the edited entity type, the number series, the
 * application context and the layout set. On top of the shared sales document handling, it sends a
 * credit note through a configured send provider. Tool keys starting with "SendProvider_" open a
 * progress dialog whose OK handler maps the document, fetches its PDF and then, inside an isolated
 * transaction, marks it sent and submits it, rolling back if the send fails. Every key, including
 * send and cancel keys, is then passed on to the base controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DataObjects.NET;
using DataObjects.NET.Linq;

using Alrato.Common.CommonService;
using Alrato.Ff.App.Api;
using Alrato.Ff.App.Logic.Documents.Helpers;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.App.Logic.Startup;
using Alrato.Ff.Common.Helpers;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Core.TOs;
using Alrato.Ff.Core.Models;
using Alrato.Ff.Localization;
using CompanyType = Alrato.Ff.Core.Entities.CompanyType;

// ReSharper disable once CheckNamespace
namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// CreditNote controller
	/// </summary>
	public class CreditNoteController : SalesDocumentController
	{
		#region Construction

		/// <summary>
		/// Creates a new controller
		/// </summary>
		/// <param name="view">View</param>
		public CreditNoteController(ICreditNoteView view) : base(view)
		{
			// Restricts the view to credit note layouts; the base constructor has already skipped
			// the ROT/RUT event wiring because this view is an ICreditNoteView.
			view.SetDocumentLayoutType(DocumentLayoutTypes.CreditNoteLayouts);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the type of the object edited in this controller.
		/// </summary>
		public override Type ObjectType
		{
			get { return typeof(CreditNote); }
		}

		/// <summary>
		/// Gets the type of the object caption.
		/// </summary>
		/// <returns></returns>
		public override string NewObjectCaption
		{
			get { return Strings.NewCreditNoteText; }
		}

		/// <summary>
		/// The usage of the number series.
		/// </summary>
		public override NumberSeriesType NumberSeriesUsage
		{
			get { return NumberSeriesType.CreditNote; }
		}

		/// <summary>
		/// Gets CurrentApplicationContext
		/// </summary>
		protected override ApplicationContext CurrentApplicationContext
		{
			get { return ApplicationContext.CreditNote; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// OnToolClick
		/// </summary>
		/// <param name="key"></param>
		public override void OnToolClick(string key)
		{
			// Custom action keys are tracked under one shared feature name, so "Action_Foo" and
			// "Action_Bar" both record "CustomAction"; other keys are tracked unchanged.
			string feature = key.StartsWith("Action_") ? "CustomAction" : key;
			TrackerbirdHelper.FeatureTrack("CreditNoteTool", feature);

			if (key.StartsWith("SendProvider_"))
			{
				// Send with provider #####################################################################
				SendProvider sendProvider = Context.CompanyProfile.GetSendProvider(key.Split('_')[1]);
				// The provider key is the second underscore-separated segment, e.g.
				// "SendProvider_Abc" gives "Abc"; a customer is required before anything is sent.
				if (SelectedDocument.Customer == null)
					throw new CustomerIsNotSetException();
				if (SendProviderHelper.ValidateOptions(sendProvider, SelectedDocument))
				{
                    IProgressView progressView = this.GetProgressView(sendProvider);
                    // The send work runs only when the user confirms the dialog, and the handler
                    // reads SelectedDocument at that moment rather than when the dialog was built.
                    progressView.OnOK += delegate(object s, EventArgs e)
                    {
                        List<CreditNoteInfo> creditNotes = new List<CreditNoteInfo>(	new[]
                                                                                        {
                                                                                                CreditNoteTO.MapToDTO
                                                                                                        (
                                                                                                                SelectedDocument as
                                                                                                                CreditNote)
                                                                                        });
                        // The success path makes four Increment calls: after mapping, after the
                        // PDF, after the status change and after logging.
                        progressView.Increment(1);
                        // Get PDF
                        creditNotes[0].PrintedDocument = SendProviderHelper.GetPdf(Session, SelectedDocument);
                        progressView.Increment(1);
                        Session.ExecTransactionally(TransactionMode.Isolated, delegate
                        {
                            // Draft state must be captured before SetStatusToSent changes it,
                            // because only documents sent from draft get their PDF archived.
                            bool wasdraft = SelectedDocument.Status == DocumentStatus.Draft;
                            SetStatusToSent(SelectedDocument);
                            progressView.Increment(1);
                            if (SendBatchWithRetry(key.Split('_')[1], creditNotes))
                            {
                                if (wasdraft)
                                {
                                    PdfArchivingHelper.BackupPdfIfEnabled(SelectedDocument, creditNotes[0].PrintedDocument.Data);  
                                }
                                SendProviderHelper.LogSendProviderAction(Create, SelectedDocument, sendProvider);
                                progressView.Increment(1);
                                MessageBox.Show(Strings.DocumentsSentToProvider, Alrato.Ff.Localization.Dialogs.Successful,
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                // Rolling back undoes the status change made above, so a failed
                                // send leaves the document in its previous status.
                                Session.Transaction.Rollback();
                                // Close progress bar if sending does not succeed
                                progressView.Controller.CloseForm();
                            }
                        });
                    };
                    // Shows the dialog modally; nothing is sent until OK raises the handler above.
                    progressView.ShowDialog(1, 4);
				}
			}
			
			// Cancelling sets the status here and still lets the base controller handle the same
			// key.
			if (key == "CancelObject")
			{	
				// Status
				SetStatus(DocumentStatus.Cancelled);
			}
			base.OnToolClick(key);
		}
		#endregion

		#region Private methods

		private bool SendBatchWithRetry(string providerKey, List<CreditNoteInfo> creditNotes)
		{
			// Wraps the helper with this controller's session and company profile, passing the
			// credit notes in their slot and null for the other arguments.
			return SendProviderHelper.SendBatchWithRetry(Session, providerKey, Context.CompanyProfile, null,
														 creditNotes, null, null, null);
		}
        
		#endregion
	}
}
