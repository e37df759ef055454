using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The price list and currency of new sales documents, bound to the company or to a customer; edits are written
    /// to its sales document options at once.
    /// </summary>
    public class SalesDocumentPriceOptionsControl : EditorRowsControlBase, ISalesDocumentPriceOptionsView
    {
        private readonly ValueComboBox cmbPriceList = new ValueComboBox { DisplayMember = "Name", Name = "cmbPriceList", Size = new Size(200, 21) };
        private readonly ValueComboBox cmbCurrency = new ValueComboBox { DisplayMember = "Name", Name = "cmbCurrency", Size = new Size(200, 21) };

        public SalesDocumentPriceOptionsControl()
        {
            AddRow("lblPriceList", Dialogs.PriceList, cmbPriceList, "SalesDocumentOptions.PriceList");
            AddRow("lblCurrency", Dialogs.Currency, cmbCurrency, "SalesDocumentOptions.Currency");
            EndLayout("SalesDocumentPriceOptionsControl", 420, 80);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new SalesDocumentPriceOptionsController(this);
        }

        public new SalesDocumentPriceOptionsController Controller
        {
            get { return (SalesDocumentPriceOptionsController)base.Controller; }
        }

        public void LoadCompanyProfile(CompanyProfile companyProfile)
        {
            cmbPriceList.DataSource = companyProfile.PriceLists;
            cmbCurrency.DataSource = Session.CreateQuery("Select Currency").Execute();
        }

        public void SetDataBinding(CompanyProfile companyProfile)
        {
            EditingObject = companyProfile;
        }

        public void SetDataBinding(Customer customer)
        {
            // Null empties the editors; edits are then written nowhere.
            EditingObject = customer;
        }
    }
}
