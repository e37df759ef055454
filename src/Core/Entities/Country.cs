namespace Alrato.Ff.Core.Entities
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A country, with the language, currency and VAT setup of companies there.
	/// </summary>
	public abstract class Country : DataObject
	{
		/// <summary>
		/// Gets the ISO code, e.g. "se".
		/// </summary>
		[Length(2)]
		public abstract string Code { get; }

		[Length(255)]
		public abstract string Name { get; set; }

		public abstract Language Language { get; set; }

		public abstract Currency Currency { get; set; }

		/// <summary>
		/// Gets the culture amounts and dates are formatted with.
		/// </summary>
		public abstract Culture Culture { get; set; }

		/// <summary>
		/// Gets the name of the VAT in the current culture, e.g. "Moms".
		/// </summary>
		[Translatable]
		[Length(255)]
		public abstract string TaxName { get; }

		/// <summary>
		/// Gets the vat groups of the country.
		/// </summary>
		[NotPersistent]
		public virtual IEnumerable<VatGroup> VatGroups
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				List<VatGroup> vatGroups = new List<VatGroup>();
				Query query = this.Session.CreateQuery("Select VatGroup Where {Country} = @country");
				query.Parameters["@country"] = this;
				foreach (VatGroup vatGroup in query.Execute())
					vatGroups.Add(vatGroup);
				return vatGroups;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(string code, Language language, Currency currency, Culture culture, string name)
		{
			this.SetProtectedProperty("Code", code);
			this.Language = language;
			this.Currency = currency;
			this.Culture = culture;
			this.Name = name;
		}

		/// <summary>
		/// Sets the name of the VAT in one culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTaxName(Culture culture, string taxName)
		{
			this.SetProperty("TaxName", culture, taxName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
