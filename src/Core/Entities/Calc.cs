namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Money rounding used by the document calculations.
	/// </summary>
	public static class Calc
	{
		/// <summary>
		/// Rounds to money, two decimals, halves away from zero (1.005 gives 1.01).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static decimal RoundMoney(decimal value)
		{
			// Adding 0.00 keeps two decimals in the scale, so 900 comes out as 900.00.
			return Math.Round(value, 2, MidpointRounding.AwayFromZero) + 0.00m;
		}

		/// <summary>
		/// Rounds a document total according to the rounding mode; None, the only mode, rounds to
		/// money.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static decimal RoundMoney(decimal value, RoundingMode roundingMode)
		{
			return RoundMoney(value);
		}

		/// <summary>
		/// The amount to add to <paramref name="value"/> to get its rounded total.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static decimal GetRoundingAmount(decimal value, RoundingMode roundingMode)
		{
			return RoundMoney(value, roundingMode) - value;
		}
	}
}
