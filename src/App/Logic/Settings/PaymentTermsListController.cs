using System.Linq;
using Alrato.Ff.Core.Entities;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic.Shared
{
	/// <summary>
	/// A list of the company's payment terms.
	/// </summary>
	public interface IPaymentTermsListView : IControlView
	{
		void LoadPaymentTerms(PaymentTerms[] paymentTerms);
	}

	/// <summary>
	/// Lists the company's payment terms (not the copies documents keep) and tells when the user activates one.
	/// </summary>
	public class PaymentTermsListController : ControlControllerBase
	{
		public delegate void SelectPaymentTermsHandler(PaymentTerms paymentTerms);

		public event SelectPaymentTermsHandler PaymentTermsActivate;

		public PaymentTermsListController(IPaymentTermsListView view)
			: base(view)
		{
		}

		public new IPaymentTermsListView View
		{
			get { return (IPaymentTermsListView)base.View; }
		}

		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			Query query = Session.CreateQuery("Select PaymentTerms Where {Owner} = @owner and {IsSnapshot} = @isSnapshot");
			query.Parameters["@owner"] = companyProfile;
			query.Parameters["@isSnapshot"] = false;
			View.LoadPaymentTerms(query.Execute().Cast<PaymentTerms>().ToArray());
		}

		/// <summary>
		/// New terms of the company, 30 days as the company's first terms.
		/// </summary>
		public PaymentTerms CreateNew()
		{
			return Session.CreateObject<PaymentTerms>(Context.CompanyProfile, string.Empty, 30);
		}

		public void OnPaymentTermsActivate(PaymentTerms paymentTerms)
		{
			if (PaymentTermsActivate != null)
				PaymentTermsActivate(paymentTerms);
		}
	}
}
