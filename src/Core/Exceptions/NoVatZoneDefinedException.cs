/*
 * Exception for a new document whose vat zone cannot be resolved; it carries that document
 * alongside the localized NoVatZoneDefined message.
 */
namespace Alrato.Ff.Core.Exceptions
{
	using System;
	using System.Runtime.CompilerServices;

	using Alrato.Ff.Core.Entities;
	using Alrato.Ff.Localization;

	/// <summary>
	/// Thrown when no vat zone resolves for a new document.
	/// </summary>
	[Serializable]
	public class NoVatZoneDefinedException : Exception
	{
		/// <summary>
		/// The document is left out when the exception is serialized, so only the message goes with
		/// it.
		/// </summary>
		[NonSerialized]
		private readonly Document document;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoVatZoneDefinedException(Document document)
			: base(Strings.NoVatZoneDefined)
		{
			this.document = document;
		}

		public Document Document
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.document; }
		}
	}
}
