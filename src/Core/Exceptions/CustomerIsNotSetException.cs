namespace Alrato.Ff.Core.Exceptions
{
	using System;
	using System.Runtime.CompilerServices;

	using Alrato.Ff.Localization;

	/// <summary>
	/// Thrown when an action needs the document's customer and none is set.
	/// </summary>
	[Serializable]
	public class CustomerIsNotSetException : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomerIsNotSetException()
			: base(Strings.CustomerIsNotSet)
		{
		}
	}
}
