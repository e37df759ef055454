using System;
using System.Collections.Generic;
using System.Linq;
using Alrato.Common.BaseClasses;
using Alrato.Data;
using Alrato.Data.Services;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Core.Services;

namespace Alrato.Ff.App.Logic.Shared
{
	/// <summary>
	/// The customer field of a document page: the company's customers to choose from.
	/// </summary>
	public interface ICustomerChooserView : IControlView
	{
		void LoadCustomers(IList<Customer> customers);
		/// <summary>The customer shown (null for none).</summary>
		Customer SelectedCustomer { get; set; }
	}

	/// <summary>
	/// Lists the company's customers (again when they change) and reports the one the user chooses; a name that
	/// no customer has makes a new customer.
	/// </summary>
	public class CustomerChooserController : ControlControllerBase
	{
		private List<Customer> customers;

		public CustomerChooserController(ICustomerChooserView view)
			: base(view)
		{
			EventService.AfterChanges += EventService_OnAfterChanges;
			Disposer.Register(delegate { EventService.AfterChanges -= EventService_OnAfterChanges; });
		}

		public new ICustomerChooserView View
		{
			get { return (ICustomerChooserView)base.View; }
		}

		/// <summary>The user chose a customer.</summary>
		public event EventHandler<EventArgs<Customer>> CustomerChanged;

		/// <summary>Shows the customer without reporting it.</summary>
		public void SetCustomer(Customer customer)
		{
			if (customers == null || (customer != null && !customers.Contains(customer)))
				LoadCustomers();
			View.SelectedCustomer = customer;
		}

		public void OnCustomerChosen(Customer customer)
		{
			if (customer != null && CustomerChanged != null)
				CustomerChanged(this, new EventArgs<Customer>(customer));
		}

		/// <summary>Makes a customer of the company with the name and reports it as chosen.</summary>
		public void OnNewCustomer(string name)
		{
			if (Context.CompanyProfile == null || string.IsNullOrEmpty(name.Trim()))
				return;
			Customer customer = null;
			ExecTransactionally(delegate { customer = Create.Customer(Context.CompanyProfile, name.Trim()); });
			LoadCustomers();
			View.SelectedCustomer = customer;
			OnCustomerChosen(customer);
		}

		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			Customer shown = View.SelectedCustomer;
			LoadCustomers();
			View.SelectedCustomer = shown;
		}

		private void LoadCustomers()
		{
			customers = Context.CompanyProfile == null ? new List<Customer>()
				: Session.GetService<LookupService>().Customers(Context.CompanyProfile).Cast<Customer>().OrderBy(c => c.Name).ToList();
			View.LoadCustomers(customers);
		}

		private void EventService_OnAfterChanges(BatchEventsArgs e)
		{
			if (customers != null && e.Events.Any(c => c.DataObjectType.SourceType == typeof(Customer)))
			{
				Customer shown = View.SelectedCustomer;
				LoadCustomers();
				View.SelectedCustomer = shown != null && customers.Contains(shown) ? shown : null;
			}
		}
	}
}
