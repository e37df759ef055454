using System.Linq;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Shared
{
	/// <summary>
	/// A list of the company's reminder terms.
	/// </summary>
	public interface IReminderTermsListView : IControlView
	{
		void LoadReminderTerms(ReminderTerms[] reminderTerms);
	}

	/// <summary>
	/// Lists the company's reminder terms and tells when the user activates one.
	/// </summary>
	public class ReminderTermsListController : ControlControllerBase
	{
		public delegate void SelectReminderTermsHandler(ReminderTerms reminderTerms);

		public event SelectReminderTermsHandler ReminderTermsActivate;

		public ReminderTermsListController(IReminderTermsListView view)
			: base(view)
		{
		}

		public new IReminderTermsListView View
		{
			get { return (IReminderTermsListView)base.View; }
		}

		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			View.LoadReminderTerms(companyProfile.ReminderTerms.ToArray());
		}

		/// <summary>
		/// New terms, added to the company's reminder terms.
		/// </summary>
		public ReminderTerms CreateNew()
		{
			ReminderTerms reminderTerms = null;
			ExecTransactionally(delegate
			{
				reminderTerms = Session.CreateObject<ReminderTerms>(Context.CompanyProfile, string.Empty);
				Context.CompanyProfile.ReminderTerms.Add(reminderTerms);
			});
			return reminderTerms;
		}

		public void OnReminderTermsActivate(ReminderTerms reminderTerms)
		{
			if (ReminderTermsActivate != null)
				ReminderTermsActivate(reminderTerms);
		}
	}
}
