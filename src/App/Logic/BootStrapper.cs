using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alrato.Data.Exceptions;
using Alrato.Ff.Core;
using Alrato.Ff.Localization;
using Alrato.WinForms.Data;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.UI;
using Alrato.Ff.App.UI.Registration;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// Runs the start-up procedure: language, database window, then the main window.
	/// </summary>
	public class BootStrapper
	{
		private readonly string[] args;
		private readonly Assembly assembly;

		public BootStrapper(string[] args, Assembly assembly)
		{
			this.args = args;
			this.assembly = assembly;
		}

		public event EventHandler ShellShown;
		public event EventHandler Initialize;

		public static string LogFile
		{
			get { return Path.Combine(Path.GetTempPath(), "Alrato.Ff.App.log"); }
		}

		public void Run()
		{
			if (Initialize != null)
				Initialize(this, EventArgs.Empty);
			// Mono saves a setting that was never set as empty, so every default is set to itself before the first Save.
			foreach (System.Configuration.SettingsProperty property in UserSettings.Default.Properties)
				if (UserSettings.Default[property.Name] != null)
					UserSettings.Default[property.Name] = UserSettings.Default[property.Name];
			Application.EnableVisualStyles();
			// An error in a window's event is told to the user, and the program goes on.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				LogError(e.Exception, true);
				MessageBox.Show(e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			};

			if (!OpenDatabase())
				return;
			CompanyProfile companyProfile = LoadCompanyProfile() ?? Register();
			if (companyProfile == null)
				return;
			Context.Current.CompanyProfile = companyProfile;
			using (ShellForm shell = new ShellForm())
			{
				ShellController shellController = new ShellController(this, shell);
				shellController.LoadCompanyProfile(companyProfile);
				shell.Shown += delegate
				{
					if (ShellShown != null)
						ShellShown(this, EventArgs.Empty);
				};
				Application.Run(shell);
			}
			UserSettings settings = UserSettings.Default;
			if (settings.BackupMode == 2 || (settings.BackupMode == 1 && MessageBox.Show(Dialogs.AskBackupOnClose, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
				Backup(Context.Current.Connection);
			Context.Current.Session.Dispose();
			Context.Current.Connection.OnExitApplication();
		}

		/// <summary>
		/// Backs the database up into the backup folder, and to the cloud backup when it is on.
		/// </summary>
		public static void Backup(DataConnectionBase connection)
		{
			UserSettings settings = UserSettings.Default;
			if (settings.OnlineBackup)
				connection.BackupDatabaseWithCloud(settings.BackupDirectory, settings.BackupVersionsToKeep, connection.GetDatabaseBackupPassword());
			else
				connection.BackupDatabase(settings.BackupDirectory, settings.BackupVersionsToKeep);
		}

		/// <summary>
		/// The company profile the user setting names, else the one this database holds (then remembered in the
		/// setting); null when the database holds none.
		/// </summary>
		private static CompanyProfile LoadCompanyProfile()
		{
			long id = UserSettings.Default.DefaultCompanyProfile;
			var profiles = Context.Current.Session.GetService<OnlineService>().GetCompanyProfiles().ToList();
			CompanyProfile profile = profiles.FirstOrDefault(cp => cp.ID == id) ?? profiles.FirstOrDefault();
			if (profile != null && profile.ID != id)
			{
				UserSettings.Default.DefaultCompanyProfile = profile.ID;
				UserSettings.Default.Save();
			}
			return profile;
		}

		/// <summary>
		/// Shows the registration wizard; null when the user cancels it.
		/// </summary>
		private static CompanyProfile Register()
		{
			using (RegistrationWizard wizard = new RegistrationWizard())
				return wizard.ShowDialog() == DialogResult.OK ? wizard.Controller.CompanyProfile : null;
		}

		/// <summary>
		/// Opens the last database, or the one the user chooses in the database window; a file that cannot be
		/// opened is refused with a message and the window shows again.
		/// </summary>
		private bool OpenDatabase()
		{
			string path = UserSettings.Default.DatabasePath;
			bool create;
			while (true)
			{
				if (string.IsNullOrEmpty(path) || !File.Exists(path))
				{
					if (!SelectDatabase(out path, out create))
						return false;
					if (!create && !File.Exists(path))
					{
						MessageBox.Show(string.Format(Dialogs.DatabaseNotFound, path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						path = null;
						continue;
					}
				}
				SqliteDataConnection connection = new SqliteDataConnection(path, null);
				connection.AskUserToBackupDBBeforeUpgrade = c => MessageBox.Show(Dialogs.AskBackupBeforeUpgrade, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
				connection.WarnUserThatDeliveryTermsHaveBeenTruncated = text => MessageBox.Show(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try
				{
					connection.Open();
				}
				catch (Exception ex)
				{
					LogError(ex, true);
					MessageBox.Show(string.Format(Dialogs.DatabaseOpenFailed, path, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					path = null;
					continue;
				}
				UserSettings.Default.DatabasePath = path;
				UserSettings.Default.Save();
				Context.Current.Connection = connection;
				Context.Current.Session = connection.Domain.CreateSession();
				WinfraUserControl.Session = Context.Current.Session;
				return true;
			}
		}

		/// <summary>
		/// Shows the database window until the user hands on a path or closes it.
		/// </summary>
		private bool SelectDatabase(out string path, out bool create)
		{
			ISelectDatabaseView view;
			string chosen = null;
			bool createNew = false;
			using (Form window = (Form)CreateViewInWindow(out view))
			{
				SelectDatabaseController controller = ((SelectDatabaseControl)view).Controller;
				controller.DatabaseLocated += delegate(object sender, DatabaseLocatedEventArgs e)
				{
					chosen = e.DatabasePath;
					createNew = controller.CreateDatabase;
				};
				window.ShowDialog();
			}
			path = chosen;
			create = createNew;
			return chosen != null;
		}

		/// <summary>
		/// Makes the control that implements <typeparamref name="T"/> (built with <paramref name="args"/>) and puts
		/// it in a window that is not shown yet.
		/// </summary>
		public IControlFormView CreateViewInWindow<T>(out T view, params object[] args) where T : class
		{
			Type type = assembly.GetTypes().Concat(typeof(BootStrapper).Assembly.GetTypes()).First(t => typeof(T).IsAssignableFrom(t) && typeof(Control).IsAssignableFrom(t) && !t.IsAbstract);
			Control control = (Control)Activator.CreateInstance(type, args);
			view = (T)(object)control;
			return new ControlForm(control);
		}

		/// <summary>
		/// Shows the message unless the user asked not to see it again.
		/// </summary>
		public DialogResult ShowDismissableDialog(DismissableMessageHelper.Keys key, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			if (DismissableMessageHelper.IsDismissed(key))
				return DialogResult.None;
			using (DismissableMessageForm form = new DismissableMessageForm(text, caption, buttons))
			{
				DialogResult result = form.ShowDialog();
				if (form.DontShowAgain)
					DismissableMessageHelper.Dismiss(key);
				return result;
			}
		}

		/// <summary>
		/// An error before the program runs (another instance is running): the user is told and this process ends.
		/// </summary>
		public void HandleException(object sender, ExceptionEventArgs e)
		{
			LogError(e.Exception, false);
			MessageBox.Show(e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			Environment.Exit(1);
		}

		/// <summary>
		/// Writes an error to the log file; <paramref name="handled"/> marks one the program went on after.
		/// </summary>
		public static void LogError(Exception ex, bool handled)
		{
			try
			{
				File.AppendAllText(LogFile, string.Format("{0:u} {1}{2}{3}", DateTime.Now, handled ? "(handled) " : "", ex, Environment.NewLine));
			}
			catch (IOException)
			{
			}
		}
	}
}
