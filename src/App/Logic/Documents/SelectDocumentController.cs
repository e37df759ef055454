using System;
using System.Collections.Generic;
using System.Linq;
using Alrato.Common.BaseClasses;
using Alrato.Ff.Core.Entities;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Lists the company's documents with items (of one customer, with a filter) and reports the one chosen.
	/// The list is handed to <see cref="DocumentsLoaded"/> first, whose handlers may take documents out of it.
	/// </summary>
	public class SelectDocumentController : ControlControllerBase
	{
		private Customer customer;

		public SelectDocumentController(ISelectDocumentView view)
			: base(view)
		{
		}

		public new ISelectDocumentView View
		{
			get { return (ISelectDocumentView)base.View; }
		}

		public event EventHandler<EventArgs<List<Document>>> DocumentsLoaded;

		/// <summary>The user chose a document (null for none).</summary>
		public event EventHandler<EventArgs<Document>> DocumentSelected;

		public void SetCustomerFilter(Customer customer)
		{
			this.customer = customer;
		}

		/// <summary>
		/// Lists the documents when the dialog shows.
		/// </summary>
		public override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			CompanyProfile companyProfile = Context.CompanyProfile;
			Query query = Session.CreateQuery("Select ItemsDocument Where {CompanyProfile} = @companyProfile"
				+ (customer != null ? " and {Customer} = @customer" : "") + " Order By {Date} desc");
			query.Parameters["@companyProfile"] = companyProfile;
			if (customer != null)
				query.Parameters["@customer"] = customer;
			List<Document> documents = query.Execute().Cast<Document>().ToList();
			if (DocumentsLoaded != null)
				DocumentsLoaded(this, new EventArgs<List<Document>>(documents));
			View.LoadDocuments(documents);
		}

		public void OnDocumentChosen(Document document)
		{
			if (DocumentSelected != null)
				DocumentSelected(this, new EventArgs<Document>(document));
		}
	}
}
