// Stand-in for the DataObjects.NET persistence library: DataObject, the base of every persistent class.
using System;
using System.Collections.Generic;
using DataObjects.NET.ObjectModel;
using DataObjects.NET.Security;

namespace DataObjects.NET
{
    /// <summary>
    /// Base of persistent classes. Program classes are abstract with abstract persistent properties; the session makes
    /// run-time subclasses whose accessors go through GetProperty/SetProperty. Values are written through to the
    /// database at once (inside the current transaction, or an automatic one).
    /// </summary>
    public abstract class DataObject
    {
        internal readonly Session session;
        internal readonly ObjectModel.Type type;
        internal readonly long id;
        /// <summary>Column values (a reference holds the target ID); null until loaded.</summary>
        internal Dictionary<string, object> values;
        internal int versionID;
        internal bool isRemoving, isRemoved;
        Dictionary<string, ReferenceCollection> collections;

        protected DataObject()
        {
            session = Session.constructingSession;
            type = Session.constructingType;
            id = Session.constructingID;
            Session.constructingSession = null;
            if (session == null) throw new InvalidOperationException("Persistent objects are created with Session.CreateObject.");
        }

        public long ID => id;
        /// <summary>Changes with every stored change of this object.</summary>
        public int VersionID { get { EnsureLoaded(); return versionID; } }
        public ObjectModel.Type Type => type;
        public Session Session => session;
        /// <summary>True while Remove() runs.</summary>
        public bool IsRemoving => isRemoving;
        public AccessControlList Permissions => new AccessControlList(this);

        public object GetProperty(string name) => GetProperty(name, null);
        public object GetProperty(string name, Culture culture) => GetFieldValue(FieldOf(name), culture);
        public void SetProperty(string name, object value) => SetFieldValue(FieldOf(name), null, value);
        public void SetProperty(string name, Culture culture, object value) => SetFieldValue(FieldOf(name), culture, value);
        /// <summary>Writes a persistent property that has no setter.</summary>
        protected void SetProtectedProperty(string name, object value) => SetFieldValue(FieldOf(name), null, value);

        protected virtual void OnCreate() { }
        /// <summary>Called before a value is stored; throw to veto the set.</summary>
        protected virtual void OnSetProperty(string name, Culture culture, object value) { }
        /// <summary>Called after a value is stored.</summary>
        protected virtual void OnPropertyChanged(string name, Culture culture, object value) { }
        /// <summary>Called at the start of Remove(), with IsRemoving true.</summary>
        protected virtual void OnRemove() { }

        /// <summary>
        /// Removes the object: its own references and every reference to it are set to null through the normal set
        /// path (a watcher may veto, which aborts the removal), it leaves every collection, and its row is deleted.
        /// </summary>
        public void Remove()
        {
            if (isRemoved || isRemoving) return;
            session.Run(delegate
            {
                isRemoving = true;
                try
                {
                    foreach (var w in session.Watchers) w.OnDataObjectRemove(this);
                    OnRemove();
                    foreach (var f in type.Fields)
                        if (f.Kind == FieldKind.Reference && RawValue(f, null) != null) SetFieldValue(f, null, null);
                    session.DetachReferencesTo(this);
                    session.DeleteRow(this);
                }
                finally { isRemoving = false; }
            });
        }

        Field FieldOf(string name)
        {
            var f = type.Fields[name];
            if (f == null) throw new ArgumentException("Type " + type.Name + " has no persistent property " + name + ".", nameof(name));
            return f;
        }

        internal void EnsureLoaded()
        {
            if (values == null) session.Load(this);
        }

        internal object RawValue(Field f, Culture culture)
        {
            EnsureLoaded();
            object v;
            values.TryGetValue(f.ColumnFor(culture ?? session.Culture), out v);
            return v;
        }

        internal object GetFieldValue(Field f, Culture culture)
        {
            if (f.Kind == FieldKind.Collection) return GetCollection(f);
            var v = RawValue(f, culture);
            if (f.Kind == FieldKind.Reference) return v == null ? null : session.GetObject((long)v);
            return v;
        }

        /// <summary>
        /// The set pipeline: watchers' OnDataObjectSetProperty, OnSetProperty (both may veto by throwing), store,
        /// OnPropertyChanged, watchers' OnDataObjectPropertyChanged, then the change is recorded for the commit event.
        /// </summary>
        internal void SetFieldValue(Field f, Culture culture, object value)
        {
            if (f.Kind == FieldKind.Collection) throw new InvalidOperationException("Collection property " + f.Name + " cannot be set.");
            if (isRemoved) throw new InvalidOperationException("The object " + type.Name + " " + id + " has been removed.");
            value = f.Normalize(value);
            culture = f.IsTranslatable ? culture ?? session.Culture : null;
            session.InTransaction(delegate
            {
                foreach (var w in session.Watchers) w.OnDataObjectSetProperty(this, f.Name, culture, value);
                OnSetProperty(f.Name, culture, value);
                session.Store(this, f, culture, value);
                OnPropertyChanged(f.Name, culture, value);
                foreach (var w in session.Watchers) w.OnDataObjectPropertyChanged(this, f.Name, culture, value);
                session.Record(ChangeKind.Changed, this, f.Name, value);
            });
        }

        internal ReferenceCollection GetCollection(Field f)
        {
            if (collections == null) collections = new Dictionary<string, ReferenceCollection>();
            ReferenceCollection c;
            if (!collections.TryGetValue(f.Name, out c))
            {
                c = (ReferenceCollection)Activator.CreateInstance(f.ValueType, true);
                c.owner = this;
                c.ownerField = f;
                collections[f.Name] = c;
            }
            return c;
        }

    }
}
