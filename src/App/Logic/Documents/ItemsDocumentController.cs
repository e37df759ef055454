/*
 * Base controller for documents with item lines. It exposes the view and the selected object as
 * item-document types and loads the item grid whenever an object loads. It also handles the tool
 * that copies the lines of another of the customer's documents into the current one. The
 * select-document window is modal, and its load and select events filter out the current document
 * and perform the append. All tool keys continue to the base controller afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DataObjects.NET;
using DataObjects.NET.Linq;
using DataObjects.NET.Core;

using Alrato.Ff.App.Api;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.App.Logic.Startup;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Entities.Orders;
using Alrato.Ff.Core.Exceptions;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using Alrato.Common.BaseClasses;
using CompanyType = Alrato.Ff.Core.Entities.CompanyType;
using System.Linq;
using DataObject = DataObjects.NET.DataObject;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// ItemsDocument base class 
	/// </summary>
	public abstract class ItemsDocumentController : DocumentController
	{
		#region Construction

		/// <summary>
		/// Creates a new controller
		/// </summary>
		/// <param name="view">View</param>
		protected ItemsDocumentController(IDocumentView view)
			: base(view)
		{
			
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the current view
		/// </summary>
		public IItemsDocumentView View
		{
			get { return (IItemsDocumentView)base.View; }
		}

		///<summary>
		///Gets or sets the selected object.
		///</summary>
		public ItemsDocument SelectedDocument
		{
			get { return (ItemsDocument)SelectedObject; }
			set { SelectedObject = value; }
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Event when object is loaded
		/// </summary>
		/// <param name="obj"></param>
		protected override void OnLoadObject(DataObject obj)
		{
			// The item grid is filled from the loaded document before the base controller's own
			// load handling.
			View.Items.LoadDocument((ItemsDocument) obj);

			base.OnLoadObject(obj);
		}

		#endregion

		#region Public methods

		#region Events

		/// <summary>
		/// OnToolClick
		/// </summary>
		/// <param name="key"></param>
		public override void OnToolClick(string key)
		{
			string feature = key.StartsWith("Action_") ? "CustomAction" : key;
			TrackerbirdHelper.FeatureTrack("ItemsDocumentTool", feature);

			switch (key)
			{
					
			#region AppendItemsToDocument
				case "AppendItemsToDocument":
					// Candidates are filtered by customer, so a document without a customer cannot
					// use this tool.
					if (SelectedDocument.Customer == null)
					{
						throw new CustomerIsNotSetException();
					}

					#region Choose one document and append its items to selected document

					ISelectDocumentView selectDocumentView;
					IControlFormView window = ShellController.BootStrapper.CreateViewInWindow<ISelectDocumentView>(out selectDocumentView);

					selectDocumentView.Controller.SetCustomerFilter(SelectedDocument.Customer);
					
					selectDocumentView.Controller.DocumentSelected += delegate(object sender, EventArgs<Document> e)
					{
						if (e.Data != null)
						{
							// Appends the chosen document's items into the current one, then opens
							// the chosen document in the shell.
							SelectedDocument.AppendItemsToDocument((ItemsDocument) e.Data, false);
							ShellController.OpenVoucher(e.Data);
						}
					};

					// Removes the target document from the list.
					selectDocumentView.Controller.DocumentsLoaded += 
						delegate(object sender, EventArgs<List<Document>> e)
						{
							for (int i = 0; i < e.Data.Count; i++)
							{
								if (e.Data[i] == SelectedDocument)
								{
									// Decrementing i after RemoveAt re-checks the element that
									// shifted into the freed index; e.g. for [A, current, B], i=1
									// removes current and the loop then examines B at index 1.
									e.Data.RemoveAt(i--);
								}
							}

							// If filtered list is empty - close down window.
							if (e.Data.Count == 0)
							{
								// An empty list means the customer has no other document to take
								// items from, so the window closes and the user is told.
								window.Close();
								MessageBox.Show(
									View, 
									Strings.AppendItems_NoDocumentsAvailable,
									Strings.AppendItems_NoDocumentsAvailableHeader,
									MessageBoxButtons.OK,
									MessageBoxIcon.Information); 
							}
						};

					window.ShowDialog(View);
					
					#endregion
					
					break;

			#endregion

			}

			base.OnToolClick(key);
		}

		#endregion

		#endregion
	}
}
