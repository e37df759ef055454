namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// Terms for payment reminders of a company profile.
	/// </summary>
	public abstract class ReminderTerms : DataObject
	{
		public abstract CompanyProfile Owner { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		/// <summary>
		/// Gets or sets the template of the reminder e-mails.
		/// </summary>
		public abstract EmailTemplate EmailTemplate { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile owner, string name)
		{
			this.SetProtectedProperty("Owner", owner);
			this.Name = name;
		}
	}
}
