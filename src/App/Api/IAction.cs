using System.Collections.Generic;
using System.Drawing;

namespace Alrato.Ff.App.Api
{
	/// <summary>
	/// How an action shows on a document page's toolbar.
	/// </summary>
	public enum ActionType
	{
		Button,
		Menu,
	}

	/// <summary>
	/// The ids of the menus that the pages have from the start.
	/// </summary>
	public static class WellknownActionIds
	{
		public const string ExportMenu = "ExportMenu";
		public const string ImportMenu = "ImportMenu";
	}

	/// <summary>
	/// An action registered on a document page: a button (tool key "Action_" + Id) or a menu of actions.
	/// </summary>
	public interface IAction
	{
		string Id { get; }
		IAction Parent { get; }
		ActionType ActionType { get; }
		string Caption { get; }
		Image Icon { get; }
		IActionCollection Children { get; }
	}

	/// <summary>
	/// The actions of a menu.
	/// </summary>
	public interface IActionCollection
	{
		IEnumerable<IAction> All { get; }
	}
}
