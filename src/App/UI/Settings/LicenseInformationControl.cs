/*
 * Shows the licence key and expiry date in two value labels that the controller fills through
 * write-only properties. A Renew button hands over to the controller's renewal wizard. Captions
 * and values sit in two fixed rows, with the values in a column to the right of their captions.
 */
using System;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// The licence information page: the current key and expiry date, and renewal.
	/// </summary>
	public class LicenseInformationControl : ControlBase, ILicenseInformationView
	{
		/// <summary>
		/// These labels stay empty until the controller sets LicenseKey and LicenseExpires.
		/// </summary>
		private readonly Label lblKey = new Label { Name = "lblKey", AutoSize = true };
		private readonly Label lblExpires = new Label { Name = "lblExpires", AutoSize = true };

		public LicenseInformationControl()
		{
			Controls.Add(new Label { Text = Dialogs.LicenseKey + ":", AutoSize = true, Location = new System.Drawing.Point(10, 12) });
			Controls.Add(new Label { Text = Dialogs.LicenseExpires + ":", AutoSize = true, Location = new System.Drawing.Point(10, 36) });
			// The values start at x 120, right of the captions at x 10, and on the same rows, y 12
			// and 36.
			lblKey.Location = new System.Drawing.Point(120, 12);
			lblExpires.Location = new System.Drawing.Point(120, 36);
			Button renew = new Button { Name = "btnRenew", Text = Dialogs.RenewLicense, AutoSize = true, Location = new System.Drawing.Point(10, 64) };
			// The controller is looked up when the button is clicked, not while the view is being
			// built.
			renew.Click += delegate { Controller.ShowRenewLicenseWizard(); };
			Controls.AddRange(new Control[] { lblKey, lblExpires, renew });
		}

		protected override ControlControllerBase CreateController()
		{
			return new LicenseInformationController(this);
		}

		public new LicenseInformationController Controller
		{
			get { return (LicenseInformationController)base.Controller; }
		}

		public string LicenseKey
		{
			set { lblKey.Text = value; }
		}

		public string LicenseExpires
		{
			set { lblExpires.Text = value; }
		}
	}
}
