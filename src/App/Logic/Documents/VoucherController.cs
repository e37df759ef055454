namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// Base of the controllers of pages that show a voucher.
	/// </summary>
	public abstract class VoucherController : ControlControllerBase
	{
		protected VoucherController(IVoucherView view)
			: base(view)
		{
		}
	}
}
