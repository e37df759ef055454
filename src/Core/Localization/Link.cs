using System;
using System.Configuration;

namespace Alrato.Ff.Localization
{
	/// <summary>
	/// Turns a link key from <see cref="Links"/> into the full address of the online help page.
	/// </summary>
	public static class Link
	{
		public static string Get(string link)
		{
			string baseUrl = ConfigurationManager.AppSettings["HelpBaseUrl"] ?? "http://localhost/help/";
			return new Uri(new Uri(baseUrl), link).ToString();
		}
	}
}
