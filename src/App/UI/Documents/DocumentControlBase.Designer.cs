#pragma warning disable 0108
namespace Alrato.Ff.App.UI.Documents
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    using Infragistics.Win.UltraWinToolbars;
    using Alrato.Ff.App.Logic.Documents;
    using Alrato.Ff.App.Logic.Shared;
    using Alrato.Ff.App.UI.General;
    using Alrato.Ff.App.Logic;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolTip;
    using Drawing = System.Drawing;
    using Infragistics.Win;
    using Alrato.WinForms.Editors;
    using Alrato.Ff.Core.Entities;
    using System.Collections.Generic;

    /// <summary>
    /// Control used to manipulate a plain document.
    /// </summary>
    public class DocumentControlBase : ControlBase, IControlView, IVoucherView, IDocumentView
    {
        /// <summary>
        /// Tool for creating new document.
        /// </summary>
        protected ButtonTool newObjectTool;
        /// <summary>
        /// Tool for deleting the document.
        /// </summary>
        protected ButtonTool deleteObjectTool;
        /// <summary>
        /// Tool for viewing print preview of the document.
        /// </summary>
        protected ButtonTool printPreviewTool;
        /// <summary>
        /// Tool for printing the document.
        /// </summary>
        protected ButtonTool printTool;
        /// <summary>
        /// Tool menu for finalizing a document.
        /// </summary>
        protected PopupMenuTool finalizeTool;
        /// <summary>
        /// Tool menu for other document actions.
        /// </summary>
        protected PopupMenuTool proceedWorkTool;
        /// <summary>
        /// Tool menu for previewing related documents.
        /// </summary>
        protected PopupMenuTool relatedTool;

        /// <summary>
        /// Tool (menu) for document export.
        /// </summary>
        protected PopupMenuTool exportTool;

        /// <summary>
        /// Main toolbar.
        /// </summary>
        protected UltraToolbar standardToolbar;
        /// <summary>
        /// Tool for finalizing to PDF.
        /// </summary>
        protected ButtonTool pdfExportTool;
        /// <summary>
        /// Tool for sending the document by email.
        /// </summary>
        protected ButtonTool sendPdfEmailTool;

        /// <summary>
        /// Tool menu for making copies
        /// </summary>
        protected PopupMenuTool copyTool;

        /// <summary>
        /// Holder for 'finalize document' tool when it is added to the finalize tool.
        /// </summary>
        protected ButtonTool finalizeDocumentTool;

        public DocumentControlBase()
        {
            InitializeComponent();

            splitContainer2.Panel1Collapsed = true;

            // Set group-box text
            this.SetAddressLabels(Localization.Dialogs.BillingAddress + ":", Localization.Dialogs.DeliveryAddress + ":");
            this.SetAttnToVisibility(false, true);
            this.documentDateLabel.Text = Localization.Dialogs.Date + ":";
            this.deliveryDateLabel.Text = Localization.Dialogs.DeliveryDate + ":";
            this.customerRefLabel.Text = Localization.Dialogs.CustomerReference + ":";
            this.statusLabel.Text = Localization.Dialogs.DocumentStatus + ":";
            this.btnShowMoreOptions.Text = Localization.Dialogs.MoreOptions;
            this.layoutLabel.Text = Localization.Dialogs.Layout + ":";
            this.languageLabel.Text = Localization.Dialogs.Language + ":";
            btnRegisterPayment.Text = Localization.Dialogs.RegisterPayment;
            btnRegisterDeposit.Text = Localization.Dialogs.RegisterDeposit;

            UltraToolTipInfo toolTipInfo = new UltraToolTipInfo();
            toolTipInfo.ToolTipText = Localization.Dialogs.NavigateInDocuments;
            this.ultraToolTipManager1.SetUltraToolTip(this.navigatorControl, toolTipInfo);

            EnableBindingManager = true;

            ControlBase.SetDateFormat(this.dtDateCreated);
            ControlBase.SetDateFormat(this.dtDeliveryDate);

            Alrato.Data.Services.EventService.AfterChanges += new Alrato.Data.BatchEventsHandler(EventService_OnAfterChanges);

            ddlRotOrRut.DataSource = new List<string>() { "ROT", "RUT" };
        }

        private void EventService_OnAfterChanges(Alrato.Data.BatchEventsArgs e)
        {
            foreach (Alrato.Data.ChangeEventArgs eventArgs in e.Events)
            {
                if (!ShowRotFradrag && !ShowRutFradrag)
                    continue;
                
                // Don't fill in the rot fradrag fields when the document is not in draft status
                if (cmbStatus.Value != DocumentStatus.Draft)
                    continue;                

                // (affected objecttype is Customer, and it is automatic change (meaning from immediate parent))
                if (eventArgs.DataObjectType.SourceType == typeof(Customer) && (eventArgs.IsAutoEvent))
                {
                    SalesDocument document = this.EditingObject as SalesDocument;
                    if ((document == null) || (document.Customer == null))
                        continue;

                    if (document.Status != DocumentStatus.Draft)
                        continue;

                    if (((Alrato.Data.AutoChangeEventArgs)eventArgs).Property == "RotFradragProperty")
                    {
                        string val = Convert.ToString(((Alrato.Data.AutoChangeEventArgs)eventArgs).NewValue);
                        this.rotFradragProperty.Text = val;
                        document.RotFradragProperty = val;
                    }

                    if (((Alrato.Data.AutoChangeEventArgs)eventArgs).Property == "RotFradragPersonIds")
                    {
                        string val = Convert.ToString(((Alrato.Data.AutoChangeEventArgs)eventArgs).NewValue);
                        this.rotFradragPersonIDs.Text = val;
                        document.RotFradragPersonIds = val;
                    }

                    if (((Alrato.Data.AutoChangeEventArgs)eventArgs).Property == "RotFradragMaximumAmount")
                    {
                        decimal newVal = Convert.ToDecimal(((Alrato.Data.AutoChangeEventArgs)eventArgs).NewValue);
                        document.RotFradragMaximumAmount = newVal;
                        this.rotFradragMax.Text = Convert.ToString(newVal);
                    }                    

                    if (((Alrato.Data.AutoChangeEventArgs)eventArgs).Property == "RutFradragMaximumAmount")
                    {
                        decimal newVal = Convert.ToDecimal(((Alrato.Data.AutoChangeEventArgs)eventArgs).NewValue);
                        document.RutFradragMaximumAmount = newVal;
                        this.rutFradragMax.Text = Convert.ToString(newVal);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the ROT tax reduction addition is enabled
        /// </summary>        
        [DefaultValue(false)]
        public bool EnableRotFradrag { get; set; }

        /// <summary>
        /// Determines whether the RUT tax reduction addition is enabled
        /// </summary>
        [DefaultValue(false)]
        public bool EnableRutFradrag { get; set; }

        /// <summary>
        /// Gets or sets whether the ROT tax reduction fields are shown.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowRotFradrag
        {
            get
            {
                return (ddlRotOrRut.Value == "ROT");
            }
            set
            {
                if(value == true)
                {
                    this.moreOptionsPanel.Height = 190;
                    this.lblRotOrRut.Visible = (EnableRutFradrag == true);
                    this.ddlRotOrRut.Visible = (EnableRutFradrag == true);
                    if (ddlRotOrRut.Value != "ROT")
                    {
                        ddlRotOrRut.Value = "ROT";
                    }
                }
                else if (EnableRutFradrag)
                {
                    ShowRutFradrag = true;
                }
                else
                    this.moreOptionsPanel.Height = 70;

                this.rotFradragMax.Visible = value;                
                this.rotFradragMaxLabel.Visible = value;

                this.rotFradragProperty.Visible = value;
                this.rotFradragPropertyLabel.Visible = value;

                this.rotDropDown.Visible = value;
                this.rotLabel.Visible = value;

                this.rotFradragPersonIDs.Visible = (EnableRutFradrag || EnableRotFradrag);
                this.rotFradragPersonIDsLabel.Visible = (EnableRutFradrag || EnableRotFradrag);

                SalesDocument document = this.EditingObject as SalesDocument;
                if ((document == null) || (document.IsLocked == true))
                    return;

                if (value == false)
                {
                    document.RotFradragPercentage = null;
                }
                else
                {
                    document.RutFradragPercentage = null;
                    if(document.RotFradragPercentage == null)
                        document.RotFradragPercentage = Controller.Context.CompanyProfile.ROTPercentages[0];                        
                }
            }
        }
        
        /// <summary>
        /// Gets or sets whether the RUT tax reduction fields are shown.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowRutFradrag
        {
            get
            {
                return (ddlRotOrRut.Value == "RUT");
            }
            set
            {
                if (value == true)
                {
                    this.moreOptionsPanel.Height = 190;
                    this.ddlRotOrRut.Visible = (EnableRotFradrag == true);
                    this.lblRotOrRut.Visible = (EnableRotFradrag == true);

                    if (ddlRotOrRut.Value != "RUT")
                    {
                        ddlRotOrRut.Value = "RUT";
                    }
                }
                else if (EnableRotFradrag)
                {
                    ShowRotFradrag = true;
                }
                else
                    this.moreOptionsPanel.Height = 70;

                this.rutFradragMax.Visible = value;
                this.rutFradragMaxLabel.Visible = value;

                this.rutDropDown.Visible = value;
                this.rutLabel.Visible = value;               
                
                this.rotFradragPersonIDs.Visible = (EnableRutFradrag || EnableRotFradrag);
                this.rotFradragPersonIDsLabel.Visible = (EnableRutFradrag || EnableRotFradrag);

                SalesDocument document = this.EditingObject as SalesDocument;
                if ((document == null) || (document.IsLocked == true))
                    return;

                if (value == false)
                {
                    document.RutFradragPercentage = null;
                }
                else
                {
                    document.RotFradragPercentage = null;
                    if (document.RutFradragPercentage == null)
                        document.RutFradragPercentage = Controller.Context.CompanyProfile.RUTPercentages[0];
                }                
            }
        }        

        /// <summary>
        /// Replaces status drop down control.
        /// </summary>
        /// <param name="control">The new status control.</param>
        protected void ReplaceStatusDropDown(Control control)
        {
            cmbStatus.Parent.Controls.Add(control);
            control.Location = cmbStatus.Location;
            control.Size = cmbStatus.Size;
            control.Anchor = cmbStatus.Anchor;

            this.cmbStatus.Visible = false;
        }

        /// <summary>
        /// Disables the status dropdown
        /// </summary>
        protected void DisableStatusDropdown()
        {
            this.cmbStatus.Enabled = false;
            this.cmbStatus.Visible = false;
            this.documentStatusLabel.Visible = true;
        }

        /// <summary>
        /// Gets or sets whether the second address chooser is shown or not.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowSecondAddress
        {
            get
            {
                return secondAddressChooser.Visible;
            }
            set
            {
                this.lblSecondAddressLabel.Visible = this.secondAddressChooser.Visible = value;
                this.customerDataTable.SetColumnSpan(addressChooser, (!value) ? 2 : 1);
            }
        }

        /// <summary>
        /// Gets or sets whether the delivery date fields are shown or not.
        /// </summary>
        public bool ShowDeliveryDate
        {
            get
            {
                return dtDeliveryDate.Visible;
            }
            set
            {
                this.bm.SetBindingExpression(this.dtDeliveryDate, !value ? string.Empty : "EditingObject.DeliveryDate");
                this.dtDeliveryDate.Visible = this.deliveryDateLabel.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the summary control is shown.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowSummary
        {
            get
            {
                return summary.Visible;
            }
            set
            {
                summary.Visible = value;
            }
        }
        
        protected override void OnLoad(EventArgs e)
        {
            CreateToolbars();
            FillToolbars();

            proceedWorkTool.SharedProps.Visible = (proceedWorkTool.Tools.Count > 0);

            UpdateObjectDependentTools(EditingObject != null);

            base.OnLoad(e);
        }

        protected virtual void CreateToolbars()
        {
            // Create main toolbar.
            standardToolbar = new UltraToolbar("Standard");
            this.utm.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            this.utm.Toolbars.Add(standardToolbar);
        }

        public virtual void FillToolbars()
        {
            // Add 'new' tool to main toolbar.
            newObjectTool = AddTool(standardToolbar.Tools, "NewObject", Localization.Dialogs.ToolbarNewObject, Properties.Resources.invoice_add_24);

            proceedWorkTool = AddToolMenu(standardToolbar.Tools, "Proceed", Localization.Dialogs.ToolbarProceedMenu, Properties.Resources.invoice_next_24);

            // Add 'delete' tool to main toolbar.
            deleteObjectTool = AddTool(standardToolbar.Tools, "DeleteObject", Localization.Dialogs.ToolbarDelete, Properties.Resources.invoice_delete_24);
            deleteObjectTool.InstanceProps.IsFirstInGroup = true;

            // Add print preview tool.
            printPreviewTool = AddTool(standardToolbar.Tools, "PrintPreview", Localization.Dialogs.ToolbarPrintPreview, Properties.Resources.invoice_zoom_24);
            printPreviewTool.InstanceProps.IsFirstInGroup = true;

            // Create submenu for finalizetool.
            finalizeTool = AddToolMenu(standardToolbar.Tools, "Finalize", Localization.Dialogs.ToolbarFinalize, Properties.Resources.invoice_ok_24);

            printTool = AddTool(finalizeTool.Tools, "Print", Localization.Dialogs.ToolbarPrint, Alrato.Ff.App.Properties.Resources.printer_24);

            pdfExportTool = AddTool(finalizeTool.Tools, "ExportToPdf", Localization.Dialogs.ToolbarExportToPdf, Alrato.Ff.App.Properties.Resources.Adobe_Reader_32);

            sendPdfEmailTool = AddTool(finalizeTool.Tools, "SendPdfEmail", Localization.Dialogs.ToolbarSendPdfEmail, Alrato.Ff.App.Properties.Resources.mail_next_24);

            this.finalizeDocumentTool = AddTool(finalizeTool.Tools, "FinalizeDocument", Localization.Dialogs.ToolbarFinalizeDocument, Alrato.Ff.App.Properties.Resources.invoice_ok_24);

            copyTool = AddToolMenu(standardToolbar.Tools, "Copy", Localization.Dialogs.ToolbarDocumentCopy, Properties.Resources.invoice_ok_24);
            AddTool(copyTool.Tools, "PrintCopy", Localization.Dialogs.ToolbarPrintCopy, Alrato.Ff.App.Properties.Resources.printer_24);
            AddTool(copyTool.Tools, "ExportCopyToPdf", Localization.Dialogs.ToolbarExportCopyToPdf, Alrato.Ff.App.Properties.Resources.Adobe_Reader_32);
            AddTool(copyTool.Tools, "SendPdfCopyEmail", Localization.Dialogs.ToolbarSendCopyPdfEmail, Alrato.Ff.App.Properties.Resources.mail_next_24);
            copyTool.SharedProps.Visible = false;

            // Create submenu for related documents menu. New menu is placed after the standard toolbar buttons.
            relatedTool = AddToolMenu(standardToolbar.Tools, "RelatedDocuments", Localization.Dialogs.ToolbarRelatedMenu, Properties.Resources.invoice_next_24);
            relatedTool.InstanceProps.IsFirstInGroup = true;

            exportTool = AddToolMenu(standardToolbar.Tools, "Action_" + Api.WellknownActionIds.ExportMenu, Localization.Dialogs.ToolbarExportMenu, Properties.Resources.invoice_next_24);
            exportTool.InstanceProps.IsFirstInGroup = true;
            exportTool.SharedProps.Visible = false;

            PopupMenuTool importTool = AddToolMenu(standardToolbar.Tools, "Action_" + Api.WellknownActionIds.ImportMenu, Localization.Dialogs.ToolbarImportMenu, Properties.Resources.invoice_add_24);
            importTool.SharedProps.Visible = false;
        }

        /// <summary>
        /// Updates the set of send providers available to this document view.
        /// </summary>
        public void UpdateSendProviders()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateSendProvidersCallback(UpdateSendProviders));
                return;
            }

            if (this.finalizeTool == null) //we may not be loaded at the time we are called. let the document control re-call later
                return;

            if (Controller.Context.CompanyProfile != null)
                this.UpdateSendProviders(Controller.Context.CompanyProfile.SendProviders, this.finalizeTool.Tools, this.utm.Tools);
        }

        /// <summary>
        /// Updates the visibility/enabled-ness of the send provider actions.
        /// </summary>
        public void UpdateSendProvidersMenuActions(Document document)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateSendProvidersMenuActionsCallback(UpdateSendProvidersMenuActions), document);
                return;
            }

            foreach (SendProvider sendProvider in Controller.Context.CompanyProfile.SendProviders)
            {
                string key = "SendProvider_" + sendProvider.Key;
                bool isEnabled = IsSendProviderEnabled(sendProvider, document);

                try
                {
                    finalizeTool.Tools[key].SharedProps.Enabled = isEnabled;
                }
                catch (ArgumentException ex)
                {
                    BootStrapper.LogError(ex, true);
                }

                try
                {
                    copyTool.Tools[key].SharedProps.Enabled = isEnabled;
                }
                catch (ArgumentException ex)
                {
                    BootStrapper.LogError(ex, true);
                }
            }
        }

        /// <summary>
        /// Checks wether the send provider is applicable for the document in its current state.
        /// </summary>
        protected internal virtual bool IsSendProviderEnabled(SendProvider sendProvider, Document document)
        {
            if (document == null)
                return false;

            if (document.Status == DocumentStatus.Cancelled)
                return false;

            if ((document.Status == DocumentStatus.Draft) && ((sendProvider.DocumentState & Alrato.Common.CommonService.DocumentState.Original) != Alrato.Common.CommonService.DocumentState.Original))
            {
                return false;
            }

            if (Logic.Documents.Helpers.SendProviderHelper.SendProviderAppliesToDocument(sendProvider, document))
            {
                return true;
            }
            return false;
        }

        protected virtual void UpdateObjectDependentTools(bool enabled)
        {
            proceedWorkTool.SharedProps.Enabled = enabled;
            deleteObjectTool.SharedProps.Enabled = enabled;
            printPreviewTool.SharedProps.Enabled = enabled;
            finalizeTool.SharedProps.Enabled = enabled;
            exportTool.SharedProps.Enabled = enabled;

            // Remove all related tools.
            foreach (ToolBase tool in new List<ToolBase>(Data.Utils.CastEnumerable<ToolBase>(relatedTool.Tools)))
            {
                utm.Tools.Remove(tool);
                relatedTool.Tools.Remove(tool);
            }

            Document document = this.EditingObject as Document;
            if (document != null)
            {
                foreach (Voucher relatedDocument in document.GetAllRelatedDocuments())
                {
                    AddTool(relatedTool.Tools, "RelatedDocument_" + relatedDocument.ID, relatedDocument.ToString(), null);
                }
            }

            // Only make related tools visible if at least one related tool exists.
            relatedTool.SharedProps.Visible = (relatedTool.Tools.Count > 0);

            this.DocumentAttachmentsController.SelectedDocument = this.EditingObject as Document;
        }

        protected virtual PopupMenuTool AddToolMenu(ToolsCollectionBase parent, string key, string caption, Image image)
        {
            PopupMenuTool tool = new PopupMenuTool(key);
            tool.SharedProps.Caption = caption;
            tool.SharedProps.AppearancesSmall.Appearance.Image = image;
            this.utm.Tools.Add(tool);

            PopupMenuTool clone = (PopupMenuTool) parent[parent.Add(tool)];
            return clone;
        }

        protected override ButtonTool AddTool(ToolsCollectionBase parent, string key, string caption, Image image)
        {
            ButtonTool tool = base.AddTool(parent, key, caption, image);

            // Add tool to toolbar manager.
            lock (utm.Tools)
            {
                utm.Tools.Add(tool);

                // Clone tool, since Infragistics doesn't allow tools to be shared.
                int index = parent.Add(tool);
                ButtonTool clone = (ButtonTool) parent[index];
                return clone;
            }
        }

        public void SetEnabled(bool enabled)
        {
            this.DocumentControlBase_Fill_Panel.Enabled = enabled;
        }

        public DocumentMessagesController Messages
        {
            get
            {
                return documentMessagesControl1.Controller;
            }
        }

        public CustomerChooserController CustomerChooser
        {
            get
            {
                return customerChooser.Controller;
            }
        }

        public AddressChooserController AddressChooser
        {
            get
            {
                return addressChooser.Controller;
            }
        }

        public AddressChooserController SecondAddressChooser
        {
            get
            {
                return secondAddressChooser.Controller;
            }
        }

        public virtual void SetInfoBar(string infoMessage)
        {
            bool hasInfo = !String.IsNullOrEmpty(infoMessage);
            infoLabel.Visible = hasInfo;
            if (hasInfo)
            {
                infoLabel.Value = infoMessage;
                splitContainer2.Show();
            }
            else
            {
                splitContainer2.Hide();
            }
        }

        public void SetStatus(DocumentStatus status)
        {
            cmbStatus.Value = status;
            switch (status)
            {
                case DocumentStatus.Cancelled:
                    this.documentStatusLabel.Text = Localization.Strings.AccountEntryStatus_Cancelled;
                    break;
                case DocumentStatus.Draft:
                    this.documentStatusLabel.Text = Localization.Strings.AccountEntryStatus_Draft;
                    break;
                case DocumentStatus.Sent:
                    this.documentStatusLabel.Text = Localization.Strings.DocumentStatus_Sent;
                    break;
            }
        }

        public void SetNumber(int? number)
        {
            numNumber.Value = number;
        }

        public virtual void SetLocked(bool isLocked)
        {
            this.deleteObjectTool.SharedProps.Enabled &= !isLocked;

            this.addressChooser.ReadOnly = this.secondAddressChooser.ReadOnly = this.customerChooser.ReadOnly = isLocked;
            this.dtDateCreated.ReadOnly = this.dtDeliveryDate.ReadOnly = this.tbCustomerReference.ReadOnly = isLocked;

            this.documentLayout.ReadOnly = this.languageDropDown1.ReadOnly = isLocked;

            // Lock or unlock add messages control
            this.documentMessagesControl1.ReadOnly = isLocked;
        }

        public virtual void LoadCountryRelatedLists(Country country)
        {
            this.languageDropDown1.Reload();
        }

        public virtual void LoadCompanyProfileRelatedLists(CompanyProfile companyProfile)
        {
            this.documentLayout.CompanyProfile = companyProfile;
            this.documentLayout.Reload();

            this.rotDropDown.ROTPercentages = companyProfile.ROTPercentages;
            this.rotDropDown.Reload();

            this.rutDropDown.ROTPercentages = companyProfile.RUTPercentages;
            this.rutDropDown.Reload();
        }

        public SalesDocumentSummaryController Summary
        {
            get
            {
                return summary.Controller;
            }
        }

        public void SetNavigator(Data.Query.IQueryNavigator navigator)
        {
            navigatorControl.QueryNavigator = navigator;
        }

        public void SetDataBinding(Voucher voucher)
        {
            this.EditingObject = voucher;
            UpdateObjectDependentTools(voucher != null);
        }

        #region IVoucherView Members

        DocumentController IDocumentView.Controller
        {
            get
            {
                return (DocumentController) Controller;
            }
        }

        VoucherController IVoucherView.Controller
        {
            get
            {
                return (VoucherController) Controller;
            }
        }

        #endregion

        #region IControlView Members

        bool IControlView.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        #endregion IControlView Members

        #region IView Members

        bool IView.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        bool IView.UseWaitCursor
        {
            get
            {
                return base.UseWaitCursor;
            }
            set
            {
                base.UseWaitCursor = value;
            }
        }

        #endregion IView Members

        #region Events handlers

        void utm_ToolClick(object sender, ToolClickEventArgs e)
        {
            DocumentController documentController = this.Controller as DocumentController;

            if (documentController != null)
            {
                // Take focus out of the numNumber control, since Infragistics handles losing focus as if it were
                // an edit to the value.
                this.lblDocumentNumber.Focus();

                documentController.OnToolClick(e.Tool.Key);
            }
        }

        public bool ExportPdf(string suggestedFileName, out string fileName)
        {
            if (!String.IsNullOrEmpty(suggestedFileName))
            {
                exportPdfDialog.FileName = suggestedFileName + ".pdf";
            }
            bool dialogResult = exportPdfDialog.ShowDialog(this) == DialogResult.OK;
            fileName = exportPdfDialog.FileName;
            return dialogResult;
        }

        void cmbStatus_ValueChanged(object sender, EventArgs e)
        {
            DocumentController documentController = this.Controller as DocumentController;

            if (documentController != null)
            {
                documentController.SetStatus(cmbStatus.Value);
            }
        }

        void numNumber_ValueChanged(object sender, EventArgs e)
        {
            int? documentNumber = (int?) numNumber.Value;

            if (documentNumber.HasValue)
            {
                DocumentController documentController = this.Controller as DocumentController;

                if (documentController != null)
                {
                    documentController.GotoNumber(documentNumber.Value);
                }
            }
        }

        void numNumber_Leave(object sender, EventArgs e)
        {
            Document document = this.EditingObject as Document;
            if (document != null)
            {
                numNumber.Value = document.Number;
            }
        }
        #endregion Events handlers

        #region IDocumentView members

        protected void SetDocumentNumberLabel(string label)
        {
            lblDocumentNumber.Text = label;
        }

        protected void SetDocumentNumber2Label(string label)
        {
            lblDocumentNumber2.Text = label;
        }
        protected void SetDocumentNumber3Label(string label)
        {
            lblDocumentNumber3.Text = label;
        }

        protected void SetDocumentNumber4Label(string label)
        {
            lblDocumentNumber4.Text = label;
        }   

        protected void SwapDocumentNumberLabels(char option)
        {
            lblDocumentNumber.Visible = false;
            lblDocumentNumber2.Visible = false;
            lblDocumentNumber3.Visible = false;
            lblDocumentNumber4.Visible = false;
            lblDocumentNum4.Visible = false;
            if (option == 'a')
                lblDocumentNumber.Visible = true;
            if (option == 'b')
                lblDocumentNumber2.Visible = true;
            if (option == 'c')
                lblDocumentNumber3.Visible = true;
            if (option == 'd')
                lblDocumentNumber4.Visible = true;
            if(option == 'e')
                lblDocumentNum4.Visible = true;
        }   

        protected void SetAddressLabels(string addressLabel, string secondAddressLabel)
        {
            // Heading for the billing address group box, by default "Billing address".
            this.lblAddressLabel.Text = addressLabel;

            // Heading for the second address group box, by default "Delivery address".
            this.lblSecondAddressLabel.Text = secondAddressLabel;
        }

        protected void SetAttnToVisibility(bool visibleInFirstAddress, bool visibleInSecondAddress)
        {
            this.addressChooser.AttnVisible = visibleInFirstAddress;
            this.secondAddressChooser.AttnVisible = visibleInSecondAddress;
        }

        public SalesItemCalculationController SalesItemsCalculation
        {
            get
            {
                return this.documentMessagesControl1.SalesItemsCalculation;
            }
        }

        public DocumentCostSummaryController DocumentCostSummaryController
        {
            get
            {
                return this.documentMessagesControl1.DocumentCostSummaryController;
            }
        }

        public DocumentAttachmentsController DocumentAttachmentsController
        {
            get
            {
                return this.documentMessagesControl1.DocumentAttachmentsController;
            }
        }

        public bool ShowSalesItemCalculation
        {
            get
            {
                return this.documentMessagesControl1.ShowCalculation;
            }
            set
            {
                this.documentMessagesControl1.ShowCalculation = value;
            }
        }

        /// <summary>
        /// Visibility of the attachments tab in documentMessagesControl1
        /// </summary>
        public bool ShowDocumentAttachmentsTab
        {
            get
            {
                return this.documentMessagesControl1.ShowAttachments;
            }
            set
            {
                this.documentMessagesControl1.ShowAttachments = value;
            }
        }

        #endregion IDocumentView members

        private void btnShowMoreOptions_Click(object sender, EventArgs e)
        {
            Point relativePosition = new Point(this.btnShowMoreOptions.Right - this.moreOptionsPanel.Width, this.btnShowMoreOptions.Bottom);

            this.moreOptionsPopupContainer.Show(this, this.documentInfoPanelOldOuter.PointToScreen(relativePosition));
        }

        [DefaultValue(true)]
        public bool ShowMoreOptions
        {
            get
            {
                return this.btnShowMoreOptions.Visible;
            }
            set
            {
                if (this.btnShowMoreOptions.Visible == value)
                    return;

                this.btnShowMoreOptions.Visible = value;

                if (value)
                {
                    this.moreOptionsPanel.ClientArea.Controls.Add(this.moreOptionsPaddingPanel);
                    this.moreOptionsPaddingPanel.Padding = new Padding(5);
                }
                else
                {
                    this.moreOptionsPlaceholder.Controls.Add(this.moreOptionsPaddingPanel);
                    this.moreOptionsPaddingPanel.Padding = Padding.Empty;
                }
            }
        }

        public void SetDocumentLayoutType(DocumentLayoutTypes types)
        {
            this.documentLayout.IncludeTypes = types;
            this.documentLayout.Reload();
        }

        public void RegisterAction(Api.IAction action)
        {
            ToolsCollection toolsCollection = this.standardToolbar.Tools;

            if (action.Parent != null)
            {
                PopupMenuTool parentTool = this.utm.Tools["Action_" + action.Parent.Id] as PopupMenuTool;

                if (parentTool != null)
                {
                    toolsCollection = parentTool.Tools;
                    parentTool.SharedProps.Visible = true;
                }
            }

            if (action.ActionType == Api.ActionType.Button)
            {
                AddTool(toolsCollection, "Action_" + action.Id, action.Caption, action.Icon);
            }
            else if (action.ActionType == Api.ActionType.Menu)
            {
                if (action.Id != Api.WellknownActionIds.ImportMenu && action.Id != Api.WellknownActionIds.ExportMenu)
                {
                    PopupMenuTool menu = AddToolMenu(toolsCollection, "Action_" + action.Id, action.Caption, action.Icon);
                    menu.SharedProps.Visible = false;
                    menu.InstanceProps.IsFirstInGroup = true;
                }

                foreach (Api.IAction child in action.Children.All)
                {
                    this.RegisterAction(child);
                }
            }
        }

        protected override void FillControls()
        {
            base.FillControls();

            Document voucher = (Document) this.EditingObject;

            if (voucher != null)
            {
                System.Drawing.Font oldFont = documentDateLabel.Font;
                documentLayout.Value = voucher.DocumentLayout;
                languageDropDown1.Value = voucher.Language;

                if (voucher.Date.Date < voucher.DateCreated.Date && UserSettings.Default.BackDatingDays > 0 && DateTime.Today.Subtract(voucher.Date.Date).TotalDays < 31)
                {
                    documentDateLabel.Text = Localization.Dialogs.Date + " (!):";
                    documentDateLabel.Font = new System.Drawing.Font(deliveryDateLabel.Font, FontStyle.Bold | FontStyle.Italic);
                }
                else
                {
                    documentDateLabel.Text = Localization.Dialogs.Date + ":";
                    documentDateLabel.Font = new System.Drawing.Font(deliveryDateLabel.Font, FontStyle.Regular);
                }
                // The font set by the previous fill is released; the inherited one is not.
                if (oldFont != deliveryDateLabel.Font)
                    oldFont.Dispose();
                if (voucher is Alrato.Ff.Core.Entities.SalesDocument)
                {
                    SalesDocument document = (SalesDocument)voucher;

                    this.rotFradragMax.Value = document.RotFradragMaximumAmount;
                    this.rotDropDown.Value = document.RotFradragPercentage;
                    this.rutFradragMax.Value = document.RutFradragMaximumAmount;
                    this.rutDropDown.Value = document.RutFradragPercentage;

                    if (document.Customer == null || document.Status != DocumentStatus.Draft)
                    {
                        this.rotFradragProperty.Value = document.RotFradragProperty;
                        this.rotFradragPersonIDs.Value = document.RotFradragPersonIds;
                    }
                    else
                    {
                        string tmpValue = document.Customer.RotFradragProperty;
                        document.RotFradragProperty = tmpValue; this.rotFradragProperty.Value = tmpValue;

                        tmpValue = document.Customer.RotFradragPersonIds;
                        document.RotFradragPersonIds = tmpValue; this.rotFradragPersonIDs.Value = tmpValue;
                    }
                }
            }
        }

        protected override void UpdateControls(DataObjects.NET.UI.BindingManager bindingManager, Control control)
        {
            base.UpdateControls(bindingManager, control);

            if (control == documentLayout)
            {
                Document documentVoucher = (Document) this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.DocumentLayout = documentLayout.Value;
                }
            }

            if (control == languageDropDown1)
            {
                Document documentVoucher = (Document) this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.Language = languageDropDown1.Value;
                }
            }

            if (control == rotDropDown)
            {
                Alrato.Ff.Core.Entities.SalesDocument documentVoucher = (Alrato.Ff.Core.Entities.SalesDocument)this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.RotFradragPercentage = this.rotDropDown.Value;
                }
            }

            if (control == rotFradragMax)
            {
                Alrato.Ff.Core.Entities.SalesDocument documentVoucher = (Alrato.Ff.Core.Entities.SalesDocument)this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.RotFradragMaximumAmount = Convert.ToDecimal(rotFradragMax.Value);
                    if (documentVoucher.Customer != null)
                    {
                        documentVoucher.Customer.RotFradragMaximumAmount = documentVoucher.RotFradragMaximumAmount;
                    }
                }
            }

            if (control == rutDropDown)
            {
                Alrato.Ff.Core.Entities.SalesDocument documentVoucher = (Alrato.Ff.Core.Entities.SalesDocument)this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.RutFradragPercentage = this.rutDropDown.Value;
                }
            }

            if (control == rutFradragMax)
            {
                Alrato.Ff.Core.Entities.SalesDocument documentVoucher = (Alrato.Ff.Core.Entities.SalesDocument)this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.RutFradragMaximumAmount = Convert.ToDecimal(rutFradragMax.Value);
                    if (documentVoucher.Customer != null)
                    {
                        documentVoucher.Customer.RutFradragMaximumAmount = documentVoucher.RutFradragMaximumAmount;
                    }
                }
            }

            if (control == rotFradragProperty)
            {
                Alrato.Ff.Core.Entities.SalesDocument documentVoucher = (Alrato.Ff.Core.Entities.SalesDocument)this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.RotFradragProperty = this.rotFradragProperty.Text;
                }
            }

            if (control == rotFradragPersonIDs)
            {
                Alrato.Ff.Core.Entities.SalesDocument documentVoucher = (Alrato.Ff.Core.Entities.SalesDocument)this.EditingObject;
                if (documentVoucher != null)
                {
                    documentVoucher.RotFradragPersonIds = this.rotFradragPersonIDs.Text;
                }
            }            
        }

        protected override bool EnableBindingForControl(Control c)
        {
            return base.EnableBindingForControl(c) || c == documentLayout || c == languageDropDown1 || c == rotFradragMax || c == rotDropDown || 
                c == rutFradragMax || c == rutDropDown;
        }

        private void btnRegisterPayment_Click(object sender, EventArgs e)
        {
            DocumentController documentController = this.Controller as DocumentController;

            if (documentController != null)
            {
                // Take focus out of the numNumber control, since Infragistics handles losing focus as if it were
                // an edit to the value.
                this.lblDocumentNumber.Focus();

                documentController.OnToolClick("RegisterPayment");
            }
        }

        private void rotFradragProperty_Enter(object sender, EventArgs e)
        {
            Program.BootStrapper.ShowDismissableDialog(Alrato.Ff.App.Logic.Settings.DismissableMessageHelper.Keys.ROT_Fradrag_Readonly, Localization.Dismissables.ROT_Fradrag_Readonly_Text,
                           Localization.Dismissables.ROT_Fradrag_Readonly_Caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void btnRegisterDeposit_Click(object sender, EventArgs e)
        {
            DocumentController documentController = this.Controller as DocumentController;

            if (documentController != null)
            {
                // Take focus out of the numNumber control, since Infragistics handles losing focus as if it were
                // an edit to the value.
                this.lblDocumentNumber.Focus();

                documentController.OnToolClick("RegisterDeposit");
            }
        }

        private void rotFradragPersonIDs_Enter(object sender, EventArgs e)
        {
            Program.BootStrapper.ShowDismissableDialog(Alrato.Ff.App.Logic.Settings.DismissableMessageHelper.Keys.ROT_FradragPersonIDs_Readonly, Localization.Dismissables.ROT_FradragPersonIDs_Readonly_Text,
                           Localization.Dismissables.ROT_FradragPersonIDs_Readonly_Caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void ddlRotOrRut_ValueChanged(object sender, EventArgs e)
        {
            if (this.changingROT)
                return;

            try
            {
                this.changingROT = true;

                // The other deduction's fields are hidden before the chosen one's are shown.
                if (this.ddlRotOrRut.Value == "ROT")
                {
                    this.ShowRutFradrag = false;
                    this.ShowRotFradrag = true;
                }

                if (this.ddlRotOrRut.Value == "RUT")
                {
                    this.ShowRotFradrag = false;
                    this.ShowRutFradrag = true;
                }

                ISalesDocumentView documentView = this as ISalesDocumentView;
                if (documentView != null)
                {
                    ISalesItemsView itemsView = documentView.Items.View as ISalesItemsView;                    
                    if (itemsView != null)
                    {
                        if (documentView.Controller.SelectedDocument.IsLocked)
                        {
                            if (documentView.Controller.SelectedDocument.RotFradragPercentage != null)
                                itemsView.ShowRotFradrag = true;

                            if (documentView.Controller.SelectedDocument.RutFradragPercentage != null)
                                itemsView.ShowRutFradrag = true;

                            return;
                        }

                        itemsView.ShowRotFradrag = (this.ddlRotOrRut.Value == "ROT");
                        itemsView.ShowRutFradrag = (this.ddlRotOrRut.Value == "RUT");                        
                    }
                }
            }
            finally
            {
                this.changingROT = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if ((this.relatedTool != null))
            {
                UpdateObjectDependentTools(EditingObject != null);
            }
            base.OnVisibleChanged(e);
        }

        public void ExtendSummaryControlForDeposits(int height)
        {
            if (this.Summary.AreDepositsShowing())
            {
                this.splitContainer1.Panel2MinSize = height;
            }
            else
            {        
                this.splitContainer1.Panel2MinSize = height;
            }
        }

        delegate void UpdateSendProvidersCallback();
        delegate void UpdateSendProvidersMenuActionsCallback(Document document);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                    this.components = null;
                }

                if (standardToolbar != null)
                {
                    standardToolbar.Dispose();
                    standardToolbar = null;
                }

                Alrato.Data.Services.EventService.AfterChanges -= new Alrato.Data.BatchEventsHandler(EventService_OnAfterChanges);
            }

            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the content of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.moreOptionsBottomPanel = new System.Windows.Forms.Panel();
            this.moreOptionsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rutLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.documentLayout = new Alrato.Ff.App.UI.General.DocumentLayoutDropDown();
            this.layoutLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.languageLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.languageDropDown1 = new Alrato.Ff.App.UI.General.LanguageDropDown();
            this.rotFradragMaxLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.rotFradragMax = new Alrato.WinForms.Editors.WinfraNumericEditor();
            this.rotFradragPersonIDs = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.rotFradragPersonIDsLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.rotFradragPropertyLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.rotLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.rotFradragProperty = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.lblRotOrRut = new Alrato.WinForms.Editors.WinfraLabel();
            this.rotDropDown = new Alrato.Ff.App.UI.General.ROTDropDown();
            this.ddlRotOrRut = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.rutDropDown = new Alrato.Ff.App.UI.General.ROTDropDown();
            this.rutFradragMax = new Alrato.WinForms.Editors.WinfraNumericEditor();
            this.rutFradragMaxLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.moreOptionsTopPanel = new System.Windows.Forms.Panel();
            this.DocumentControlBase_Fill_Panel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnRegisterDeposit = new Infragistics.Win.Misc.UltraButton();
            this.btnRegisterPayment = new Infragistics.Win.Misc.UltraButton();
            this.infoLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.documentMessagesControl1 = new DocumentMessagesControl();
            this.summaryPanel = new System.Windows.Forms.Panel();
            this.summary = new SalesDocumentSummaryControl();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.TopPanelTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.customerDataTable = new System.Windows.Forms.TableLayoutPanel();
            this.secondAddressChooser = new Alrato.Ff.App.UI.General.AddressChooserControl();
            this.customerChooser = new Alrato.Ff.App.UI.General.CustomerChooserControl();
            this.lblSecondAddressLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.lblAddressLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.addressChooser = new Alrato.Ff.App.UI.General.AddressChooserControl();
            this.documentInfoPanelOldOuter = new System.Windows.Forms.Panel();
            this.moreOptionsPanel2 = new System.Windows.Forms.Panel();
            this.btnShowMoreOptions = new Infragistics.Win.Misc.UltraButton();
            this.moreOptionsPlaceholder = new System.Windows.Forms.Panel();
            this.documentInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtDateCreated = new Alrato.WinForms.Editors.WinfraDateTimeEditor();
            this.documentDateLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.deliveryDateLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.dtDeliveryDate = new Alrato.WinForms.Editors.WinfraDateTimeEditor();
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.lblDocumentNum4 = new Alrato.WinForms.Editors.WinfraLabel();
            this.tbCustomerReference = new Alrato.WinForms.Editors.WinfraTextEditor();
            this.customerRefLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this.numNumber = new Alrato.WinForms.Editors.WinfraNumericEditor();
            this.navigatorControl = new Alrato.WinForms.Editors.WinfraQueryNavigator();
            this.documentStatusLabel = new Infragistics.Win.Misc.UltraLabel();
            this.cmbStatus = new Alrato.Ff.App.UI.General.DocumentStatusDropDown();
            this.lblDocumentNumber = new Alrato.WinForms.Editors.WinfraLabel();
            this.lblDocumentNumber2 = new Alrato.WinForms.Editors.WinfraLabel();
            this.lblDocumentNumber3 = new Alrato.WinForms.Editors.WinfraLabel();
            this.lblDocumentNumber4 = new Alrato.WinForms.Editors.WinfraLabel();
            this.statusLabel = new Alrato.WinForms.Editors.WinfraLabel();
            this._DocumentControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utm = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DocumentControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DocumentControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.winfraLabel3 = new Alrato.WinForms.Editors.WinfraLabel();
            this.exportPdfDialog = new System.Windows.Forms.SaveFileDialog();
            this.moreOptionsPopupContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.moreOptionsPanel = new Infragistics.Win.Misc.UltraPanel();
            this.moreOptionsPaddingPanel = new System.Windows.Forms.Panel();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.winfraLabel1 = new Alrato.WinForms.Editors.WinfraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            this.moreOptionsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageDropDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotFradragMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotFradragPersonIDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotFradragProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotDropDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlRotOrRut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rutDropDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rutFradragMax)).BeginInit();
            this.DocumentControlBase_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentMessagesControl1)).BeginInit();
            this.summaryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summary)).BeginInit();
            this.TopPanel.SuspendLayout();
            this.TopPanelTableLayout.SuspendLayout();
            this.customerDataTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondAddressChooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerChooser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressChooser)).BeginInit();
            this.documentInfoPanelOldOuter.SuspendLayout();
            this.documentInfoTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDeliveryDate)).BeginInit();
            this.navigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustomerReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).BeginInit();
            this.moreOptionsPanel.ClientArea.SuspendLayout();
            this.moreOptionsPanel.SuspendLayout();
            this.moreOptionsPaddingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.TopPanelTableLayout.Controls.Add(this.navigationPanel, 2, 0);
            // 
            // lblDocumentNumber
            // 
            this.lblDocumentNumber.Location = new System.Drawing.Point(71, 63);
            // 
            // documentStatusLabel
            // 
            this.documentStatusLabel.Location = new System.Drawing.Point(185, 4);
            this.documentStatusLabel.Size = new System.Drawing.Size(85, 21);
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(185, 4);
            this.cmbStatus.Size = new System.Drawing.Size(85, 21);
            // 
            // moreOptionsBottomPanel
            // 
            this.moreOptionsBottomPanel.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsBottomPanel, null);
            this.moreOptionsBottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.moreOptionsBottomPanel.Location = new System.Drawing.Point(5, 249);
            this.moreOptionsBottomPanel.Name = "moreOptionsBottomPanel";
            this.moreOptionsBottomPanel.Size = new System.Drawing.Size(203, 0);
            this.inboxControlStyler1.SetStyleSettings(this.moreOptionsBottomPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.moreOptionsBottomPanel.TabIndex = 3;
            // 
            // moreOptionsTableLayoutPanel
            // 
            this.moreOptionsTableLayoutPanel.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsTableLayoutPanel, null);
            this.moreOptionsTableLayoutPanel.ColumnCount = 2;
            this.moreOptionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.moreOptionsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rutLabel, 0, 7);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.documentLayout, 1, 0);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.layoutLabel, 0, 0);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.languageLabel, 0, 1);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.languageDropDown1, 1, 1);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotFradragMaxLabel, 0, 6);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotFradragMax, 1, 6);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotFradragPersonIDs, 1, 5);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotFradragPersonIDsLabel, 0, 5);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotFradragPropertyLabel, 0, 4);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotLabel, 0, 3);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotFradragProperty, 1, 4);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.lblRotOrRut, 0, 2);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rotDropDown, 1, 3);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.ddlRotOrRut, 1, 2);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rutDropDown, 1, 7);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rutFradragMax, 1, 8);
            this.moreOptionsTableLayoutPanel.Controls.Add(this.rutFradragMaxLabel, 0, 8);
            this.moreOptionsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.moreOptionsTableLayoutPanel.Location = new System.Drawing.Point(5, 5);
            this.moreOptionsTableLayoutPanel.Name = "moreOptionsTableLayoutPanel";
            this.moreOptionsTableLayoutPanel.RowCount = 9;
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.moreOptionsTableLayoutPanel.Size = new System.Drawing.Size(203, 244);
            this.inboxControlStyler1.SetStyleSettings(this.moreOptionsTableLayoutPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.moreOptionsTableLayoutPanel.TabIndex = 1;
            // 
            // rutLabel
            // 
            this.rutLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.rutLabel, null);
            this.rutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rutLabel.Location = new System.Drawing.Point(3, 193);
            this.rutLabel.Name = "rutLabel";
            this.rutLabel.Size = new System.Drawing.Size(95, 21);
            this.rutLabel.TabIndex = 8;
            this.rutLabel.Text = "RUT:";
            this.rutLabel.Visible = false;
            // 
            // documentLayout
            // 
            this.documentLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.documentLayout, null);
            this.documentLayout.DataEnabled = true;
            this.documentLayout.IgnoreRoot = null;
            this.documentLayout.Location = new System.Drawing.Point(104, 3);
            this.documentLayout.Name = "documentLayout";
            this.documentLayout.NoneSelectedText = null;
            this.documentLayout.Size = new System.Drawing.Size(96, 21);
            this.documentLayout.TabIndex = 0;
            // 
            // layoutLabel
            // 
            this.layoutLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.layoutLabel, null);
            this.layoutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.layoutLabel.Location = new System.Drawing.Point(3, 3);
            this.layoutLabel.Name = "layoutLabel";
            this.layoutLabel.Size = new System.Drawing.Size(95, 21);
            this.layoutLabel.TabIndex = 0;
            this.layoutLabel.Text = "Layout:";
            // 
            // languageLabel
            // 
            this.languageLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.languageLabel, null);
            this.languageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.languageLabel.Location = new System.Drawing.Point(3, 30);
            this.languageLabel.Name = "languageLabel";
            this.languageLabel.Size = new System.Drawing.Size(95, 21);
            this.languageLabel.TabIndex = 0;
            this.languageLabel.Text = "Language:";
            // 
            // languageDropDown1
            // 
            this.bm.SetBindingExpression(this.languageDropDown1, null);
            this.languageDropDown1.DataEnabled = true;
            this.languageDropDown1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.languageDropDown1.Location = new System.Drawing.Point(104, 30);
            this.languageDropDown1.Name = "languageDropDown1";
            this.languageDropDown1.NoneSelectedText = null;
            this.languageDropDown1.Size = new System.Drawing.Size(96, 21);
            this.languageDropDown1.TabIndex = 1;
            // 
            // rotFradragMaxLabel
            // 
            this.rotFradragMaxLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.rotFradragMaxLabel, null);
            this.rotFradragMaxLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rotFradragMaxLabel.Location = new System.Drawing.Point(3, 166);
            this.rotFradragMaxLabel.Name = "rotFradragMaxLabel";
            this.rotFradragMaxLabel.Size = new System.Drawing.Size(95, 21);
            this.rotFradragMaxLabel.TabIndex = 7;
            this.rotFradragMaxLabel.Text = "Max skattered.:";
            this.rotFradragMaxLabel.Visible = false;
            // 
            // rotFradragMax
            // 
            this.rotFradragMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.rotFradragMax, null);
            this.rotFradragMax.FormatString = "#,###,##0.00";
            this.rotFradragMax.Location = new System.Drawing.Point(104, 166);
            this.rotFradragMax.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.rotFradragMax.MaskInput = "{LOC}-nnn,nnn,nnn.nn";
            this.rotFradragMax.Name = "rotFradragMax";
            this.rotFradragMax.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.rotFradragMax.PromptChar = ' ';
            this.rotFradragMax.ReadOnly = true;
            this.rotFradragMax.Size = new System.Drawing.Size(96, 21);
            this.rotFradragMax.TabIndex = 5;
            this.rotFradragMax.Visible = false;
            // 
            // rotFradragPersonIDs
            // 
            this.rotFradragPersonIDs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.rotFradragPersonIDs, null);
            this.rotFradragPersonIDs.DataReadOnly = false;
            this.rotFradragPersonIDs.Location = new System.Drawing.Point(104, 139);
            this.rotFradragPersonIDs.Name = "rotFradragPersonIDs";
            this.rotFradragPersonIDs.ReadOnly = true;
            this.rotFradragPersonIDs.Size = new System.Drawing.Size(96, 21);
            this.rotFradragPersonIDs.TabIndex = 9;
            this.rotFradragPersonIDs.Visible = false;
            this.rotFradragPersonIDs.Enter += new System.EventHandler(this.rotFradragPersonIDs_Enter);
            // 
            // rotFradragPersonIDsLabel
            // 
            this.rotFradragPersonIDsLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.rotFradragPersonIDsLabel, null);
            this.rotFradragPersonIDsLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rotFradragPersonIDsLabel.Location = new System.Drawing.Point(3, 139);
            this.rotFradragPersonIDsLabel.Name = "rotFradragPersonIDsLabel";
            this.rotFradragPersonIDsLabel.Size = new System.Drawing.Size(95, 21);
            this.rotFradragPersonIDsLabel.TabIndex = 8;
            this.rotFradragPersonIDsLabel.Text = "Personnr:";
            this.rotFradragPersonIDsLabel.Visible = false;
            // 
            // rotFradragPropertyLabel
            // 
            this.rotFradragPropertyLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.rotFradragPropertyLabel, null);
            this.rotFradragPropertyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rotFradragPropertyLabel.Location = new System.Drawing.Point(3, 112);
            this.rotFradragPropertyLabel.Name = "rotFradragPropertyLabel";
            this.rotFradragPropertyLabel.Size = new System.Drawing.Size(95, 21);
            this.rotFradragPropertyLabel.TabIndex = 6;
            this.rotFradragPropertyLabel.Text = "Fastighet:";
            this.rotFradragPropertyLabel.Visible = false;
            // 
            // rotLabel
            // 
            this.rotLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.rotLabel, null);
            this.rotLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rotLabel.Location = new System.Drawing.Point(3, 85);
            this.rotLabel.Name = "rotLabel";
            this.rotLabel.Size = new System.Drawing.Size(95, 21);
            this.rotLabel.TabIndex = 2;
            this.rotLabel.Text = "ROT:";
            this.rotLabel.Visible = false;
            // 
            // rotFradragProperty
            // 
            this.rotFradragProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.rotFradragProperty, null);
            this.rotFradragProperty.DataReadOnly = false;
            this.rotFradragProperty.Location = new System.Drawing.Point(104, 112);
            this.rotFradragProperty.Name = "rotFradragProperty";
            this.rotFradragProperty.ReadOnly = true;
            this.rotFradragProperty.Size = new System.Drawing.Size(96, 21);
            this.rotFradragProperty.TabIndex = 4;
            this.rotFradragProperty.Visible = false;
            this.rotFradragProperty.Enter += new System.EventHandler(this.rotFradragProperty_Enter);
            // 
            // lblRotOrRut
            // 
            this.lblRotOrRut.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.lblRotOrRut, null);
            this.lblRotOrRut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRotOrRut.Location = new System.Drawing.Point(3, 57);
            this.lblRotOrRut.Name = "lblRotOrRut";
            this.lblRotOrRut.Size = new System.Drawing.Size(95, 22);
            this.lblRotOrRut.TabIndex = 10;
            this.lblRotOrRut.Text = "ROT or RUT:";
            this.lblRotOrRut.Visible = false;
            // 
            // rotDropDown
            // 
            this.bm.SetBindingExpression(this.rotDropDown, null);
            this.rotDropDown.DataEnabled = true;
            this.rotDropDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rotDropDown.Location = new System.Drawing.Point(104, 85);
            this.rotDropDown.Name = "rotDropDown";
            this.rotDropDown.NoneSelectedText = null;
            this.rotDropDown.Size = new System.Drawing.Size(96, 21);
            this.rotDropDown.TabIndex = 4;
            this.rotDropDown.Visible = false;
            // 
            // ddlRotOrRut
            // 
            this.bm.SetBindingExpression(this.ddlRotOrRut, null);
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ddlRotOrRut.DisplayLayout.Appearance = appearance1;
            ultraGridBand1.ColHeadersVisible = false;
            this.ddlRotOrRut.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ddlRotOrRut.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddlRotOrRut.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlRotOrRut.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlRotOrRut.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ddlRotOrRut.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddlRotOrRut.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ddlRotOrRut.DisplayLayout.MaxColScrollRegions = 1;
            this.ddlRotOrRut.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddlRotOrRut.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddlRotOrRut.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ddlRotOrRut.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddlRotOrRut.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ddlRotOrRut.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddlRotOrRut.DisplayLayout.Override.CellAppearance = appearance8;
            this.ddlRotOrRut.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddlRotOrRut.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ddlRotOrRut.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ddlRotOrRut.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ddlRotOrRut.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddlRotOrRut.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ddlRotOrRut.DisplayLayout.Override.RowAppearance = appearance11;
            this.ddlRotOrRut.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddlRotOrRut.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ddlRotOrRut.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddlRotOrRut.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddlRotOrRut.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddlRotOrRut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ddlRotOrRut.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ddlRotOrRut.Location = new System.Drawing.Point(104, 57);
            this.ddlRotOrRut.Name = "ddlRotOrRut";
            this.ddlRotOrRut.Size = new System.Drawing.Size(96, 22);
            this.ddlRotOrRut.TabIndex = 11;
            this.ddlRotOrRut.Visible = false;
            this.ddlRotOrRut.ValueChanged += new System.EventHandler(this.ddlRotOrRut_ValueChanged);
            // 
            // rutDropDown
            // 
            this.bm.SetBindingExpression(this.rutDropDown, null);
            this.rutDropDown.DataEnabled = true;
            this.rutDropDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rutDropDown.Location = new System.Drawing.Point(104, 193);
            this.rutDropDown.Name = "rutDropDown";
            this.rutDropDown.NoneSelectedText = null;
            this.rutDropDown.Size = new System.Drawing.Size(96, 21);
            this.rutDropDown.TabIndex = 15;
            this.rutDropDown.Visible = false;
            // 
            // rutFradragMax
            // 
            this.rutFradragMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.rutFradragMax, null);
            this.rutFradragMax.FormatString = "#,###,##0.00";
            this.rutFradragMax.Location = new System.Drawing.Point(104, 220);
            this.rutFradragMax.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.rutFradragMax.MaskInput = "{LOC}-nnn,nnn,nnn.nn";
            this.rutFradragMax.Name = "rutFradragMax";
            this.rutFradragMax.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.rutFradragMax.PromptChar = ' ';
            this.rutFradragMax.ReadOnly = true;
            this.rutFradragMax.Size = new System.Drawing.Size(96, 21);
            this.rutFradragMax.TabIndex = 6;
            this.rutFradragMax.Visible = false;
            // 
            // rutFradragMaxLabel
            // 
            this.rutFradragMaxLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.rutFradragMaxLabel, null);
            this.rutFradragMaxLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rutFradragMaxLabel.Location = new System.Drawing.Point(3, 220);
            this.rutFradragMaxLabel.Name = "rutFradragMaxLabel";
            this.rutFradragMaxLabel.Size = new System.Drawing.Size(95, 21);
            this.rutFradragMaxLabel.TabIndex = 14;
            this.rutFradragMaxLabel.Text = "Max skattered.:";
            this.rutFradragMaxLabel.Visible = false;
            // 
            // moreOptionsTopPanel
            // 
            this.moreOptionsTopPanel.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsTopPanel, null);
            this.moreOptionsTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.moreOptionsTopPanel.Location = new System.Drawing.Point(5, 5);
            this.moreOptionsTopPanel.Name = "moreOptionsTopPanel";
            this.moreOptionsTopPanel.Size = new System.Drawing.Size(203, 0);
            this.inboxControlStyler1.SetStyleSettings(this.moreOptionsTopPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.moreOptionsTopPanel.TabIndex = 0;
            // 
            // DocumentControlBase_Fill_Panel
            // 
            this.bm.SetBindingExpression(this.DocumentControlBase_Fill_Panel, null);
            this.DocumentControlBase_Fill_Panel.Controls.Add(this.splitContainer1);
            this.DocumentControlBase_Fill_Panel.Controls.Add(this.TopPanel);
            this.DocumentControlBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DocumentControlBase_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DocumentControlBase_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.DocumentControlBase_Fill_Panel.Name = "DocumentControlBase_Fill_Panel";
            this.DocumentControlBase_Fill_Panel.Size = new System.Drawing.Size(851, 512);
            this.inboxControlStyler1.SetStyleSettings(this.DocumentControlBase_Fill_Panel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.DocumentControlBase_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.bm.SetBindingExpression(this.splitContainer1, null);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 122);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.mainPanel);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer1.Panel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BottomPanel);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer1.Panel2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.splitContainer1.Panel2MinSize = 150;
            this.splitContainer1.Size = new System.Drawing.Size(851, 390);
            this.splitContainer1.SplitterDistance = 219;
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.splitContainer1.TabIndex = 1;
            // 
            // mainPanel
            // 
            this.bm.SetBindingExpression(this.mainPanel, null);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 35);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(851, 184);
            this.inboxControlStyler1.SetStyleSettings(this.mainPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.mainPanel.TabIndex = 7;
            // 
            // splitContainer2
            // 
            this.bm.SetBindingExpression(this.splitContainer2, null);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnRegisterDeposit);
            this.splitContainer2.Panel1.Controls.Add(this.btnRegisterPayment);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer2.Panel1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.splitContainer2.Panel1MinSize = 125;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.infoLabel);
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer2.Panel2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.splitContainer2.Size = new System.Drawing.Size(851, 35);
            this.splitContainer2.SplitterDistance = 175;
            this.inboxControlStyler1.SetStyleSettings(this.splitContainer2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.splitContainer2.TabIndex = 8;
            // 
            // btnRegisterDeposit
            // 
            this.btnRegisterDeposit.AutoSize = true;
            this.bm.SetBindingExpression(this.btnRegisterDeposit, null);
            this.btnRegisterDeposit.ImageSize = new System.Drawing.Size(11, 6);
            this.btnRegisterDeposit.Location = new System.Drawing.Point(8, 6);
            this.btnRegisterDeposit.MinimumSize = new System.Drawing.Size(106, 23);
            this.btnRegisterDeposit.Name = "btnRegisterDeposit";
            this.btnRegisterDeposit.Padding = new System.Drawing.Size(3, 0);
            this.btnRegisterDeposit.Size = new System.Drawing.Size(106, 24);
            this.btnRegisterDeposit.TabIndex = 2;
            this.btnRegisterDeposit.Text = "Register Deposit";
            this.btnRegisterDeposit.Click += new System.EventHandler(this.btnRegisterDeposit_Click);
            // 
            // btnRegisterPayment
            // 
            this.btnRegisterPayment.AutoSize = true;
            this.bm.SetBindingExpression(this.btnRegisterPayment, null);
            this.btnRegisterPayment.ImageSize = new System.Drawing.Size(11, 6);
            this.btnRegisterPayment.Location = new System.Drawing.Point(6, 6);
            this.btnRegisterPayment.MinimumSize = new System.Drawing.Size(106, 23);
            this.btnRegisterPayment.Name = "btnRegisterPayment";
            this.btnRegisterPayment.Padding = new System.Drawing.Size(3, 0);
            this.btnRegisterPayment.Size = new System.Drawing.Size(110, 24);
            this.btnRegisterPayment.TabIndex = 1;
            this.btnRegisterPayment.Text = "Register Payment";
            this.btnRegisterPayment.Click += new System.EventHandler(this.btnRegisterPayment_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Appearance = appearance1;
            this.infoLabel.AutoSize = true;
            this.bm.SetBindingExpression(this.infoLabel, null);
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoLabel.Location = new System.Drawing.Point(0, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Padding = new System.Drawing.Size(4, 2);
            this.infoLabel.Size = new System.Drawing.Size(672, 35);
            this.infoLabel.StyleSetName = "DocumentInfoLabel";
            this.infoLabel.TabIndex = 7;
            this.infoLabel.TabStop = true;
            this.infoLabel.Value = "";
            this.infoLabel.Visible = false;
            // 
            // BottomPanel
            // 
            this.bm.SetBindingExpression(this.BottomPanel, null);
            this.BottomPanel.Controls.Add(this.documentMessagesControl1);
            this.BottomPanel.Controls.Add(this.summaryPanel);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(851, 167);
            this.inboxControlStyler1.SetStyleSettings(this.BottomPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.BottomPanel.TabIndex = 5;
            // 
            // documentMessagesControl1
            // 
            this.documentMessagesControl1.AutoSize = true;
            this.bm.SetBindingExpression(this.documentMessagesControl1, null);
            this.documentMessagesControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.documentMessagesControl1.Dirty = false;
            this.documentMessagesControl1.DisableSaveOnNoAccess = true;
            this.documentMessagesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentMessagesControl1.Location = new System.Drawing.Point(0, 0);
            this.documentMessagesControl1.Name = "documentMessagesControl1";
            this.documentMessagesControl1.ReadOnly = false;
            this.documentMessagesControl1.ShowAttachments = true;
            this.documentMessagesControl1.ShowCalculation = true;
            this.documentMessagesControl1.Size = new System.Drawing.Size(597, 167);
            this.documentMessagesControl1.TabIndex = 0;
            // 
            // summaryPanel
            // 
            this.bm.SetBindingExpression(this.summaryPanel, null);
            this.summaryPanel.Controls.Add(this.summary);
            this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.summaryPanel.Location = new System.Drawing.Point(597, 0);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new System.Drawing.Size(254, 167);
            this.inboxControlStyler1.SetStyleSettings(this.summaryPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.summaryPanel.TabIndex = 2;
            // 
            // summary
            // 
            this.summary.AutoSize = true;
            this.summary.BackColor = System.Drawing.Color.Transparent;
            this.bm.SetBindingExpression(this.summary, null);
            this.summary.Cursor = System.Windows.Forms.Cursors.Default;
            this.summary.Dirty = false;
            this.summary.DisableSaveOnNoAccess = true;
            this.summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summary.Location = new System.Drawing.Point(0, 0);
            this.summary.Name = "summary";
            this.summary.Size = new System.Drawing.Size(254, 167);
            this.summary.TabIndex = 1;
            // 
            // TopPanel
            // 
            this.bm.SetBindingExpression(this.TopPanel, null);
            this.TopPanel.Controls.Add(this.TopPanelTableLayout);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.MaximumSize = new System.Drawing.Size(900, 1000);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(851, 122);
            this.inboxControlStyler1.SetStyleSettings(this.TopPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.TopPanel.TabIndex = 0;
            // 
            // TopPanelTableLayout
            // 
            this.bm.SetBindingExpression(this.TopPanelTableLayout, null);
            this.TopPanelTableLayout.ColumnCount = 3;
            this.TopPanelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.TopPanelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TopPanelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.TopPanelTableLayout.Controls.Add(this.customerDataTable, 0, 0);
            this.TopPanelTableLayout.Controls.Add(this.navigationPanel, 2, 0);
            this.TopPanelTableLayout.Controls.Add(this.documentInfoPanelOldOuter, 1, 0);
            this.TopPanelTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopPanelTableLayout.Location = new System.Drawing.Point(0, 0);
            this.TopPanelTableLayout.Name = "TopPanelTableLayout";
            this.TopPanelTableLayout.RowCount = 1;
            this.TopPanelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TopPanelTableLayout.Size = new System.Drawing.Size(851, 122);
            this.inboxControlStyler1.SetStyleSettings(this.TopPanelTableLayout, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.TopPanelTableLayout.TabIndex = 0;
            // 
            // customerDataTable
            // 
            this.bm.SetBindingExpression(this.customerDataTable, null);
            this.customerDataTable.ColumnCount = 3;
            this.customerDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.customerDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.customerDataTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.customerDataTable.Controls.Add(this.secondAddressChooser, 1, 2);
            this.customerDataTable.Controls.Add(this.customerChooser, 0, 0);
            this.customerDataTable.Controls.Add(this.lblSecondAddressLabel, 1, 1);
            this.customerDataTable.Controls.Add(this.lblAddressLabel, 0, 1);
            this.customerDataTable.Controls.Add(this.addressChooser, 0, 2);
            this.customerDataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerDataTable.Location = new System.Drawing.Point(3, 3);
            this.customerDataTable.MaximumSize = new System.Drawing.Size(397, 122);
            this.customerDataTable.Name = "customerDataTable";
            this.customerDataTable.RowCount = 3;
            this.customerDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.customerDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.customerDataTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.customerDataTable.Size = new System.Drawing.Size(352, 122);
            this.inboxControlStyler1.SetStyleSettings(this.customerDataTable, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.customerDataTable.TabIndex = 2;
            // 
            // secondAddressChooser
            // 
            this.secondAddressChooser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.secondAddressChooser.AutoSize = true;
            this.bm.SetBindingExpression(this.secondAddressChooser, null);
            this.secondAddressChooser.Cursor = System.Windows.Forms.Cursors.Default;
            this.secondAddressChooser.Dirty = false;
            this.secondAddressChooser.DisableSaveOnNoAccess = true;
            this.secondAddressChooser.Location = new System.Drawing.Point(173, 54);
            this.secondAddressChooser.Name = "secondAddressChooser";
            this.secondAddressChooser.Size = new System.Drawing.Size(164, 61);
            this.secondAddressChooser.TabIndex = 4;
            // 
            // customerChooser
            // 
            this.customerChooser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.customerChooser.AutoSize = true;
            this.customerChooser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.bm.SetBindingExpression(this.customerChooser, null);
            this.customerDataTable.SetColumnSpan(this.customerChooser, 2);
            this.customerChooser.Cursor = System.Windows.Forms.Cursors.Default;
            this.customerChooser.Dirty = false;
            this.customerChooser.DisableSaveOnNoAccess = true;
            this.customerChooser.Location = new System.Drawing.Point(3, 3);
            this.customerChooser.Name = "customerChooser";
            this.customerChooser.Size = new System.Drawing.Size(334, 24);
            this.customerChooser.TabIndex = 0;
            // 
            // lblSecondAddressLabel
            // 
            this.lblSecondAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.lblSecondAddressLabel, null);
            this.lblSecondAddressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSecondAddressLabel.Location = new System.Drawing.Point(173, 33);
            this.lblSecondAddressLabel.Name = "lblSecondAddressLabel";
            this.lblSecondAddressLabel.Size = new System.Drawing.Size(164, 15);
            this.lblSecondAddressLabel.TabIndex = 3;
            this.lblSecondAddressLabel.Text = "Delivery address:";
            // 
            // lblAddressLabel
            // 
            this.lblAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.lblAddressLabel, null);
            this.lblAddressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddressLabel.Location = new System.Drawing.Point(3, 33);
            this.lblAddressLabel.Name = "lblAddressLabel";
            this.lblAddressLabel.Size = new System.Drawing.Size(164, 15);
            this.lblAddressLabel.TabIndex = 1;
            this.lblAddressLabel.Text = "Billing address:";
            // 
            // addressChooser
            // 
            this.addressChooser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.addressChooser.AutoSize = true;
            this.bm.SetBindingExpression(this.addressChooser, null);
            this.addressChooser.Cursor = System.Windows.Forms.Cursors.Default;
            this.addressChooser.Dirty = false;
            this.addressChooser.DisableSaveOnNoAccess = true;
            this.addressChooser.Location = new System.Drawing.Point(3, 54);
            this.addressChooser.Name = "addressChooser";
            this.addressChooser.Size = new System.Drawing.Size(164, 61);
            this.addressChooser.TabIndex = 2;
            // 
            // navigationPanel
            // 
            this.bm.SetBindingExpression(this.navigationPanel, null);
            this.navigationPanel.Controls.Add(this.tbCustomerReference);
            this.navigationPanel.Controls.Add(this.customerRefLabel);
            this.navigationPanel.Controls.Add(this.numNumber);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber);
            this.navigationPanel.Controls.Add(this.navigatorControl);
            this.navigationPanel.Controls.Add(this.statusLabel);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber2);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber3);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber4);
            this.navigationPanel.Controls.Add(this.documentStatusLabel);
            this.navigationPanel.Controls.Add(this.cmbStatus);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanel.Location = new System.Drawing.Point(561, 3);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(287, 122);
            this.inboxControlStyler1.SetStyleSettings(this.navigationPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.navigationPanel.TabIndex = 1;
            // 
            // tbCustomerReference
            // 
            this.tbCustomerReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.tbCustomerReference, "EditingObject.CustomerReference");
            this.tbCustomerReference.DataReadOnly = false;
            this.tbCustomerReference.Location = new System.Drawing.Point(169, 32);
            this.tbCustomerReference.Name = "tbCustomerReference";
            this.tbCustomerReference.Size = new System.Drawing.Size(115, 21);
            this.tbCustomerReference.TabIndex = 1;
            // 
            // customerRefLabel
            // 
            this.customerRefLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.customerRefLabel.AutoSize = true;
            this.bm.SetBindingExpression(this.customerRefLabel, null);
            this.customerRefLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customerRefLabel.Location = new System.Drawing.Point(55, 33);
            this.customerRefLabel.MinimumSize = new System.Drawing.Size(108, 21);
            this.customerRefLabel.Name = "customerRefLabel";
            this.customerRefLabel.Size = new System.Drawing.Size(108, 21);
            this.customerRefLabel.TabIndex = 4;
            this.customerRefLabel.Text = "Customer ref.:";
            // 
            // numNumber
            // 
            this.numNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numNumber.AutoSize = false;
            this.bm.SetBindingExpression(this.numNumber, null);
            this.numNumber.FormatString = "";
            this.numNumber.Location = new System.Drawing.Point(169, 61);
            this.numNumber.MaskInput = "nnnnnnnnn";
            this.numNumber.MinValue = 1;
            this.numNumber.Name = "numNumber";
            this.numNumber.Nullable = true;
            this.numNumber.PromptChar = ' ';
            this.numNumber.Size = new System.Drawing.Size(115, 25);
            this.numNumber.StyleSetName = "DocumentNumber";
            this.numNumber.TabIndex = 2;
            this.numNumber.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.numNumber.ValueChanged += new System.EventHandler(this.numNumber_ValueChanged);
            this.numNumber.Leave += new System.EventHandler(this.numNumber_Leave);
            // 
            // navigatorControl
            // 
            this.navigatorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.navigatorControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.bm.SetBindingExpression(this.navigatorControl, null);
            this.navigatorControl.Location = new System.Drawing.Point(55, 92);
            this.navigatorControl.Name = "navigatorControl";
            this.navigatorControl.Size = new System.Drawing.Size(229, 23);
            this.navigatorControl.TabIndex = 3;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.AutoSize = true;
            this.bm.SetBindingExpression(this.statusLabel, null);
            this.statusLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusLabel.Location = new System.Drawing.Point(55, 6);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.statusLabel.MinimumSize = new System.Drawing.Size(108, 21);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(108, 21);
            this.statusLabel.TabIndex = 6;
            this.statusLabel.Text = "Status:";
            // 
            // documentInfoPanelOldOuter
            // 
            this.bm.SetBindingExpression(this.documentInfoPanelOldOuter, null);
            this.documentInfoPanelOldOuter.Controls.Add(this.moreOptionsPanel2);
            this.documentInfoPanelOldOuter.Controls.Add(this.btnShowMoreOptions);
            this.documentInfoPanelOldOuter.Controls.Add(this.moreOptionsPlaceholder);
            this.documentInfoPanelOldOuter.Controls.Add(this.documentInfoTableLayoutPanel);
            this.documentInfoPanelOldOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentInfoPanelOldOuter.Location = new System.Drawing.Point(361, 3);
            this.documentInfoPanelOldOuter.Name = "documentInfoPanelOldOuter";
            this.documentInfoPanelOldOuter.Size = new System.Drawing.Size(194, 122);
            this.inboxControlStyler1.SetStyleSettings(this.documentInfoPanelOldOuter, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.documentInfoPanelOldOuter.TabIndex = 0;
            // 
            // moreOptionsPanel2
            // 
            this.moreOptionsPanel2.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsPanel2, null);
            this.moreOptionsPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.moreOptionsPanel2.Location = new System.Drawing.Point(0, 54);
            this.moreOptionsPanel2.Name = "moreOptionsPanel2";
            this.moreOptionsPanel2.Size = new System.Drawing.Size(194, 0);
            this.inboxControlStyler1.SetStyleSettings(this.moreOptionsPanel2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.moreOptionsPanel2.TabIndex = 2;
            // 
            // btnShowMoreOptions
            // 
            this.btnShowMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowMoreOptions.AutoSize = true;
            this.bm.SetBindingExpression(this.btnShowMoreOptions, null);
            this.btnShowMoreOptions.ImageSize = new System.Drawing.Size(11, 6);
            this.btnShowMoreOptions.Location = new System.Drawing.Point(85, 92);
            this.btnShowMoreOptions.MinimumSize = new System.Drawing.Size(106, 23);
            this.btnShowMoreOptions.Name = "btnShowMoreOptions";
            this.btnShowMoreOptions.Padding = new System.Drawing.Size(3, 0);
            this.btnShowMoreOptions.Size = new System.Drawing.Size(106, 24);
            this.btnShowMoreOptions.TabIndex = 0;
            this.btnShowMoreOptions.Text = "More Options";
            this.btnShowMoreOptions.Click += new System.EventHandler(this.btnShowMoreOptions_Click);
            // 
            // moreOptionsPlaceholder
            // 
            this.moreOptionsPlaceholder.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsPlaceholder, null);
            this.moreOptionsPlaceholder.Dock = System.Windows.Forms.DockStyle.Top;
            this.moreOptionsPlaceholder.Location = new System.Drawing.Point(0, 54);
            this.moreOptionsPlaceholder.Name = "moreOptionsPlaceholder";
            this.moreOptionsPlaceholder.Size = new System.Drawing.Size(194, 0);
            this.inboxControlStyler1.SetStyleSettings(this.moreOptionsPlaceholder, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.moreOptionsPlaceholder.TabIndex = 1;
            // 
            // documentInfoTableLayoutPanel
            // 
            this.documentInfoTableLayoutPanel.AutoSize = true;
            this.documentInfoTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bm.SetBindingExpression(this.documentInfoTableLayoutPanel, null);
            this.documentInfoTableLayoutPanel.ColumnCount = 2;
            this.documentInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.documentInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.documentInfoTableLayoutPanel.Controls.Add(this.dtDateCreated, 1, 0);
            this.documentInfoTableLayoutPanel.Controls.Add(this.documentDateLabel, 0, 0);
            this.documentInfoTableLayoutPanel.Controls.Add(this.deliveryDateLabel, 0, 1);
            this.documentInfoTableLayoutPanel.Controls.Add(this.dtDeliveryDate, 1, 1);
            this.documentInfoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.documentInfoTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.documentInfoTableLayoutPanel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.documentInfoTableLayoutPanel.Name = "documentInfoTableLayoutPanel";
            this.documentInfoTableLayoutPanel.RowCount = 3;
            this.documentInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.documentInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.documentInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.documentInfoTableLayoutPanel.Size = new System.Drawing.Size(194, 54);
            this.inboxControlStyler1.SetStyleSettings(this.documentInfoTableLayoutPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.documentInfoTableLayoutPanel.TabIndex = 0;
            // 
            // dtDateCreated
            // 
            this.dtDateCreated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtDateCreated.AutoShowTime = false;
            this.bm.SetBindingExpression(this.dtDateCreated, "EditingObject.Date");
            this.dtDateCreated.DataReadOnly = false;
            this.dtDateCreated.DateTime = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtDateCreated.Location = new System.Drawing.Point(100, 3);
            this.dtDateCreated.MaskInput = "";
            this.dtDateCreated.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtDateCreated.Name = "dtDateCreated";
            this.dtDateCreated.Size = new System.Drawing.Size(91, 21);
            this.dtDateCreated.TabIndex = 0;
            this.dtDateCreated.Value = null;
            // 
            // documentDateLabel
            // 
            this.documentDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.documentDateLabel, null);
            this.documentDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.documentDateLabel.Location = new System.Drawing.Point(3, 3);
            this.documentDateLabel.Name = "documentDateLabel";
            this.documentDateLabel.Size = new System.Drawing.Size(91, 21);
            this.documentDateLabel.TabIndex = 0;
            this.documentDateLabel.Text = "Date:";
            // 
            // deliveryDateLabel
            // 
            this.deliveryDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.deliveryDateLabel, null);
            this.deliveryDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deliveryDateLabel.Location = new System.Drawing.Point(3, 30);
            this.deliveryDateLabel.Name = "deliveryDateLabel";
            this.deliveryDateLabel.Size = new System.Drawing.Size(91, 21);
            this.deliveryDateLabel.TabIndex = 2;
            this.deliveryDateLabel.Text = "Delivery date:";
            this.deliveryDateLabel.Visible = false;
            // 
            // dtDeliveryDate
            // 
            this.dtDeliveryDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtDeliveryDate.AutoShowTime = false;
            this.dtDeliveryDate.DataReadOnly = false;
            this.dtDeliveryDate.DateTime = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtDeliveryDate.Location = new System.Drawing.Point(100, 30);
            this.dtDeliveryDate.MaskInput = "";
            this.dtDeliveryDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtDeliveryDate.Name = "dtDeliveryDate";
            this.dtDeliveryDate.Size = new System.Drawing.Size(91, 21);
            this.dtDeliveryDate.TabIndex = 1;
            this.dtDeliveryDate.Value = null;
            this.dtDeliveryDate.Visible = false;
            // 
            // navigationPanel
            // 
            this.bm.SetBindingExpression(this.navigationPanel, null);
            this.navigationPanel.Controls.Add(this.lblDocumentNum4);
            this.navigationPanel.Controls.Add(this.tbCustomerReference);
            this.navigationPanel.Controls.Add(this.customerRefLabel);
            this.navigationPanel.Controls.Add(this.numNumber);
            this.navigationPanel.Controls.Add(this.navigatorControl);
            this.navigationPanel.Controls.Add(this.documentStatusLabel);
            this.navigationPanel.Controls.Add(this.cmbStatus);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber2);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber3);
            this.navigationPanel.Controls.Add(this.lblDocumentNumber4);
            this.navigationPanel.Controls.Add(this.statusLabel);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanel.Location = new System.Drawing.Point(575, 3);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(273, 122);
            this.inboxControlStyler1.SetStyleSettings(this.navigationPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.navigationPanel.TabIndex = 1;
            // 
            // lblDocumentNum4
            // 
            this.lblDocumentNum4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentNum4.AutoSize = true;
            this.bm.SetBindingExpression(this.lblDocumentNum4, null);
            this.lblDocumentNum4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDocumentNum4.Location = new System.Drawing.Point(62, 63);
            this.lblDocumentNum4.MinimumSize = new System.Drawing.Size(108, 25);
            this.lblDocumentNum4.Name = "lblDocumentNum4";
            this.lblDocumentNum4.Size = new System.Drawing.Size(108, 25);
            this.lblDocumentNum4.StyleSetName = "DocumentNumber";
            this.lblDocumentNum4.TabIndex = 9;
            this.lblDocumentNum4.Text = "Cancellation Note";
            this.lblDocumentNum4.Visible = false;
            // 
            // tbCustomerReference
            // 
            this.tbCustomerReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.tbCustomerReference, "EditingObject.CustomerReference");
            this.tbCustomerReference.DataReadOnly = false;
            this.tbCustomerReference.Location = new System.Drawing.Point(170, 33);
            this.tbCustomerReference.Name = "tbCustomerReference";
            this.tbCustomerReference.Size = new System.Drawing.Size(101, 21);
            this.tbCustomerReference.TabIndex = 1;
            // 
            // customerRefLabel
            // 
            this.customerRefLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.customerRefLabel.AutoSize = true;
            this.bm.SetBindingExpression(this.customerRefLabel, null);
            this.customerRefLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customerRefLabel.Location = new System.Drawing.Point(63, 33);
            this.customerRefLabel.MinimumSize = new System.Drawing.Size(108, 21);
            this.customerRefLabel.Name = "customerRefLabel";
            this.customerRefLabel.Size = new System.Drawing.Size(108, 21);
            this.customerRefLabel.TabIndex = 4;
            this.customerRefLabel.Text = "Customer ref.:";
            // 
            // numNumber
            // 
            this.numNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numNumber.AutoSize = false;
            this.bm.SetBindingExpression(this.numNumber, null);
            this.numNumber.FormatString = "";
            this.numNumber.Location = new System.Drawing.Point(170, 63);
            this.numNumber.MaskInput = "nnnnnnnnn";
            this.numNumber.MinValue = 1;
            this.numNumber.Name = "numNumber";
            this.numNumber.Nullable = true;
            this.numNumber.PromptChar = ' ';
            this.numNumber.Size = new System.Drawing.Size(101, 25);
            this.numNumber.StyleSetName = "DocumentNumber";
            this.numNumber.TabIndex = 2;
            this.numNumber.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.numNumber.ValueChanged += new System.EventHandler(this.numNumber_ValueChanged);
            this.numNumber.Leave += new System.EventHandler(this.numNumber_Leave);
            // 
            // navigatorControl
            // 
            this.navigatorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.navigatorControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.bm.SetBindingExpression(this.navigatorControl, null);
            this.navigatorControl.Location = new System.Drawing.Point(42, 92);
            this.navigatorControl.Name = "navigatorControl";
            this.navigatorControl.Size = new System.Drawing.Size(229, 23);
            this.navigatorControl.TabIndex = 3;
            // 
            // documentStatusLabel
            // 
            this.documentStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.documentStatusLabel, null);
            this.documentStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentStatusLabel.Location = new System.Drawing.Point(170, 4);
            this.documentStatusLabel.Name = "documentStatusLabel";
            this.documentStatusLabel.Size = new System.Drawing.Size(101, 21);
            this.documentStatusLabel.TabIndex = 7;
            this.documentStatusLabel.Visible = false;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bm.SetBindingExpression(this.cmbStatus, null);
            this.cmbStatus.DataEnabled = true;
            this.cmbStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbStatus.LimitToList = true;
            this.cmbStatus.Location = new System.Drawing.Point(170, 4);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.NoneSelectedText = null;
            this.cmbStatus.Size = new System.Drawing.Size(101, 21);
            this.cmbStatus.TabIndex = 0;
            this.cmbStatus.Text = "Draft";
            this.cmbStatus.ValueChanged += new System.EventHandler(this.cmbStatus_ValueChanged);
            // 
            // lblDocumentNumber
            // 
            this.lblDocumentNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentNumber.AutoSize = true;
            this.bm.SetBindingExpression(this.lblDocumentNumber, null);
            this.lblDocumentNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDocumentNumber.Location = new System.Drawing.Point(62, 63);
            this.lblDocumentNumber.MinimumSize = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            this.lblDocumentNumber.Size = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber.StyleSetName = "DocumentNumber";
            this.lblDocumentNumber.TabIndex = 0;
            this.lblDocumentNumber.Text = "Number";
            // 
            // lblDocumentNumber2
            // 
            this.lblDocumentNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentNumber2.AutoSize = true;
            this.bm.SetBindingExpression(this.lblDocumentNumber2, null);
            this.lblDocumentNumber2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDocumentNumber2.Location = new System.Drawing.Point(62, 62);
            this.lblDocumentNumber2.MinimumSize = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber2.Name = "lblDocumentNumber2";
            this.lblDocumentNumber2.Size = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber2.StyleSetName = "DocumentNumber";
            this.lblDocumentNumber2.TabIndex = 8;
            this.lblDocumentNumber2.Text = "Number";
            this.lblDocumentNumber2.Visible = false;
            // 
            // lblDocumentNumber3
            // 
            this.lblDocumentNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentNumber3.AutoSize = true;
            this.bm.SetBindingExpression(this.lblDocumentNumber3, null);
            this.lblDocumentNumber3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDocumentNumber3.Location = new System.Drawing.Point(62, 62);
            this.lblDocumentNumber3.MinimumSize = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber3.Name = "lblDocumentNumber3";
            this.lblDocumentNumber3.Size = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber3.StyleSetName = "DocumentNumber";
            this.lblDocumentNumber3.TabIndex = 8;
            this.lblDocumentNumber3.Text = "Number";
            this.lblDocumentNumber3.Visible = false;
            // 
            // lblDocumentNumber4
            // 
            this.lblDocumentNumber4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentNumber4.AutoSize = true;
            this.bm.SetBindingExpression(this.lblDocumentNumber4, null);
            this.lblDocumentNumber4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDocumentNumber4.Location = new System.Drawing.Point(62, 62);
            this.lblDocumentNumber4.MinimumSize = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber4.Name = "lblDocumentNumber4";
            this.lblDocumentNumber4.Size = new System.Drawing.Size(108, 25);
            this.lblDocumentNumber4.StyleSetName = "DocumentNumber";
            this.lblDocumentNumber4.TabIndex = 8;
            this.lblDocumentNumber4.Text = "Number";
            this.lblDocumentNumber4.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.AutoSize = true;
            this.bm.SetBindingExpression(this.statusLabel, null);
            this.statusLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusLabel.Location = new System.Drawing.Point(63, 4);
            this.statusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.statusLabel.MinimumSize = new System.Drawing.Size(108, 21);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(108, 21);
            this.statusLabel.TabIndex = 6;
            this.statusLabel.Text = "Status:";
            // 
            // _DocumentControlBase_Toolbars_Dock_Area_Left
            // 
            this._DocumentControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DocumentControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._DocumentControlBase_Toolbars_Dock_Area_Left, null);
            this._DocumentControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DocumentControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DocumentControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._DocumentControlBase_Toolbars_Dock_Area_Left.Name = "_DocumentControlBase_Toolbars_Dock_Area_Left";
            this._DocumentControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 512);
            this._DocumentControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.utm;
            // 
            // utm
            // 
            this.utm.DesignerFlags = 1;
            this.utm.DockWithinContainer = this;
            this.utm.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utm.LockToolbars = true;
            this.utm.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utm.ShowFullMenusDelay = 500;
            this.utm.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utm.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.utm.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.utm.ToolbarSettings.ToolSpacing = 5;
            this.utm.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utm_ToolClick);
            // 
            // _DocumentControlBase_Toolbars_Dock_Area_Right
            // 
            this._DocumentControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DocumentControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._DocumentControlBase_Toolbars_Dock_Area_Right, null);
            this._DocumentControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DocumentControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DocumentControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(851, 0);
            this._DocumentControlBase_Toolbars_Dock_Area_Right.Name = "_DocumentControlBase_Toolbars_Dock_Area_Right";
            this._DocumentControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 512);
            this._DocumentControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utm;
            // 
            // _DocumentControlBase_Toolbars_Dock_Area_Top
            // 
            this._DocumentControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DocumentControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._DocumentControlBase_Toolbars_Dock_Area_Top, null);
            this._DocumentControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DocumentControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DocumentControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DocumentControlBase_Toolbars_Dock_Area_Top.Name = "_DocumentControlBase_Toolbars_Dock_Area_Top";
            this._DocumentControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(851, 0);
            this._DocumentControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.utm;
            // 
            // _DocumentControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this.bm.SetBindingExpression(this._DocumentControlBase_Toolbars_Dock_Area_Bottom, null);
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 512);
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.Name = "_DocumentControlBase_Toolbars_Dock_Area_Bottom";
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(851, 0);
            this._DocumentControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utm;
            // 
            // winfraLabel3
            // 
            this.winfraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.bm.SetBindingExpression(this.winfraLabel3, null);
            this.winfraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.winfraLabel3.Location = new System.Drawing.Point(0, 33);
            this.winfraLabel3.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.winfraLabel3.Name = "winfraLabel3";
            this.winfraLabel3.Size = new System.Drawing.Size(186, 15);
            this.winfraLabel3.TabIndex = 12;
            this.winfraLabel3.Text = "Billing address:";
            // 
            // exportPdfDialog
            // 
            this.exportPdfDialog.Filter = "PDF Documents (*.pdf)|*.pdf";
            this.exportPdfDialog.Title = "Export PDF";
            // 
            // moreOptionsPopupContainer
            // 
            this.moreOptionsPopupContainer.PopupControl = this.moreOptionsPanel;
            // 
            // moreOptionsPanel
            // 
            this.moreOptionsPanel.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsPanel, null);
            // 
            // moreOptionsPanel.ClientArea
            // 
            this.bm.SetBindingExpression(this.moreOptionsPanel.ClientArea, null);
            this.moreOptionsPanel.ClientArea.Controls.Add(this.moreOptionsPaddingPanel);
            this.moreOptionsPanel.Location = new System.Drawing.Point(397, 161);
            this.moreOptionsPanel.Name = "moreOptionsPanel";
            this.moreOptionsPanel.Size = new System.Drawing.Size(213, 254);
            this.moreOptionsPanel.StyleSetName = "PopupPanel";
            this.moreOptionsPanel.TabIndex = 8;
            this.moreOptionsPanel.Visible = false;
            // 
            // moreOptionsPaddingPanel
            // 
            this.moreOptionsPaddingPanel.AutoSize = true;
            this.bm.SetBindingExpression(this.moreOptionsPaddingPanel, null);
            this.moreOptionsPaddingPanel.Controls.Add(this.moreOptionsBottomPanel);
            this.moreOptionsPaddingPanel.Controls.Add(this.moreOptionsTableLayoutPanel);
            this.moreOptionsPaddingPanel.Controls.Add(this.moreOptionsTopPanel);
            this.moreOptionsPaddingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moreOptionsPaddingPanel.Location = new System.Drawing.Point(0, 0);
            this.moreOptionsPaddingPanel.Name = "moreOptionsPaddingPanel";
            this.moreOptionsPaddingPanel.Padding = new System.Windows.Forms.Padding(5);
            this.moreOptionsPaddingPanel.Size = new System.Drawing.Size(213, 254);
            this.inboxControlStyler1.SetStyleSettings(this.moreOptionsPaddingPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.moreOptionsPaddingPanel.TabIndex = 0;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // winfraLabel1
            // 
            this.bm.SetBindingExpression(this.winfraLabel1, null);
            this.winfraLabel1.Location = new System.Drawing.Point(94, 111);
            this.winfraLabel1.Name = "winfraLabel1";
            this.winfraLabel1.Size = new System.Drawing.Size(100, 14);
            this.winfraLabel1.TabIndex = 0;
            // 
            // DocumentControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.moreOptionsPanel);
            this.Controls.Add(this.DocumentControlBase_Fill_Panel);
            this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Top);
            this.Name = "DocumentControlBase";
            this.Size = new System.Drawing.Size(851, 512);
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            this.moreOptionsTableLayoutPanel.ResumeLayout(false);
            this.moreOptionsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageDropDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotFradragMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotFradragPersonIDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotFradragProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlRotOrRut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rutDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rutFradragMax)).EndInit();
            this.DocumentControlBase_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentMessagesControl1)).EndInit();
            this.summaryPanel.ResumeLayout(false);
            this.summaryPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summary)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanelTableLayout.ResumeLayout(false);
            this.customerDataTable.ResumeLayout(false);
            this.customerDataTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondAddressChooser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerChooser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addressChooser)).EndInit();
            this.documentInfoPanelOldOuter.ResumeLayout(false);
            this.documentInfoPanelOldOuter.PerformLayout();
            this.documentInfoTableLayoutPanel.ResumeLayout(false);
            this.documentInfoTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDeliveryDate)).EndInit();
            this.navigationPanel.ResumeLayout(false);
            this.navigationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustomerReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).EndInit();
            this.moreOptionsPanel.ClientArea.ResumeLayout(false);
            this.moreOptionsPanel.ClientArea.PerformLayout();
            this.moreOptionsPanel.ResumeLayout(false);
            this.moreOptionsPanel.PerformLayout();
            this.moreOptionsPaddingPanel.ResumeLayout(false);
            this.moreOptionsPaddingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private bool isSettingDeliveryDate;
        private bool isSettingCancellationDate;
        private bool changingROT = false;

        private System.ComponentModel.IContainer components;
        private Panel DocumentControlBase_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Bottom;
        private Panel BottomPanel;
        private DocumentMessagesControl documentMessagesControl1;
        private SalesDocumentSummaryControl summary;
        private CustomerChooserControl customerChooser;
        private TableLayoutPanel documentInfoTableLayoutPanel;
        private WinfraTextEditor tbCustomerReference;
        private WinfraDateTimeEditor dtDateCreated;
        private WinfraLabel customerRefLabel;
        private WinfraLabel documentDateLabel;
        private WinfraLabel deliveryDateLabel;
        private WinfraDateTimeEditor dtDeliveryDate;
        private TableLayoutPanel customerDataTable;
        private Panel navigationPanel;
        private AddressChooserControl secondAddressChooser;
        private WinfraLabel lblSecondAddressLabel;
        private WinfraLabel lblAddressLabel;
        private AddressChooserControl addressChooser;
        private WinfraLabel winfraLabel3;
        private UltraToolbarsManager utm;
        private Panel documentInfoPanelOldOuter;
        private WinfraNumericEditor numNumber;
        private WinfraLabel lblDocumentNumber;
        private WinfraQueryNavigator navigatorControl;
        private DocumentStatusDropDown cmbStatus;
        private WinfraLabel statusLabel;
        private SplitContainer splitContainer1;
        private Panel TopPanel;
        protected Panel mainPanel;
        protected Panel summaryPanel;
        private SaveFileDialog exportPdfDialog;
        private UltraButton btnShowMoreOptions;
        private Panel moreOptionsPlaceholder;
        private UltraPopupControlContainer moreOptionsPopupContainer;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private TableLayoutPanel moreOptionsTableLayoutPanel;
        private WinfraLabel layoutLabel;
        private DocumentLayoutDropDown documentLayout;
        protected Panel moreOptionsTopPanel;
        protected Panel moreOptionsBottomPanel;
        private UltraPanel moreOptionsPanel;
        private Panel moreOptionsPaddingPanel;
        private WinfraLabel languageLabel;
        private LanguageDropDown languageDropDown1;
        protected Panel moreOptionsPanel2;
        private WinfraTextEditor rotFradragProperty;
        private WinfraLabel rotFradragMaxLabel;
        private WinfraLabel rotFradragPropertyLabel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private TableLayoutPanel TopPanelTableLayout;
        protected internal SplitContainer splitContainer2;
        protected internal UltraButton btnRegisterPayment;
        private UltraFormattedLinkLabel infoLabel;
        private WinfraLabel rotFradragPersonIDsLabel;
        protected internal UltraButton btnRegisterDeposit;
        private WinfraTextEditor rotFradragPersonIDs;
        private WinfraNumericEditor rotFradragMax;
        private WinfraLabel winfraLabel1;
        private WinfraLabel rotLabel;
        private ROTDropDown rotDropDown;
        private WinfraLabel lblRotOrRut;
        private UltraCombo ddlRotOrRut;
        private WinfraNumericEditor rutFradragMax;
        private WinfraLabel rutFradragMaxLabel;
        private WinfraLabel rutLabel;
        private ROTDropDown rutDropDown;
        private UltraLabel documentStatusLabel;
        private WinfraLabel lblDocumentNumber2;
        private WinfraLabel lblDocumentNumber3;
        private WinfraLabel lblDocumentNumber4;
        private WinfraLabel lblDocumentNum4;
    }
}
