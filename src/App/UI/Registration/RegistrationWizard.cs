/*
 * A two-page wizard: the welcome control fills the page first, and the first Next replaces it with
 * the account login control. Each later Next asks the controller, which was built around that same
 * login control, and closes the form with OK only when the controller agrees. Cancel closes the
 * form through its cancel button.
 */
using System;
using System.Windows.Forms;
using Alrato.Ff.App.Logic.Registration;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Registration
{
	/// <summary>
	/// The registration wizard: the welcome page, then the online account login.
	/// </summary>
	public class RegistrationWizard : Form
	{
		private readonly Panel page = new Panel { Dock = DockStyle.Fill };
		private readonly Button next = new Button { Text = Dialogs.NextButton };
		private readonly Button cancel = new Button { Text = Dialogs.CancelButton, DialogResult = DialogResult.Cancel };
		private readonly UserAccountLoginControl login = new UserAccountLoginControl { Dock = DockStyle.Top };
		private readonly RegistrationController controller;

		public RegistrationWizard()
		{
			controller = new RegistrationController(login);
			Text = Dialogs.RegistrationTitle;
			ClientSize = new System.Drawing.Size(436, 290);
			StartPosition = FormStartPosition.CenterScreen;
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
			next.SetBounds(268, 8, 75, 23);
			cancel.SetBounds(349, 8, 75, 23);
			buttons.Controls.Add(next);
			buttons.Controls.Add(cancel);
			Controls.Add(buttons);
			Controls.Add(page);
			// Bringing the page to the front makes it dock last, so it fills only what the bottom
			// button panel leaves.
			page.BringToFront();
			page.Controls.Add(new RegisterCompanyProfileWelcomeControl { Dock = DockStyle.Fill });
			AcceptButton = next;
			CancelButton = cancel;
			next.Click += OnNext;
		}

		public RegistrationController Controller
		{
			get { return controller; }
		}

		private void OnNext(object sender, EventArgs e)
		{
			// The first Next only switches pages and asks the controller nothing.
			if (!page.Contains(login))
			{
				page.Controls.Clear();
				page.Controls.Add(login);
			}
			else if (controller.OnNext())
				DialogResult = DialogResult.OK;
		}
	}
}
