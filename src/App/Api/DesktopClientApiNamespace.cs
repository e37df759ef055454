namespace Alrato.Ff.Desktop.Client.Api
{
	/// <summary>The namespace the sales items view imports; it holds no shared members yet.</summary>
	public static class DesktopClientApiNamespace
	{
	}
}
