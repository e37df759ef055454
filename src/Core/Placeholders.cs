// Namespaces that the program's files import while using nothing from them. A namespace of
// another assembly exists only through a public type, so each is kept by one empty marker class.

namespace Alrato.Ff.Core.CalcEngine
{
	/// <summary>Marks the namespace; it holds nothing else.</summary>
	public static class CalcEngineNamespace
	{
	}
}

namespace Alrato.Ff.Core.Entities.Orders
{
	/// <summary>Marks the namespace; it holds nothing else.</summary>
	public static class OrdersNamespace
	{
	}
}

namespace Alrato.Ff.Common.BaseClasses
{
	/// <summary>Marks the namespace; it holds nothing else.</summary>
	public static class BaseClassesNamespace
	{
	}
}

namespace Alrato.Ff.Common.Helpers
{
	/// <summary>Marks the namespace; it holds nothing else.</summary>
	public static class HelpersNamespace
	{
	}
}

namespace Alrato.Ff.Utils
{
	/// <summary>Marks the namespace; it holds nothing else.</summary>
	public static class UtilsNamespace
	{
	}
}

namespace Alrato.Ff.Utils.Helpers
{
	/// <summary>Marks the namespace; it holds nothing else.</summary>
	public static class UtilsHelpersNamespace
	{
	}
}
