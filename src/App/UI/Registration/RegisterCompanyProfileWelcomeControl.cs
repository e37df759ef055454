/*
 * A user control for the registration flow that shows one formatted link label holding a localized
 * welcome message, and exposes its Enabled, Visible and UseWaitCursor state through view
 * interfaces by forwarding to its own control properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Alrato.Ff.App.App;
using Alrato.Ff.App.Data;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Registration;

namespace Alrato.Ff.App.UI.Registration {
    public class RegisterCompanyProfileWelcomeControl : ControlBase, IRegisterCompanyProfileWelcomeView {
        private IContainer components;
        private UltraFormattedLinkLabel label;

        public RegisterCompanyProfileWelcomeControl() {
            InitializeComponent();
            // Runs after InitializeComponent, so this localized message replaces the label text
            // loaded there from the resource file.
            label.Value = Alrato.Ff.Localization.Dialogs.RegistrationWelcomeMessage;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterCompanyProfileWelcomeControl));
            label = new UltraFormattedLinkLabel();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // label
            // 
            label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bm.SetBindingExpression(label, null);
            label.Location = new Point(13, 13);
            label.Name = "label";
            label.Size = new Size(410, 218);
            label.TabIndex = 1;
            label.TabStop = true;
            label.Value = resources.GetString("label.Value");
            // 
            // RegisterCompanyProfileWelcomeControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            bm.SetBindingExpression(this, null);
            Controls.Add(label);
            Name = "RegisterCompanyProfileWelcomeControl";
            Padding = new Padding(10);
            Size = new Size(436, 244);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// These explicit interface members read and write the inherited control properties
        /// directly.
        /// </summary>
        bool IControlView.Enabled {
            get { return Enabled; }
            set { Enabled = value; }
        }

        bool IView.Visible {
            get { return Visible; }
            set { Visible = value; }
        }

		bool IView.UseWaitCursor {
			get { return UseWaitCursor; }
			set { UseWaitCursor = value; }
		}
	}
}
