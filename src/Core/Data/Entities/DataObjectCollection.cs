// Alrato.Data (the program's own data layer over DataObjects.NET): the typed persistent collection used for collection
// properties of entities, e.g. "public abstract DataObjectCollection<ROTPercentage> ROTPercentages { get; }".
using System.Collections.Generic;
using System.Linq;
using DataObjects.NET;

namespace Alrato.Data.Entities
{
    /// <summary>
    /// An ordered set of persistent objects owned by one object's collection property. The instance is created by the
    /// persistence engine; changes are stored at once (inside the open transaction, or an automatic one).
    /// Inherited: Count, GetIDs() (in collection order), Preload(), Clear(), Owner.
    /// </summary>
    public class DataObjectCollection<T> : ReferenceCollection, IEnumerable<T> where T : class
    {
        protected DataObjectCollection()
        {
        }

        public T this[int index] => (T)(object)GetObject(index);

        /// <summary>Appends the item; an item already in the collection is not added again.</summary>
        public void Add(T item) => AddObject((DataObject)(object)item);

        public void Insert(int index, T item) => InsertObject(index, (DataObject)(object)item);

        public bool Remove(T item) => RemoveObject((DataObject)(object)item);

        public bool Contains(T item) => ContainsObject((DataObject)(object)item);

        public int IndexOf(T item) => IndexOfObject((DataObject)(object)item);

        /// <summary>Enumerates a snapshot of the members, so the collection may be changed while enumerating.</summary>
        public IEnumerator<T> GetEnumerator() => GetObjects().Cast<T>().GetEnumerator();
    }
}
