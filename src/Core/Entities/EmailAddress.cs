namespace Alrato.Ff.Core.Entities
{
	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// An e-mail address of a customer.
	/// </summary>
	public abstract class EmailAddress : DataObject
	{
		/// <summary>
		/// Gets or sets the name the address is shown with.
		/// </summary>
		[Length(255)]
		public abstract string Name { get; set; }

		[Length(255)]
		public abstract string Address { get; set; }
	}
}
