namespace Alrato.Common.CommonService
{
	using System;

	/// <summary>
	/// The states of a document that a send provider accepts.
	/// </summary>
	[Flags]
	public enum DocumentState
	{
		None = 0,
		/// <summary>The first send of a document, from draft.</summary>
		Original = 1,
	}
}
