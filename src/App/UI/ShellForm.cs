/*
 * Main window with a vertical tool strip on the left that switches between the documents view and
 * the settings view, keeping only one of them visible. The window's place, size and state are
 * taken from the user settings when it loads and written back when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.App.UI.Documents;
using Alrato.Ff.App.UI.Settings;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI
{
	/// <summary>
	/// The main window: a navigation between the documents area and the settings area. It keeps its place and
	/// size in the user settings.
	/// </summary>
	public class ShellForm : Form, IShellView
	{
		private readonly DocumentsControl documents = new DocumentsControl { Dock = DockStyle.Fill };
		/// <summary>
		/// Hidden at first, so the window opens on the documents view.
		/// </summary>
		private readonly SettingsControl settings = new SettingsControl { Dock = DockStyle.Fill, Visible = false };

		public ShellForm()
		{
			Text = Application.ProductName;
			Size = new Size(1000, 700);
			ToolStrip navigation = new ToolStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden };
			navigation.Items.Add(Dialogs.Documents, null, delegate { ShowDocuments(); }).Name = "navDocuments";
			navigation.Items.Add(Dialogs.Settings, null, delegate { ShowSettings(); }).Name = "navSettings";
			Controls.Add(documents);
			Controls.Add(settings);
			// Added last, the strip is docked first and takes the left edge, and the two
			// fill-docked views share the space left over.
			Controls.Add(navigation);
		}

		public DocumentsController DocumentsController
		{
			get { return documents.Controller; }
		}

		public SettingsControl Settings
		{
			get { return settings; }
		}

		public void ShowDocuments()
		{
			settings.Visible = false;
			documents.Visible = true;
		}

		public void ShowSettings()
		{
			documents.Visible = false;
			settings.Visible = true;
		}

		protected override void OnLoad(EventArgs e)
		{
			UserSettings userSettings = UserSettings.Default;
			// An empty size means nothing was saved yet, so the default start position and the
			// 1000 by 700 size remain.
			if (!userSettings.ShellSize.IsEmpty)
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = new Rectangle(userSettings.ShellLocation, userSettings.ShellSize);
			}
			// A window closed while minimized opens in the normal state instead.
			WindowState = userSettings.ShellWindowState == FormWindowState.Minimized ? FormWindowState.Normal : userSettings.ShellWindowState;
			base.OnLoad(e);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			UserSettings userSettings = UserSettings.Default;
			userSettings.ShellWindowState = WindowState;
			// A maximized or minimized window's Bounds is not its normal rectangle, so
			// RestoreBounds is saved, and the state saved above is applied again on the next load.
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			userSettings.ShellLocation = bounds.Location;
			userSettings.ShellSize = bounds.Size;
			userSettings.Save();
			base.OnFormClosing(e);
		}
	}
}
