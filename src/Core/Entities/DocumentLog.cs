namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A line in the history of a document, e.g. that it was sent through a send provider.
	/// </summary>
	public abstract class DocumentLog : DataObject
	{
		public abstract Document Document { get; }

		public abstract DateTime Date { get; }

		[Length(255)]
		public abstract string Text { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Document document, string text)
		{
			this.SetProtectedProperty("Document", document);
			this.SetProtectedProperty("Date", DateTime.Now);
			this.SetProtectedProperty("Text", text);
		}
	}
}
