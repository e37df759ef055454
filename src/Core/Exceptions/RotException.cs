namespace Alrato.Ff.Core.Exceptions
{
	using System;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Thrown when a ROT or RUT deduction lacks the data the tax agency needs.
	/// </summary>
	[Serializable]
	public class RotException : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RotException(string message)
			: base(message)
		{
		}
	}
}
