using System;
using System.Linq;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// Messages the user can ask not to see again; the dismissed keys are kept in
	/// <see cref="UserSettings.DismissableMessages"/>.
	/// </summary>
	public class DismissableMessageHelper
	{
		public enum Keys
		{
			ROT_Fradrag_Readonly,
			ROT_FradragPersonIDs_Readonly,
			FinalizeDocument
		}

		public static bool IsDismissed(Keys key)
		{
			return (UserSettings.Default.DismissableMessages ?? "").Split(',').Contains(key.ToString());
		}

		public static void Dismiss(Keys key)
		{
			if (IsDismissed(key))
				return;
			string dismissed = UserSettings.Default.DismissableMessages;
			UserSettings.Default.DismissableMessages = string.IsNullOrEmpty(dismissed) ? key.ToString() : dismissed + "," + key;
			UserSettings.Default.Save();
		}
	}
}
