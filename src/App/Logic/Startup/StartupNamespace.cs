namespace Alrato.Ff.App.Logic.Startup
{
	/// <summary>The namespace the document files import; it holds no shared members yet.</summary>
	public static class StartupNamespace
	{
	}
}
