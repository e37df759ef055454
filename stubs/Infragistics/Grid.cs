// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid and UltraCombo, written on System.Windows.Forms
// (DataGridView in virtual mode, ComboBox) from the program's own calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A grid showing the rows of its DataSource (an IList, IBindingList or IListSource; item properties come from
    /// ITypedList or the items' own properties). Columns are the band-0 columns of DisplayLayout in Header.VisiblePosition
    /// order (which Tab follows), matched to item properties by Key; a column's width is set again only when the layout's
    /// width changed, so that other changes keep the filled widths. With AllowAddNew TemplateOnBottom or
    /// FixedAddRowOnTop it shows an add-row; its values are collected and, when the user leaves the row, presses Enter
    /// in it or leaves the grid, a new item is made with IBindingList.AddNew() and the values are written to it.
    /// </summary>
    public class UltraGrid : UserControl, ISupportInitialize
    {
        readonly GridView view;
        readonly Dictionary<string, object> template = new Dictionary<string, object>();
        object dataSource;
        IList list;
        PropertyDescriptorCollection props;
        UltraGridRow activeRow;
        IUIElementDrawFilter drawFilter;
        bool initializing, templateDirty, committing;
        int suppress;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout { Grid = this };
            Rows = new RowsCollection(this);
            view = new GridView(this)
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false,
                RowHeadersWidth = 22, BackgroundColor = SystemColors.Window,
            };
            view.CellValueNeeded += OnCellValueNeeded;
            view.CellValuePushed += OnCellValuePushed;
            view.CellFormatting += OnCellFormatting;
            view.CellPainting += OnCellPainting;
            view.CurrentCellChanged += OnViewCurrentCellChanged;
            view.CellContentClick += OnCellContentClick;
            view.DataError += (s, e) => { e.ThrowException = false; e.Cancel = true; };
            Controls.Add(view);
        }

        /// <summary>The DataGridView that shows the rows.</summary>
        protected DataGridView View { get { return view; } }

        public UltraGridLayout DisplayLayout { get; }
        public RowsCollection Rows { get; }
        /// <summary>
        /// Only stored: edited values are written to the item at once in Update, whatever this
        /// holds, unlike Infragistics' UltraGrid, where UpdateMode decides when changes reach the
        /// data source.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }
        /// <summary>
        /// Only stored and never read here, unlike Infragistics, where a style set name picks a
        /// style from the loaded application style library.
        /// </summary>
        public string StyleSetName { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Rebind(); }
        }

        public IUIElementDrawFilter DrawFilter
        {
            get { return drawFilter; }
            set { drawFilter = value; view.Invalidate(); }
        }

        /// <summary>The active row: a data row, the template add-row (Index == Rows.Count), or null.</summary>
        public UltraGridRow ActiveRow { get { return activeRow; } }

        public event EventHandler AfterRowActivate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;

        protected virtual void OnAfterRowActivate(EventArgs e) { AfterRowActivate?.Invoke(this, e); }
        protected virtual void OnBeforeCellUpdate(BeforeCellUpdateEventArgs e) { BeforeCellUpdate?.Invoke(this, e); }

        public virtual void BeginInit() { initializing = true; }
        public virtual void EndInit() { initializing = false; Rebind(); }

        // ---- binding ----

        internal int DataRowCount { get { return list == null ? 0 : list.Count; } }
        internal object GetListObject(int index) { return list[index]; }

        AllowAddNew AddNewMode { get { return DisplayLayout.Override.AllowAddNew; } }
        bool HasTemplate { get { return list != null && (TemplateOnTop || AddNewMode == AllowAddNew.TemplateOnBottom || AddNewMode == AllowAddNew.FixedAddRowOnBottom); } }
        bool TemplateOnTop { get { return AddNewMode == AllowAddNew.FixedAddRowOnTop || AddNewMode == AllowAddNew.TemplateOnTop; } }
        int ViewRowCount { get { return DataRowCount + (HasTemplate ? 1 : 0); } }

        UltraGridRow ViewToRow(int viewIndex)
        {
            if (HasTemplate && viewIndex == (TemplateOnTop ? 0 : DataRowCount)) return new UltraGridRow(this, -1, true);
            return new UltraGridRow(this, TemplateOnTop && HasTemplate ? viewIndex - 1 : viewIndex, false);
        }

        int RowToView(UltraGridRow row)
        {
            if (row.IsTemplateAddRow) return HasTemplate ? (TemplateOnTop ? 0 : DataRowCount) : -1;
            return TemplateOnTop && HasTemplate ? row.Index + 1 : row.Index;
        }

        UltraGridColumn ColumnAt(int viewColumn) { return (UltraGridColumn)view.Columns[viewColumn].Tag; }
        PropertyDescriptor Property(UltraGridColumn column) { return props?.Find(column.Key, false); }

        void Rebind()
        {
            if (initializing) return;
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            list = dataSource as IList ?? (dataSource as IListSource)?.GetList()
                ?? (dataSource is IEnumerable e ? new ArrayList(e.Cast<object>().ToArray()) : null);
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
            ReadProperties();
            BuildColumns();
            ResetRows();
        }

        void ReadProperties()
        {
            props = null;
            if (list is ITypedList typed) props = typed.GetItemProperties(null);
            else if (list != null && list.Count > 0 && list[0] != null) props = TypeDescriptor.GetProperties(list[0]);
            else if (list != null)
            {
                var item = list.GetType().GetProperties().FirstOrDefault(p => p.GetIndexParameters().Length == 1 && p.PropertyType != typeof(object));
                if (item != null) props = TypeDescriptor.GetProperties(item.PropertyType);
            }
            var band = DisplayLayout.Bands[0];
            if (band.Columns.Count == 0 && props != null)
                foreach (PropertyDescriptor p in props) band.Columns.AddQuiet(new UltraGridColumn(p.Name));
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (committing && e.ListChangedType == ListChangedType.ItemAdded) return;
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    if (props == null || props.Count == 0) { ReadProperties(); BuildColumns(); }
                    ResetRows();
                    break;
                case ListChangedType.ItemChanged:
                    if (e.NewIndex >= 0 && e.NewIndex < DataRowCount && RowToView(new UltraGridRow(this, e.NewIndex, false)) < view.RowCount) view.InvalidateRow(RowToView(new UltraGridRow(this, e.NewIndex, false)));
                    else view.Invalidate();
                    break;
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged: ReadProperties(); BuildColumns(); ResetRows(); break;
                default: SyncRowCount(); break;
            }
        }

        internal void LayoutChanged() { if (!initializing) Rebind(); }

        internal void ColumnChanged(UltraGridColumn column)
        {
            // Only band 0 is shown, so changes to columns of other bands are ignored here, unlike
            // Infragistics' UltraGrid, which also shows the rows of child bands as a hierarchy.
            if (initializing || column.Band != DisplayLayout.Bands[0]) return;
            var dc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (dc == null) return;
            suppress++;
            try { ApplyColumn(column, dc); }
            finally { suppress--; }
            view.Invalidate();
        }

        void BuildColumns()
        {
            suppress++;
            try
            {
                view.RowCount = 0;
                view.Columns.Clear();
                var band = DisplayLayout.Bands[0];
                foreach (var column in band.Columns.OrderBy(c => c.Header.VisiblePosition))
                {
                    var type = Property(column)?.PropertyType;
                    type = type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
                    // Bool properties get check boxes and every other type gets a plain text cell,
                    // unlike Infragistics' grid, which picks an editor by data type, such as a
                    // calendar drop-down for DateTime.
                    DataGridViewColumn dc = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn { CellTemplate = new GridCell() };
                    dc.Name = column.Key;
                    dc.Tag = column;
                    dc.ValueType = type == typeof(bool) ? type : typeof(string);
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    view.Columns.Add(dc);
                    ApplyColumn(column, dc);
                }
                var o = DisplayLayout.Override;
                view.RowHeadersVisible = o.RowSelectors != DefaultableBoolean.False;
                view.ColumnHeadersVisible = band.ColHeadersVisible;
                view.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                view.BorderStyle = DisplayLayout.BorderStyle == UIElementBorderStyle.None ? BorderStyle.None : BorderStyle.FixedSingle;
                view.EditMode = o.CellClickAction == CellClickAction.CellSelect || o.CellClickAction == CellClickAction.RowSelect
                    ? DataGridViewEditMode.EditOnKeystrokeOrF2 : DataGridViewEditMode.EditOnEnter;
                view.AutoSizeRowsMode = o.RowSizing == RowSizing.AutoFree || o.RowSizing == RowSizing.AutoFixed
                    ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
            }
            finally { suppress--; }
        }

        void ApplyColumn(UltraGridColumn column, DataGridViewColumn dc)
        {
            var p = Property(column);
            dc.HeaderText = column.Header.Caption;
            dc.Visible = !column.Hidden;
            if (dc.FillWeight != Math.Max(1, column.Width)) { dc.Width = Math.Max(dc.MinimumWidth, column.Width); dc.FillWeight = Math.Max(1, column.Width); }
            dc.ReadOnly = dc is DataGridViewCheckBoxColumn || !IsEditable(column);
            var style = new DataGridViewCellStyle();
            if (column.CellMultiLine == DefaultableBoolean.True) { style.WrapMode = DataGridViewTriState.True; style.Alignment = DataGridViewContentAlignment.TopLeft; }
            column.CellAppearance?.ApplyTo(style);
            if (column.CellActivation == Activation.Disabled) style.ForeColor = SystemColors.GrayText;
            dc.DefaultCellStyle = style;
            var header = new DataGridViewCellStyle();
            column.Header.Appearance?.ApplyTo(header);
            dc.HeaderCell.Style = header;
        }

        /// <summary>Re-reads all rows; the template is cleared and no row is active.</summary>
        void ResetRows()
        {
            if (initializing) return;
            template.Clear();
            templateDirty = false;
            activeRow = null;
            suppress++;
            try
            {
                view.CancelEdit();
                view.CurrentCell = null;
                if (view.Columns.Count > 0) view.RowCount = ViewRowCount;
                FitRowHeights(0, view.RowCount);
                view.CurrentCell = null;
            }
            finally { suppress--; }
            view.Invalidate();
        }

        /// <summary>Makes the rows from first to last (exclusive) as high as the lines of their CellMultiLine cells' texts need.</summary>
        void FitRowHeights(int first, int last)
        {
            var columns = view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && ((UltraGridColumn)c.Tag).CellMultiLine == DefaultableBoolean.True).ToList();
            if (columns.Count == 0) return;
            int line = TextRenderer.MeasureText("X", view.DefaultCellStyle.Font ?? view.Font).Height;
            for (int r = first; r < last; r++)
            {
                var row = ViewToRow(r);
                int lines = columns.Max(c => FormatValue((UltraGridColumn)c.Tag, GetCellValue(row, (UltraGridColumn)c.Tag)).Split('\n').Length);
                view.Rows[r].Height = view.RowTemplate.Height + (lines - 1) * line;
            }
        }

        /// <summary>Follows a change in the number of items, keeping the active row; a pending cell edit is dropped, as its row may have moved.</summary>
        void SyncRowCount()
        {
            if (view.Columns.Count == 0) return;
            bool focused = view.ContainsFocus;
            suppress++;
            try
            {
                view.CancelEdit();
                int column = view.CurrentCell?.ColumnIndex ?? -1;
                if (activeRow != null && !activeRow.IsTemplateAddRow && activeRow.Index >= DataRowCount) activeRow = null;
                view.CurrentCell = null;
                view.RowCount = ViewRowCount;
                FitRowHeights(0, view.RowCount);
                view.CurrentCell = activeRow != null && column >= 0 ? view[column, RowToView(activeRow)] : null;
            }
            finally { suppress--; }
            if (focused && !view.ContainsFocus) view.Focus();
            view.Invalidate();
        }

        /// <summary>
        /// The user's clicks and keys move the active row. The DataGridView also moves its current cell by itself
        /// (when shown, or when rows change); that is undone, so only the user and Activate() change ActiveRow.
        /// </summary>
        void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (suppress > 0) return;
            if (view.UserInput > 0)
            {
                var cell = view.CurrentCell;
                int column = cell?.ColumnIndex ?? -1, row = cell?.RowIndex ?? -1;
                SetActiveRow(cell == null ? null : ViewToRow(row));
                // The row is activated before the cell: where its handler activated another cell of the row, the clicked one takes over again.
                var now = view.CurrentCell;
                if (now != null && now.RowIndex == row && now.ColumnIndex != column)
                {
                    suppress++;
                    try { view.CurrentCell = view[column, row]; }
                    finally { suppress--; }
                }
            }
            else if (IsHandleCreated) BeginInvoke(new Action(ShowActiveRow));
        }

        void ShowActiveRow()
        {
            int viewRow = activeRow == null ? -1 : RowToView(activeRow);
            if (view.CurrentCell != null && view.CurrentCell.RowIndex == viewRow) return;
            suppress++;
            try
            {
                var dc = view.CurrentCell?.OwningColumn ?? FirstVisibleColumn();
                view.CurrentCell = viewRow < 0 || viewRow >= view.RowCount || dc == null ? null : view[dc.Index, viewRow];
            }
            finally { suppress--; }
        }

        void SetActiveRow(UltraGridRow row)
        {
            if (Equals(activeRow, row)) return;
            bool leftTemplate = activeRow != null && activeRow.IsTemplateAddRow && templateDirty;
            activeRow = row;
            if (leftTemplate)
            {
                if (IsHandleCreated) BeginInvoke(new Action(CommitTemplate)); else CommitTemplate();
            }
            if (row != null) OnAfterRowActivate(EventArgs.Empty);
        }

        DataGridViewColumn FirstVisibleColumn()
        {
            return view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
        }

        internal bool ActivateCell(UltraGridRow row, UltraGridColumn column)
        {
            int viewRow = RowToView(row);
            if (viewRow < 0 || viewRow >= view.RowCount) return false;
            var dc = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column && c.Visible)
                ?? FirstVisibleColumn();
            if (dc != null)
            {
                suppress++;
                try { view.CurrentCell = view[dc.Index, viewRow]; }
                finally { suppress--; }
            }
            SetActiveRow(row);
            return true;
        }

        // ---- cell values ----

        internal object GetCellValue(UltraGridRow row, UltraGridColumn column)
        {
            if (row.IsTemplateAddRow)
            {
                if (template.TryGetValue(column.Key, out var value)) return value;
                var source = dataSource as UltraDataSource;
                return source != null && source.Band.Columns.Exists(column.Key) ? source.Band.Columns[column.Key].DefaultValue : null;
            }
            var p = Property(column);
            return p == null || row.Index >= DataRowCount ? null : p.GetValue(list[row.Index]);
        }

        // Text cells carry display strings (formatted here, parsed back on push); check-box cells carry bools.
        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            var value = GetCellValue(ViewToRow(e.RowIndex), column);
            e.Value = view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)(value is bool b && b) : FormatValue(column, value);
        }

        bool IsEditable(UltraGridColumn column)
        {
            var p = Property(column);
            return p != null && !p.IsReadOnly && column.CellActivation == Activation.AllowEdit;
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = ViewToRow(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            var old = GetCellValue(row, column);
            if ((e.Value as string ?? "") == FormatValue(column, old)) return;
            if (TryParse(column, old, e.Value as string ?? "", out var value)) Update(e.RowIndex, row, column, old, value);
            else if (IsHandleCreated) BeginInvoke(new Action(() => { if (e.RowIndex < view.RowCount) view.InvalidateRow(e.RowIndex); }));
        }

        /// <summary>Check boxes are toggled here (click or space), not by the DataGridView.</summary>
        void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) return;
            var row = ViewToRow(e.RowIndex);
            var column = ColumnAt(e.ColumnIndex);
            if (!IsEditable(column)) return;
            var old = GetCellValue(row, column);
            Update(e.RowIndex, row, column, old, !(old is bool b && b));
        }

        void Update(int viewRow, UltraGridRow row, UltraGridColumn column, object old, object value)
        {
            if (Equals(old, value)) return;
            var args = new BeforeCellUpdateEventArgs(new UltraGridCell(row, column), value);
            OnBeforeCellUpdate(args);
            if (!args.Cancel)
            {
                // Template values are only collected here, and the item is made later by
                // CommitTemplate, unlike Infragistics' UltraGrid, which adds the new row to the
                // data source as soon as the user starts editing the template add-row.
                if (row.IsTemplateAddRow) { template[column.Key] = value; templateDirty = true; }
                else Property(column)?.SetValue(list[row.Index], value);
            }
            if (viewRow < view.RowCount) { FitRowHeights(viewRow, viewRow + 1); view.InvalidateRow(viewRow); }
        }

        /// <summary>Makes a new item from the template add-row's values.</summary>
        void CommitTemplate()
        {
            if (!templateDirty || !(list is IBindingList bl) || !bl.AllowNew) return;
            var values = new Dictionary<string, object>(template);
            template.Clear();
            templateDirty = false;
            object item;
            committing = true;
            try { item = bl.AddNew(); }
            finally { committing = false; }
            if (item != null)
            {
                foreach (var pair in values)
                {
                    var p = props?.Find(pair.Key, false);
                    if (p != null && !p.IsReadOnly) p.SetValue(item, pair.Value);
                }
                (list as ICancelAddNew)?.EndNew(list.IndexOf(item));
            }
            SyncRowCount();
        }

        bool CommitTemplateFromKeyboard()
        {
            if (activeRow == null || !activeRow.IsTemplateAddRow) return false;
            view.EndEdit();
            CommitTemplate();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && list is IBindingList bl) bl.ListChanged -= OnListChanged;
            base.Dispose(disposing);
        }

        protected override void OnLeave(EventArgs e)
        {
            view.EndEdit();
            CommitTemplate();
            base.OnLeave(e);
        }

        // ---- parsing and formatting ----

        string FormatValue(UltraGridColumn column, object value)
        {
            if (value == null) return "";
            if (column.ValueList != null && column.ValueList.ValueListItems.TryGetValue(value, out var display)) return display;
            if (column.Style == ColumnStyle.FormattedText) return FormattedText.ToPlainText(value.ToString());
            var format = string.IsNullOrEmpty(column.Format) ? MaskToFormat(column.MaskInput) : column.Format;
            if (value is DateTime d && string.IsNullOrEmpty(format)) return d.ToShortDateString();
            return value is IFormattable f && !string.IsNullOrEmpty(format) ? f.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>
        /// Reads an edited text as a value of the column's property type; false when it is not one, or a number that does
        /// not fit the column's MaskInput or lies outside MinValue..MaxValue, or, in a DropDownValidate column, a text
        /// that its ValueList does not hold. With a mask that has no ',' both '.' and ',' are the decimal separator.
        /// </summary>
        bool TryParse(UltraGridColumn column, object old, string text, out object value)
        {
            value = null;
            var p = Property(column);
            if (p == null) return false;
            var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            bool nullable = !p.PropertyType.IsValueType || Nullable.GetUnderlyingType(p.PropertyType) != null;
            var culture = CultureInfo.CurrentCulture;
            var item = column.ValueList == null ? null : (object)column.ValueList.ValueListItems.FirstOrDefault(i => i.Value == text).Key;
            if (item != null)
                value = item;
            else if (column.ValueList != null && column.Style == ColumnStyle.DropDownValidate)
                return false;
            else if (column.Style == ColumnStyle.FormattedText)
                value = old != null && text == FormattedText.ToPlainText(old.ToString()) ? old : FormattedText.FromPlainText(text);
            else if (text.Trim().Length == 0) value = nullable ? null : Activator.CreateInstance(type);
            else if (type == typeof(string)) value = text;
            else if (IsNumeric(type))
            {
                var nf = culture.NumberFormat;
                var mask = (column.MaskInput ?? "").Replace("{LOC}", "");
                bool grouped = mask.IndexOf('n') < 0 || mask.IndexOf(',') >= 0;
                var sb = new StringBuilder();
                foreach (char c in text)
                    if (char.IsDigit(c) || nf.NegativeSign.IndexOf(c) >= 0 || nf.NumberDecimalSeparator.IndexOf(c) >= 0) sb.Append(c);
                    else if ((c == '.' || c == ',') && (nf.NumberGroupSeparator.IndexOf(c) < 0 || !grouped)) sb.Append(nf.NumberDecimalSeparator);
                if (!decimal.TryParse(sb.ToString(), NumberStyles.Number, culture, out var number) || !FitsMask(mask, number)
                    || column.MinValue != null && number < Convert.ToDecimal(column.MinValue) || column.MaxValue != null && number > Convert.ToDecimal(column.MaxValue)) return false;
                value = Convert.ChangeType(number, type, culture);
            }
            else if (type == typeof(DateTime))
            {
                if (!DateTime.TryParse(text, culture, DateTimeStyles.None, out var date)) return false;
                value = date;
            }
            else
            {
                try { value = TypeDescriptor.GetConverter(type).ConvertFromString(null, culture, text); }
                catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex.InnerException is FormatException) { return false; }
            }
            return true;
        }

        /// <summary>Whether a number fits an input mask (less its {LOC}): its whole digits, its decimals, a sign only with '-' ("nn.nn %": 0 to 99.99).</summary>
        static bool FitsMask(string mask, decimal number)
        {
            if (mask.IndexOf('n') < 0) return true;
            int dot = mask.IndexOf('.');
            int whole = (dot < 0 ? mask : mask.Substring(0, dot)).Count(c => c == 'n'), decimals = dot < 0 ? 0 : mask.Substring(dot).Count(c => c == 'n');
            return (number >= 0 || mask.IndexOf('-') >= 0) && Math.Abs(number) < (decimal)Math.Pow(10, whole) && decimal.Round(number, decimals) == number;
        }

        static bool IsNumeric(Type t)
        {
            return t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(double) || t == typeof(float) || t == typeof(byte);
        }

        /// <summary>A .NET display format for an input mask such as "{LOC}-nnn,nnn,nnn.nn[nn]" or "nn.nn %".</summary>
        internal static string MaskToFormat(string mask)
        {
            if (string.IsNullOrEmpty(mask) || mask.IndexOf('n') < 0) return null;
            var m = mask.Replace("{LOC}", "");
            int last = Math.Max(m.LastIndexOf('n'), m.LastIndexOf(']'));
            string suffix = m.Substring(last + 1), body = m.Substring(0, last + 1);
            int dot = body.IndexOf('.');
            string decimals = dot < 0 ? "" : body.Substring(dot + 1);
            int optional = decimals.IndexOf('[') < 0 ? 0 : decimals.Substring(decimals.IndexOf('[')).Count(c => c == 'n');
            int required = decimals.Count(c => c == 'n') - optional;
            var f = (body.IndexOf(',') >= 0 ? "#,##0" : "0")
                + (required + optional > 0 ? "." + new string('0', required) + new string('#', optional) : "");
            return suffix.Length > 0 ? f + "'" + suffix.Replace("'", "") + "'" : f;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (HasTemplate && ViewToRow(e.RowIndex).IsTemplateAddRow) DisplayLayout.Override.TemplateAddRowAppearance.ApplyTo(e.CellStyle);
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells go through the draw filter here, unlike Infragistics, where a draw
            // filter is offered every UI element, including headers and row selectors.
            if (drawFilter == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var cell = new UltraGridCell(ViewToRow(e.RowIndex), ColumnAt(e.ColumnIndex));
            var p = new UIElementDrawParams(e.Graphics, e.CellBounds, cell, e.FormattedValue, e.CellStyle.Font, e.CellStyle.ForeColor,
                e.CellStyle.BackColor, () => e.Paint(e.ClipBounds, DataGridViewPaintParts.All));
            if (drawFilter.DrawCell(p)) e.Handled = true;
        }

        /// <summary>The DataGridView; it counts the user's mouse and key handling, and Enter in the add-row commits it.</summary>
        sealed class GridView : DataGridView
        {
            readonly UltraGrid owner;
            public int UserInput;
            public GridView(UltraGrid owner) { this.owner = owner; DoubleBuffered = true; }
            protected override bool ProcessDialogKey(Keys keyData)
            {
                UserInput++;
                try { return !ListOpen && (keyData == Keys.Enter && owner.CommitTemplateFromKeyboard() || base.ProcessDialogKey(keyData)); }
                finally { UserInput--; }
            }
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                UserInput++;
                try
                {
                    if (!listWasOpen && !ListOpen) return e.KeyData == Keys.Enter && owner.CommitTemplateFromKeyboard() || OpenList(e.KeyData) || base.ProcessDataGridViewKey(e);
                    if (e.KeyData == Keys.Enter) CommitEdit(DataGridViewDataErrorContexts.Commit);
                    return true;
                }
                finally { UserInput--; }
            }
            /// <summary>The keys reach the editor before the grid: a key that the open list took (Enter picks its item) is not the grid's.</summary>
            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                listWasOpen = ListOpen;
                try { return base.ProcessKeyEventArgs(ref m); }
                finally { listWasOpen = false; }
            }
            bool listWasOpen;
            /// <summary>While a drop-down cell's list is open, its keys are the list's.</summary>
            bool ListOpen { get { return EditingControl is ComboBox combo && combo.DroppedDown; } }
            /// <summary>Alt+Down or F4 on a drop-down cell starts its edit with the list open.</summary>
            bool OpenList(Keys keys)
            {
                if (keys != (Keys.Alt | Keys.Down) && keys != Keys.F4 || !(CurrentCell is GridCell cell) || !cell.HasList || !BeginEdit(true)) return false;
                if (EditingControl is ComboBox combo) combo.DroppedDown = true;
                return true;
            }
            /// <summary>Shift+Enter in a multi-line cell's editor types a line break; Enter alone still ends the edit.</summary>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData != (Keys.Shift | Keys.Enter) || !(EditingControl is TextBox box) || !box.Multiline) return base.ProcessCmdKey(ref msg, keyData);
                box.SelectedText = Environment.NewLine;
                return true;
            }
            /// <summary>
            /// Columns fitted to the width never scroll sideways. Mono's grid counts the hidden columns' widths when it checks whether
            /// the current cell is in view, and scrolls; the scroll is undone, and a resize has the grid re-read its scroll bar.
            /// </summary>
            protected override void OnScroll(ScrollEventArgs e)
            {
                if (unscrolling || AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill || HorizontalScrollingOffset == 0) { base.OnScroll(e); return; }
                unscrolling = true;
                try { HorizontalScrollBar.Value = 0; OnResize(EventArgs.Empty); }
                finally { unscrolling = false; }
            }
            bool unscrolling;
            protected override void OnKeyDown(KeyEventArgs e) { UserInput++; try { base.OnKeyDown(e); } finally { UserInput--; } }
            protected override void OnMouseDown(MouseEventArgs e) { UserInput++; try { base.OnMouseDown(e); } finally { UserInput--; } }
            protected override void OnMouseUp(MouseEventArgs e) { UserInput++; try { base.OnMouseUp(e); } finally { UserInput--; } }
        }
    }

    /// <summary>
    /// A text cell of the grid. In a DropDown or DropDownValidate column with a ValueList its editor is a DropDownEditor that
    /// lists the ValueList's texts; in a CellMultiLine column its text box is multi-line (the grid types a line break on Shift+Enter).
    /// </summary>
    class GridCell : DataGridViewTextBoxCell
    {
        UltraGridColumn Column { get { return OwningColumn?.Tag as UltraGridColumn; } }

        internal bool HasList
        {
            get { var c = Column; return c?.ValueList != null && (c.Style == ColumnStyle.DropDown || c.Style == ColumnStyle.DropDownValidate); }
        }

        public override Type EditType
        {
            get { return HasList ? typeof(DropDownEditor) : base.EditType; }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            if (DataGridView.EditingControl is DropDownEditor combo)
            {
                combo.Items.Clear();
                combo.Items.AddRange(Column.ValueList.ValueListItems.Values.ToArray<object>());
                combo.Text = initialFormattedValue as string;
            }
            else
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
                if (DataGridView.EditingControl is TextBox box) box.Multiline = Column?.CellMultiLine == DefaultableBoolean.True;
            }
        }

        /// <summary>A multi-line editor covers its whole cell.</summary>
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle style,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, style, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
            if (DataGridView.EditingControl is TextBox box && box.Multiline) box.SetBounds(cellBounds.X + 3, cellBounds.Y + 2, cellBounds.Width - 5, cellBounds.Height - 4);
        }
    }

    /// <summary>The editor of a drop-down cell: a ComboBox that also takes typed text; a pick from its list is committed once the list closes.</summary>
    class DropDownEditor : ComboBox, IDataGridViewEditingControl
    {
        public DropDownEditor() { DropDownStyle = ComboBoxStyle.DropDown; }

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get { return Text; } set { Text = value as string ?? ""; } }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.Default; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return Text; }
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) SelectAll(); }

        /// <summary>The list keeps the keys that move in it, or open and close it, while it is open.</summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Tab: return false;
                case Keys.F4: return true;
                case Keys.Up: case Keys.Down: return DroppedDown || (keyData & Keys.Alt) != 0;
                case Keys.Enter: case Keys.Escape: case Keys.PageUp: case Keys.PageDown: return DroppedDown;
                default: return !dataGridViewWantsInputKey;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }

        bool picked;

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            picked = true;
            if (!DroppedDown) CommitPick();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            CommitPick();
        }

        void CommitPick()
        {
            if (!picked) return;
            picked = false;
            EditingControlDataGridView?.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }

    /// <summary>A drop-down list of the items of its DataSource; Value is the selected item itself.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        object dataSource;

        public UltraCombo() { base.DropDownStyle = ComboBoxStyle.DropDownList; }

        /// <summary>
        /// The layout is created but not read by this class: the list shows each item's ToString on
        /// one line, unlike Infragistics' UltraCombo, whose drop-down is a multi-column grid laid
        /// out by DisplayLayout.
        /// </summary>
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        public new UltraComboStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
            set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                var selected = Value;
                dataSource = value;
                BeginUpdate();
                Items.Clear();
                var items = value as IEnumerable ?? (value as IListSource)?.GetList();
                // Items are copied once, so later changes to the source list are not shown until
                // DataSource is set again, unlike Infragistics' UltraCombo, which stays bound to
                // its list.
                if (items != null) foreach (var item in items) Items.Add(item);
                EndUpdate();
                Value = selected;
            }
        }

        /// <summary>The selected item (the same instance as in DataSource), or null.</summary>
        public object Value
        {
            // This gives the item itself, matched by Equals in the setter, unlike Infragistics'
            // UltraCombo, where Value is the ValueMember of the selected row.
            get { return SelectedIndex >= 0 ? Items[SelectedIndex] : null; }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count && value != null; i++)
                    if (Equals(Items[i], value)) { index = i; break; }
                if (index != SelectedIndex) SelectedIndex = index;
            }
        }

        public event EventHandler ValueChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
