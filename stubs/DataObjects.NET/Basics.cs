// Stand-in for the DataObjects.NET persistence library: enums, event arguments, cultures, services and the watcher interface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DataObjects.NET
{
    public enum TransactionMode
    {
        /// <summary>Runs inside the caller's transaction as a nested one, or starts one.</summary>
        Nested,
        /// <summary>The body gets a transaction of its own that it may roll back itself.</summary>
        Isolated
    }

    [Flags]
    public enum DomainUpdateMode
    {
        /// <summary>No schema changes.</summary>
        None = 0,
        /// <summary>Adds missing tables and columns and rebuilds the views; keeps all data. Wins over Recreate.</summary>
        Upgrade = 1,
        /// <summary>Alone (without Upgrade): drops everything in the database file and creates the schema anew.</summary>
        Recreate = 2,
        StoredPersistentClassOnlyValidation = 4,
        StoredPersistentStructureOnlyValidation = 8
    }

    public enum ChangeKind { Created, Changed, Removed }

    /// <summary>One change made in a committed transaction.</summary>
    public sealed class ChangeRecord
    {
        internal ChangeRecord(ChangeKind kind, DataObject obj, string property, object newValue)
        {
            Kind = kind; DataObject = obj; Type = obj.Type; ID = obj.ID; Property = property; NewValue = newValue;
        }
        public ChangeKind Kind { get; }
        public DataObject DataObject { get; }
        public ObjectModel.Type Type { get; }
        public long ID { get; }
        /// <summary>The changed property (Kind == Changed), else null.</summary>
        public string Property { get; }
        public object NewValue { get; }
    }

    public delegate void CommitEventHandler(object sender, CommitEventArgs e);

    /// <summary>Raised (Session.TransactionCommitted) after an outermost transaction committed; Changes are in order.</summary>
    public class CommitEventArgs : EventArgs
    {
        public CommitEventArgs(Session session, IList<ChangeRecord> changes) { Session = session; Changes = changes; }
        public Session Session { get; }
        public IList<ChangeRecord> Changes { get; }
    }

    public delegate void SessionEventHandler(object sender, SessionEventArgs e);

    public class SessionEventArgs : EventArgs
    {
        public SessionEventArgs(Session session, Domain domain) { Session = session; Domain = domain; }
        public Session Session { get; }
        public Domain Domain { get; }
    }

    public sealed class Culture
    {
        public Culture(string name) { Name = name; }
        /// <summary>The short code, e.g. "sv".</summary>
        public string Name { get; }
        public override string ToString() => Name;
        public override bool Equals(object obj) => obj is Culture c && c.Name == Name;
        public override int GetHashCode() => Name.GetHashCode();
    }

    public sealed class CultureCollection : IEnumerable<Culture>
    {
        readonly List<Culture> list = new List<Culture>();
        /// <summary>The culture with this name, or null.</summary>
        public Culture this[string name] => list.FirstOrDefault(c => c.Name == name);
        public int Count => list.Count;
        public void Add(Culture culture) { if (this[culture.Name] == null) list.Add(culture); }
        public IEnumerator<Culture> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public sealed class SystemObjectNames
    {
        public string AdministratorUserName { get; set; } = "Administrator";
        public string AnonymousUserName { get; set; } = "Anonymous";
        public string AdministratorsRoleName { get; set; } = "Administrators";
        public string UsersRoleName { get; set; } = "Users";
    }

    /// <summary>
    /// A DataService that implements this is told about the DataObject events of its session.
    /// OnDataObjectSetProperty runs before the value is stored; an exception there cancels the set.
    /// </summary>
    public interface IDataObjectEventWatcher
    {
        void OnDataObjectCreated(DataObject dataObject);
        void OnDataObjectRemove(DataObject dataObject);
        void OnDataObjectSetProperty(DataObject dataObject, string name, Culture culture, object value);
        void OnDataObjectPropertyChanged(DataObject dataObject, string name, Culture culture, object value);
    }

    /// <summary>Base of services; get them with Session.GetService&lt;T&gt;() (one instance per session).</summary>
    public abstract class DataService
    {
        readonly Session session;

        protected DataService()
        {
            session = Session.constructingService;
            Session.constructingService = null;
            if (session == null) throw new InvalidOperationException("Services are obtained with Session.GetService<T>().");
        }

        public Session Session => session;
        public Domain Domain => session.Domain;

        /// <summary>Turns permission checks off until disposed (this stand-in checks no permissions).</summary>
        public IDisposable CreateSecurityDisabler() => new SecurityDisabler();

        sealed class SecurityDisabler : IDisposable { public void Dispose() { } }
    }
}

namespace DataObjects.NET.Serialization
{
    /// <summary>Only a parameter type of the watcher signatures.</summary>
    public class Serializer { }
}

namespace DataObjects.NET.Linq { /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public static class LinqNamespacePlaceholder { } }
namespace DataObjects.NET.Core { /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public static class CoreNamespacePlaceholder { } }
namespace DataObjects.NET.Indexing { /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public static class IndexingNamespacePlaceholder { } }
namespace DataObjects.NET.Integrity { /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public static class IntegrityNamespacePlaceholder { } }
namespace DataObjects.NET.Metadata { /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public static class MetadataNamespacePlaceholder { } }
namespace DataObjects.NET.Operations { /// <summary>Placeholder: the namespace is imported, nothing in it is used.</summary>
    public static class OperationsNamespacePlaceholder { } }
