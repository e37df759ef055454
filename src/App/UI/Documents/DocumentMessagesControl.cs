/*
 * Hosts three child views on tab pages (line calculation, VAT specification and attachments) and
 * exposes the controllers of all three. The calculation and attachments tabs can be hidden and
 * shown again at their own positions. The read-only state is passed to the attachments view only.
 * Showing the attachments can also be requested from another thread through OnAttachmentsEnabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The bottom part of a document page: tabs with the calculation of the selected line, the VAT specification
	/// and the attachments.
	/// </summary>
	public class DocumentMessagesControl : ControlBase, IDocumentMessagesView
	{
		private readonly TabControl tabs = new TabControl();
		private readonly TabPage calculationPage = new TabPage(Dialogs.Calculation);
		private readonly TabPage vatPage = new TabPage(Dialogs.VatSpecification);
		private readonly TabPage attachmentsPage = new TabPage(Dialogs.Attachments);
		private readonly SalesItemCalculationControl calculation = new SalesItemCalculationControl();
		private readonly DocumentCostSummaryControl costSummary = new DocumentCostSummaryControl();
		private readonly DocumentAttachmentsControl attachments = new DocumentAttachmentsControl();

		public DocumentMessagesControl()
		{
			tabs.Name = "tabs";
			tabs.Dock = DockStyle.Fill;
			calculation.Dock = costSummary.Dock = attachments.Dock = DockStyle.Fill;
			calculationPage.Controls.Add(calculation);
			vatPage.Controls.Add(costSummary);
			attachmentsPage.Controls.Add(attachments);
			tabs.TabPages.Add(calculationPage);
			tabs.TabPages.Add(vatPage);
			tabs.TabPages.Add(attachmentsPage);
			Controls.Add(tabs);
			Size = new Size(597, 167);
		}

		protected override ControlControllerBase CreateController()
		{
			return new DocumentMessagesController(this);
		}

		public new DocumentMessagesController Controller
		{
			get { return (DocumentMessagesController)base.Controller; }
		}

		public SalesItemCalculationController SalesItemsCalculation
		{
			get { return calculation.Controller; }
		}

		public DocumentCostSummaryController DocumentCostSummaryController
		{
			get { return costSummary.Controller; }
		}

		public DocumentAttachmentsController DocumentAttachmentsController
		{
			get { return attachments.Controller; }
		}

		public bool ShowCalculation
		{
			get { return tabs.TabPages.Contains(calculationPage); }
			set { ShowPage(calculationPage, value, 0); }
		}

		public bool ShowAttachments
		{
			get { return tabs.TabPages.Contains(attachmentsPage); }
			set { ShowPage(attachmentsPage, value, tabs.TabPages.Count); }
		}

		public bool ReadOnly
		{
			set { attachments.ReadOnly = value; }
		}

		/// <summary>
		/// Adds or removes the page only when its presence differs from show, so repeated calls
		/// neither duplicate a page nor fail. The index is clamped to the page count: 0 puts the
		/// calculation tab first, and the current count puts the attachments tab at the end.
		/// </summary>
		private void ShowPage(TabPage page, bool show, int index)
		{
			if (show == tabs.TabPages.Contains(page))
				return;
			if (show)
				tabs.TabPages.Insert(Math.Min(index, tabs.TabPages.Count), page);
			else
				tabs.TabPages.Remove(page);
		}

		public void OnAttachmentsEnabled(object sender, EventArgs e)
		{
			// When called from another thread, the handler is queued to run again on the control's
			// thread, because WinForms controls must only be changed there.
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler(OnAttachmentsEnabled), sender, e);
				return;
			}
			ShowAttachments = true;
		}
	}
}
