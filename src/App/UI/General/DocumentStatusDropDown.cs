using System.Collections.Generic;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// The statuses of a document.
	/// </summary>
	public class DocumentStatusDropDown : ValueDropDown<DocumentStatus>
	{
		public DocumentStatusDropDown()
		{
			SetItems(new[]
			{
				new KeyValuePair<DocumentStatus, string>(DocumentStatus.Draft, Strings.AccountEntryStatus_Draft),
				new KeyValuePair<DocumentStatus, string>(DocumentStatus.FormClosed, Strings.DocumentStatus_FormClosed),
				new KeyValuePair<DocumentStatus, string>(DocumentStatus.Sent, Strings.DocumentStatus_Sent),
				new KeyValuePair<DocumentStatus, string>(DocumentStatus.Cancelled, Strings.AccountEntryStatus_Cancelled),
			});
		}

		/// <summary>The list is always a fixed list here; the value is stored.</summary>
		public new Infragistics.Win.DropDownStyle DropDownStyle { get; set; }

		public bool LimitToList { get; set; }
	}
}
