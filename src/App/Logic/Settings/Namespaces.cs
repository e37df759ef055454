namespace Alrato.Ff.App.Logic.Data
{
	/// <summary>The namespace the settings views import; it holds no shared members yet.</summary>
	public static class LogicDataNamespace
	{
	}
}

namespace Alrato.Ff.App.Metadata
{
	/// <summary>The namespace the VAT settings controllers import; it holds no shared members yet.</summary>
	public static class MetadataNamespace
	{
	}
}
