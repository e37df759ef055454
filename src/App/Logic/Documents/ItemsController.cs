/*
 * Item-grid controllers for document editing: they track the open document, reload product codes
 * and units when related data changes, and turn toolbar and product-list actions into item edits.
 * A static handler on EventService turns each committed change batch into static events. Each
 * controller instance subscribes to those events and unsubscribes through its Disposer.
 * LoadDocument must run before item actions, since AddItem and the item query depend on the
 * current document. The sales subclasses add ROT/RUT column visibility, VAT setup and currency
 * formatting, and hand the selected row to a calculation controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DataObjects.NET.ObjectModel;
using Alrato.Data;
using Alrato.Data.Services;
using Alrato.Ff.App.Logic.Controls;
using Alrato.Ff.App.Logic.Products;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.Ff.Utils;
using Alrato.Ff.Utils.Helpers;

namespace Alrato.Ff.App.Logic.Documents
{
    /// <summary>
    /// Base controller for an item grid with an add-product side list; subclasses narrow View to
    /// their own view interfaces.
    /// </summary>
    public abstract class ItemsController : ControlControllerBase
    {
        #region Events

        #region ProductChanged

        /// <summary>
        /// Static, so one change batch reaches every live controller; private, so only controllers
        /// built by this class subscribe.
        /// </summary>
        private static event EventHandler ProductChanged;

        #endregion

        #region UnitChanged

        private static event EventHandler UnitChanged;

        #endregion

        #region RotFradragChanged

        public static event EventHandler RotFradragChanged;

        #endregion

        #region RutFradragChanged

        public static event EventHandler RutFradragChanged;

        #endregion

        /// <summary>
        /// Hooks the change service once per process, before any instance exists, so every instance
        /// shares a single subscription.
        /// </summary>
        static ItemsController()
        {
            EventService.AfterChanges += EventService_OnAfterChanges;
        }

        private static void EventService_OnAfterChanges(BatchEventsArgs e)
        {
            // Subscriber presence is checked once per batch, and the loop is skipped entirely when
            // nothing listens.
            bool isProductChangedRegistered = !(ProductChanged == null);
            bool isUnitChangedRegistered = !(UnitChanged == null);
            bool isRotFradragRegistered = !(RotFradragChanged == null);
            bool isRutFradragRegistered = !(RutFradragChanged == null);

            if (!isProductChangedRegistered && !isUnitChangedRegistered && !isRotFradragRegistered && !isRutFradragRegistered)
                return;

            // The events fire once per matching change, not once per batch: a batch holding three
            // Product changes raises ProductChanged three times.
            foreach (ChangeEventArgs item in e.Events)
            {
                if (isProductChangedRegistered && item.DataObjectType.SourceType == typeof(Product))
                    ProductChanged(null, EventArgs.Empty);

                if (isUnitChangedRegistered && item.DataObjectType.SourceType == typeof(Unit))
                    UnitChanged(null, EventArgs.Empty);

                // The && chain stops before the cast unless IsAutoEvent is true, so only auto
                // events are cast to AutoChangeEventArgs and matched by property name.
                if (isRotFradragRegistered && item.DataObjectType.SourceType == typeof(CompanyProfile) && item.IsAutoEvent && ((AutoChangeEventArgs)item).Property == "ActivateRotFradrag")
                    RotFradragChanged(null, EventArgs.Empty);

                if (isRutFradragRegistered && item.DataObjectType.SourceType == typeof(CompanyProfile) && item.IsAutoEvent && ((AutoChangeEventArgs)item).Property == "ActivateRutFradrag")
                    RutFradragChanged(null, EventArgs.Empty);
            }
        }

        #endregion
        
        #region Constructors And Destructor

        protected ItemsController(IItemsView view)
            : base(view)
        {
            // A new controller starts with a quantity of 1 for products added from the side list.
            View.AddProductQuantity = 1;
            ProductChanged += OnProductChanged;
            UnitChanged += OnUnitChanged;
            // The static events hold references to these instance handlers, so the Disposer
            // removes them; without this a closed view's controller would keep receiving batches.
            Disposer.Register(delegate { ProductChanged -= OnProductChanged; });
            Disposer.Register(delegate { UnitChanged -= OnUnitChanged; });
        }

        #endregion

        #region Instance

        #region Properties

        public new IItemsView View
        {
            get { return (IItemsView)base.View; }
        }

        public ItemsDocument CurrentDocument
        {
            get { return currentDocument; }
        }

        #endregion

        #region Methods

        public override void OnLoad(EventArgs e)
        {
            View.ProductList.DoubleClickRow += ProductListOnDoubleClickRow;
            View.ProductList.ProductActivate += ProductListOnProductActivate;
            View.ProductList.KeyPressed += ProductListOnKeyPressed;
            base.OnLoad(e);
        }

        /// <summary>
        /// Ctrl+Up/Down changes the add quantity by 1 and Ctrl+Shift+Up/Down by 0.1; for example, 1
        /// becomes 1.1 after Ctrl+Shift+Up. If the quantity is null, the lifted decimal arithmetic
        /// leaves it null.
        /// </summary>
        private void ProductListOnKeyPressed(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.Up))
            {
                View.AddProductQuantity = View.AddProductQuantity + 1;
                return;
            }
            if (e.KeyData == (Keys.Control | Keys.Down))
            {
                View.AddProductQuantity = View.AddProductQuantity - 1;
                return;
            }
            if (e.KeyData == (Keys.Control | Keys.Shift | Keys.Up))
            {
                View.AddProductQuantity = View.AddProductQuantity + 0.1m;
                return;
            }
            if (e.KeyData == (Keys.Control | Keys.Shift | Keys.Down))
            {
                View.AddProductQuantity = View.AddProductQuantity - 0.1m;
            }
        }

        private void ProductListOnProductActivate(object sender, EventArgs args)
        {
            // The Add button follows the list selection, so it is disabled whenever no product is
            // selected.
            View.AddProductEnabled = View.ProductList.SelectedProduct != null;
        }

        private void ProductListOnDoubleClickRow(object sender, EventArgs args)
        {
            OnAddProduct();
        }

        private void OnUnitChanged(object sender, EventArgs e)
        {
            // The flag is passed by ref so the call can update it; OnVisibleChanged later reads
            // that flag to catch up on reloads that were not done.
            ReloadIfVisible(LoadUnits, ref unitsNeedsReload);
        }

        private void OnProductChanged(object sender, EventArgs e)
        {
            ReloadIfVisible(LoadProducts, ref productsNeedsReload);
        }

        protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
        {
            base.OnLoadCompanyProfile(companyProfile);
            // Both reloads run inside one ExecTransactionally call once the base has applied the
            // new profile.
            ExecTransactionally(delegate
            {
                ReloadIfVisible(LoadProducts, ref productsNeedsReload);
                ReloadIfVisible(LoadUnits, ref unitsNeedsReload);
            });
        }

        /// <summary>
        /// Reads the non-empty product codes of the current company straight from the database,
        /// sorted by code, and passes them to the view.
        /// </summary>
        private void LoadProducts()
        {
            IDbCommand command = Session.CreateRealCommand();
            DataObjects.NET.ObjectModel.Type productType = Session.Types[typeof(Product)];
            // Column and view names come from the DataObjects.NET type model rather than literals,
            // so the SQL follows the mapped schema.
            string productCodeColumn = productType.Fields["Code"].RelatedViewColumns[0].FullQuotedName;
            string productCompanyColumn = productType.Fields["CompanyProfile"].RelatedViewColumns[0].FullQuotedName;
            command.CommandText = "Select "
                + productCodeColumn + " From " + productType.RelatedView.FullQuotedName
                + " Where " + productCompanyColumn + " = " + Context.CompanyProfile.ID + " and " + productCodeColumn + " <> '' "
                + "Order By " + productCodeColumn;
            List<string> productCodes = new List<string>();
            // The raw command runs on the session's underlying connection, which is opened here if
            // it is not already open.
            if (Session.RealConnection.State != ConnectionState.Open)
            {
                Session.RealConnection.Open();
            }
            using (command)
            using (IDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    productCodes.Add((string) reader[0]);

            View.LoadProductCodes(productCodes);
        }

        private void LoadUnits()
        {
            View.LoadUnits(Context.CompanyProfile.Units);
        }

        /// <summary>
        /// Refreshes the products and units, if the control is flagged for reload. 
        /// </summary>
        public override void OnVisibleChanged(EventArgs e)
        {
            // Deferred loads run only when the control becomes visible; both flags are then
            // cleared whether or not a load ran.
            if (View.Visible)
            {
                if (productsNeedsReload)
                    LoadProducts();

                if (unitsNeedsReload)
                    LoadUnits();

                productsNeedsReload = false;
                unitsNeedsReload = false;
            }

            base.OnVisibleChanged(e);
        }

        public virtual void LoadDocument(ItemsDocument itemsDocument)
        {
            ItemsDocument oldDocument = currentDocument;
            // Lock state is applied before the same-document check, so reloading the current
            // document still refreshes it; a null document leaves the grid locked.
            View.SetLocked((itemsDocument != null) ? itemsDocument.IsLocked : true);

            if (oldDocument == itemsDocument)
                return;

            currentDocument = itemsDocument;

            if (currentDocument != null)
            {
                PriceList priceList;
                VatMode vatMode;
                // The company VAT zone is the default; only a sales document replaces it with its
                // own zone.
                VatZone vatZone = currentDocument.CompanyProfile.SalesDocumentOptions.VatZoneResolved;
                SalesDocument salesDocument = currentDocument as SalesDocument;
                // Price context order: a sales document's own price list and VAT mode, then the
                // customer's resolved options, then the company's.
                if (salesDocument != null)
                {
                    priceList = salesDocument.PriceList;
                    vatMode = salesDocument.VatMode;
                    vatZone = salesDocument.VatZone;
                }
                else if (currentDocument.Customer != null)
                {
                    priceList = currentDocument.Customer.SalesDocumentOptions.PriceListResolved;
                    vatMode = currentDocument.Customer.SalesDocumentOptions.VatModeResolved;
                }
                else
                {
                    priceList = currentDocument.CompanyProfile.SalesDocumentOptions.PriceListResolved;
                    vatMode = currentDocument.CompanyProfile.SalesDocumentOptions.VatModeResolved;
                }
                View.ProductList.SetPriceContext(priceList, vatMode, vatZone);
            }
            // Items are requeried on every real document change, including to null.
            LoadItems();
        }

        /// <summary>
        /// With no document the query uses ID 0. The text is not formatted here: the doubled braces
        /// and the trailing {0} placeholder go to SetSelectCommand as written.
        /// </summary>
        private void LoadItems()
        {
            View.SetSelectCommand("Select Item Where {{\"Document\"}} = "
                + (currentDocument != null ? currentDocument.ID : 0)
                + " {0}"
            );
        }

        /// <summary>
        /// Returns null when no document is loaded; otherwise the document appends the new item
        /// itself.
        /// </summary>
        public virtual Item AddItem()
        {
            return currentDocument != null ? currentDocument.AppendNewItem() : null;
        }

        public void OnToolClick(string key)
        {
            // Keys starting with "Action_" are all tracked under one "CustomAction" name; every
            // other key is tracked by its own name.
            if (!key.StartsWith("Action_"))
                TrackerbirdHelper.FeatureTrack("ItemsTool", key);
            else
                TrackerbirdHelper.FeatureTrack("ItemsTool", "CustomAction");

            // Toggling the add-product panel needs no selected row; focus moves to its search box
            // only when the panel opens.
            if (key == "AddProducts")
            {
                View.ShowAddProductList = !View.ShowAddProductList;
                if (View.ShowAddProductList)
                {
                    View.ProductList.FocusSearch();
                }

                return;
            }
            // All remaining actions work on the selected row and do nothing without one.
            Item selectedItem = View.SelectedItem;
            if (selectedItem == null)
                return;

            switch (key)
            {
                case "ChooseProduct":
                    IProductsView view;
                    // The product picker is modal: a double-click assigns the chosen product to
                    // the captured row and closes the window, then the grid reloads below.
                    IControlFormView window = ShellController.BootStrapper.CreateViewInWindow(out view);
                    view.Controller.DoubleClickRow += delegate
                    {
                        selectedItem.Product = view.SelectedProduct;
                        window.Close();
                    };
                    window.ShowDialog(View);
                    break;

                case "InsertAbove":
                    // The new item takes the selected row's index, so it appears above it and
                    // becomes the row reselected after the reload.
                    selectedItem = selectedItem.Document.InsertNewItem(selectedItem.Index);
                    break;

                case "MoveDown":
                    selectedItem.MoveDown();
                    break;

                case "MoveUp":
                    selectedItem.MoveUp();
                    break;

                case "Delete":
                    // Delete returns at once, skipping the reload and reselection done for the
                    // other keys.
                    selectedItem.Remove();
                    return;

                case "Duplicate":
                    // The copy goes into the same document and becomes the selection.
                    selectedItem = selectedItem.CopyTo(selectedItem.Document, false);
                    break;
                case "SaveAsProduct":
                    ShellController.GotoProduct(selectedItem.CreateProduct());
                    break;
            }
            // Unrecognised keys also fall through to here and reload the grid while keeping the
            // current row.
            LoadItems();
            View.SelectedItem = selectedItem;
        }

        public virtual void OnItemSelected()
        {
            UpdateToolbars();
        }

        protected internal virtual void UpdateToolbars()
        {
            // Item toolbars are enabled only while the grid has focus and a row is selected.
            View.SetItemToolbarsEnabled(gridHasFocus && View.SelectedItem != null);
        }

        /// <summary>
        /// Appends the product selected in the side list with the chosen quantity, or 1 if none is
        /// set, then selects the new row.
        /// </summary>
        public void OnAddProduct()
        {
            var product = View.ProductList.SelectedProduct;
            if (product != null)
            {
                Item item = AddItem();
                item.Product = product;
                item.Quantity = View.AddProductQuantity ?? 1;
                View.SelectedItem = item;
            }
        }

        public void OnGridHasFocusChanged(bool hasFocus)
        {
            gridHasFocus = hasFocus;
            UpdateToolbars();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Set only by LoadDocument; AddItem and LoadItems read it.
        /// </summary>
        private ItemsDocument currentDocument;
        /// <summary>
        /// Set when a reload was not done immediately; cleared when the control is shown.
        /// </summary>
        private bool productsNeedsReload;
        private bool unitsNeedsReload;
        /// <summary>
        /// Kept by OnGridHasFocusChanged so UpdateToolbars can use it without asking the view.
        /// </summary>
        private bool gridHasFocus;

        #endregion
        #endregion
    }

    /// <summary>
    /// Sales variant: shows or hides the ROT/RUT columns as the company profile changes and sets
    /// VAT and currency formats for each document.
    /// </summary>
    public class SalesItemsController : ItemsController
    {
        #region Constructors And Destructor

        public SalesItemsController(ISalesItemsView view)
            : base(view)
        {
            RotFradragChanged += OnRotFradragChanged;
            Disposer.Register(delegate { RotFradragChanged -= OnRotFradragChanged; });
            RutFradragChanged += OnRutFradragChanged;
            Disposer.Register(delegate { RutFradragChanged -= OnRutFradragChanged; });
        }

        #endregion
        
        #region Instance
        #region Properties

        public new ISalesItemsView View
        {
            get { return (ISalesItemsView) base.View; }
        }

        #endregion

        #region Methods

        void OnRotFradragChanged(object sender, EventArgs e)
        {
            // For a locked document, only a stored percentage decides whether the column shows.
            // For an editable one: with RUT active, ROT visibility is left unchanged, and the RUT
            // column is forced on only when ROT is inactive; with RUT inactive, ROT follows its
            // own setting.
            if (View.SelectedItem == null)
                return;

            if (View.SelectedItem.Document.IsLocked)
            { // Document is locked, so just check if there is a part on the selected document
                View.ShowRotFradrag = (View.SelectedItem.Document as SalesDocument).RotFradragPercentage != null;
                return;
            }
            // In case the document is still editable
            if (Context.CompanyProfile.ActivateRutFradrag)
            { // RUT can show ROT so check if we don't have to hide it
                if (Context.CompanyProfile.ActivateRotFradrag)
                    return;

                //Don't hide RUT since we need it for RUT, but ROT will not show!
                View.ShowRutFradrag = true;
                return;
            }
            View.ShowRotFradrag = Context.CompanyProfile.ActivateRotFradrag;
        }

        void OnRutFradragChanged(object sender, EventArgs e)
        {
            // Mirror of the ROT handler: with ROT active and RUT inactive, the ROT column stays on
            // and RUT visibility is left unchanged.
            if (View.SelectedItem == null)
                return;

            if (View.SelectedItem.Document.IsLocked)
            { // Document is locked, so just check if there is a part on the selected document
                View.ShowRutFradrag = (View.SelectedItem.Document as SalesDocument).RutFradragPercentage != null;
                return;
            }
            // In case the document is still editable
            if (Context.CompanyProfile.ActivateRotFradrag)
            { // ROT can show RUT so check if we don't have to hide it
                if (Context.CompanyProfile.ActivateRutFradrag)
                    return;

                //Don't hide ROT since we need it for ROT, but RUT will not show!
                View.ShowRotFradrag = true;
                return;
            }
            View.ShowRutFradrag = Context.CompanyProfile.ActivateRutFradrag;
        }

        /// <summary>
        /// Replaces the base behaviour: the selected row goes to the calculation controller, if one
        /// has been set, and UpdateToolbars is not called.
        /// </summary>
        public override void OnItemSelected()
        {
            if (salesItemCalculationController != null)
                salesItemCalculationController.LoadSalesItem((SalesItem) View.SelectedItem);
        }

        public void SetSalesItemCalculationController(SalesItemCalculationController controller)
        {
            salesItemCalculationController = controller;
        }

        #endregion

        /// <summary>
        /// Sets the ROT/RUT visibility from the company profile
        /// </summary>
        protected override void OnLoadCompanyProfile(CompanyProfile companyProfile)
        {
            // Visibility is set from the profile flags before the base reloads products and units.
            View.ShowRotFradrag = companyProfile.ActivateRotFradrag;
            View.ShowRutFradrag = companyProfile.ActivateRutFradrag;
            base.OnLoadCompanyProfile(companyProfile);
        }

        /// <summary>
        /// Loads the specified document and sets its VAT mode, VAT groups and currency format
        /// </summary>
        public override void LoadDocument(ItemsDocument itemsDocument)
        {
            // The base runs first so the current document, lock state and item query are in place
            // before the sales-specific setup.
            base.LoadDocument(itemsDocument);
            SalesDocument salesDocument = (SalesDocument) itemsDocument;
            // Without a document the grid falls back to net VAT mode.
            View.SetVatMode(salesDocument != null ? salesDocument.VatMode : VatMode.Net);
            if (salesDocument != null)
            {
                if(salesDocument is CreditNote)
                { //Get current amounts of the CreditNote during this session, rather then the schema
                    // For example, a credit note with a ROT amount of 0 and a RUT amount of 250
                    // shows only the RUT column.
                    View.ShowRotFradrag = salesDocument.RotFradragAmount > 0;
                    View.ShowRutFradrag = salesDocument.RutFradragAmount > 0;
                }
                VatZone vatZone = salesDocument.VatZone;
                if (vatZone == null)
                { // the customer's country doesn't match any vatzone.
                    // The warning and cancellation happen once: a document already cancelled loads
                    // without them and gets no VAT groups.
                    if (salesDocument.Status != DocumentStatus.Cancelled)
                    {
                        MessageBox.Show(string.Format(Strings.DisableDocumentDueToInvalidVatZone, salesDocument.VoucherType, salesDocument.Number, salesDocument.CompanyProfile.Country.TaxName), Strings.DisableDocumentDueToInvalidVatZoneCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        salesDocument.SetStatus(DocumentStatus.Cancelled);
                    }
                }
                else
                    View.LoadVatGroups(Context.CompanyProfile.Country.VatGroups, vatZone, itemsDocument.Date);

                Currency currency = salesDocument.Currency;
                View.SetCurrencyFormat(currency.FormatString, currency.EditMask, currency.EditMaskDetailed);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Optional; set through SetSalesItemCalculationController and used only by OnItemSelected.
        /// </summary>
        private SalesItemCalculationController salesItemCalculationController;

        #endregion
    }

    /// <summary>
    /// Adds no behaviour of its own; it only types View as the credit-note view.
    /// </summary>
    public class CreditNoteItemsController : SalesItemsController
    {
        #region Constructors And Destructor

        public CreditNoteItemsController(ICreditNoteItemsView view)
            : base(view)
        {
        }

        #endregion

        #region Instance

        #region Properties

        public new ICreditNoteItemsView View
        {
            get { return (ICreditNoteItemsView) base.View; }
        }

        #endregion

        #endregion
    }
}
