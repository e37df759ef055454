/*
 * Lists the VAT codes with name, rate and label, and offers a row of three editors for adding one.
 * The controller fills the grid through LoadVatCodes and creates codes from the values of the
 * editors. After a code is added, the editors are cleared, the list reloads and the new code is
 * selected.
 */
using System;
using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;
using Infragistics.Win.UltraWinEditors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The VAT codes of the company's country: a list, a row to add a code and a Delete tool.
    /// </summary>
    public class VatCodesControl : GridListControlBase, IVatCodesView
    {
        private readonly WinfraTextEditor tbName = new WinfraTextEditor { Name = "tbName", Size = new Size(140, 20) };
        /// <summary>
        /// Nullable, so the rate editor can be blank; the value it holds is in percent.
        /// </summary>
        private readonly WinfraNumericEditor numRate = new WinfraNumericEditor { FormatString = "0.##", Name = "numRate", NumericType = NumericType.Decimal, Nullable = true, Size = new Size(50, 20) };
        private readonly WinfraTextEditor tbLabel = new WinfraTextEditor { Name = "tbLabel", Size = new Size(60, 20) };

        public VatCodesControl()
            : base(typeof(VatCode), "VatCodes", false)
        {
            AddColumn("Name", 201, Dialogs.Name);
            // The percent sign in the format multiplies by 100, so a stored 0.21 shows as 21 %.
            AddColumn("Rate", 80, Dialogs.Rate, typeof(decimal)).Format = "0.## %";
            AddColumn("Label", 80, Dialogs.Label);
            AddField("Name", tbName);
            AddField("Rate", numRate);
            AddField("Label", tbLabel);
            EndLayout("VatCodesControl", 520, 300);
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new VatCodesController(this);
        }

        public new VatCodesController Controller
        {
            get { return (VatCodesController)base.Controller; }
        }

        public void LoadVatCodes(string query)
        {
            LoadQuery(query, "Order By {Name}");
        }

        public VatCode SelectedVatCode
        {
            get { return (VatCode)SelectedObject; }
        }

        /// <summary>
        /// Typing 21 passes 0.21; a blank rate reaches Convert.ToDecimal as null and passes 0.
        /// </summary>
        protected override void OnNew()
        {
            // The rate is typed in percent; the code keeps it as a fraction.
            VatCode vatCode = Controller.CreateNew(tbName.Text, Convert.ToDecimal(numRate.Value) / 100, tbLabel.Text);
            tbName.Text = tbLabel.Text = string.Empty;
            numRate.Value = null;
            // Reloading first puts the new code among the rows, so SelectObject can find it.
            Reload();
            SelectObject(vatCode);
        }

        protected override void OnToolClick(string key)
        {
            // A mapping may still use the code.
            RunToolAndReload(delegate { Controller.OnToolClick(key); });
        }
    }
}
