using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Alrato.Ff.Core.Entities;
using Alrato.WinForms.Editors;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI
{
	/// <summary>
	/// The toolbar and date helpers of the document pages.
	/// </summary>
	public partial class ControlBase
	{
		/// <summary>
		/// Shows dates in the short date format of the user's culture.
		/// </summary>
		public static void SetDateFormat(WinfraDateTimeEditor editor)
		{
			editor.MaskInput = "{date}";
		}

		/// <summary>
		/// Makes a button tool with the caption and image; the caller puts it where it belongs.
		/// </summary>
		protected virtual ButtonTool AddTool(ToolsCollectionBase parent, string key, string caption, Image image)
		{
			ButtonTool tool = new ButtonTool(key);
			tool.SharedProps.Caption = caption;
			tool.SharedProps.AppearancesSmall.Appearance.Image = image;
			return tool;
		}

		/// <summary>
		/// Gives the menu a tool "SendProvider_" + key per send provider (captioned with its action name) and takes
		/// away the tools of providers that are gone.
		/// </summary>
		protected void UpdateSendProviders(IEnumerable<SendProvider> sendProviders, ToolsCollectionBase menuTools, ToolsCollectionBase managerTools)
		{
			List<string> keys = sendProviders.Select(p => "SendProvider_" + p.Key).ToList();
			foreach (ToolBase tool in menuTools.Where(t => t.Key.StartsWith("SendProvider_") && !keys.Contains(t.Key)).ToList())
			{
				menuTools.Remove(tool);
				managerTools.Remove(tool);
			}
			foreach (SendProvider sendProvider in sendProviders)
			{
				string key = "SendProvider_" + sendProvider.Key;
				if (menuTools.Exists(key))
					continue;
				ButtonTool tool = AddTool(menuTools, key, sendProvider.ActionName, null);
				// A page's own AddTool may have placed the tool already.
				if (!managerTools.Exists(key))
					managerTools.Add(tool);
				if (!menuTools.Exists(key))
					menuTools.Add(tool);
			}
		}
	}
}
