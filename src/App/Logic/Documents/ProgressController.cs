using System.Windows.Forms;

namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The controller of a progress window.
	/// </summary>
	public class ProgressController : ControlControllerBase
	{
		public ProgressController(IProgressView view)
			: base(view)
		{
		}

		/// <summary>Closes the window around the view.</summary>
		public void CloseForm()
		{
			Form form = ((Control)View).FindForm();
			if (form != null)
				form.Close();
		}
	}
}
