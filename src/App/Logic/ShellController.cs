using System.Windows.Forms;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using LicenseServer;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// The main window: a documents area and a settings area.
	/// </summary>
	public interface IShellView : IView
	{
		DocumentsController DocumentsController { get; }
		void ShowDocuments();
		void ShowSettings();
	}

	/// <summary>
	/// The new-licence wizard: the key the user enters.
	/// </summary>
	public interface INewLicenseView : IControlView
	{
		string LicenseKey { get; }
	}

	/// <summary>
	/// The one shell of the process, reachable from every controller.
	/// </summary>
	public class ShellController
	{
		public static ShellController Instance { get; private set; }

		public ShellController(BootStrapper bootStrapper, IShellView view)
		{
			BootStrapper = bootStrapper;
			View = view;
			Instance = this;
		}

		public BootStrapper BootStrapper { get; private set; }

		public IShellView View { get; private set; }

		/// <summary>
		/// Makes the profile the current one; every controller gets it through OnLoadCompanyProfile.
		/// </summary>
		public void LoadCompanyProfile(CompanyProfile companyProfile)
		{
			Context.Current.CompanyProfile = companyProfile;
			ControlControllerBase.RaiseCompanyProfileLoaded(companyProfile);
		}

		public void OpenVoucher(Voucher voucher)
		{
			View.ShowDocuments();
			View.DocumentsController.OpenVoucher(voucher);
		}

		public void GotoProduct(Product product)
		{
			View.ShowDocuments();
			View.DocumentsController.GotoProduct(product);
		}

		public void OpenCustomer(Customer customer)
		{
			View.ShowDocuments();
			View.DocumentsController.OpenCustomer(customer);
		}

		/// <summary>
		/// Asks for a licence key and has the licence server check it.
		/// </summary>
		public void ShowNewLicenseWizard(bool firstStart)
		{
			INewLicenseView view;
			IControlFormView window = BootStrapper.CreateViewInWindow(out view);
			window.Text = Dialogs.NewLicenseTitle;
			if (window.ShowDialog(View) != DialogResult.OK || view.LicenseKey.Trim().Length == 0)
				return;
			LicenseCheck check = new LicenseServerClient(LicenseServerClient.ConfiguredAddress).Activate(view.LicenseKey.Trim());
			if (!check.Accepted)
				MessageBox.Show(View, string.Format(Dialogs.LicenseRefused, check.Message), Dialogs.NewLicenseTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
