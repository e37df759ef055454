/*
 * Provides a settings panel that edits the legal details of a CompanyProfile: registration office
 * and number, VAT number, a tax-certificate flag and ROT and RUT deduction flags. The designer
 * code binds each editor to a path under EditingObject, and SetDataBinding supplies that object,
 * so edits flow through the binding manager into the profile. The constructor then replaces
 * designer placeholder texts with localized strings and hides help links that have no configured
 * target. The base class obtains its controller through CreateController, and the typed Controller
 * property casts it back.
 */
#region

using System.Diagnostics;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using UI.Common;

#endregion

namespace Alrato.Ff.App.UI.Settings
{
    public class LegalCompanyInformationControl : ControlBase, ILegalCompanyInformationView
    {
        #region Constructors

        public LegalCompanyInformationControl()
        {
            InitializeComponent();

            EnableBindingManager = true;

            // Runs after InitializeComponent, so these localized texts overwrite the designer's
            // placeholder texts.
            introLabel.Text = Dialogs.LegalCompanyInformationIntro;

            registrationOfficeLabel.Text = Dialogs.RegistrationOffice + ":";
            registrationNumberLabel.Text = Dialogs.RegistrationNumber + ":";
            vatNumberLabel.Text = GetProperTaxName(Dialogs.VatNumber) + ":";

            // An empty link key hides the help link; otherwise its text is built by inserting the
            // resolved link into the localized format string.
            if (Links.ROTHelp.Length == 0)
                lnkROTHelp.Visible = false;
            else
                lnkROTHelp.Value = string.Format(Dialogs.ROTHelpLinkText, Link.Get(Links.ROTHelp));

            if (Links.RUTHelp.Length == 0)
                lnkRUTHelp.Visible = false;
            else
                lnkRUTHelp.Value = string.Format(Dialogs.RUTHelpLinkText, Link.Get(Links.RUTHelp));
        }

        #endregion

        #region DesignerFields

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private WinForms.Editors.WinfraTextEditor tbCompanyRegisterId;
        private WinForms.Editors.WinfraTextEditor tbCompanyRegisterName;
        private WinForms.Editors.WinfraLabel registrationOfficeLabel;
        private WinForms.Editors.WinfraLabel registrationNumberLabel;
        private Infragistics.Win.Misc.UltraLabel introLabel;
        private WinForms.Editors.WinfraLabel vatNumberLabel;
        private WinForms.Editors.WinfraTextEditor tbVatNumber;
        private WinForms.Editors.WinfraCheckEditor chkHasTaxCertificate;
        private WinForms.Editors.WinfraCheckEditor chkActivateRotFradrag;
        private WinForms.Editors.WinfraCheckEditor chkActivateRutFradrag;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lnkROTHelp;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lnkRUTHelp;

        #endregion

        #region Protected methods

