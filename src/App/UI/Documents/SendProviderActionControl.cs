using System;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The window of sending through a send provider: the provider's description, the check box the user must tick
	/// when the provider has one, and the steps of the send, which starts with OK.
	/// </summary>
	public class SendProviderActionControl : ControlBase, ISendProviderActionView
	{
		private readonly Label body = new Label { Name = "body", Dock = DockStyle.Fill, Padding = new Padding(8) };
		private readonly CheckBox accept = new CheckBox { Name = "accept", Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(8, 0, 8, 0) };
		private readonly ProgressBar progress = new ProgressBar { Name = "progress", Dock = DockStyle.Bottom };
		private readonly Button ok = new Button { Name = "ok", Text = Dialogs.OkButton };
		private readonly Button cancel = new Button { Name = "cancel", Text = Dialogs.CancelButton };

		public SendProviderActionControl(SendProvider sendProvider)
		{
			accept.CheckedChanged += delegate { ok.Enabled = accept.Checked; };
			ok.Click += delegate { Send(); };
			cancel.Click += delegate { ParentForm.Close(); };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(body);
			Controls.Add(accept);
			Controls.Add(progress);
			Controls.Add(buttons);
			Size = new Size(420, 200);
		}

		protected override ControlControllerBase CreateController()
		{
			return new ProgressController(this);
		}

		public new ProgressController Controller
		{
			get { return (ProgressController)base.Controller; }
		}

		public event EventHandler OnOK;

		public string Body
		{
			set { body.Text = value; }
		}

		/// <summary>Without a text there is no check box to tick.</summary>
		public string CheckboxText
		{
			set
			{
				accept.Text = value;
				accept.Visible = !string.IsNullOrEmpty(value);
				ok.Enabled = string.IsNullOrEmpty(value);
			}
		}

		public void Increment(int steps)
		{
			progress.Increment(steps);
			progress.Refresh();
		}

		/// <summary>Shows the window at the step; it is disposed when it closes.</summary>
		public DialogResult ShowDialog(int currentStep, int totalSteps)
		{
			progress.Maximum = totalSteps;
			progress.Value = currentStep;
			using (Form form = ParentForm)
			{
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				return form.ShowDialog();
			}
		}

		private void Send()
		{
			ok.Enabled = cancel.Enabled = accept.Enabled = false;
			try
			{
				if (OnOK != null)
					OnOK(this, EventArgs.Empty);
			}
			finally
			{
				ParentForm.Close();
			}
		}
	}
}
