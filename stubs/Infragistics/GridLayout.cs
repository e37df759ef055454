// Stand-in for Infragistics.Win.UltraWinGrid layout objects (bands, columns, headers, override, enums, rows and
// cells), written from the program's own calls. The grid control itself is in Grid.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Holds the structure and settings of a grid: a layout owns bands, each band owns columns, and
    /// each column owns a header. Rows and cells are created on demand from the grid's data.
    /// Setters on the layout, band, column and header pass changes upward through Changed. A column
    /// or header caption or appearance change reaches the grid's ColumnChanged, and other changes
    /// reach LayoutChanged. An object not yet attached to a grid passes nothing on.
    /// </summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, FixedAddRowOnTop, FixedAddRowOnBottom }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    public enum ColumnStyle { Default, Edit, CheckBox, DropDown, DropDownList, DropDownValidate, FormattedText }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum RowSizing { Default, Fixed, Free, AutoFixed, AutoFree }
    public enum RowSizingArea { Default, RowSelectorsOnly, RowBordersOnly, EntireRow }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum SelectType { Default, None, Single, Extended }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum UpdateMode { OnRowChangeOrLostFocus, OnCellChange, OnRowChange, OnCellChangeOrLostFocus, OnUpdate }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }

    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    /// <summary>Raised before an edited value is written to the data source; Cancel keeps the old value.</summary>
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; }
        public object NewValue { get; }
    }

    /// <summary>Settings of the whole grid (or of an UltraCombo's drop-down).</summary>
    public class UltraGridLayout
    {
        internal UltraGrid Grid;
        public UltraGridLayout() { Bands = new BandsCollection(this); }
        public BandsCollection Bands { get; }
        /// <summary>The designer adds bands through this; it is the Bands collection.</summary>
        public BandsCollection BandsSerializer { get { return Bands; } }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ColScrollRegionsCollection ColScrollRegions { get; } = new ColScrollRegionsCollection();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public AutoFitStyle AutoFitStyle { get; set; }
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        internal void Changed() { Grid?.LayoutChanged(); }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        readonly UltraGridLayout layout;
        readonly List<UltraGridBand> items = new List<UltraGridBand>();
        UltraGridBand implicitBand;
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public int Count { get { return items.Count; } }
        /// <summary>Band 0 is created empty when nothing added one yet.</summary>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && items.Count == 0) { implicitBand = new UltraGridBand("", -1) { Layout = layout }; items.Add(implicitBand); }
                return items[index];
            }
        }
        /// <summary>Adds a band; it replaces band 0 when that was made implicitly and is still empty.</summary>
        public UltraGridBand Add(UltraGridBand band)
        {
            if (items.Count == 1 && items[0] == implicitBand && implicitBand.Columns.Count == 0) items.Clear();
            implicitBand = null;
            band.Layout = layout;
            items.Add(band);
            layout.Changed();
            return band;
        }
        public IEnumerator<UltraGridBand> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class UltraGridBand
    {
        internal UltraGridLayout Layout;
        bool colHeadersVisible = true;
        /// <summary>
        /// The parentIndex argument is ignored in this stub, so no band has a parent. In
        /// UltraWinGrid it names the parent band, with -1 for the root band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); }
        public string Key { get; }
        public ColumnsCollection Columns { get; }
        public bool ColHeadersVisible { get { return colHeadersVisible; } set { colHeadersVisible = value; Changed(); } }
        internal void Changed() { Layout?.Changed(); }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band;
        readonly List<UltraGridColumn> items = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        public int Count { get { return items.Count; } }
        public UltraGridColumn this[int index] { get { return items[index]; } }
        public UltraGridColumn this[string key]
        {
            get { return items.Find(c => c.Key == key) ?? throw new ArgumentException("No column with key '" + key + "'."); }
        }
        public bool Exists(string key) { return items.Exists(c => c.Key == key); }
        public int IndexOf(UltraGridColumn column) { return items.IndexOf(column); }
        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn c in columns) { c.Band = band; items.Add(c); }
            band.Changed();
        }
        internal void AddQuiet(UltraGridColumn c) { c.Band = band; items.Add(c); }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The header of a column.</summary>
    public class UltraGridColumnHeader
    {
        readonly UltraGridColumn column;
        string caption; int visiblePosition; Appearance appearance;
        internal UltraGridColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption { get { return caption ?? column.Key; } set { caption = value; column.Changed(); } }
        public int VisiblePosition { get { return visiblePosition; } set { visiblePosition = value; column.Band?.Changed(); } }
        public Appearance Appearance { get { return appearance; } set { appearance = value; column.Changed(); } }
    }

    public class UltraGridColumn
    {
        bool hidden; int width = 100; Activation cellActivation; Appearance cellAppearance; string format, maskInput;
        DefaultableBoolean cellMultiLine; ColumnStyle style; FormattedLinkEditor editor;

        public UltraGridColumn(string key) { Key = key; Header = new UltraGridColumnHeader(this); }
        /// <summary>
        /// Only the sort indicator is kept here. The group-by index, value list, sort index and
        /// group-by flag are dropped, whereas UltraWinGrid applies them to the new column.
        /// </summary>
        public UltraGridColumn(string key, int groupByIndex, object valueList, int sortIndex, SortIndicator sortIndicator, bool isGroupBy)
            : this(key) { SortIndicator = sortIndicator; }

        public string Key { get; }
        public UltraGridBand Band { get; internal set; }
        public UltraGridColumnHeader Header { get; }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public Activation CellActivation { get { return cellActivation; } set { cellActivation = value; Changed(); } }
        public Appearance CellAppearance { get { return cellAppearance; } set { cellAppearance = value; Changed(); } }
        public DefaultableBoolean CellMultiLine { get { return cellMultiLine; } set { cellMultiLine = value; Changed(); } }
        /// <summary>A .NET format string for display.</summary>
        public string Format { get { return format; } set { format = value; Changed(); } }
        /// <summary>Shows each cell value as the display text of its value-list item, and takes a typed text back; a DropDown or DropDownValidate column's editor lists the texts.</summary>
        public ValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
        ValueList valueList;
        /// <summary>Input mask (n = digit, {LOC} = culture separators); an edited number that does not fit it is refused; without a Format it also sets the display format.</summary>
        public string MaskInput { get { return maskInput; } set { maskInput = value; Changed(); } }
        public ColumnStyle Style { get { return style; } set { style = value; Changed(); } }
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; } = '_';
        /// <summary>An edited number outside MinValue..MaxValue is refused.</summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public Infragistics.Win.UltraWinSpellChecker.UltraSpellChecker SpellChecker { get; set; }

        /// <summary>The cell editor; a FormattedLinkEditor for FormattedText columns, otherwise null.</summary>
        public object Editor
        {
            get { return style == ColumnStyle.FormattedText ? (editor ?? (editor = new FormattedLinkEditor())) : null; }
        }

        internal void Changed() { Band?.Layout?.Grid?.ColumnChanged(this); }
    }

    public class UltraGridOverride
    {
        Appearance templateAddRowAppearance;
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public RowSizing RowSizing { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance
        {
            get { return templateAddRowAppearance ?? (templateAddRowAppearance = new Appearance()); }
            set { templateAddRowAppearance = value; }
        }
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class ColScrollRegion
    {
        public ColScrollRegion(int extent) { Extent = extent; }
        public int Extent { get; }
    }

    public class ColScrollRegionsCollection : List<ColScrollRegion> { }

    /// <summary>A grid row. Data rows have the index of their list item; the template add-row has Index == Rows.Count.</summary>
    public class UltraGridRow
    {
        internal readonly UltraGrid Grid;
        readonly int index;
        internal UltraGridRow(UltraGrid grid, int index, bool isTemplate) { Grid = grid; this.index = index; IsTemplateAddRow = isTemplate; }
        public int Index { get { return IsTemplateAddRow ? Grid.DataRowCount : index; } }
        public bool IsTemplateAddRow { get; }
        /// <summary>
        /// This is always band 0 in this stub, whereas UltraWinGrid gives the band the row belongs
        /// to, which differs for child rows.
        /// </summary>
        public UltraGridBand Band { get { return Grid.DisplayLayout.Bands[0]; } }
        /// <summary>The data source's list item of this row (null for the template add-row).</summary>
        public object ListObject { get { return IsTemplateAddRow ? null : Grid.GetListObject(Index); } }
        public CellsCollection Cells { get { return new CellsCollection(this); } }
        public override bool Equals(object obj) { var r = obj as UltraGridRow; return r != null && r.Grid == Grid && r.IsTemplateAddRow == IsTemplateAddRow && (IsTemplateAddRow || r.index == index); }
        public override int GetHashCode() { return IsTemplateAddRow ? -1 : index; }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        /// <summary>The number of data rows (the template add-row is not counted).</summary>
        public int Count { get { return grid.DataRowCount; } }
        public UltraGridRow this[int index]
        {
            get { if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(index)); return new UltraGridRow(grid, index, false); }
        }
        public IEnumerator<UltraGridRow> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The cells of a row, by column index (band column order) or key.</summary>
    public class CellsCollection
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public int Count { get { return row.Band.Columns.Count; } }
        public UltraGridCell this[int index] { get { return new UltraGridCell(row, row.Band.Columns[index]); } }
        public UltraGridCell this[string key] { get { return new UltraGridCell(row, row.Band.Columns[key]); } }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        /// <summary>
        /// Value is read-only in this stub, while UltraWinGrid's cell Value can also be set to
        /// change the row's data.
        /// </summary>
        public object Value { get { return Row.Grid.GetCellValue(Row, Column); } }
        /// <summary>Makes this cell the active cell and its row the active row.</summary>
        public bool Activate() { return Row.Grid.ActivateCell(Row, Column); }
    }
}

namespace Infragistics.Win
{
    /// <summary>Pairs of stored value and display text for a column.</summary>
    public class ValueList
    {
        public System.Collections.Generic.Dictionary<object, string> ValueListItems { get; } = new System.Collections.Generic.Dictionary<object, string>();
    }
}
