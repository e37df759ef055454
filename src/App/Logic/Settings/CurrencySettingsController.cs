using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// The currency of the company's documents and its format.
	/// </summary>
	public interface ICurrencySettingsView : IControlView
	{
		void SetDataBinding(Currency currency);
	}

	/// <summary>
	/// Binds the currency of the company's sales documents.
	/// </summary>
	public class CurrencySettingsController : ControlControllerBase
	{
		public CurrencySettingsController(ICurrencySettingsView view)
			: base(view)
		{
		}

		public new ICurrencySettingsView View
		{
			get { return (ICurrencySettingsView)base.View; }
		}

		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			View.SetDataBinding(companyProfile.SalesDocumentOptions.Currency);
		}
	}
}
