// Stand-in for the DataObjects.NET persistence library: the stored collection of references behind collection properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataObjects.NET.ObjectModel;

namespace DataObjects.NET
{
    /// <summary>
    /// Base of persistent collection property types (e.g. Alrato.Data.Entities.DataObjectCollection&lt;T&gt;).
    /// An abstract property of a type derived from this is a collection field; its instance is created by the
    /// engine (a parameterless, possibly non-public constructor is needed). Members are stored in a link table, in
    /// order, without duplicates. Every change is written at once and bumps the owner's VersionID.
    /// </summary>
    public abstract class ReferenceCollection : IEnumerable
    {
        internal DataObject owner;
        internal Field ownerField;

        protected ReferenceCollection() { }

        public DataObject Owner => owner;
        Session S => owner.session;
        string Link => Session.Q(ownerField.LinkTable);

        /// <summary>The member IDs in collection order.</summary>
        public long[] GetIDs() =>
            S.Ids("SELECT \"Item\" FROM " + Link + " WHERE \"Owner\" = @p0 ORDER BY \"Position\", rowid", owner.id).ToArray();

        public int Count => Convert.ToInt32(S.Scalar("SELECT COUNT(*) FROM " + Link + " WHERE \"Owner\" = @p0", owner.id));

        /// <summary>Loads all members in one go.</summary>
        public void Preload() { foreach (var o in GetObjects()) o.EnsureLoaded(); }

        public void Clear() { foreach (var o in GetObjects()) RemoveObject(o); }

        protected internal List<DataObject> GetObjects() => GetIDs().Select(S.GetObject).Where(o => o != null).ToList();

        protected internal DataObject GetObject(int index) => S.GetObject(GetIDs()[index]);

        protected internal bool ContainsObject(DataObject item) =>
            item != null && S.Scalar("SELECT 1 FROM " + Link + " WHERE \"Owner\" = @p0 AND \"Item\" = @p1", owner.id, item.ID) != null;

        protected internal int IndexOfObject(DataObject item) => item == null ? -1 : Array.IndexOf(GetIDs(), item.ID);

        protected internal void AddObject(DataObject item) => InsertObject(-1, item);

        /// <summary>Inserts at index (or appends when index is negative or past the end); a member is not added twice.</summary>
        protected internal void InsertObject(int index, DataObject item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            S.InTransaction(delegate
            {
                if (ContainsObject(item)) return;
                object position = index < 0 ? null
                    : S.Scalar("SELECT \"Position\" FROM " + Link + " WHERE \"Owner\" = @p0 ORDER BY \"Position\", rowid LIMIT 1 OFFSET @p1", owner.id, (long)index);
                if (position == null)
                    position = Convert.ToInt64(S.Scalar("SELECT COALESCE(MAX(\"Position\"), -1) + 1 FROM " + Link + " WHERE \"Owner\" = @p0", owner.id));
                else
                    S.Exec("UPDATE " + Link + " SET \"Position\" = \"Position\" + 1 WHERE \"Owner\" = @p0 AND \"Position\" >= @p1", owner.id, position);
                S.Exec("INSERT INTO " + Link + " (\"Owner\", \"Item\", \"Position\") VALUES (@p0, @p1, @p2)", owner.id, item.ID, position);
                S.Touch(owner, ownerField, this);
            });
        }

        protected internal bool RemoveObject(DataObject item)
        {
            if (item == null) return false;
            bool removed = false;
            S.InTransaction(delegate
            {
                removed = S.Exec("DELETE FROM " + Link + " WHERE \"Owner\" = @p0 AND \"Item\" = @p1", owner.id, item.ID) > 0;
                if (removed) S.Touch(owner, ownerField, this);
            });
            return removed;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetObjects().GetEnumerator();
    }
}
