using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Shared;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.General
{
	/// <summary>
	/// The customer of a document: a list of the company's customers to choose from; a new name, confirmed with
	/// Enter, makes a new customer.
	/// </summary>
	public class CustomerChooserControl : ControlBase, ICustomerChooserView
	{
		private readonly Label label = new Label();
		private readonly ComboBox customers = new ComboBox();
		private int filling;
		private Customer chosen;

		public CustomerChooserControl()
		{
			label.Text = Dialogs.Customer + ":";
			label.AutoSize = true;
			label.Dock = DockStyle.Left;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Padding = new Padding(0, 4, 6, 0);
			customers.Name = "customers";
			customers.Dock = DockStyle.Fill;
			customers.DropDownStyle = ComboBoxStyle.DropDown;
			customers.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			customers.AutoCompleteSource = AutoCompleteSource.ListItems;
			customers.SelectionChangeCommitted += customers_SelectionChangeCommitted;
			// Mono's auto-complete takes the Enter that picks a listed name, so that pick comes as a change of selection.
			customers.SelectedIndexChanged += delegate { if (customers.Focused) Choose(customers.SelectedItem as Customer); };
			customers.KeyDown += customers_KeyDown;
			Controls.Add(customers);
			Controls.Add(label);
			Size = new Size(334, 24);
		}

		protected override ControlControllerBase CreateController()
		{
			return new CustomerChooserController(this);
		}

		public new CustomerChooserController Controller
		{
			get { return (CustomerChooserController)base.Controller; }
		}

		public bool ReadOnly
		{
			set { customers.Enabled = !value; }
		}

		/// <summary>One line high; the width is what the page gives.</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(Width, customers.PreferredHeight + 2);
		}

		#region ICustomerChooserView

		public void LoadCustomers(IList<Customer> list)
		{
			filling++;
			try
			{
				customers.BeginUpdate();
				customers.Items.Clear();
				foreach (Customer customer in list)
					customers.Items.Add(customer);
				customers.EndUpdate();
			}
			finally
			{
				filling--;
			}
		}

		public Customer SelectedCustomer
		{
			get { return customers.SelectedItem as Customer; }
			set
			{
				filling++;
				try
				{
					chosen = value;
					customers.SelectedIndex = value != null ? customers.Items.IndexOf(value) : -1;
					if (value == null)
						customers.Text = "";
				}
				finally
				{
					filling--;
				}
			}
		}

		#endregion

		private void customers_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Choose(customers.SelectedItem as Customer);
		}

		/// <summary>Hands on the user's pick once, however many events report it.</summary>
		private void Choose(Customer customer)
		{
			if (filling > 0 || customer == null || customer == chosen)
				return;
			chosen = customer;
			Controller.OnCustomerChosen(customer);
		}

		private void customers_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			e.Handled = true;
			string name = customers.Text.Trim();
			Customer existing = customers.Items.Cast<Customer>().FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.CurrentCultureIgnoreCase));
			if (existing != null)
				Choose(existing);
			else
				Controller.OnNewCustomer(name);
		}
	}
}
