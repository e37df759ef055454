using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Shared
{
	/// <summary>
	/// An address field of a document page.
	/// </summary>
	public interface IAddressChooserView : IControlView
	{
		/// <summary>Shows the address for editing; null shows none.</summary>
		void SetDataBinding(Address address);
	}

	/// <summary>
	/// Shows a document's address (its own copy of the customer's); the user's edits go to that copy.
	/// </summary>
	public class AddressChooserController : ControlControllerBase
	{
		public AddressChooserController(IAddressChooserView view)
			: base(view)
		{
		}

		public new IAddressChooserView View
		{
			get { return (IAddressChooserView)base.View; }
		}

		public Address Address { get; private set; }

		public void SetAddress(Address address)
		{
			Address = address;
			View.SetDataBinding(address);
		}
	}
}
