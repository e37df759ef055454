/*
 * Shared controller for sales documents. It keeps the ROT and RUT deduction controls in step with
 * the company profile and the selected document, and it loads the summary and cost summary
 * sub-views for each loaded document. It also checks customer data before sending. The two
 * deduction handlers are wired to the items controller only for non-credit-note sales views and
 * are unhooked through the disposer, but they are also called directly on every object load. It
 * also builds the send-provider dialog that subclasses use as a progress view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DataObjects.NET;
using DataObjects.NET.Linq;

using Alrato.Common.CommonService;
using Alrato.Ff.App.Api;
using Alrato.Ff.App.Logic.Documents.Helpers;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.App.Logic.Startup;
using Alrato.Ff.Common.Helpers;
using Alrato.Ff.Core.CalcEngine;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Alrato.Ff.Common.BaseClasses;
using CompanyType = Alrato.Ff.Core.Entities.CompanyType;
using CompanyProfile = Alrato.Ff.Core.Entities.CompanyProfile;
using DataObject = DataObjects.NET.DataObject;

// ReSharper disable once CheckNamespace
namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Controller for SalesDocument
	/// </summary>
	public abstract class SalesDocumentController : ItemsDocumentController
	{
		#region Construction

		/// <summary>
		/// Creates a new controller
		/// </summary>
		/// <param name="view">View</param>
		protected SalesDocumentController(IDocumentView view)
			: base(view)
		{
			// Credit note views get no deduction events; each subscription is paired with a
			// disposer entry so the handler is detached when the disposer runs.
			if ((view as ISalesDocumentView) != null && (view as ICreditNoteView) == null)
			{
				ItemsController.RotFradragChanged += this.ItemsControllerOnRotFradragChanged;
				this.Disposer.Register(delegate
				{
					ItemsController.RotFradragChanged -= this.ItemsControllerOnRotFradragChanged;
				});
				ItemsController.RutFradragChanged += this.ItemsControllerOnRutFradragChanged;
				this.Disposer.Register(delegate
				{
					ItemsController.RutFradragChanged -= this.ItemsControllerOnRutFradragChanged;
				});
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the view being controlled by this controller.
		/// </summary>
		public new ISalesDocumentView View
		{
			get { return (ISalesDocumentView)base.View; }
		}

		///<summary>
		///Gets the selected document entity.
		///</summary>
		public new SalesDocument SelectedDocument
		{
			get { return (SalesDocument)base.SelectedDocument; }
			set { base.SelectedDocument = value; }
		}

		#endregion

		#region Public methods

		#region Model events

		/// <summary>
		/// With no company profile nothing changes. A locked document shows and enables the ROT
		/// control exactly when it carries a percentage. An unlocked one enables it by the company
		/// setting and, if a document is selected, shows it only when the setting is on and a
		/// percentage is set; e.g. the setting on with no percentage leaves the control enabled but
		/// hidden.
		/// </summary>
		private void ItemsControllerOnRotFradragChanged(object sender, System.EventArgs eventArgs)
		{
			if (Context.CompanyProfile != null)
			{
				if (this.SelectedObject != null && this.SelectedObject.IsLocked)
				{
					this.View.EnableRotFradrag = ((this.SelectedObject as SalesDocument).RotFradragPercentage != null);
					this.View.ShowRotFradrag = ((this.SelectedObject as SalesDocument).RotFradragPercentage != null);
				}
				else
				{
					this.View.EnableRotFradrag = Context.CompanyProfile.ActivateRotFradrag;
					if (this.SelectedObject != null)
					{
						this.View.ShowRotFradrag = (Context.CompanyProfile.ActivateRotFradrag && (this.SelectedObject as SalesDocument).RotFradragPercentage != null);
					}
				}
			}
		}

		/// <summary>
		/// Mirrors the ROT handler, using the RUT flags, the RUT percentage and the RUT company
		/// setting.
		/// </summary>
		private void ItemsControllerOnRutFradragChanged(object sender, System.EventArgs eventArgs)
		{
			if (Context.CompanyProfile != null)
			{
				if (this.SelectedObject != null && this.SelectedObject.IsLocked)
				{
					this.View.EnableRutFradrag = ((this.SelectedObject as SalesDocument).RutFradragPercentage != null);
					this.View.ShowRutFradrag = ((this.SelectedObject as SalesDocument).RutFradragPercentage != null);
				}
				else
				{
					this.View.EnableRutFradrag = Context.CompanyProfile.ActivateRutFradrag;
					if (this.SelectedObject != null)
					{
						this.View.ShowRutFradrag = (Context.CompanyProfile.ActivateRutFradrag && (this.SelectedObject as SalesDocument).RutFradragPercentage != null);
					}
				}
			}
		}

		#region Loading

		/// <summary>
		/// Load
		/// </summary>
		/// <param name="e"></param>
		public override void OnLoad(EventArgs e)
		{
			// After the base load, the sales calculation sub-view is handed to the items
			// controller, which must be a SalesItemsController for the cast to hold.
			base.OnLoad(e);
			((SalesItemsController)View.Items).SetSalesItemCalculationController(View.SalesItemsCalculation);
		}

		#endregion

		#endregion

		#endregion

		#region Protected methods

		#region Model events

		#region Loading

		/// <summary>
		/// Event when loading object
		/// </summary>
		/// <param name="obj"></param>
		protected override void OnLoadObject(DataObject obj)
		{
			// Force feature texts and visibility of rot fradrag and rut fradrag
			this.ItemsControllerOnRotFradragChanged(null, null);
			this.ItemsControllerOnRutFradragChanged(null, null);

			// when loading object we must reload summary value, there is a current sales document
			LoadSubViews();

			// Summaries load before the base chain, which in turn fills the item grid.
			base.OnLoadObject(obj);
		}

		/// <summary>
		/// Validates for sending
		/// </summary>
		protected override bool ValidateForSending()
		{
			// ROT data is required only when the company uses ROT and the document has a nonzero
			// ROT amount; then a missing customer throws, and a missing property or person ids
			// shows a warning and blocks sending.
			if (Context.CompanyProfile.ActivateRotFradrag && SelectedDocument.RotFradragAmount != 0)
			{
				if (SelectedDocument.Customer == null)
					throw new CustomerIsNotSetException();

				if (string.IsNullOrEmpty(SelectedDocument.Customer.RotFradragProperty) || string.IsNullOrEmpty(SelectedDocument.Customer.RotFradragPersonIds))
				{
					MessageBox.Show(this.View, "För att skriva ut en faktura med ROT-avdrag måste fastighetsidentifikation och personnummer anges på kundkortet.", "Fastighet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}

			// The RUT check requires only the person ids field on the customer; e.g. RUT active
			// with a RUT amount of 0 passes even without a customer.
			if (Context.CompanyProfile.ActivateRutFradrag && SelectedDocument.RutFradragAmount != 0)
			{
				if (SelectedDocument.Customer == null)
					throw new CustomerIsNotSetException();

				if (string.IsNullOrEmpty(SelectedDocument.Customer.RotFradragPersonIds))
				{
					MessageBox.Show(this.View, "För att skriva ut en faktura med RUT-avdrag måste personnummer anges på kundkortet.", "Personnummer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}

			return true;
		}

		#endregion

		#region Summaries

		private void LoadSubViews()
		{
			SalesDocument document = SelectedDocument;
			
			// Summary & cost summary
			View.Summary.LoadDocument(document);
			View.DocumentCostSummaryController.LoadSalesDocument(document);
		}

		#endregion

		#endregion

		#region Send provider support

		internal protected IProgressView GetProgressView(SendProvider sendProvider)
		{
			ISendProviderActionView sendProviderActionView;
			// The provider is passed to the bootstrapper when the view and its window are created;
			// the window is not shown here, and the caller shows it through the returned view.
			IControlFormView sendProviderActionViewWindow = ShellController.BootStrapper.CreateViewInWindow<ISendProviderActionView>(out sendProviderActionView, sendProvider);
			
			// The dialog text, the checkbox label and the window title all come from the
			// provider's configuration.
			sendProviderActionView.Body = sendProvider.Description;
			sendProviderActionView.CheckboxText = sendProvider.MustAcceptCheckboxText;
			sendProviderActionViewWindow.Text = sendProvider.ActionName;
			sendProviderActionViewWindow.StartPosition = FormStartPosition.CenterScreen;

			return sendProviderActionView;
		}
		#endregion

		#endregion

		#region Public methods

		#region Document actions

		/// <summary>
		/// SetStatus
		/// </summary>
		/// <param name="status"></param>
		public override void SetStatus(DocumentStatus status)
		{
			// Adds no behaviour of its own; status handling is entirely in the base controller.
			base.SetStatus(status);
		}

		#endregion

		#endregion
	}
}
