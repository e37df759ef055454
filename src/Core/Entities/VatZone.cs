namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Data.Entities;

	/// <summary>
	/// Where a country's sales go as far as VAT is concerned, e.g. "Sverige", "EU" or "Export".
	/// </summary>
	public abstract class VatZone : DataObject
	{
		/// <summary>
		/// Gets the country whose VAT setup the zone belongs to.
		/// </summary>
		public abstract Country Country { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		/// <summary>
		/// Gets the countries whose addresses fall in the zone.
		/// </summary>
		public abstract DataObjectCollection<Country> Countries { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Country country, string name)
		{
			this.SetProtectedProperty("Country", country);
			this.Name = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
