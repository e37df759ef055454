namespace Alrato.Ff.Core.Entities
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A VAT rate of a country as it is reported, e.g. "25 procent" at 0.25.
	/// </summary>
	public abstract class VatCode : DataObject
	{
		public abstract Country Country { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		/// <summary>
		/// Gets or sets the short text printed on documents.
		/// </summary>
		[Length(255)]
		public abstract string Label { get; set; }

		/// <summary>
		/// Gets or sets the rate as a fraction, 0.25 for 25 %.
		/// </summary>
		public abstract decimal Rate { get; set; }

		/// <summary>
		/// Gets the references that map to this code.
		/// </summary>
		[NotPersistent]
		public virtual IEnumerable<VatCodeReference> References
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				List<VatCodeReference> references = new List<VatCodeReference>();
				Query query = this.Session.CreateQuery("Select VatCodeReference Where {Code} = @code");
				query.Parameters["@code"] = this;
				foreach (VatCodeReference reference in query.Execute())
					references.Add(reference);
				return references;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Country country, string name, decimal rate, string label)
		{
			this.SetProtectedProperty("Country", country);
			this.Name = name;
			this.Rate = rate;
			this.Label = label;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
