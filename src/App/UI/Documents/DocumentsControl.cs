using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The documents area of the shell.
	/// </summary>
	public class DocumentsControl : ControlBase, IDocumentsView
	{
		protected override ControlControllerBase CreateController()
		{
			return new DocumentsController(this);
		}

		public new DocumentsController Controller
		{
			get { return (DocumentsController)base.Controller; }
		}
	}
}
