/*
 * Hosts the general settings editors, each inside an expandable group built by
 * InitializeComponent. The constructor swaps the designer captions and setting labels for
 * localized text and subscribes a handler, reached through the controller chain, to the
 * attachments editor's OnEnabled event. When a wired group is about to change its expanded state,
 * the handler passes the sender and the listed groups to CollapseOtherGroups. Each visibility
 * change checks a user setting to decide whether the re-opening group is shown.
 */
using System.Runtime.CompilerServices;
using Alrato.Ff.Localization;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Settings;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alrato.Ff.App.UI.Settings
{
	public partial class GeneralControl : ControlBase, IView, IControlView, IGeneralView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeneralControl()
		{
    		// Must run first, because the text assignments below need the designer-created
    		// controls.
    		InitializeComponent();

			groupUnits.Text = Dialogs.Units;
			groupEmailTemplates.Text = Dialogs.EmailTemplates;
			groupBackupSettings.Text = Dialogs.BackupSettings;
			groupReopenInvoice.Text = Dialogs.ReopenInvoice;
			groupEmailSettings.Text = Dialogs.EmailSettings;
			groupCurrency.Text = Dialogs.CurrencyFormatSettings;
			groupAttachments.Text = Dialogs.Attachments;
			groupCustomers.Text = Dialogs.Customers;
			groupOther.Text = Dialogs.OtherSettings;
			CloudBackupSettingsGroup.Text = Dialogs.CloudBackupSettings;
			pdfBackupSettingsGroup.Text = Dialogs.PdfBackupSettings;

			usFilenamePattern.Label = Dialogs.DocumentFileNamePatternLabel;
			usFilenamePattern.Description = Dialogs.DocumentFileNamePatternDescription;
			usFilenamePattern.Tooltip = Dialogs.DocumentFileNamePatternTooltip;
			usBackDating.Label = Dialogs.BackDatingLabel;
			usBackDating.Description = Dialogs.BackDatingDescription;

			// Reads the Controller property here, so the controller chain must already exist when
			// the constructor runs.
			editAttachmentsSettingsControl1.OnEnabled += Controller.ShellController.View.DocumentsController.View.InvoiceController.View.Messages.View.OnAttachmentsEnabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override ControlControllerBase CreateController()
		{
			// The controller receives this control as its view.
			return new GeneralController(this);
		}

		public new GeneralController Controller
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (GeneralController)base.Controller; }
		}

		#region Implementation of IGeneralView

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ActivateEmailTemplatesView()
		{
			groupEmailTemplates.Expanded = true;
		}

		#endregion

		#region Implementation of IControlView

		bool IControlView.Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Enabled; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { Enabled = value; }
		}

		#endregion

		#region Implementation of IView

		bool IView.Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Visible; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { Visible = value; }
		}

		bool IView.UseWaitCursor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return UseWaitCursor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { UseWaitCursor = value; }
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void DocumentAttachmentsChanged(object sender, EventArgs eventArgs)
        {
            // Calls from a non-UI thread are marshalled back onto the UI thread by re-entering
            // this method through Invoke. Both branches pass EventArgs.Empty instead of the
            // incoming arguments.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(DocumentAttachmentsChanged), new object[] { sender, EventArgs.Empty });
            }
            else
            {
                editAttachmentsSettingsControl1.DocumentAttachmentsChanged(sender, EventArgs.Empty);
            }
        }


		[MethodImpl(MethodImplOptions.NoInlining)]
		void group_ExpandedStateChanging(object sender, CancelEventArgs e)
		{
			// The eleven groups listed here are the ones whose headers are wired to this handler
			// in the designer.
			CollapseOtherGroups(sender, e, groupUnits, groupEmailTemplates, groupEmailSettings, groupBackupSettings, groupAttachments, groupReopenInvoice, groupROT, groupRUT, groupCurrency, groupCustomers, groupOther);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnVisibleChanged(EventArgs e)
		{
			// Runs before the base call, so the re-opening group's visibility is settled before
			// VisibleChanged subscribers see the control.
			ApplyOpenCloseFunctionality();
			base.OnVisibleChanged(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ApplyOpenCloseFunctionality()
		{
		    if (UserSettings.Default.OpenClosedEntriesAdminVisibilityOverride)
		    {
		        groupReopenInvoice.Visible = true;
				// The spacer panel is shown and hidden together with the group, so no empty
				// 5-pixel gap is left behind.
				panel6.Visible = true;
				// Each time the group is shown it starts collapsed.
				groupReopenInvoice.Expanded = false;

			}
			else
			{
				groupReopenInvoice.Visible = false;
				panel6.Visible = false;
			}
		}
	}
}
