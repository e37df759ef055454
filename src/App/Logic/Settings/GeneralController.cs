namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// Controller of the general settings page; its groups edit the settings themselves.
	/// </summary>
	public class GeneralController : ControlControllerBase
	{
		public GeneralController(IGeneralView view)
			: base(view)
		{
		}

		public new IGeneralView View
		{
			get { return (IGeneralView)base.View; }
		}
	}
}
