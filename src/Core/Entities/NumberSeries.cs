namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;

	/// <summary>
	/// Hands out the numbers of one kind of document of a company profile.
	/// </summary>
	public abstract class NumberSeries : DataObject
	{
		public abstract CompanyProfile CompanyProfile { get; }

		public abstract NumberSeriesType SeriesType { get; }

		/// <summary>
		/// Gets or sets the number the next document gets.
		/// </summary>
		public abstract int NextNumber { get; set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(CompanyProfile companyProfile, NumberSeriesType seriesType)
		{
			this.SetProtectedProperty("CompanyProfile", companyProfile);
			this.SetProtectedProperty("SeriesType", seriesType);
			this.NextNumber = 1;
		}

		/// <summary>
		/// Returns the next number and moves the series on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int TakeNextNumber()
		{
			int number = this.NextNumber;
			this.NextNumber = number + 1;
			return number;
		}
	}
}
