using Alrato.Data.Entities;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// A list of the company's e-mail templates.
	/// </summary>
	public interface IEmailTemplatesView : IControlView
	{
		void LoadEmailTemplates(DataObjectCollection<EmailTemplate> emailTemplates);
	}

	/// <summary>
	/// The company's e-mail templates; new ones are added to them.
	/// </summary>
	public class EmailTemplatesController : ControlControllerBase
	{
		public EmailTemplatesController(IEmailTemplatesView view)
			: base(view)
		{
		}

		public new IEmailTemplatesView View
		{
			get { return (IEmailTemplatesView)base.View; }
		}

		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			View.LoadEmailTemplates(companyProfile.EmailTemplates);
		}

		public EmailTemplate CreateNew()
		{
			return Create.EmailTemplate(Context.CompanyProfile.EmailTemplates, string.Empty, string.Empty, string.Empty);
		}
	}
}
