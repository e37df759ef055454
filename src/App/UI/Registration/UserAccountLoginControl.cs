/*
 * Two-step login view for the e-mail and password that IUserAccountLoginView exposes. Step 1 shows
 * an explanatory text and the e-mail box. Setting Step2 disables those, reveals a second text and
 * the masked password box, and recomputes the control height from the panels that are showing. The
 * info panels auto-size, and their Resize handlers cap each label's width to its panel so long
 * localized text wraps instead of widening the control.
 */
#region Using Directives

using System;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Registration;
using Alrato.WinForms;
using Alrato.WinForms.Editors;

#endregion

namespace Alrato.Ff.App.UI.Registration
{
	public class UserAccountLoginControl : ControlBase, IUserAccountLoginView
	{
		#region Private Fields

		/// <summary>
		/// Backing value for Step2, which OnLoad reapplies so that a value set before loading still
		/// drives the panel state and height.
		/// </summary>
		private bool step2;

		private System.ComponentModel.IContainer components;
		private WinfraLabel emailLabel;
		private WinfraTextEditor tbEmail;
		private System.Windows.Forms.Panel panelStep1;
		private System.Windows.Forms.Panel panelText2;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel InfoLabel2;
		private System.Windows.Forms.Panel panelStep2;
		private WinfraTextEditor tbPassword;
		private WinfraLabel passwordLabel;
		private System.Windows.Forms.Panel panelText1;
		private System.Windows.Forms.Label infoLabel;

		#endregion Private Fields

		#region Constructor

		public UserAccountLoginControl()
		{
			InitializeComponent();

			// Localized texts replace the designer's English defaults, and the field labels get a
			// trailing colon appended here.
			infoLabel.Text = Alrato.Ff.Localization.Dialogs.OnlineLoginStep1;
			emailLabel.Text = Alrato.Ff.Localization.Dialogs.OnlineLoginStep1_Email + ":";
			InfoLabel2.Value = Alrato.Ff.Localization.Dialogs.OnlineLoginStep2;
		    passwordLabel.Text = Alrato.Ff.Localization.Dialogs.Password + ":";
		}

		#endregion Constructor

		#region IUserAccountLoginView Members

		public string Email
		{
			get { return this.tbEmail.Text; }
			set { this.tbEmail.Text = value; }
		}

		public string Password
		{
			get { return this.tbPassword.Text; }
			set { this.tbPassword.Text = value; }
		}

		#endregion IUserAccountLoginView Members

		#region Protected Methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Step2 = step2;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Protected Methods

		#region Event Handlers

		private void panelText2_Resize(object sender, EventArgs e)
		{
			// A height of 0 in MaximumSize leaves the height unbounded, so the label grows
			// downward while its width follows the panel.
			InfoLabel2.MaximumSize = new System.Drawing.Size(panelText2.Width, 0);
		}

		private void panelText1_Resize(object sender, EventArgs e)
		{
			this.infoLabel.MaximumSize = new System.Drawing.Size(panelText1.Width, 0);
		}

		#endregion Event Handlers

		#region IUserAccountLoginView Members

		public bool Step2
		{
			get
			{
				return step2;
			}
			set
			{
				step2 = value;
                
				// In step 2 the step 1 panels stay visible but disabled, so the entered e-mail
				// remains on screen.
				panelText1.Enabled = panelStep1.Enabled = !value;

				panelText2.Visible = panelStep2.Visible = value;

				// With the designer sizes and padding 10, step 1 gives 10+10+31+40 = 91, and step
				// 2 adds panelStep2 40 and panelText2 50 for 181. The auto-sized text panels may
				// change these heights, so the result follows the current layout.
				this.Height = this.Padding.Top + this.Padding.Bottom + panelStep1.Height + panelText1.Height + (value ? panelStep2.Height + panelText2.Height : 0);
			}
		}

		#endregion IUserAccountLoginView Members

		#region Component Designer generated code

