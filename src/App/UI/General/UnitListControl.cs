using Alrato.Data.Entities;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.UI.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.General
{
    /// <summary>
    /// The company's units, code and name edited in the list; typing into the template row adds one. The Delete tool
    /// is offered only with <see cref="DeleteEnabled"/>.
    /// </summary>
    public class UnitListControl : GridListControlBase, IUnitListView
    {
        public UnitListControl()
            : base(typeof(Unit), "Units", true)
        {
            AddColumn("Code", 80, Dialogs.Code);
            AddColumn("Name", 200, Dialogs.Name);
            EndLayout("UnitListControl", 220, 200);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new UnitListController(this);
        }

        public new UnitListController Controller
        {
            get { return (UnitListController)base.Controller; }
        }

        public void LoadUnits(DataObjectCollection<Unit> units)
        {
            LoadObjects(units == null ? null : Session.CreateQueryResult(units.GetIDs()));
        }

        protected override object CreateNew()
        {
            return Controller.CreateNew();
        }

        /// <summary>
        /// Whether the Delete tool is shown.
        /// </summary>
        public bool DeleteEnabled
        {
            set { utm.Tools["Delete"].SharedProps.Visible = value; }
        }

        protected override void OnToolClick(string key)
        {
            if (key == "Delete" && SelectedObject != null)
                Controller.Delete((Unit)SelectedObject);
        }
    }
}
