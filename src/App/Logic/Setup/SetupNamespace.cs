namespace Alrato.Ff.App.Logic.Setup
{
	/// <summary>The namespace the document files import; it holds no shared members yet.</summary>
	public static class SetupNamespace
	{
	}
}