		/// <summary>
		/// Controls are added bottom-first because top-docked controls stack in reverse add order,
		/// which puts panelText1 at the top and panelStep2 last.
		/// </summary>
		private void InitializeComponent()
		{
			this.emailLabel = new WinfraLabel();
			this.tbEmail = new WinfraTextEditor();
			this.panelStep1 = new System.Windows.Forms.Panel();
			this.panelText2 = new System.Windows.Forms.Panel();
			this.InfoLabel2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.panelStep2 = new System.Windows.Forms.Panel();
			this.tbPassword = new WinfraTextEditor();
			this.passwordLabel = new WinfraLabel();
			this.panelText1 = new System.Windows.Forms.Panel();
			this.infoLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
			this.panelStep1.SuspendLayout();
			this.panelText2.SuspendLayout();
			this.panelStep2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPassword)).BeginInit();
			this.panelText1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.BackColorInternal = System.Drawing.Color.Transparent;
			this.bm.SetBindingExpression(this.emailLabel, null);
			this.emailLabel.Location = new System.Drawing.Point(3, 3);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(40, 14);
			this.emailLabel.TabIndex = 36;
			this.emailLabel.Text = "E-Mail:";
			// 
			// tbEmail
			// 
			this.tbEmail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.bm.SetBindingExpression(this.tbEmail, null);
			this.tbEmail.DataReadOnly = false;
			this.tbEmail.Location = new System.Drawing.Point(86, 3);
			this.tbEmail.MaxLength = 128;
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new System.Drawing.Size(305, 21);
			this.tbEmail.TabIndex = 35;
			// 
			// panelStep1
			// 
			this.bm.SetBindingExpression(this.panelStep1, null);
			this.panelStep1.Controls.Add(this.emailLabel);
			this.panelStep1.Controls.Add(this.tbEmail);
			this.panelStep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStep1.Location = new System.Drawing.Point(10, 50);
			this.panelStep1.Name = "panelStep1";
			this.panelStep1.Size = new System.Drawing.Size(394, 31);
			this.panelStep1.TabIndex = 39;
			// 
			// panelText2
			// 
			this.panelText2.AutoSize = true;
			this.panelText2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bm.SetBindingExpression(this.panelText2, null);
			this.panelText2.Controls.Add(this.InfoLabel2);
			this.panelText2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText2.Location = new System.Drawing.Point(10, 81);
			this.panelText2.Name = "panelText2";
			this.panelText2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
			this.panelText2.Size = new System.Drawing.Size(394, 50);
			this.panelText2.TabIndex = 40;
			this.panelText2.Visible = false;
			this.panelText2.Resize += new System.EventHandler(this.panelText2_Resize);
			// 
			// InfoLabel2
			// 
			this.InfoLabel2.AutoSize = true;
			this.bm.SetBindingExpression(this.InfoLabel2, null);
			this.InfoLabel2.Location = new System.Drawing.Point(3, 14);
			this.InfoLabel2.MaximumSize = new System.Drawing.Size(400, 0);
			this.InfoLabel2.Name = "InfoLabel2";
			this.InfoLabel2.Size = new System.Drawing.Size(374, 26);
			this.InfoLabel2.TabIndex = 0;
			this.InfoLabel2.Text = "An e-mail has been sent to you with your account password. Please enter this password in the field below.";
			// 
			// panelStep2
			// 
			this.bm.SetBindingExpression(this.panelStep2, null);
			this.panelStep2.Controls.Add(this.tbPassword);
			this.panelStep2.Controls.Add(this.passwordLabel);
			this.panelStep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStep2.Location = new System.Drawing.Point(10, 131);
			this.panelStep2.Name = "panelStep2";
			this.panelStep2.Size = new System.Drawing.Size(394, 40);
			this.panelStep2.TabIndex = 41;
			this.panelStep2.Visible = false;
			// 
			// tbPassword
			// 
			this.tbPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.bm.SetBindingExpression(this.tbPassword, null);
			this.tbPassword.DataReadOnly = false;
			this.tbPassword.Location = new System.Drawing.Point(86, 6);
			this.tbPassword.MaxLength = 128;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(305, 21);
			this.tbPassword.TabIndex = 37;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.BackColorInternal = System.Drawing.Color.Transparent;
			this.bm.SetBindingExpression(this.passwordLabel, null);
			this.passwordLabel.Location = new System.Drawing.Point(3, 6);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(57, 14);
			this.passwordLabel.TabIndex = 38;
			this.passwordLabel.Text = "Password:";
			// 
			// panelText1
			// 
			this.panelText1.AutoSize = true;
			this.panelText1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bm.SetBindingExpression(this.panelText1, null);
			this.panelText1.Controls.Add(this.infoLabel);
			this.panelText1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText1.Location = new System.Drawing.Point(10, 10);
			this.panelText1.Name = "panelText1";
			this.panelText1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
			this.panelText1.Size = new System.Drawing.Size(394, 40);
			this.panelText1.TabIndex = 42;
			this.panelText1.Resize += new System.EventHandler(this.panelText1_Resize);
			// 
			// infoLabel
			// 
			this.infoLabel.AutoSize = true;
			this.bm.SetBindingExpression(this.infoLabel, null);
			this.infoLabel.Location = new System.Drawing.Point(3, 4);
			this.infoLabel.MaximumSize = new System.Drawing.Size(400, 0);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(396, 26);
			this.infoLabel.TabIndex = 0;
			this.infoLabel.Text = "This e-mail address will be used to identify your company registration. Please use a valid email address.";
			// 
			// UserAccountLoginControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.bm.SetBindingExpression(this, null);
			this.Controls.Add(this.panelStep2);
			this.Controls.Add(this.panelText2);
			this.Controls.Add(this.panelStep1);
			this.Controls.Add(this.panelText1);
			this.Name = "UserAccountLoginControl";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Size = new System.Drawing.Size(414, 214);
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
			this.panelStep1.ResumeLayout(false);
			this.panelStep1.PerformLayout();
			this.panelText2.ResumeLayout(false);
			this.panelText2.PerformLayout();
			this.panelStep2.ResumeLayout(false);
			this.panelStep2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPassword)).EndInit();
			this.panelText1.ResumeLayout(false);
			this.panelText1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Component Designer generated code
	}
}
