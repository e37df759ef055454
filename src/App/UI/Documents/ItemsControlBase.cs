using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alrato.Ff.App.Logic;
using Alrato.Ff.App.Logic.Controls;
using Alrato.Ff.App.Logic.Documents;
using Alrato.Ff.Core.Entities;
using Alrato.Ff.Localization;
using Alrato.WinForms.Data;
using Alrato.WinForms.Editors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Alrato.Ff.App.UI.Documents
{
	/// <summary>
	/// The item lines of a document: a toolbar of line tools above the grid, and beside it (when shown) the list
	/// of products to add with the quantity to add. A subclass supplies the grid and its data source.
	/// </summary>
	public abstract class ItemsControlBase : ControlBase, IItemsView
	{
		private static readonly string[] ItemToolKeys = { "ChooseProduct", "InsertAbove", "MoveUp", "MoveDown", "Delete", "Duplicate", "SaveAsProduct" };

		protected SplitContainer splitContainer1;
		protected UltraToolbarsManager utm;
		private readonly IContainer itemsComponents = new Container();
		private readonly ProductListControl productList = new ProductListControl();
		private readonly WinfraNumericEditor quantity = new WinfraNumericEditor();
		private readonly Button addButton = new Button();
		private bool locked;

		protected ItemsControlBase()
		{
			splitContainer1 = new SplitContainer();
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Panel1Collapsed = true;

			Panel addPanel = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			Label quantityLabel = new Label { Text = Dialogs.GridQuantity + ":", AutoSize = true, Location = new Point(3, 7) };
			quantity.Name = "quantity";
			quantity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			quantity.FormatString = "#,##0.####";
			quantity.Nullable = true;
			quantity.Location = new Point(80, 4);
			quantity.Width = 60;
			addButton.Name = "addProduct";
			addButton.Text = Dialogs.AddProduct;
			addButton.Location = new Point(146, 2);
			addButton.AutoSize = true;
			addButton.Enabled = false;
			addPanel.Controls.Add(quantityLabel);
			addPanel.Controls.Add(quantity);
			addPanel.Controls.Add(addButton);
			productList.Name = "productList";
			productList.Dock = DockStyle.Fill;
			splitContainer1.Panel1.Controls.Add(productList);
			splitContainer1.Panel1.Controls.Add(addPanel);

			utm = new UltraToolbarsManager(itemsComponents);
			utm.DockWithinContainer = this;
			utm.LockToolbars = true;
			UltraToolbarsDockArea toolbarArea = new UltraToolbarsDockArea();
			toolbarArea.Name = "itemsToolbarArea";
			toolbarArea.DockedPosition = DockedPosition.Top;
			toolbarArea.ToolbarsManager = utm;
			UltraToolbar toolbar = new UltraToolbar("Items");
			utm.Toolbars.Add(toolbar);
			AddItemTool(toolbar, "AddProducts", Dialogs.ToolbarAddProducts);
			AddItemTool(toolbar, "ChooseProduct", Dialogs.ToolbarChooseProduct);
			AddItemTool(toolbar, "InsertAbove", Dialogs.ToolbarInsertAbove);
			AddItemTool(toolbar, "MoveUp", Dialogs.ToolbarMoveUp);
			AddItemTool(toolbar, "MoveDown", Dialogs.ToolbarMoveDown);
			AddItemTool(toolbar, "Delete", Dialogs.ToolbarDelete);
			AddItemTool(toolbar, "Duplicate", Dialogs.ToolbarDuplicate);
			AddItemTool(toolbar, "SaveAsProduct", Dialogs.ToolbarSaveAsProduct);
			utm.ToolClick += utm_ToolClick;
			SetItemToolbarsEnabled(false);

			Controls.Add(splitContainer1);
			Controls.Add(toolbarArea);
		}

		protected abstract DataGrid Grid { get; }

		protected abstract WinfraDataSource ItemsDataSource { get; }

		private ItemsController ItemsController
		{
			get { return (ItemsController)Controller; }
		}

		private void AddItemTool(UltraToolbar toolbar, string key, string caption)
		{
			ButtonTool tool = AddTool(toolbar.Tools, key, caption, null);
			utm.Tools.Add(tool);
			toolbar.Tools.Add(tool);
		}

		protected override void OnLoad(EventArgs e)
		{
			Grid.AfterRowActivate += delegate { OnItemSelected(); };
			// Reloaded or removed lines change the active row without activating one.
			ItemsDataSource.ListChanged += delegate(object sender, ListChangedEventArgs args)
			{
				if (args.ListChangedType == ListChangedType.Reset || args.ListChangedType == ListChangedType.ItemDeleted)
					OnItemSelected();
			};
			// A click into the grid focuses it before it activates the clicked row; the focus is reported once
			// the row is active, so that the line tools see the selected line.
			Grid.Enter += delegate { BeginInvoke(new MethodInvoker(delegate { ItemsController.OnGridHasFocusChanged(Grid.ContainsFocus); })); };
			Grid.Leave += delegate { ItemsController.OnGridHasFocusChanged(false); };
			ItemsDataSource.CreateDataObject += delegate(object sender, CreateDataObjectArgs args)
			{
				args.DataObject = locked ? null : ItemsController.AddItem();
			};
			addButton.Click += delegate { ItemsController.OnAddProduct(); };
			base.OnLoad(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				itemsComponents.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>Passes the active line on, and enables the line tools while one is selected.</summary>
		private void OnItemSelected()
		{
			ItemsController.OnItemSelected();
			ItemsController.UpdateToolbars();
		}

		private void utm_ToolClick(object sender, ToolClickEventArgs e)
		{
			ItemsController.OnToolClick(e.Tool.Key);
		}

		#region IItemsView

		public decimal? AddProductQuantity
		{
			get { return (decimal?)quantity.Value; }
			set { quantity.Value = value; }
		}

		public bool AddProductEnabled
		{
			set { addButton.Enabled = value && !locked; }
		}

		public IProductListView ProductList
		{
			get { return productList; }
		}

		public bool ShowAddProductList
		{
			get { return !splitContainer1.Panel1Collapsed; }
			set { splitContainer1.Panel1Collapsed = !value; }
		}

		/// <summary>The line of the active row; setting one reloads the lines first when it is not among them.</summary>
		public Item SelectedItem
		{
			get
			{
				UltraGridRow row = Grid.ActiveRow;
				if (row == null || row.IsTemplateAddRow || row.Index >= ItemsDataSource.DataObjects.Count)
					return null;
				return ItemsDataSource.DataObjects[row.Index] as Item;
			}
			set
			{
				if (value == null)
					return;
				if (!ItemsDataSource.DataObjects.Contains(value))
					ItemsDataSource.SelectCommand = ItemsDataSource.SelectCommand;
				int index = ItemsDataSource.DataObjects.IndexOf(value);
				if (index >= 0)
					Grid.Rows[index].Cells[0].Activate();
			}
		}

		/// <summary>The product codes the code column offers; the product list reads the products again.</summary>
		public void LoadProductCodes(List<string> codes)
		{
			ProductCodes = codes;
			SetValueList("ProductCode", codes.Distinct().ToDictionary(code => (object)code, code => code));
			productList.Reload();
		}

		/// <summary>The unit codes the unit column offers.</summary>
		public void LoadUnits(IEnumerable<Unit> units)
		{
			UnitCodes = units.Select(u => u.Code).ToList();
			SetValueList("UnitCode", UnitCodes.Where(code => !string.IsNullOrEmpty(code)).Distinct().ToDictionary(code => (object)code, code => code));
		}

		public void LoadVatGroups(IEnumerable<VatGroup> vatGroups, VatZone vatZone, DateTime date)
		{
			VatGroups = vatGroups.ToList();
			SetValueList("VatGroupId", VatGroups.ToDictionary(vatGroup => (object)vatGroup.ID, vatGroup => vatGroup.Name));
		}

		/// <summary>Gives the column, where the grid has it, the values (and their texts) that its drop-down lists.</summary>
		private void SetValueList(string key, Dictionary<object, string> items)
		{
			if (!Grid.DisplayLayout.Bands[0].Columns.Exists(key))
				return;
			Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
			foreach (KeyValuePair<object, string> item in items)
				list.ValueListItems[item.Key] = item.Value;
			Grid.DisplayLayout.Bands[0].Columns[key].ValueList = list;
		}

		public void SetLocked(bool locked)
		{
			this.locked = locked;
			utm.Enabled = !locked;
			foreach (UltraGridColumn column in Grid.DisplayLayout.Bands[0].Columns)
				column.CellActivation = locked ? Activation.NoEdit : Activation.AllowEdit;
			addButton.Enabled = !locked && productList.SelectedProduct != null;
		}

		/// <summary>Loads the lines of the query, in their order.</summary>
		public void SetSelectCommand(string query)
		{
			ItemsDataSource.SelectCommand = string.Format(query, "Order By {Index}");
		}

		/// <summary>Enables the tools that work on the selected line.</summary>
		public void SetItemToolbarsEnabled(bool enabled)
		{
			foreach (string key in ItemToolKeys)
				utm.Tools[key].SharedProps.Enabled = enabled;
		}

		#endregion

		/// <summary>The codes of the company's products, as loaded last.</summary>
		internal List<string> ProductCodes { get; private set; }

		/// <summary>The codes of the company's units, as loaded last.</summary>
		protected List<string> UnitCodes { get; private set; }

		/// <summary>The VAT groups of the company's country, as loaded last.</summary>
		protected List<VatGroup> VatGroups { get; private set; }
	}
}
