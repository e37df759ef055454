/*
 * Persists a named e-mail template with its subject and body; OnCreate fills all three when the
 * object is created.
 */
namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// The subject and body of e-mails that send documents.
	/// </summary>
	public abstract class EmailTemplate : DataObject
	{
		[Length(255)]
		public abstract string Name { get; set; }

		[Length(255)]
		public abstract string Subject { get; set; }

		public abstract string Body { get; set; }

		/// <summary>
		/// Stores the three values as given, with no check for null or empty text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(string name, string subject, string body)
		{
			this.Name = name;
			this.Subject = subject;
			this.Body = body;
		}
	}
}
