namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The bottom part of a document page, which holds the line calculation, the VAT specification and the
	/// attachments, each with its own controller.
	/// </summary>
	public class DocumentMessagesController : ControlControllerBase
	{
		public DocumentMessagesController(IDocumentMessagesView view)
			: base(view)
		{
		}

		public new IDocumentMessagesView View
		{
			get { return (IDocumentMessagesView)base.View; }
		}
	}
}
