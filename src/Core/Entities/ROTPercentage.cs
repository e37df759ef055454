namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A ROT or RUT deduction rate. The built-in rates cannot be changed or deleted.
	/// </summary>
	public abstract class ROTPercentage : DataObject
	{
		[Length(255)]
		public abstract string Label { get; set; }

		/// <summary>
		/// Gets or sets the rate as a fraction, 0.3 for 30 %.
		/// </summary>
		public abstract decimal Rate { get; set; }

		/// <summary>
		/// Gets whether the user made the rate.
		/// </summary>
		public abstract bool IsCustom { get; }

		/// <summary>
		/// Gets or sets the rate in percent.
		/// </summary>
		[NotPersistent]
		public virtual decimal RatePercent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.Rate * 100; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.Rate = value / 100; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(string label, decimal rate, bool isCustom)
		{
			this.Label = label;
			this.Rate = rate;
			this.SetProtectedProperty("IsCustom", isCustom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Label + " " + this.RatePercent.ToString("0.##") + " %";
		}
	}
}
