/*
 * Shows and edits the line items of a sales document in a grid whose columns are bound to a data
 * source of item objects. The constructor builds the layout and then localizes it, and callers
 * adjust it afterwards with the VAT mode, currency masks, the item type and column visibility. One
 * grid column holds two kinds of tax deduction, and its header caption records which one is
 * active. Both deduction properties and the cell-update handler read that caption, so it acts as
 * state they share. Before the flag is set on a line, the handler checks the customer's last year
 * of use and the remaining maximum amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Alrato.Ff.Desktop.Client.Api;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.App.Logic.Setup;
using Alrato.Ff.App.Logic.CommandControl;
using Alrato.Ff.Core.Entities;
using Infragistics.Win.UltraWinGrid;
using Alrato.WinForms.Data;

namespace Alrato.Ff.App.UI.Documents
{
    /// <summary>
    /// Sales items view.
    /// </summary>
    public class SalesItemsControlBase : ItemsControlBase, ISalesItemsView
    {
        /// <summary>
        /// Owns components created with it, such as the spell checker, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to the grid in InitializeComponent, and its band's object type decides which item
        /// class the rows map to.
        /// </summary>
        private Alrato.WinForms.Data.WinfraDataSource items;
        private DataGrid grid;
        private Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker spellChecker;

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesItemsControlBase"/> class.
        /// </summary>
        public SalesItemsControlBase()
            : base()
        {
            // Must run first, because every later line reads columns or the editor that it
            // creates.
            InitializeComponent();

            // Replaces the Manual mode that InitializeComponent sets, so the Description cells are
            // checked while typing.
            spellChecker.Mode = Infragistics.Win.UltraWinSpellChecker.SpellCheckingMode.AsYouType;

            // Set captions according to the local language
            ColumnsCollection columns = Grid.DisplayLayout.Bands[0].Columns;
            columns["Quantity"].Header.Caption			= Localization.Dialogs.GridQuantity;
            columns["ProductCode"].Header.Caption		= Localization.Dialogs.GridArticleNo;
            columns["UnitCode"].Header.Caption			= Localization.Dialogs.GridUnit;
            columns["Description"].Header.Caption		= Localization.Dialogs.GridDescription;
            columns["DiscountPercent"].Header.Caption	= Localization.Dialogs.Discount;
            columns["NetTotal"].Header.Caption			= Localization.Dialogs.GridTotal;
            // The net and gross totals share one caption because SetVatMode shows only one of the
            // pair at a time.
            columns["GrossTotal"].Header.Caption		= Localization.Dialogs.GridTotal;
            columns["UnitPriceNet"].Header.Caption		= Localization.Dialogs.GridUnitPrice;
            columns["UnitPriceGross"].Header.Caption	= Localization.Dialogs.GridUnitPrice;
            columns["VatGroupId"].Header.Caption		= this.GetTaxName();
            columns["PossiblyRequired"].Header.Caption	= Localization.Dialogs.GridPossiblyRequired;
            columns["ProductDate"].Header.Caption       = Localization.Dialogs.Date;
            // This caption is also the marker that the deduction properties and
            // grid_BeforeCellUpdate compare against, so changing it here changes which deduction
            // they detect.
            columns["RotFradragApplies"].Header.Caption = Localization.Dialogs.GridRotFradragApplies;
            // Comes after InitializeComponent because it needs the Description column's editor to
            // exist.
            SetItalicsAndBoldKeyMappings();
        }

        /// <summary>
        /// Binds the rows to another item class and hides the PossiblyRequired column when that
        /// class has no public property of that name. It only hides the column and never shows it
        /// again.
        /// </summary>
        protected void SetItemsDataType(Type type)
        {
            ItemsDataSource.WinfraBand.ObjectType = type;
            if (type.GetProperty("PossiblyRequired") == null)
            {
                Grid.DisplayLayout.Bands[0].Columns["PossiblyRequired"].Hidden = true;
            }
        }

        /// <summary>
        /// Gets the specialized controller.
        /// </summary>
        public new SalesItemsController Controller
        {
            // Throws InvalidCastException if the controller set on the base is not a
            // SalesItemsController.
            get { return (SalesItemsController)base.Controller; }
        }

        /// <summary>
        /// Gets the grid.
        /// </summary>
        protected override DataGrid Grid
        {
            // Exposes the designer-created grid to the base class, which works only through this
            // override.
            get { return grid; }
        }

        protected override WinfraDataSource ItemsDataSource
        {
            get { return items; }
        }

        /// <summary>
        /// Sets the VAT mode of the UI
        /// </summary>
        public void SetVatMode(VatMode mode)
        {
            // Any mode other than Net shows the gross columns. For example, NoVat shows the gross
            // total and gross unit price and hides the VAT column as well.
            bool net = mode == VatMode.Net;

            ColumnsCollection columns = Grid.DisplayLayout.Bands[0].Columns;
            columns["NetTotal"].Hidden = !net;
            columns["UnitPriceNet"].Hidden = !net;
            columns["GrossTotal"].Hidden = net;
            columns["UnitPriceGross"].Hidden = net;
            columns["VatGroupId"].Hidden = mode == VatMode.NoVat;
        }

        /// <summary>
        /// Sets the currency format.
        /// </summary>
        /// <param name="formatString">The format string.</param>
        /// <param name="editMask">The edit mask.</param>
        /// <param name="editMaskDetailed">The edit mask detailed.</param>
        public void SetCurrencyFormat(string formatString, string editMask, string editMaskDetailed)
        {
            ColumnsCollection columns = Grid.DisplayLayout.Bands[0].Columns;

            // Totals get only the plain mask and keep their designer format, while unit prices get
            // the detailed mask and the format string.
            columns["NetTotal"].MaskInput = editMask;
            columns["GrossTotal"].MaskInput = editMask;

            columns["UnitPriceNet"].MaskInput = editMaskDetailed;
            columns["UnitPriceNet"].Format = formatString;

            columns["UnitPriceGross"].MaskInput = editMaskDetailed;
            columns["UnitPriceGross"].Format = formatString;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show rot fradrag].
        /// </summary>
        /// <value><c>true</c> if [show rot fradrag]; otherwise, <c>false</c>.</value>
        public bool ShowRotFradrag
        {
            // True only while the shared column is visible and its caption is the rot caption.
            // When the caption reads rut, this returns false even though the column is visible.
            get { return !Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Hidden && Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Header.Caption == Localization.Dialogs.GridRotFradragApplies; }
            set
            {
                if (!this.DesignMode)
                {
                    // Without a company profile the column is always hidden and the value is
                    // ignored. The check uses the controller's context, so a controller must be
                    // attached before this is set.
                    if (this.Controller.Context.CompanyProfile == null)
                    {
                        Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Hidden = true;
                        return;
                    }
                    // The column stays visible when rot is switched off but the company has the
                    // other deduction active. For example, false with ActivateRutFradrag true
                    // keeps the column and switches its caption to rut below.
                    Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Hidden = ((!value) && (!Controller.Context.CompanyProfile.ActivateRutFradrag));

                    if (value)
                    {
                        Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Header.Caption = Localization.Dialogs.GridRotFradragApplies;
                    }
                    else if (Controller.Context.CompanyProfile.ActivateRutFradrag)
                    {
                        Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Header.Caption = Localization.Dialogs.GridRutFradragApplies;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show rut fradrag].
        /// </summary>
        /// <value><c>true</c> if [show rut fradrag]; otherwise, <c>false</c>.</value>
        public bool ShowRutFradrag
        {
            // Mirrors ShowRotFradrag for the same column, with the roles of the two captions
            // swapped.
            get { return !Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Hidden && Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Header.Caption == Localization.Dialogs.GridRutFradragApplies; }

            set
            {
                if (!this.DesignMode)
                {
                    if (this.Controller.Context.CompanyProfile == null)
                    {
                        Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Hidden = true;
                        return;
                    }

                    // Setting the two properties in sequence can overwrite each other's visibility
                    // and caption, so the last setter that runs decides the column's final state.
                    Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Hidden = ((!value) && (!Controller.Context.CompanyProfile.ActivateRotFradrag));

                    if (value)
                    {
                        Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Header.Caption = Localization.Dialogs.GridRutFradragApplies;
                    }
                    else if (Controller.Context.CompanyProfile.ActivateRotFradrag)
                    {
                        Grid.DisplayLayout.Bands[0].Columns["RotFradragApplies"].Header.Caption = Localization.Dialogs.GridRotFradragApplies;
                    }
                }

            }
        }

        /// <summary>
        /// Sets the italics and bold key mappings to values set in 
        /// the application's culture resources
        /// </summary>
        private void SetItalicsAndBoldKeyMappings()
        {
            KeysConverter kc = new KeysConverter();
            // The cast requires the Description column's editor to be a FormattedLinkEditor, which
            // the FormattedText style set in InitializeComponent provides.
            foreach (Infragistics.Win.FormattedLinkLabel.KeyActionMapping keyActionMapping in ((Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor)Grid.DisplayLayout.Bands[0].Columns["Description"].Editor).KeyActionMappings)
            {
                // Only the bold and italic actions are remapped, and every other key mapping keeps
                // its default key.
                switch (keyActionMapping.ActionCode)
                {
                    case Infragistics.Win.FormattedLinkLabel.FormattedLinkEditorAction.ToggleBold:
                        keyActionMapping.KeyCode = ((Keys)kc.ConvertFrom(Localization.Dialogs.ShortcutKeysBold));
                        break;
                    case Infragistics.Win.FormattedLinkLabel.FormattedLinkEditorAction.ToggleItalic:
                        keyActionMapping.KeyCode = ((Keys)kc.ConvertFrom(Localization.Dialogs.ShortcutKeysItalics));
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the date column for intermittent
        /// invoices is visible.
        /// </summary>
        public bool DateColumnVisible
        {
            // The column starts hidden in the designer, so it stays invisible until this property
            // is set to true.
            get { return !Grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden; }
            set { Grid.DisplayLayout.Bands[0].Columns["ProductDate"].Hidden = !value; }
        }
        
        /// <summary>
        /// Runs before a grid edit is committed, so setting e.Cancel rejects the new value and
        /// leaves the cell as it was.
        /// </summary>
        private void grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "RotFradragApplies")
            {
                // The kind of deduction is read from the header caption that the Show properties
                // set, not from the data.
                bool rot = e.Cell.Column.Header.Caption == Localization.Dialogs.GridRotFradragApplies;

                // Only checking the box is validated, and clearing it passes with no prompt.
                if (Convert.ToBoolean(e.NewValue))
                {
                    // The cast assumes the controller's current document is a SalesDocument and
                    // throws otherwise.
                    SalesDocument salesDoc = (SalesDocument)Controller.CurrentDocument;
                    if (salesDoc.Customer != null)
                    {
                        if (rot)
                        {
                            // The warning appears when the customer's last recorded year of use is
                            // earlier than the document's year. For example, a customer last used
                            // one year before the document's year gets the prompt, while one
                            // already recorded for that year does not.
                            if (salesDoc.Customer.RotFradragLastYearUsed < salesDoc.Date.Year)
                            {
                                if (DialogResult.Yes == MessageBox.Show(String.Format(Localization.Strings.RotNewYearWarning, salesDoc.Date.Year), Localization.Strings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                {
                                    // Yes rejects the edit and opens the customer so their data
                                    // can be updated before the flag is tried again.
                                    e.Cancel = true;
                                    Controller.ShellController.OpenCustomer(salesDoc.Customer);
                                    return;
                                }
                                else
                                {
                                    // On No, the customer is marked as used in the document's
                                    // year, so the warning is not shown again for that year.
                                    salesDoc.Customer.RotFradragLastYearUsed = salesDoc.Date.Year;
                                }
                            }
                        }
                        else
                        {
                            if (salesDoc.Customer.RutFradragLastYearUsed < salesDoc.Date.Year)
                            {
                                if (DialogResult.Yes == MessageBox.Show(String.Format(Localization.Strings.RutNewYearWarning, salesDoc.Date.Year), Localization.Strings.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                {
                                    e.Cancel = true;
                                    Controller.ShellController.OpenCustomer(salesDoc.Customer);
                                    return;
                                }
                                else
                                {
                                    // As with rot, choosing No records the document's year so this
                                    // customer is not asked again for that year.
                                    salesDoc.Customer.RutFradragLastYearUsed = salesDoc.Date.Year;
                                }
                            }
                        }
                        
                    }
                    // This runs even when the document has no customer. With a maximum of zero or
                    // less left, the user is warned. OK still lets the flag be set and Cancel
                    // rejects it. The message names the deduction that the column shows.
                    if (salesDoc.RotFradragMaximumAmount <= 0 && rot ||
                        salesDoc.RutFradragMaximumAmount <= 0 && !rot)
                    {
                        if (DialogResult.Cancel == MessageBox.Show(rot ? Localization.Strings.RotNoRoomWarning : Localization.Strings.RutNoRoomWarning, Localization.Strings.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is created in InitializeComponent, so a null check covers disposal
            // before initialization finished.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand salesItemBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("SalesItem", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn idColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn quantityColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quantity");
            Infragistics.Win.Appearance quantityCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance quantityHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn productCodeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn descriptionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn indexColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Index", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn discountColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscountPercent");
            Infragistics.Win.Appearance discountCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance discountHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn netTotalColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NetTotal");
            Infragistics.Win.Appearance netTotalCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance netTotalHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn unitPriceNetColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitPriceNet");
            Infragistics.Win.Appearance unitPriceNetCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance unitPriceNetHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn unitPriceGrossColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitPriceGross");
            Infragistics.Win.Appearance unitPriceGrossCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance unitPriceGrossHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn grossTotalColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GrossTotal");
            Infragistics.Win.Appearance grossTotalCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance grossTotalHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn vatGroupColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VatGroupId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn unitCodeColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn possiblyRequiredColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PossiblyRequired");
            Infragistics.Win.Appearance possiblyRequiredHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn rotFradragColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RotFradragApplies");
            Infragistics.Win.UltraWinGrid.UltraGridColumn productDateColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductDate");
            Infragistics.Win.Appearance productDateCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion4 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion5 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion6 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion7 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion8 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion9 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion10 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion11 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion12 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(711);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn idDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn quantityDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Quantity");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn productCodeDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductCode");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn descriptionDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn indexDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Index");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn discountDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DiscountPercent");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn netTotalDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NetTotal");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn unitPriceNetDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UnitPriceNet");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn unitPriceGrossDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UnitPriceGross");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn grossTotalDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GrossTotal");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn vatGroupDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VatGroupId");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn unitCodeDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UnitCode");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn possiblyRequiredDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PossiblyRequired");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn rotFradragDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RotFradragApplies");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn productDateDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductDate");
            this.spellChecker = new Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker(this.components);
            this.grid = new DataGrid();
            this.items = new Alrato.WinForms.Data.WinfraDataSource();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spellChecker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.items)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.bm.SetBindingExpression(this.splitContainer1, null);
            this.splitContainer1.Location = new System.Drawing.Point(0, 35);
            // 
            // splitContainer1.Panel1
            // 
            this.bm.SetBindingExpression(this.splitContainer1.Panel1, null);
            // 
            // splitContainer1.Panel2
            // 
            this.bm.SetBindingExpression(this.splitContainer1.Panel2, null);
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(711, 326);
            // 
            // utm
            // 
            this.utm.MenuSettings.ForceSerialization = true;
            this.utm.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utm.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.utm.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.utm.ToolbarSettings.ToolSpacing = 5;
            // 
            // spellChecker
            // 
            this.spellChecker.ContainingControl = this;
            this.spellChecker.Mode = Infragistics.Win.UltraWinSpellChecker.SpellCheckingMode.Manual;
            // 
            // grid
            // 
            this.bm.SetBindingExpression(this.grid, null);
            this.grid.DataSource = this.items;
            this.grid.DefaultCell = "Description";
            this.grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            idColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            idColumn.Header.VisiblePosition = 0;
            idColumn.Hidden = true;
            idColumn.Width = 135;
            quantityColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            quantityCellAppearance.TextHAlignAsString = "Right";
            quantityColumn.CellAppearance = quantityCellAppearance;
            quantityColumn.Format = "#,###,##0.####";
            quantityHeaderAppearance.TextHAlignAsString = "Right";
            quantityColumn.Header.Appearance = quantityHeaderAppearance;
            quantityColumn.Header.VisiblePosition = 4;
            quantityColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            quantityColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            quantityColumn.MaskInput = "{LOC}-nnn,nnn,nnn.nnnn";
            quantityColumn.PromptChar = ' ';
            quantityColumn.Width = 36;
            productCodeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            productCodeColumn.Header.Caption = "Article no.";
            productCodeColumn.Header.VisiblePosition = 2;
            productCodeColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            productCodeColumn.Width = 97;
            descriptionColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            descriptionColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            descriptionColumn.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            descriptionColumn.Header.VisiblePosition = 3;
            descriptionColumn.SpellChecker = this.spellChecker;
            descriptionColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.FormattedText;
            descriptionColumn.Width = 184;
            indexColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            indexColumn.Header.VisiblePosition = 1;
            indexColumn.Hidden = true;
            indexColumn.Width = 41;
            discountColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            discountCellAppearance.TextHAlignAsString = "Right";
            discountColumn.CellAppearance = discountCellAppearance;
            discountColumn.Format = "";
            discountHeaderAppearance.TextHAlignAsString = "Right";
            discountColumn.Header.Appearance = discountHeaderAppearance;
            discountColumn.Header.Caption = "Discount";
            discountColumn.Header.VisiblePosition = 10;
            discountColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            discountColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            discountColumn.MaskInput = "nnn.nn %";
            discountColumn.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            discountColumn.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            discountColumn.PromptChar = ' ';
            discountColumn.Width = 42;
            netTotalColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            netTotalCellAppearance.TextHAlignAsString = "Right";
            netTotalColumn.CellAppearance = netTotalCellAppearance;
            netTotalHeaderAppearance.TextHAlignAsString = "Right";
            netTotalColumn.Header.Appearance = netTotalHeaderAppearance;
            netTotalColumn.Header.Caption = "Total";
            netTotalColumn.Header.VisiblePosition = 13;
            netTotalColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            netTotalColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            netTotalColumn.MaskInput = "{LOC}-nnn,nnn,nnn.nn";
            netTotalColumn.PromptChar = ' ';
            netTotalColumn.Width = 66;
            unitPriceNetColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            unitPriceNetCellAppearance.TextHAlignAsString = "Right";
            unitPriceNetColumn.CellAppearance = unitPriceNetCellAppearance;
            unitPriceNetColumn.Format = "#,###,##0.00##";
            unitPriceNetHeaderAppearance.TextHAlignAsString = "Right";
            unitPriceNetColumn.Header.Appearance = unitPriceNetHeaderAppearance;
            unitPriceNetColumn.Header.Caption = "Unit price";
            unitPriceNetColumn.Header.VisiblePosition = 6;
            unitPriceNetColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            unitPriceNetColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            unitPriceNetColumn.MaskInput = "{LOC}-nnn,nnn,nnn.nnnn";
            unitPriceNetColumn.PromptChar = ' ';
            unitPriceNetColumn.Width = 72;
            unitPriceGrossColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            unitPriceGrossCellAppearance.TextHAlignAsString = "Right";
            unitPriceGrossColumn.CellAppearance = unitPriceGrossCellAppearance;
            unitPriceGrossColumn.Format = "#,###,##0.00##";
            unitPriceGrossHeaderAppearance.TextHAlignAsString = "Right";
            unitPriceGrossColumn.Header.Appearance = unitPriceGrossHeaderAppearance;
            unitPriceGrossColumn.Header.Caption = "Unit price";
            unitPriceGrossColumn.Header.VisiblePosition = 7;
            unitPriceGrossColumn.Hidden = true;
            unitPriceGrossColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            unitPriceGrossColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            unitPriceGrossColumn.MaskInput = "{LOC}-nnn,nnn,nnn.nnnn";
            unitPriceGrossColumn.PromptChar = ' ';
            unitPriceGrossColumn.Width = 75;
            grossTotalColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            grossTotalCellAppearance.TextHAlignAsString = "Right";
            grossTotalColumn.CellAppearance = grossTotalCellAppearance;
            grossTotalHeaderAppearance.TextHAlignAsString = "Right";
            grossTotalColumn.Header.Appearance = grossTotalHeaderAppearance;
            grossTotalColumn.Header.Caption = "Total";
            grossTotalColumn.Header.VisiblePosition = 14;
            grossTotalColumn.Hidden = true;
            grossTotalColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            grossTotalColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            grossTotalColumn.MaskInput = "{LOC}-nnn,nnn,nnn.nn";
            grossTotalColumn.PromptChar = ' ';
            grossTotalColumn.Width = 75;
            vatGroupColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            vatGroupColumn.Header.Caption = "VAT";
            vatGroupColumn.Header.VisiblePosition = 12;
            vatGroupColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            vatGroupColumn.Width = 94;
            unitCodeColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            unitCodeColumn.Header.Caption = "Unit";
            unitCodeColumn.Header.VisiblePosition = 5;
            unitCodeColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
            unitCodeColumn.Width = 54;
            possiblyRequiredColumn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            possiblyRequiredHeaderAppearance.TextHAlignAsString = "Center";
            possiblyRequiredColumn.Header.Appearance = possiblyRequiredHeaderAppearance;
            possiblyRequiredColumn.Header.Caption = "EP";
            possiblyRequiredColumn.Header.VisiblePosition = 8;
            possiblyRequiredColumn.Hidden = true;
            possiblyRequiredColumn.Width = 37;
            rotFradragColumn.Header.VisiblePosition = 11;
            rotFradragColumn.Width = 66;
            productDateCellAppearance.TextHAlignAsString = "Center";
            productDateColumn.CellAppearance = productDateCellAppearance;
            productDateColumn.Header.Caption = "Rotavdrag";
            productDateColumn.Header.VisiblePosition = 9;
            productDateColumn.Hidden = true;
            productDateColumn.Width = 65;
            salesItemBand.Columns.AddRange(new object[] {
            idColumn,
            quantityColumn,
            productCodeColumn,
            descriptionColumn,
            indexColumn,
            discountColumn,
            netTotalColumn,
            unitPriceNetColumn,
            unitPriceGrossColumn,
            grossTotalColumn,
            vatGroupColumn,
            unitCodeColumn,
            possiblyRequiredColumn,
            rotFradragColumn,
            productDateColumn});
            this.grid.DisplayLayout.BandsSerializer.Add(salesItemBand);
            this.grid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion5);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion6);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion7);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion8);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion9);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion10);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion11);
            this.grid.DisplayLayout.ColScrollRegions.Add(colScrollRegion12);
            this.grid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.grid.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.RowBordersOnly;
            this.grid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EnableDirtyDetection = false;
            this.grid.EnableDirtyDetectionForChildren = false;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(711, 326);
            this.grid.StyleSetName = "ItemsGrid";
            this.grid.TabIndex = 3;
            this.grid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.grid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grid_BeforeCellUpdate);
            // 
            // items
            // 
            idDataColumn.DataType = typeof(long);
            idDataColumn.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            idDataColumn.Tag = "ID";
            quantityDataColumn.DataType = typeof(decimal);
            quantityDataColumn.DefaultValue = new decimal(new int[] { 1, 0, 0, 0 });
            quantityDataColumn.Tag = "Quantity";
            productCodeDataColumn.Tag = "ProductCode";
            descriptionDataColumn.Tag = "Description";
            indexDataColumn.DataType = typeof(int);
            indexDataColumn.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            indexDataColumn.Tag = "Index";
            discountDataColumn.DataType = typeof(decimal);
            discountDataColumn.Tag = "DiscountPercent";
            netTotalDataColumn.DataType = typeof(decimal);
            netTotalDataColumn.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            netTotalDataColumn.Tag = "NetTotal";
            unitPriceNetDataColumn.DataType = typeof(decimal);
            unitPriceNetDataColumn.Tag = "UnitPriceNet";
            unitPriceGrossDataColumn.DataType = typeof(decimal);
            unitPriceGrossDataColumn.Tag = "UnitPriceGross";
            grossTotalDataColumn.DataType = typeof(decimal);
            grossTotalDataColumn.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            grossTotalDataColumn.Tag = "GrossTotal";
            vatGroupDataColumn.DataType = typeof(long);
            vatGroupDataColumn.Tag = "VatGroupId";
            unitCodeDataColumn.Tag = "UnitCode";
            possiblyRequiredDataColumn.DataType = typeof(bool);
            possiblyRequiredDataColumn.Tag = "System.Boolean:PossiblyRequired";
            rotFradragDataColumn.DataType = typeof(bool);
            rotFradragDataColumn.Tag = "RotFradragApplies";
            productDateDataColumn.DataType = typeof(System.DateTime);
            productDateDataColumn.Tag = "ProductDate";
            this.items.Band.Columns.AddRange(new object[] {
            idDataColumn,
            quantityDataColumn,
            productCodeDataColumn,
            descriptionDataColumn,
            indexDataColumn,
            discountDataColumn,
            netTotalDataColumn,
            unitPriceNetDataColumn,
            unitPriceGrossDataColumn,
            grossTotalDataColumn,
            vatGroupDataColumn,
            unitCodeDataColumn,
            possiblyRequiredDataColumn,
            rotFradragDataColumn,
            productDateDataColumn});
            this.items.Band.Key = "SalesItem";
            this.items.Grid = this.grid;
            this.items.IgnoreAutoEvents = false;
            this.items.SelectCommand = null;
            this.items.WinfraBand.DataSource = this.items;
            this.items.WinfraBand.Fields.Add("ID");
            this.items.WinfraBand.Fields.Add("Index");
            this.items.WinfraBand.Fields.Add("Quantity");
            this.items.WinfraBand.Fields.Add("ProductCode");
            this.items.WinfraBand.Fields.Add("Description");
            this.items.WinfraBand.Fields.Add("UnitCode");
            this.items.WinfraBand.Fields.Add("UnitPriceNet");
            this.items.WinfraBand.Fields.Add("UnitPriceGross");
            this.items.WinfraBand.Fields.Add("System.Boolean:PossiblyRequired");
            this.items.WinfraBand.Fields.Add("VatGroupId");
            this.items.WinfraBand.Fields.Add("DiscountPercent");
            this.items.WinfraBand.Fields.Add("NetTotal");
            this.items.WinfraBand.Fields.Add("GrossTotal");
            this.items.WinfraBand.Fields.Add("RotFradragApplies");
            this.items.WinfraBand.Fields.Add("ProductDate");
            this.items.WinfraBand.ObjectType = typeof(SalesItem);
            this.items.WinfraBand.ParentField = null;
            this.items.WinfraBand.UltraDataBand = this.items.Band;
            // 
            // SalesItemsControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Name = "SalesItemsControlBase";
            this.Size = new System.Drawing.Size(711, 361);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spellChecker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.items)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
