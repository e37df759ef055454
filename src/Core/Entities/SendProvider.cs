namespace Alrato.Ff.Core.Entities
{
	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Common.CommonService;

	/// <summary>
	/// A service that documents can be sent to, e.g. for printing and posting.
	/// </summary>
	public abstract class SendProvider : DataObject
	{
		/// <summary>
		/// Gets or sets the key; it contains no underscore.
		/// </summary>
		[Length(255)]
		public abstract string Key { get; set; }

		public abstract string Description { get; set; }

		[Length(255)]
		public abstract string MustAcceptCheckboxText { get; set; }

		[Length(255)]
		public abstract string ActionName { get; set; }

		/// <summary>
		/// Gets or sets the document states the provider accepts; without Original it cannot send
		/// drafts.
		/// </summary>
		public abstract DocumentState DocumentState { get; set; }
	}
}
