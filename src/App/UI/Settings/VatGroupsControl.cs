using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The VAT groups of the company's country: a list, a row to add a group and a Delete tool.
    /// </summary>
    public class VatGroupsControl : GridListControlBase, IVatGroupsView
    {
        private readonly WinfraTextEditor tbName = new WinfraTextEditor { Name = "tbName", Size = new Size(140, 20) };

        public VatGroupsControl()
            : base(typeof(VatGroup), "VatGroups", false)
        {
            AddColumn("Name", 201, Dialogs.Name);
            AddField("Name", tbName);
            EndLayout("VatGroupsControl", 520, 300);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new VatGroupsController(this);
        }

        public new VatGroupsController Controller
        {
            get { return (VatGroupsController)base.Controller; }
        }

        public void LoadVatGroups(string query)
        {
            LoadQuery(query, "Order By {Name}");
        }

        public VatGroup SelectedVatGroup
        {
            get { return (VatGroup)SelectedObject; }
        }

        protected override void OnNew()
        {
            VatGroup vatGroup = Controller.CreateNew(tbName.Text);
            tbName.Text = string.Empty;
            Reload();
            SelectObject(vatGroup);
        }

        protected override void OnToolClick(string key)
        {
            // A mapping or the sales document options may still use the group.
            RunToolAndReload(delegate { Controller.OnToolClick(key); });
        }
    }
}
