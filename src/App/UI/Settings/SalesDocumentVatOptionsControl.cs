using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The VAT mode, zone and group of new sales documents, bound to the sales document options of the company or of
    /// a customer; edits are written to them at once.
    /// </summary>
    public class SalesDocumentVatOptionsControl : EditorRowsControlBase, ISalesDocumentVatOptionsView
    {
        private readonly ValueComboBox cmbVatZone = new ValueComboBox { DisplayMember = "Name", Name = "cmbVatZone", Size = new Size(200, 21) };
        private readonly ValueComboBox cmbVatGroup = new ValueComboBox { DisplayMember = "Name", Name = "cmbVatGroup", Size = new Size(200, 21) };

        public SalesDocumentVatOptionsControl()
        {
            AddRow("lblVatMode", Dialogs.VatMode, new ValueComboBox { Name = "cmbVatMode", Size = new Size(200, 21), DataSource = System.Enum.GetValues(typeof(VatMode)) }, "VatMode");
            AddRow("lblVatZone", Dialogs.VatZone, cmbVatZone, "VatZone");
            AddRow("lblVatGroup", Dialogs.VatGroup, cmbVatGroup, "VatGroup");
            EndLayout("SalesDocumentVatOptionsControl", 420, 100);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new SalesDocumentVatOptionsController(this);
        }

        public new SalesDocumentVatOptionsController Controller
        {
            get { return (SalesDocumentVatOptionsController)base.Controller; }
        }

        public void LoadCompanyProfile(CompanyProfile companyProfile)
        {
            DataObjects.NET.Query zones = Session.CreateQuery("Select VatZone Where {Country} = @country");
            zones.Parameters["@country"] = companyProfile.Country;
            cmbVatZone.DataSource = zones.Execute();
            cmbVatGroup.DataSource = companyProfile.Country.VatGroups;
        }

        public void SetDataBinding(SalesDocumentOptions options)
        {
            // Null empties the editors; edits are then written nowhere.
            EditingObject = options;
        }
    }
}