        protected override Logic.ControlControllerBase CreateController()
        {
            return new LegalCompanyInformationController(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The cast holds because CreateController always returns a
        /// LegalCompanyInformationController.
        /// </summary>
        public new LegalCompanyInformationController Controller
        {
            [DebuggerStepThrough]
            get { return (LegalCompanyInformationController) base.Controller; }
        }

        #endregion

        #region Public methods

        // => sets up initial object bindings
        public void SetDataBinding(CompanyProfile companyProfile)
        {
            EditingObject = companyProfile;
        }

        #endregion

        #region Private methods

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check keeps
            // disposal from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-column table: fixed 120-pixel labels, editors spanning the other two
        /// columns, and help links in the last column beside the ROT and RUT check boxes.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbCompanyRegisterName = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.tbCompanyRegisterId = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.registrationOfficeLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.registrationNumberLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.vatNumberLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.tbVatNumber = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.chkHasTaxCertificate = new Alrato.WinForms.Editors.WinfraCheckEditor();
            this.chkActivateRotFradrag = new Alrato.WinForms.Editors.WinfraCheckEditor();
            this.chkActivateRutFradrag = new Alrato.WinForms.Editors.WinfraCheckEditor();
            this.lnkROTHelp = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.lnkRUTHelp = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.introLabel = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyRegisterName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyRegisterId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVatNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasTaxCertificate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActivateRotFradrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActivateRutFradrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bm.SetBindingExpression(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tbCompanyRegisterName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbCompanyRegisterId, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.registrationOfficeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.registrationNumberLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.vatNumberLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbVatNumber, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkHasTaxCertificate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkActivateRotFradrag, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkActivateRutFradrag, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lnkROTHelp, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lnkRUTHelp, 2, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(470, 159);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tbCompanyRegisterName
            //
            this.tbCompanyRegisterName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.tbCompanyRegisterName, "EditingObject.CompanyRegisterName");
            this.tableLayoutPanel1.SetColumnSpan(this.tbCompanyRegisterName, 2);
            this.tbCompanyRegisterName.DataReadOnly = false;
            this.tbCompanyRegisterName.Location = new System.Drawing.Point(123, 3);
            this.tbCompanyRegisterName.Name = "tbCompanyRegisterName";
            this.tbCompanyRegisterName.Size = new System.Drawing.Size(344, 21);
            this.tbCompanyRegisterName.TabIndex = 2;
            // 
            // tbCompanyRegisterId
            //
            this.tbCompanyRegisterId.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.tbCompanyRegisterId, "EditingObject.CompanyRegisterId");
            this.tableLayoutPanel1.SetColumnSpan(this.tbCompanyRegisterId, 2);
            this.tbCompanyRegisterId.DataReadOnly = false;
            this.tbCompanyRegisterId.Location = new System.Drawing.Point(123, 30);
            this.tbCompanyRegisterId.Name = "tbCompanyRegisterId";
            this.tbCompanyRegisterId.Size = new System.Drawing.Size(344, 21);
            this.tbCompanyRegisterId.TabIndex = 3;
            // 
            // registrationOfficeLabel
            //
            this.registrationOfficeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextVAlignAsString = "Middle";
            this.registrationOfficeLabel.Appearance = appearance1;
            this.bm.SetBindingExpression(this.registrationOfficeLabel, null);
            this.registrationOfficeLabel.Location = new System.Drawing.Point(3, 3);
            this.registrationOfficeLabel.Name = "registrationOfficeLabel";
            this.registrationOfficeLabel.Size = new System.Drawing.Size(114, 21);
            this.registrationOfficeLabel.TabIndex = 3;
            this.registrationOfficeLabel.Text = "Registration office:";
            // 
            // registrationNumberLabel
            //
            this.registrationNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.TextVAlignAsString = "Middle";
            this.registrationNumberLabel.Appearance = appearance2;
            this.bm.SetBindingExpression(this.registrationNumberLabel, null);
            this.registrationNumberLabel.Location = new System.Drawing.Point(3, 30);
            this.registrationNumberLabel.Name = "registrationNumberLabel";
            this.registrationNumberLabel.Size = new System.Drawing.Size(114, 21);
            this.registrationNumberLabel.TabIndex = 3;
            this.registrationNumberLabel.Text = "Registration number:";
            // 
            // vatNumberLabel
            //
            this.vatNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.TextVAlignAsString = "Middle";
            this.vatNumberLabel.Appearance = appearance3;
            this.bm.SetBindingExpression(this.vatNumberLabel, null);
            this.vatNumberLabel.Location = new System.Drawing.Point(3, 57);
            this.vatNumberLabel.Name = "vatNumberLabel";
            this.vatNumberLabel.Size = new System.Drawing.Size(114, 21);
            this.vatNumberLabel.TabIndex = 3;
            this.vatNumberLabel.Text = "VAT number:";
            // 
            // tbVatNumber
            //
            this.tbVatNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.tbVatNumber, "EditingObject.VatNumber");
            this.tableLayoutPanel1.SetColumnSpan(this.tbVatNumber, 2);
            this.tbVatNumber.DataReadOnly = false;
            this.tbVatNumber.Location = new System.Drawing.Point(123, 57);
            this.tbVatNumber.Name = "tbVatNumber";
            this.tbVatNumber.Size = new System.Drawing.Size(344, 21);
            this.tbVatNumber.TabIndex = 4;
            // 
            // chkHasTaxCertificate
            //
            this.bm.SetBindingExpression(this.chkHasTaxCertificate, "EditingObject.HasTaxCertificate");
            this.tableLayoutPanel1.SetColumnSpan(this.chkHasTaxCertificate, 2);
            this.chkHasTaxCertificate.DataEnabled = true;
            this.chkHasTaxCertificate.Location = new System.Drawing.Point(123, 84);
            this.chkHasTaxCertificate.Name = "chkHasTaxCertificate";
            this.chkHasTaxCertificate.Size = new System.Drawing.Size(193, 20);
            this.chkHasTaxCertificate.TabIndex = 5;
            this.chkHasTaxCertificate.Text = "Innehar godkänd F-skatt";
            // 
            // chkActivateRotFradrag
            //
            this.bm.SetBindingExpression(this.chkActivateRotFradrag, "EditingObject.ActivateRotFradrag");
            this.chkActivateRotFradrag.DataEnabled = true;
            this.chkActivateRotFradrag.Location = new System.Drawing.Point(123, 110);
            this.chkActivateRotFradrag.Name = "chkActivateRotFradrag";
            this.chkActivateRotFradrag.Size = new System.Drawing.Size(147, 20);
            this.chkActivateRotFradrag.TabIndex = 5;
            this.chkActivateRotFradrag.Text = "Aktivera rotavdrag";
            // 
            // chkActivateRutFradrag
            //
            this.bm.SetBindingExpression(this.chkActivateRutFradrag, "EditingObject.ActivateRutFradrag");
            this.chkActivateRutFradrag.DataEnabled = true;
            this.chkActivateRutFradrag.Location = new System.Drawing.Point(123, 136);
            this.chkActivateRutFradrag.Name = "chkActivateRutFradrag";
            this.chkActivateRutFradrag.Size = new System.Drawing.Size(147, 20);
            this.chkActivateRutFradrag.TabIndex = 6;
            this.chkActivateRutFradrag.Text = "Aktivera rutavdrag";
            // 
            // lnkROTHelp
            //
            this.lnkROTHelp.AutoSize = true;
            this.bm.SetBindingExpression(this.lnkROTHelp, null);
            this.lnkROTHelp.Location = new System.Drawing.Point(276, 110);
            this.lnkROTHelp.Name = "lnkROTHelp";
            this.lnkROTHelp.Size = new System.Drawing.Size(53, 14);
            this.lnkROTHelp.TabIndex = 7;
            this.lnkROTHelp.TabStop = true;
            this.lnkROTHelp.Value = "<a href=\"#\">ROT Help</a>";
            // 
            // lnkRUTHelp
            //
            this.lnkRUTHelp.AutoSize = true;
            this.bm.SetBindingExpression(this.lnkRUTHelp, null);
            this.lnkRUTHelp.Location = new System.Drawing.Point(276, 136);
            this.lnkRUTHelp.Name = "lnkRUTHelp";
            this.lnkRUTHelp.Size = new System.Drawing.Size(53, 14);
            this.lnkRUTHelp.TabIndex = 8;
            this.lnkRUTHelp.TabStop = true;
            this.lnkRUTHelp.Value = "<a href=\"#\">RUT Help</a>";
            // 
            // introLabel
            // 
            this.introLabel.AutoSize = true;
            this.bm.SetBindingExpression(this.introLabel, null);
            this.introLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.introLabel.Location = new System.Drawing.Point(0, 0);
            this.introLabel.Name = "introLabel";
            this.introLabel.Padding = new System.Drawing.Size(0, 3);
            this.introLabel.Size = new System.Drawing.Size(470, 20);
            this.introLabel.TabIndex = 0;
            this.introLabel.Text = "Please fill out the relevant fields:";
            // 
            // LegalCompanyInformationControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((System.Byte)(233)))), ((int)(((System.Byte)(241)))), ((int)(((System.Byte)(251)))));
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.introLabel);
            this.Name = "LegalCompanyInformationControl";
            this.Size = new System.Drawing.Size(470, 249);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyRegisterName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompanyRegisterId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVatNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasTaxCertificate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActivateRotFradrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActivateRutFradrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Interface members

        /// <summary>
        /// Forwards the view interfaces to the control's own properties.
        /// </summary>
        bool IControlView.Enabled
        {
            [DebuggerStepThrough]
            get { return Enabled; }
            [DebuggerStepThrough]
            set { Enabled = value; }
        }

        bool IView.Visible
        {
            [DebuggerStepThrough]
            get { return Visible; }
            [DebuggerStepThrough]
            set { Visible = value; }
        }

        bool IView.UseWaitCursor
        {
            [DebuggerStepThrough]
            get { return UseWaitCursor; }
            [DebuggerStepThrough]
            set { UseWaitCursor = value; }
        }

        #endregion
    }
}
