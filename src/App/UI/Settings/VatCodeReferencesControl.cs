/*
 * Shows the VAT code mappings of one country in a grid of five columns, with a row of three
 * drop-downs and two date editors for adding a mapping. The controller, created through
 * CreateController and reached through the retyped Controller property, drives the view: it passes
 * the list query to LoadVatCodeReferences and the country to LoadCountrySettings. The drop-downs
 * stay empty until LoadCountrySettings has run, and the stored country lets each later showing of
 * the page query the drop-downs again. OnNew only gathers the chosen objects and whole-day dates
 * and leaves the decision to the controller; tool clicks also go to the controller, then the list
 * reloads.
 */
using System;
using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;
using DataObjects.NET;
using Infragistics.Win.UltraWinGrid;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The mappings of VAT zone and group to VAT code of the company's country, with their active dates: a list, a
    /// row to add a mapping and a Delete tool.
    /// </summary>
    public class VatCodeReferencesControl : GridListControlBase, IVatCodeReferencesView
    {
        private readonly UltraCombo cmbZone = new UltraCombo { Name = "cmbZone", Size = new Size(100, 20) };
        private readonly UltraCombo cmbGroup = new UltraCombo { Name = "cmbGroup", Size = new Size(100, 20) };
        private readonly UltraCombo cmbCode = new UltraCombo { Name = "cmbCode", Size = new Size(100, 20) };
        private readonly WinfraDateTimeEditor dtActiveFrom = new WinfraDateTimeEditor { Name = "dtActiveFrom", Size = new Size(90, 20), Value = null };
        private readonly WinfraDateTimeEditor dtActiveUntil = new WinfraDateTimeEditor { Name = "dtActiveUntil", Size = new Size(90, 20), Value = null };

        /// <summary>
        /// The country last given to LoadCountrySettings; while it is null, showing the page does
        /// not refill the drop-downs.
        /// </summary>
        private Country country;

        public VatCodeReferencesControl()
            : base(typeof(VatCodeReference), "VatCodeReferences", false)
        {
            AddColumn("Zone", 100, Dialogs.VatZone);
            AddColumn("Group", 100, Dialogs.VatGroup);
            AddColumn("Code", 100, Dialogs.VatCode);
            AddColumn("ActiveFrom", 80, Dialogs.ActiveFrom, typeof(DateTime));
            AddColumn("ActiveUntil", 80, Dialogs.ActiveUntil, typeof(DateTime));
            AddField("Zone", cmbZone);
            AddField("Group", cmbGroup);
            AddField("Code", cmbCode);
            AddField("ActiveFrom", dtActiveFrom);
            AddField("ActiveUntil", dtActiveUntil);
            EndLayout("VatCodeReferencesControl", 520, 300);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new VatCodeReferencesController(this);
        }

        /// <summary>
        /// Hides the base property with a cast; the cast holds because CreateController returns a
        /// VatCodeReferencesController.
        /// </summary>
        public new VatCodeReferencesController Controller
        {
            get { return (VatCodeReferencesController)base.Controller; }
        }

        public void LoadVatCodeReferences(string query)
        {
            // The view adds the ordering by zone name, group name and start date to whatever query
            // it is handed.
            LoadQuery(query, "Order By {Zone.Name}, {Group.Name}, {ActiveFrom}");
        }

        public void LoadCountrySettings(Country country)
        {
            this.country = country;
            // Zones and codes are queried through the session for this country, while groups come
            // from the country's own VatGroups collection.
            Query zones = Session.CreateQuery("Select VatZone Where {Country} = @country");
            zones.Parameters["@country"] = country;
            cmbZone.DataSource = zones.Execute();
            cmbGroup.DataSource = country.VatGroups;
            Query codes = Session.CreateQuery("Select VatCode Where {Country} = @country");
            codes.Parameters["@country"] = country;
            cmbCode.DataSource = codes.Execute();
        }

        public VatCodeReference SelectedVatCodeReference
        {
            get { return (VatCodeReference)SelectedObject; }
        }

        /// <summary>
        /// Groups and codes added on their own pages since are offered when the page shows again.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // A page shown before any country was loaded has nothing to refill.
            if (Visible && country != null)
                LoadCountrySettings(country);
            base.OnVisibleChanged(e);
        }

        protected override void OnNew()
        {
            VatZone zone = cmbZone.Value as VatZone;
            VatGroup group = cmbGroup.Value as VatGroup;
            VatCode code = cmbCode.Value as VatCode;
            // Each drop-down must hold an object of its exact type; if any holds nothing, no
            // mapping is made and the editors keep their values.
            if (zone == null || group == null || code == null)
                return;
            // Mappings start and end on whole days; an empty date is open.
            DateTime? activeFrom = dtActiveFrom.Value == null ? (DateTime?)null : ((DateTime)dtActiveFrom.Value).Date;
            // Dropping the time part makes a value taken at 14:30 count from midnight of that day.
            DateTime? activeUntil = dtActiveUntil.Value == null ? (DateTime?)null : ((DateTime)dtActiveUntil.Value).Date;
            // Null when the controller refused the mapping or the user declined; it told the user why.
            if (Controller.CreateNew(zone, group, code, activeFrom, activeUntil) != null)
                Reload();
        }

        protected override void OnToolClick(string key)
        {
            // The list reloads after every tool, whatever the controller did or refused.
            Controller.OnToolClick(key);
            Reload();
        }
    }
}
