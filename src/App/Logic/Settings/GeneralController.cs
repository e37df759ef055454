using Alrato.Ff.App.Logic.Documents;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// Controller of the general settings page; its groups edit the settings themselves. The page hears when files
	/// are attached to documents.
	/// </summary>
	public class GeneralController : ControlControllerBase
	{
		public GeneralController(IGeneralView view)
			: base(view)
		{
			DocumentAttachmentsController.AttachmentsChanged += view.DocumentAttachmentsChanged;
			Disposer.Register(delegate { DocumentAttachmentsController.AttachmentsChanged -= view.DocumentAttachmentsChanged; });
		}

		public new IGeneralView View
		{
			get { return (IGeneralView)base.View; }
		}
	}
}
