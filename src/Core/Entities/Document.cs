namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// Document is a numbered voucher of a company profile with a status, a date, a language and a
	/// layout.
	/// </summary>
	[Abstract]
	public abstract class Document : Voucher
	{
		#region Database fields

		/// <summary>
		/// Gets the status; it is changed with <see cref="SetStatus(DocumentStatus)"/>.
		/// </summary>
		public abstract DocumentStatus Status { get; }

		/// <summary>
		/// Gets the document number.
		/// </summary>
		public abstract int Number { get; }

		/// <summary>
		/// Gets or sets the document date.
		/// </summary>
		public abstract DateTime Date { get; set; }

		/// <summary>
		/// Gets the time the document was created.
		/// </summary>
		public abstract DateTime DateCreated { get; }

		/// <summary>
		/// Gets or sets the language the document is printed in.
		/// </summary>
		public abstract Language Language { get; set; }

		/// <summary>
		/// Gets or sets the layout the document is printed with.
		/// </summary>
		public abstract DocumentLayout DocumentLayout { get; set; }

		/// <summary>
		/// Gets the company profile the document belongs to.
		/// </summary>
		public abstract CompanyProfile CompanyProfile { get; }

		/// <summary>
		/// Gets or sets the customer's reference.
		/// </summary>
		[Length(255)]
		public abstract string CustomerReference { get; set; }

		/// <summary>
		/// Gets the document this one was copied from, when the copy kept the relation.
		/// </summary>
		public abstract Document CopiedFrom { get; }

		#endregion

		#region Virtual properties

		/// <summary>
		/// Only drafts can be edited.
		/// </summary>
		[NotPersistent]
		public override bool IsLocked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.Status != DocumentStatus.Draft; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Called when the document is constructed; the number is taken from the series.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile companyProfile, NumberSeries numberSeries)
		{
			this.OnCreate(companyProfile, numberSeries, 0);
		}

		/// <summary>
		/// Called when the document is constructed. A number of 0 takes the next number from the
		/// series.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile companyProfile, NumberSeries numberSeries, int number)
		{
			if (number == 0 && numberSeries != null)
				number = numberSeries.TakeNextNumber();
			this.SetProtectedProperty("CompanyProfile", companyProfile);
			this.SetProtectedProperty("Number", number);
			this.SetProtectedProperty("DateCreated", DateTime.Now);
			this.Date = DateTime.Today;
			this.Language = companyProfile.DocumentOptions.Language;
			if (companyProfile.DocumentLayouts.Count > 0)
				this.DocumentLayout = companyProfile.DocumentLayouts[0];
		}

		#endregion

		#region Status

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStatus(DocumentStatus status)
		{
			this.SetStatus(status, false);
		}

		/// <summary>
		/// Stores the new status and then calls <see cref="OnStatusChanged"/>; setting the present
		/// status does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetStatus(DocumentStatus status, bool canReopenAccounts)
		{
			DocumentStatus oldStatus = this.Status;
			if (oldStatus == status)
				return;
			this.SetProtectedProperty("Status", status);
			this.OnStatusChanged(status, oldStatus);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnStatusChanged(DocumentStatus newStatus, DocumentStatus oldStatus)
		{
		}

		#endregion

		#region Copying

		/// <summary>
		/// Creates a new document of the same type in the given number series, with the options of
		/// this one. With <paramref name="keepRelation"/> the copy is listed among the related
		/// documents of this one; <paramref name="negatives"/> negates the quantities of copied items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Document Copy(NumberSeries numberSeries, bool keepRelation, bool negatives, bool? copyMessages)
		{
			Document copy = (Document)this.Session.CreateObject(this.Type.SourceType, this.CompanyProfile, numberSeries);
			copy.SetProtectedProperty("Options", this.Options);
			copy.Language = this.Language;
			copy.DocumentLayout = this.DocumentLayout;
			copy.CustomerReference = this.CustomerReference;
			if (keepRelation)
				copy.SetProtectedProperty("CopiedFrom", this);
			return copy;
		}

		/// <summary>
		/// Gets the documents this one was copied from or to, directly or through others.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IList<Voucher> GetAllRelatedDocuments()
		{
			List<Document> found = new List<Document>();
			found.Add(this);
			for (int i = 0; i < found.Count; i++)
			{
				Document document = found[i];
				if (document.CopiedFrom != null && !found.Contains(document.CopiedFrom))
					found.Add(document.CopiedFrom);
				Query query = this.Session.CreateQuery("Select Document Where {CopiedFrom} = @document");
				query.Parameters["@document"] = document;
				foreach (Document copy in query.Execute())
					if (!found.Contains(copy))
						found.Add(copy);
			}
			found.RemoveAt(0);
			return found.ConvertAll<Voucher>(d => d);
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.VoucherType + " " + this.Number;
		}
	}
}
