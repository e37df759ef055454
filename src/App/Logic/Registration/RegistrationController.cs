using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;
using Alrato.Ff.Localization;
using DataObjects.NET;
using OnlineAccount;

namespace Alrato.Ff.App.Logic.Registration
{
	/// <summary>
	/// The welcome page of the registration wizard.
	/// </summary>
	public interface IRegisterCompanyProfileWelcomeView : IControlView
	{
	}

	/// <summary>
	/// The online account login: step 1 takes the e-mail address, step 2 the password sent to it.
	/// </summary>
	public interface IUserAccountLoginView : IControlView
	{
		string Email { get; set; }
		string Password { get; set; }
		bool Step2 { get; set; }
	}

	/// <summary>
	/// Registers a new database: logs in to the online account, then creates the company profile.
	/// </summary>
	public class RegistrationController
	{
		private static readonly Regex EmailPattern = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
		private readonly IUserAccountLoginView login;
		private readonly SignInService signIn = new SignInService(Mailbox);

		public RegistrationController(IUserAccountLoginView login)
		{
			this.login = login;
		}

		/// <summary>
		/// The folder where the sign-in stand-in puts the passwords it sends.
		/// </summary>
		public static string Mailbox
		{
			get { return ConfigurationManager.AppSettings["SignInMailbox"] ?? Path.Combine(Path.GetTempPath(), "signin-mailbox"); }
		}

		public CompanyProfile CompanyProfile { get; private set; }

		/// <summary>
		/// Goes on from the login page; true once the company profile is created.
		/// </summary>
		public bool OnNext()
		{
			string email = (login.Email ?? "").Trim();
			if (!login.Step2)
			{
				if (!EmailPattern.IsMatch(email))
				{
					MessageBox.Show(login, Dialogs.InvalidEmail, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
				signIn.RequestPassword(email);
				login.Step2 = true;
				return false;
			}
			if (!signIn.Login(email, login.Password))
			{
				MessageBox.Show(login, Dialogs.WrongPassword, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			Session session = Context.Current.Session;
			session.ExecTransactionally(TransactionMode.Nested, delegate
			{
				Country sweden = session.GetService<LookupService>().Country("se");
				CompanyProfile = session.GetService<CreationService>().CompanyProfile(email, sweden);
			});
			UserSettings.Default.DefaultCompanyProfile = CompanyProfile.ID;
			UserSettings.Default.Save();
			return true;
		}
	}
}
