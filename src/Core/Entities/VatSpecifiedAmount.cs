namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Net and VAT amounts of one bucket of a VAT specification.
	/// </summary>
	public class VatSpecifiedAmount
	{
		private readonly VatCode vatCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VatSpecifiedAmount(VatCode vatCode)
		{
			this.vatCode = vatCode;
		}

		/// <summary>
		/// The vat code of the first item in the bucket.
		/// </summary>
		public VatCode VatCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.vatCode; }
		}

		public decimal Net { get; internal set; }

		public decimal Vat { get; internal set; }

		public decimal Gross
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.Net + this.Vat; }
		}
	}
}
