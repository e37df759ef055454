namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A group of products with the same VAT treatment, e.g. "25 procent"; references map it to a
	/// vat code per vat zone.
	/// </summary>
	public abstract class VatGroup : DataObject
	{
		/// <summary>
		/// Gets the identity of the group; the default groups have fixed ones.
		/// </summary>
		public abstract Guid Guid { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		public abstract Country Country { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Country country, string name)
		{
			this.OnCreate(country, name, Guid.NewGuid());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Country country, string name, Guid guid)
		{
			this.SetProtectedProperty("Country", country);
			this.SetProtectedProperty("Guid", guid);
			this.Name = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
