using Alrato.Data.Entities;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.App.Logic.Settings
{
	/// <summary>
	/// A list of the company's units.
	/// </summary>
	public interface IUnitListView : IControlView
	{
		void LoadUnits(DataObjectCollection<Unit> units);
	}

	/// <summary>
	/// The company's units: new ones are added to them, deleted ones removed. The item lists of documents follow
	/// every change of a unit by themselves.
	/// </summary>
	public class UnitListController : ControlControllerBase
	{
		public UnitListController(IUnitListView view)
			: base(view)
		{
		}

		public new IUnitListView View
		{
			get { return (IUnitListView)base.View; }
		}

		protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
		{
			base.OnLoadCompanyProfile(companyProfile);
			View.LoadUnits(companyProfile.Units);
		}

		public Unit CreateNew()
		{
			Unit unit = null;
			ExecTransactionally(delegate
			{
				unit = Session.CreateObject<Unit>();
				Context.CompanyProfile.Units.Add(unit);
			});
			return unit;
		}

		/// <summary>
		/// Removes the unit and lists the units again.
		/// </summary>
		public void Delete(Unit unit)
		{
			ExecTransactionally(unit.Remove);
			View.LoadUnits(Context.CompanyProfile.Units);
		}
	}
}
