namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// The receipt of a payment.
	/// </summary>
	public abstract class PaymentReceipt : Document
	{
		public abstract Payment Payment { get; }

		/// <summary>
		/// Numbers the receipt from the payment number series and takes the payment layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Payment payment)
		{
			PaymentOptions options = payment.CompanyProfile.PaymentOptions;
			this.OnCreate(payment.CompanyProfile, options != null ? options.NumberSeries : null);
			this.SetProtectedProperty("Payment", payment);
			this.Date = payment.Date;
			if (options != null && options.Layout != null)
				this.DocumentLayout = options.Layout;
		}
	}
}
