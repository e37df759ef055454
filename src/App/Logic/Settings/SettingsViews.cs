namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// The legal company information page.
	/// </summary>
	public interface ILegalCompanyInformationView : IControlView
	{
		void SetDataBinding(Alrato.Ff.Core.Entities.CompanyProfile companyProfile);
	}

	/// <summary>
	/// The licence information page.
	/// </summary>
	public interface ILicenseInformationView : IControlView
	{
		string LicenseKey { set; }
		string LicenseExpires { set; }
	}
}
