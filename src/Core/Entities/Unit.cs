namespace Alrato.Ff.Core.Entities
{
	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A unit products are sold in, e.g. "st" or "tim".
	/// </summary>
	public abstract class Unit : DataObject
	{
		[Length(255)]
		public abstract string Code { get; set; }

		[Length(255)]
		public abstract string Name { get; set; }
	}
}
