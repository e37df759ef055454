// Stand-in for Infragistics.Win.UltraWinDataSource (UltraDataSource, its band and columns), written from the
// program's own calls. UltraDataSource is a bindable list (IBindingList + ITypedList) with one property per band
// column; derived sources supply the row objects (Rows) and override how cell values are read and written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// Imitates the Infragistics data source as a plain bindable list. Adding columns clears the
    /// cached property descriptors and raises PropertyDescriptorChanged. Cell reads and writes go
    /// through overridable methods that take any row object. Each list edit raises ListChanged for
    /// bound grids.
    /// </summary>
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; }
        public Type DataType { get; set; } = typeof(string);
        public DefaultableBoolean ReadOnly { get; set; }
        public object DefaultValue { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; } = -1;
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        readonly List<UltraDataColumn> items = new List<UltraDataColumn>();
        internal event EventHandler Changed;
        public int Count { get { return items.Count; } }
        public UltraDataColumn this[int index] { get { return items[index]; } }
        public UltraDataColumn this[string key]
        {
            get { return items.Find(c => c.Key == key) ?? throw new ArgumentException("No column with key '" + key + "'."); }
        }
        public bool Exists(string key) { return items.Exists(c => c.Key == key); }
        public UltraDataColumn Add(string key) { var c = new UltraDataColumn(key); AddRange(new object[] { c }); return c; }
        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn c in columns) { c.Index = items.Count; items.Add(c); }
            Changed?.Invoke(this, EventArgs.Empty);
        }
        public IEnumerator<UltraDataColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class UltraDataBand
    {
        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
    }

    /// <summary>
    /// A bindable list of rows whose properties are the band's columns. By default a row is an object[] of cell
    /// values; a derived source may use any row objects (set Rows) and override GetCellValue/SetCellValue/CreateRow.
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize, IBindingList, ITypedList, ICancelAddNew
    {
        /// <summary>
        /// Unlike Infragistics, whose UltraDataSource exposes a public Rows collection of
        /// UltraDataRow objects, this stub keeps its rows as a plain IList that only derived
        /// classes can see. A row can be any object, and by default it is an object[] indexed by
        /// column Index.
        /// </summary>
        IList rows = new ArrayList();
        PropertyDescriptorCollection properties;

        public UltraDataSource() { Band.Columns.Changed += (s, e) => { properties = null; OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged, -1)); }; }
        public UltraDataSource(IContainer container) : this() { container?.Add(this); }

        public UltraDataBand Band { get; } = new UltraDataBand();

        /// <summary>The row objects, in display order. Setting it rebinds every bound grid.</summary>
        protected IList Rows
        {
            get { return rows; }
            set { rows = value ?? new ArrayList(); ResetBindings(); }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        /// <summary>Tells bound grids that the rows changed (re-read everything).</summary>
        public void ResetBindings() { OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); }

        /// <summary>Tells bound grids that one row's values changed.</summary>
        public void ResetItem(int index) { OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index)); }

        protected virtual object GetCellValue(object row, UltraDataColumn column)
        {
            var values = (object[])row;
            return column.Index < values.Length ? values[column.Index] : null;
        }

        protected virtual void SetCellValue(object row, UltraDataColumn column, object value) { ((object[])row)[column.Index] = value; }

        /// <summary>Makes the object for a new row (the grid's add-row). The grid then sets its cell values.</summary>
        protected virtual object CreateRow()
        {
            var values = new object[Band.Columns.Count];
            foreach (var c in Band.Columns) values[c.Index] = c.DefaultValue;
            return values;
        }

        public event ListChangedEventHandler ListChanged;
        protected virtual void OnListChanged(ListChangedEventArgs e) { ListChanged?.Invoke(this, e); }

        public virtual object AddNew()
        {
            var row = CreateRow();
            if (row == null) return null;
            int index = rows.Add(row);
            OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
            return row;
        }

        public virtual void CancelNew(int itemIndex) { RemoveAt(itemIndex); }
        public virtual void EndNew(int itemIndex) { }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (properties == null)
            {
                var list = new List<PropertyDescriptor>();
                foreach (var c in Band.Columns) list.Add(new ColumnDescriptor(this, c));
                properties = new PropertyDescriptorCollection(list.ToArray());
            }
            return properties;
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return Band.Key ?? ""; }

        sealed class ColumnDescriptor : PropertyDescriptor
        {
            readonly UltraDataSource source; readonly UltraDataColumn column;
            public ColumnDescriptor(UltraDataSource source, UltraDataColumn column) : base(column.Key, null) { this.source = source; this.column = column; }
            public override Type ComponentType { get { return typeof(object); } }
            public override bool IsReadOnly { get { return column.ReadOnly == DefaultableBoolean.True; } }
            public override Type PropertyType { get { return column.DataType ?? typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return source.GetCellValue(component, column); }
            public override void SetValue(object component, object value)
            {
                source.SetCellValue(component, column, value);
                int index = source.rows.IndexOf(component);
                if (index >= 0) source.ResetItem(index);
            }
        }

        // IList / IBindingList over Rows.
        public int Count { get { return rows.Count; } }
        public object this[int index] { get { return rows[index]; } set { rows[index] = value; ResetItem(index); } }
        public int IndexOf(object value) { return rows.IndexOf(value); }
        public bool Contains(object value) { return rows.Contains(value); }
        public int Add(object value) { int i = rows.Add(value); OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, i)); return i; }
        public void Insert(int index, object value) { rows.Insert(index, value); OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index)); }
        public void Remove(object value) { int i = rows.IndexOf(value); if (i >= 0) RemoveAt(i); }
        public void RemoveAt(int index) { rows.RemoveAt(index); OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index)); }
        public void Clear() { rows.Clear(); ResetBindings(); }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public void CopyTo(Array array, int index) { rows.CopyTo(array, index); }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
        public bool AllowNew { get { return true; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return true; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public void AddIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void RemoveSort() { }
    }
}
