using System.Collections.Generic;
using System.Linq;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// The company's layouts of the document types included: payment layouts for payments, the layouts of items
	/// documents for the rest.
	/// </summary>
	public class DocumentLayoutDropDown : ValueDropDown<DocumentLayout>
	{
		public CompanyProfile CompanyProfile { get; set; }

		public DocumentLayoutTypes IncludeTypes { get; set; }

		public object IgnoreRoot { get; set; }

		public void Reload()
		{
			List<DocumentLayout> layouts = new List<DocumentLayout>();
			if (CompanyProfile != null)
			{
				if ((IncludeTypes & DocumentLayoutTypes.PaymentLayouts) != 0)
					layouts.AddRange(CompanyProfile.PaymentLayouts);
				if ((IncludeTypes & ~DocumentLayoutTypes.PaymentLayouts) != 0 || IncludeTypes == 0)
					layouts.AddRange(CompanyProfile.DocumentLayouts);
			}
			SetItems(layouts.Select(l => new KeyValuePair<DocumentLayout, string>(l, l.ToString())));
		}
	}
}
