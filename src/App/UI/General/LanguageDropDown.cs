/*
 * Fills the list with the languages the session's query returns, sorted by their text. Without a
 * session the list is empty, and SetItems keeps a chosen language that is still listed.
 */
using System.Collections.Generic;
using System.Linq;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// The languages documents can be printed in.
	/// </summary>
	public class LanguageDropDown : ValueDropDown<Language>
	{
		public void Reload()
		{
			IEnumerable<Language> languages = WinfraUserControl.Session == null ? Enumerable.Empty<Language>()
				: WinfraUserControl.Session.CreateQuery("Select Language").Execute().Cast<Language>();
			SetItems(languages.OrderBy(l => l.ToString()).Select(l => new KeyValuePair<Language, string>(l, l.ToString())));
		}
	}
}
