namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A product of a company profile.
	/// </summary>
	public abstract class Product : DataObject
	{
		public abstract CompanyProfile CompanyProfile { get; }

		[Length(255)]
		public abstract string Code { get; set; }

		public abstract string Description { get; set; }

		public abstract Unit Unit { get; set; }

		/// <summary>
		/// Gets or sets the unit price used when no price list has one.
		/// </summary>
		public abstract decimal UnitCost { get; set; }

		/// <summary>
		/// Gets or sets whether <see cref="UnitCost"/> includes VAT.
		/// </summary>
		public abstract bool UnitCostIsGross { get; set; }

		[BlockDeletion]
		public abstract VatGroup VatGroup { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile companyProfile)
		{
			this.SetProtectedProperty("CompanyProfile", companyProfile);
		}
	}
}
