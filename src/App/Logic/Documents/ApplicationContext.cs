namespace Alrato.Ff.App.Logic.Documents
{
	/// <summary>
	/// The part of the program a document controller serves. It is declared here, in the controllers' own
	/// namespace, so that it is not ambiguous with System.Windows.Forms.ApplicationContext.
	/// </summary>
	public enum ApplicationContext
	{
		Invoice,
		CreditNote,
	}
}
