using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Data;
using Infragistics.Win.Misc;

namespace Alrato.Ff.App.UI
{
	/// <summary>
	/// Base of the program's controls: a lazily made controller that follows the control's load, visibility and
	/// disposal.
	/// </summary>
	public partial class ControlBase : WinfraUserControl
	{
		private ControlControllerBase controller;
		private bool collapsing;

		protected virtual ControlControllerBase CreateController()
		{
			return null;
		}

		public ControlControllerBase Controller
		{
			get
			{
				if (controller == null)
					controller = CreateController();
				return controller;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (Controller != null)
				Controller.OnLoad(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Controller != null)
				Controller.OnVisibleChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && controller != null)
				controller.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The name of the value added tax in the company's country.
		/// </summary>
		protected string GetTaxName()
		{
			CompanyProfile companyProfile = Context.Current.CompanyProfile;
			return companyProfile != null && !string.IsNullOrEmpty(companyProfile.Country.TaxName) ? companyProfile.Country.TaxName : "VAT";
		}

		/// <summary>
		/// The text with "VAT" replaced by the tax name of the company's country.
		/// </summary>
		protected string GetProperTaxName(string text)
		{
			return text.Replace("VAT", GetTaxName());
		}

		/// <summary>
		/// When the sender expands, the other groups collapse; with <paramref name="keepOneExpanded"/> an expanded
		/// group cannot be collapsed by the user.
		/// </summary>
		protected void CollapseOtherGroups(object sender, CancelEventArgs e, bool keepOneExpanded, params UltraExpandableGroupBox[] groups)
		{
			if (collapsing)
				return;
			UltraExpandableGroupBox group = (UltraExpandableGroupBox)sender;
			if (group.Expanded)
			{
				e.Cancel = keepOneExpanded;
				return;
			}
			collapsing = true;
			try
			{
				foreach (UltraExpandableGroupBox other in groups)
					if (other != group)
						other.Expanded = false;
			}
			finally
			{
				collapsing = false;
			}
		}

		protected void CollapseOtherGroups(object sender, CancelEventArgs e, params UltraExpandableGroupBox[] groups)
		{
			CollapseOtherGroups(sender, e, false, groups);
		}
	}
}
