namespace Alrato.Ff.Core.Entities
{
	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A licence of a company profile.
	/// </summary>
	public abstract class License : DataObject
	{
		[Length(255)]
		public abstract string Key { get; set; }
	}
}
