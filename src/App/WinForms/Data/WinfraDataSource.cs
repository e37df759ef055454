using System;
using System.Collections;
using System.Collections.Generic;
using Alrato.Data;
using Alrato.Data.Services;
using DataObjects.NET;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;

namespace Alrato.WinForms.Data
{
    public delegate void CreateDataObjectHandler(object sender, CreateDataObjectArgs e);

    /// <summary>Asks for the object of a row the user adds; the handler sets <see cref="DataObject"/> (null adds nothing).</summary>
    public class CreateDataObjectArgs : EventArgs
    {
        public object DataObject { get; set; }
    }

    /// <summary>What the rows of a <see cref="WinfraDataSource"/> are and which of their properties it shows.</summary>
    public class WinfraBand
    {
        /// <summary>The shown fields, as the columns' Tag: a property path, optionally typed ("System.Boolean:PossiblyRequired").</summary>
        public List<string> Fields { get; } = new List<string>();
        public Type ObjectType { get; set; }
        public WinfraDataSource DataSource { get; set; }
        public object ParentField { get; set; }
        public UltraDataBand UltraDataBand { get; set; }
    }

    /// <summary>
    /// A grid source over a list of objects (the rows, in list order). A column shows the property its Tag names
    /// (or its key); a property the row object lacks reads as empty and is not written. Cell edits are written to
    /// the object at once. A row the user adds gets its object from <see cref="CreateDataObject"/>; the column
    /// defaults and the entered values are written to it, and it is appended to <see cref="DataObjects"/>.
    /// Committed changes of the band's objects are followed: a removed object's row is dropped, a created object
    /// reloads the <see cref="SelectCommand"/>, and a property change redraws its row unless <see cref="IgnoreAutoEvents"/>.
    /// </summary>
    public class WinfraDataSource : UltraDataSource
    {
        private readonly ArrayList rows = new ArrayList();
        private string selectCommand;
        private bool adding;

        public WinfraDataSource()
        {
            WinfraBand = new WinfraBand();
            Rows = rows;
            EventService.AfterChanges += OnAfterChanges;
        }

        public WinfraBand WinfraBand { get; }

        public DataGrid Grid { get; set; }

        public bool IgnoreAutoEvents { get; set; }

        public event CreateDataObjectHandler CreateDataObject;

        /// <summary>The row objects (a query result, for example). Setting it, or null for none, reloads the grid.</summary>
        public IList DataObjects
        {
            get { return rows; }
            set
            {
                rows.Clear();
                if (value != null)
                    rows.AddRange(value);
                ResetBindings();
            }
        }

        /// <summary>A query ("Select Item Where ..."); setting one loads its result through the current session.</summary>
        public string SelectCommand
        {
            get { return selectCommand; }
            set
            {
                selectCommand = value;
                if (!string.IsNullOrEmpty(value) && WinfraUserControl.Session != null)
                    DataObjects = WinfraUserControl.Session.CreateQuery(value).Execute();
            }
        }

        /// <summary>The grid's add-row appends its own object, so the changes made while it is created reload nothing.</summary>
        public override object AddNew()
        {
            adding = true;
            try
            {
                return base.AddNew();
            }
            finally
            {
                adding = false;
            }
        }

        private void OnAfterChanges(BatchEventsArgs e)
        {
            if (Grid != null && Grid.IsDisposed)
            {
                EventService.AfterChanges -= OnAfterChanges;
                return;
            }
            bool created = false;
            foreach (ChangeEventArgs change in e.Events)
            {
                if (WinfraBand.ObjectType == null || !WinfraBand.ObjectType.IsAssignableFrom(change.DataObjectType.SourceType))
                    continue;
                int index = rows.IndexOf(change.DataObject);
                if (change.Kind == ChangeKind.Removed && index >= 0)
                    RemoveAt(index);
                else if (change.Kind == ChangeKind.Created)
                    created = true;
                else if (change.IsAutoEvent && !IgnoreAutoEvents && index >= 0)
                    ResetItem(index);
            }
            if (created && !adding)
                SelectCommand = selectCommand;
        }

        protected virtual void OnCreateDataObject(CreateDataObjectArgs e)
        {
            if (CreateDataObject != null)
                CreateDataObject(this, e);
        }

        protected override object GetCellValue(object row, UltraDataColumn column)
        {
            string path = FieldPath(column);
            return path == null ? null : BindingPath.GetValue(row, path);
        }

        protected override void SetCellValue(object row, UltraDataColumn column, object value)
        {
            string path = FieldPath(column);
            if (path != null)
                BindingPath.SetValue(row, path, value);
        }

        /// <summary>The object for the template add-row, with the columns' default values; null when none is given.</summary>
        protected override object CreateRow()
        {
            CreateDataObjectArgs e = new CreateDataObjectArgs();
            OnCreateDataObject(e);
            if (e.DataObject != null)
            {
                foreach (UltraDataColumn column in Band.Columns)
                    if (column.DefaultValue != null && column.ReadOnly != DefaultableBoolean.True)
                        SetCellValue(e.DataObject, column, column.DefaultValue);
            }
            return e.DataObject;
        }

        /// <summary>The property path of a column without its type prefix; null when the band does not list it.</summary>
        private string FieldPath(UltraDataColumn column)
        {
            string field = column.Tag as string ?? column.Key;
            if (WinfraBand.Fields.Count > 0 && !WinfraBand.Fields.Contains(field))
                return null;
            return field.Substring(field.IndexOf(':') + 1);
        }
    }
}
