/*
 * Lists the rates given in ROTPercentages, each shown by its text; a null collection gives an
 * empty list. Reload must be called after setting the rates.
 */
using System.Collections.Generic;
using System.Linq;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// The company's ROT (or RUT) rates.
	/// </summary>
	public class ROTDropDown : ValueDropDown<ROTPercentage>
	{
		public IEnumerable<ROTPercentage> ROTPercentages { get; set; }

		public void Reload()
		{
			SetItems((ROTPercentages ?? Enumerable.Empty<ROTPercentage>()).Select(p => new KeyValuePair<ROTPercentage, string>(p, p.ToString())));
		}
	}
}
