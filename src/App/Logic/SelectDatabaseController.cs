using System;
using System.Windows.Forms;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// Drives the database window: browsing for a file and handing on the chosen path.
	/// </summary>
	public class SelectDatabaseController : ControlControllerBase
	{
		public SelectDatabaseController(ISelectDatabaseView view) : base(view)
		{
		}

		/// <summary>
		/// Raised by OK with the chosen path; <see cref="CreateDatabase"/> tells whether it is a new database.
		/// </summary>
		public event EventHandler<DatabaseLocatedEventArgs> DatabaseLocated;

		public bool CreateDatabase { get; private set; }

		public new ISelectDatabaseView View
		{
			get { return (ISelectDatabaseView)base.View; }
		}

		public void OnBrowseOpen()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = Dialogs.ChooseDatabaseFileFilter, FileName = View.LocatePath })
			{
				if (dialog.ShowDialog(View) == DialogResult.OK)
					View.LocatePath = dialog.FileName;
			}
		}

		public void OnBrowseCreate()
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = Dialogs.ChooseDatabaseFileFilter, FileName = View.CreatePath })
			{
				if (dialog.ShowDialog(View) == DialogResult.OK)
					View.CreatePath = dialog.FileName;
			}
		}

		public void OnOk()
		{
			string path = View.IsLocatingDatabase ? View.LocatePath : View.CreatePath;
			if (string.IsNullOrWhiteSpace(path))
			{
				MessageBox.Show(View, Dialogs.ChooseDatabaseNoPath, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			CreateDatabase = !View.IsLocatingDatabase;
			if (DatabaseLocated != null)
				DatabaseLocated(this, new DatabaseLocatedEventArgs(path));
			Form form = ((Control)View).FindForm();
			if (form != null)
				form.DialogResult = DialogResult.OK;
		}
	}
}
