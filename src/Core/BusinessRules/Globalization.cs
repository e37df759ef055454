namespace Alrato.Globalization
{
	/// <summary>
	/// The culture the program formats dates and amounts with.
	/// </summary>
	public static class CultureSettings
	{
		public static System.Globalization.CultureInfo Swedish = new System.Globalization.CultureInfo("sv-SE");
	}
}
