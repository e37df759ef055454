using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
	/// <summary>
	/// The user settings of customers: whether new customers always take their number from the default series.
	/// </summary>
	public class CustomerSettingsControl : UserSettingsControlBase
	{
		public CustomerSettingsControl()
		{
			AddRow(null, new WinfraCheckEditor { Name = "chkAlwaysUseDefaultCustomerNumberSeries", Text = Dialogs.AlwaysUseDefaultCustomerNumberSeries, AutoSize = true }, "AlwaysUseDefaultCustomerNumberSeries");
		}
	}
}
