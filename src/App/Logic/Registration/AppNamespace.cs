namespace Alrato.Ff.App.App
{
	/// <summary>
	/// The program's name as shown in window captions.
	/// </summary>
	public static class AppInfo
	{
		public static string Name
		{
			get { return System.Windows.Forms.Application.ProductName; }
		}
	}
}
