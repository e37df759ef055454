/*
 * Keeps a list of settings pages, each made of a title and a factory, and shows the page chosen in
 * the list box in a scrolling content panel. A page is built by its factory the first time it is
 * chosen and is then cached by its list position. Later choices reuse the same instance, so the
 * page keeps its state. Every built page is disposed along with this control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// The settings area of the shell: a list of pages, the chosen one beside it.
	/// </summary>
	public class SettingsControl : UserControl
	{
		private readonly ListBox pages = new ListBox { Name = "pages", Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
		private readonly Panel content = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
		/// <summary>
		/// Factories are stored in the same order as the list box items, so a list index is also a
		/// factory index.
		/// </summary>
		private readonly List<KeyValuePair<string, Func<Control>>> factories = new List<KeyValuePair<string, Func<Control>>>();
		/// <summary>
		/// Pages already built, keyed by list index. A page that is not being shown is held only
		/// here.
		/// </summary>
		private readonly Dictionary<int, Control> created = new Dictionary<int, Control>();

		public SettingsControl()
		{
			// The legal information page is loaded with the current company profile as it is
			// built. The other pages are created without loading anything.
			Add(Dialogs.LegalCompanyInformation, delegate
			{
				LegalCompanyInformationControl page = new LegalCompanyInformationControl();
				page.Controller.LoadCompanyProfile(Context.Current.CompanyProfile);
				return page;
			});
			Add(Dialogs.LicenseInformation, () => new LicenseInformationControl());
			Add(Dialogs.ROTPercentages, () => new ROTPercentagesControl());
			Add(Dialogs.RUTPercentages, () => new RUTPercentagesControl());
			Add(Dialogs.VatCodes, () => new VatCodesControl());
			Add(Dialogs.VatGroups, () => new VatGroupsControl());
			Add(Dialogs.VatCodeReferences, () => new VatCodeReferencesControl());
			Add(Dialogs.SalesDocumentPriceOptions, () => new SalesDocumentPriceOptionsControl());
			Add(Dialogs.SalesDocumentVatOptions, () => new SalesDocumentVatOptionsControl());
			Add(Dialogs.PaymentOptions, () => new PaymentOptionsControl());
			Add(Dialogs.QuoteOptions, () => new QuoteOptionsControl());
			Add(Dialogs.SalesOrderOptions, () => new SalesOrderOptionsControl());
			Add(Dialogs.PaymentTerms, () => new PaymentTermsControl());
			Add(Dialogs.ReminderTerms, () => new ReminderTermsControl());
			Add(Dialogs.GeneralSettings, () => new GeneralControl());
			Controls.Add(content);
			Controls.Add(pages);
			// Choosing an entry shows its page. A cleared selection passes -1, which ShowPage
			// ignores.
			pages.SelectedIndexChanged += delegate { ShowPage(pages.SelectedIndex); };
		}

		private void Add(string title, Func<Control> factory)
		{
			factories.Add(new KeyValuePair<string, Func<Control>>(title, factory));
			pages.Items.Add(title);
		}

		/// <summary>
		/// Shows the page with the title, made the first time it is shown.
		/// </summary>
		public Control ShowPage(string title)
		{
			// Setting the index raises the change event, which builds the page, so it is in
			// created when it is read. If the page is already selected no event fires, but it was
			// built when it was first selected.
			pages.SelectedIndex = pages.Items.IndexOf(title);
			return created[pages.SelectedIndex];
		}

		private void ShowPage(int index)
		{
			if (index < 0)
				return;
			Control page;
			// On first showing, the page is built and docked to the top so it keeps its own height
			// inside the scrolling panel.
			if (!created.TryGetValue(index, out page))
			{
				page = factories[index].Value();
				page.Dock = DockStyle.Top;
				created[index] = page;
			}
			// Clearing removes the previous page from the panel without disposing it, so it can be
			// shown again later.
			content.Controls.Clear();
			content.Controls.Add(page);
		}

		/// <summary>
		/// The pages not shown are not children; they are disposed here, which ends their controllers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (Control page in created.Values)
					page.Dispose();
			base.Dispose(disposing);
		}
	}
}
