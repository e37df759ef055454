using System.Windows.Forms;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// A view that a controller drives; it is also the owner window of the dialogs the controller shows.
	/// </summary>
	public interface IView : IWin32Window
	{
		bool Visible { get; set; }
		bool UseWaitCursor { get; set; }
	}

	/// <summary>
	/// A view made of one control.
	/// </summary>
	public interface IControlView : IView
	{
		bool Enabled { get; set; }
	}

	/// <summary>
	/// The window around a view made by <see cref="BootStrapper.CreateViewInWindow{T}"/>.
	/// </summary>
	public interface IControlFormView : IWin32Window
	{
		string Text { get; set; }
		FormStartPosition StartPosition { get; set; }
		DialogResult ShowDialog();
		DialogResult ShowDialog(IWin32Window owner);
		void Close();
	}

	/// <summary>
	/// The database window: where a new database is created, or where the existing one lies.
	/// </summary>
	public interface ISelectDatabaseView : IControlView
	{
		string LocatePath { get; set; }
		string CreatePath { get; set; }
		bool IsLocatingDatabase { get; }
	}
}
