namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Sums the sales items of a document into VAT specification buckets.
	/// </summary>
	public abstract class VatSpecificationCalculator
	{
		/// <summary>
		/// Adds one item to a bucket. The VAT is computed with the item's own vat code, which may
		/// differ from the bucket's.
		/// </summary>
		public abstract void AddItem(VatSpecifiedAmount amount, SalesItem item, VatMode vatMode);

		/// <summary>
		/// Applies the document discount (a fraction) to a bucket and rounds it to money. Runs once
		/// per bucket after all items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AddDiscountAndRound(VatSpecifiedAmount amount, decimal discount, VatMode vatMode)
		{
			decimal vat = Calc.RoundMoney(amount.Vat * (1 - discount));
			if (vatMode == VatMode.Gross)
			{
				// Gross prices are what the customer sees, so the gross is rounded and the net is
				// what remains after the VAT.
				decimal gross = Calc.RoundMoney((amount.Net + amount.Vat) * (1 - discount));
				amount.Net = gross - vat;
			}
			else
				amount.Net = Calc.RoundMoney(amount.Net * (1 - discount));
			amount.Vat = vat;
		}

		/// <summary>
		/// The VAT of one item, unrounded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static decimal GetVat(SalesItem item, VatMode vatMode)
		{
			decimal rate = item.VatCode.Rate;
			if (vatMode == VatMode.Gross)
				return item.GrossTotal * rate / (1 + rate);
			return item.NetTotal * rate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static decimal GetBase(SalesItem item, VatMode vatMode)
		{
			return vatMode == VatMode.Gross ? item.GrossTotal : item.NetTotal;
		}
	}

	/// <summary>
	/// Sums unrounded amounts and rounds once per bucket.
	/// </summary>
	public sealed class NormalVatSpecificationCalculator : VatSpecificationCalculator
	{
		public static readonly NormalVatSpecificationCalculator Instance = new NormalVatSpecificationCalculator();

		private NormalVatSpecificationCalculator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddItem(VatSpecifiedAmount amount, SalesItem item, VatMode vatMode)
		{
			decimal vat = GetVat(item, vatMode);
			amount.Net += GetBase(item, vatMode) - (vatMode == VatMode.Gross ? vat : 0);
			amount.Vat += vat;
		}
	}

	/// <summary>
	/// Legacy calculator of documents with the RoundVatOnEachSalesItem option: the VAT is rounded on
	/// each item before it is summed, so old documents keep their printed totals.
	/// </summary>
	public sealed class DeprecatedSpecificationCalculator : VatSpecificationCalculator
	{
		public static readonly DeprecatedSpecificationCalculator Instance = new DeprecatedSpecificationCalculator();

		private DeprecatedSpecificationCalculator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddItem(VatSpecifiedAmount amount, SalesItem item, VatMode vatMode)
		{
			decimal vat = Calc.RoundMoney(GetVat(item, vatMode));
			amount.Net += GetBase(item, vatMode) - (vatMode == VatMode.Gross ? vat : 0);
			amount.Vat += vat;
		}
	}
}
