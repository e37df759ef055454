using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// Options of one kind of document, of the company or, when <see cref="Customer"/> is set, of that customer.
	/// </summary>
	public abstract class DocumentOptionsBaseController : ControlControllerBase
	{
		private Customer customer;

		protected DocumentOptionsBaseController(IDocumentOptionsBaseView view)
			: base(view)
		{
		}

		public new IDocumentOptionsBaseView View
		{
			get { return (IDocumentOptionsBaseView)base.View; }
		}

		/// <summary>
		/// Setting it (also to null) calls <see cref="OnCustomerSet"/>.
		/// </summary>
		public Customer Customer
		{
			get { return customer; }
			set
			{
				customer = value;
				OnCustomerSet();
			}
		}

		protected virtual void OnCustomerSet()
		{
		}
	}
}
