using System.Drawing;
using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Editors;
using Infragistics.Win.UltraWinEditors;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The days and cash discount of the payment terms it is given; edits are written to them at once.
    /// </summary>
    public class EditPaymentTermsControl : EditorRowsControlBase, IEditPaymentTermsView
    {
        public EditPaymentTermsControl()
        {
            AddRow("lblDays", Dialogs.Days, new WinfraNumericEditor { MaskInput = "nnn", MinValue = 0, Name = "numDays", Size = new Size(60, 20) }, "Days");
            AddRow("lblCashDiscountPercent", Dialogs.CashDiscountPercent, new WinfraNumericEditor { MaskInput = "nn.nn", MinValue = 0, Name = "numCashDiscountPercent", NumericType = NumericType.Decimal, Size = new Size(60, 20) }, "CashDiscountPercent");
            EndLayout("EditPaymentTermsControl", 250, 200);
        }

        public void EditPaymentTerms(PaymentTerms paymentTerms)
        {
            EditingObject = paymentTerms;
        }
    }
}
