// Stand-in for the DataObjects.NET persistence library: the session (one open SQLite connection, identity map,
// transactions, object creation, services, queries and removal).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Mono.Data.Sqlite;
using DataObjects.NET.ObjectModel;

namespace DataObjects.NET
{
    /// <summary>
    /// A unit of work over one open connection. Objects are unique per session (an identity map). Every change is
    /// written to the database at once, inside the current transaction or an automatic one per operation.
    /// </summary>
    public class Session : IDisposable
    {
        public delegate void TransactionalOperation();

        /// <summary>Raised after an outermost transaction of any session committed, with its changes in order.</summary>
        public static event CommitEventHandler TransactionCommitted;

        [ThreadStatic] internal static Session constructingSession;
        [ThreadStatic] internal static ObjectModel.Type constructingType;
        [ThreadStatic] internal static long constructingID;
        [ThreadStatic] internal static Session constructingService;

        readonly SqliteConnection connection;
        readonly Dictionary<long, DataObject> identityMap = new Dictionary<long, DataObject>();
        readonly Dictionary<System.Type, DataService> services = new Dictionary<System.Type, DataService>();
        readonly List<TransactionController> transactions = new List<TransactionController>();
        readonly List<ChangeRecord> changes = new List<ChangeRecord>();
        readonly List<DataObject> created = new List<DataObject>();
        readonly List<DataObject> removed = new List<DataObject>();
        IDataObjectEventWatcher[] watchers;
        SystemObjects systemObjects;

        internal Session(Domain domain)
        {
            Domain = domain;
            Culture = domain.DefaultCulture;
            connection = new SqliteConnection(domain.ConnectionString);
            connection.Open();
        }

        public Domain Domain { get; }
        public Culture Culture { get; set; }
        public TypeCollection Types => Domain.Types;
        /// <summary>The open connection; raw commands on it see the session's uncommitted changes.</summary>
        public DbConnection RealConnection => connection;
        public IDbCommand CreateRealCommand() => connection.CreateCommand();
        public SystemObjects SystemObjects => systemObjects ?? (systemObjects = new SystemObjects(this));

        public void Dispose()
        {
            if (transactions.Count > 0) Rollback(transactions[0]);
            connection.Dispose();
        }

        #region Transactions

        /// <summary>The innermost open transaction, or null.</summary>
        public TransactionController Transaction => transactions.Count > 0 ? transactions[transactions.Count - 1] : null;

        /// <summary>Starts a database transaction, or a nested one (a savepoint) inside the open one.</summary>
        public TransactionController CreateTransactionController()
        {
            var tc = new TransactionController(this, transactions.Count, changes.Count, created.Count, removed.Count);
            Exec(tc.Depth == 0 ? "BEGIN" : "SAVEPOINT " + tc.Savepoint);
            transactions.Add(tc);
            return tc;
        }

        /// <summary>
        /// Runs the operation in a transaction of its own (nested when one is open; both modes behave so here).
        /// It commits unless the operation rolled the transaction back itself; if it throws, it rolls back and rethrows.
        /// </summary>
        public void ExecTransactionally(TransactionMode mode, TransactionalOperation operation) => Run(() => operation());

        internal void Run(Action action)
        {
            var tc = CreateTransactionController();
            try { action(); }
            catch { Rollback(tc); throw; }
            if (tc.IsActive) Commit(tc);
        }

        /// <summary>Runs inside the open transaction, or in an automatic one when none is open.</summary>
        internal void InTransaction(Action action)
        {
            if (transactions.Count > 0) action();
            else Run(action);
        }

        internal void Commit(TransactionController tc)
        {
            if (!tc.IsActive) throw new InvalidOperationException("The transaction has already been completed.");
            if (Transaction != tc) throw new InvalidOperationException("A nested transaction is still open.");
            Exec(tc.Depth == 0 ? "COMMIT" : "RELEASE " + tc.Savepoint);
            transactions.RemoveAt(transactions.Count - 1);
            tc.IsActive = false;
            if (tc.Depth > 0) return;
            var committed = changes.ToArray();
            changes.Clear(); created.Clear(); removed.Clear();
            if (committed.Length > 0) TransactionCommitted?.Invoke(this, new CommitEventArgs(this, committed));
        }

        /// <summary>Rolls back tc and every transaction nested in it; cached values are reloaded afterwards.</summary>
        internal void Rollback(TransactionController tc)
        {
            if (!tc.IsActive) return;
            int index = transactions.IndexOf(tc);
            for (int i = index; i < transactions.Count; i++) transactions[i].IsActive = false;
            transactions.RemoveRange(index, transactions.Count - index);
            if (tc.Depth == 0) Exec("ROLLBACK");
            else { Exec("ROLLBACK TO " + tc.Savepoint); Exec("RELEASE " + tc.Savepoint); }

            changes.RemoveRange(tc.ChangeMark, changes.Count - tc.ChangeMark);
            for (int i = removed.Count - 1; i >= tc.RemovedMark; i--) { removed[i].isRemoved = false; identityMap[removed[i].id] = removed[i]; }
            removed.RemoveRange(tc.RemovedMark, removed.Count - tc.RemovedMark);
            for (int i = tc.CreatedMark; i < created.Count; i++) { created[i].isRemoved = true; identityMap.Remove(created[i].id); }
            created.RemoveRange(tc.CreatedMark, created.Count - tc.CreatedMark);
            foreach (var o in identityMap.Values) o.values = null;
            systemObjects?.InvalidateCachedSystemObjects();
        }

        #endregion

        #region Objects

        public T CreateObject<T>(params object[] args) where T : DataObject => (T)CreateObject(typeof(T), args);

        /// <summary>Creates a persistent object and calls its OnCreate overload whose parameters match args.</summary>
        public DataObject CreateObject(System.Type type, params object[] args)
        {
            var t = Types[type];
            if (t == null || !t.IsInstantiable) throw new ArgumentException(type + " is not an instantiable persistent type.", nameof(type));
            args = args ?? new object[0];
            object[] callArgs;
            var onCreate = FindOnCreate(t.SourceType, args, out callArgs);
            if (onCreate == null && args.Length > 0)
                throw new MissingMethodException(t.Name + " has no OnCreate overload for the given " + args.Length + " arguments.");
            DataObject obj = null;
            Run(delegate
            {
                Exec("INSERT INTO \"DO_Objects\" (\"TypeName\") VALUES (@p0)", t.Name);
                long id = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
                Exec("INSERT INTO " + Q(t.Name) + " (\"ID\") VALUES (@p0)", id);
                obj = Instantiate(t, id);
                obj.values = new Dictionary<string, object>();
                foreach (var f in t.Fields) foreach (var c in f.Columns) obj.values[c] = f.DefaultValue;
                obj.versionID = 1;
                identityMap[id] = obj;
                created.Add(obj);
                Record(ChangeKind.Created, obj, null, null);
                if (onCreate != null)
                {
                    try { onCreate.Invoke(obj, callArgs); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
                foreach (var w in Watchers) w.OnDataObjectCreated(obj);
            });
            return obj;
        }

        static MethodInfo FindOnCreate(System.Type type, object[] args, out object[] callArgs)
        {
            MethodInfo best = null;
            int bestScore = -1;
            callArgs = null;
            foreach (var m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object[] packed;
                if (m.Name != "OnCreate" || !Matches(m.GetParameters(), args, out packed)) continue;
                var ps = m.GetParameters();
                int score = 0;
                for (int i = 0; i < Math.Min(ps.Length, args.Length); i++)
                    if (args[i] != null && ps[i].ParameterType == args[i].GetType()) score++;
                if (score > bestScore) { best = m; bestScore = score; callArgs = packed; }
            }
            return best;
        }

        static bool Matches(ParameterInfo[] ps, object[] args, out object[] packed)
        {
            packed = args;
            if (ps.Length == args.Length && ps.Select((p, i) => Fits(p.ParameterType, args[i])).All(x => x)) return true;
            int n = ps.Length - 1;
            if (n < 0 || !ps[n].IsDefined(typeof(ParamArrayAttribute), false) || args.Length < n) return false;
            for (int i = 0; i < n; i++) if (!Fits(ps[i].ParameterType, args[i])) return false;
            var element = ps[n].ParameterType.GetElementType();
            var rest = Array.CreateInstance(element, args.Length - n);
            for (int j = 0; j < rest.Length; j++)
            {
                if (!Fits(element, args[n + j])) return false;
                rest.SetValue(args[n + j], j);
            }
            packed = args.Take(n).Concat(new object[] { rest }).ToArray();
            return true;
        }

        static bool Fits(System.Type p, object a) =>
            a == null ? !p.IsValueType || System.Nullable.GetUnderlyingType(p) != null : p.IsInstanceOfType(a);

        DataObject Instantiate(ObjectModel.Type t, long id)
        {
            constructingSession = this; constructingType = t; constructingID = id;
            try { return (DataObject)Domain.CreateProxy(t.SourceType); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            finally { constructingSession = null; constructingType = null; }
        }

        /// <summary>The object with this ID (from the identity map, else a lazily loaded instance), or null.</summary>
        internal DataObject GetObject(long id)
        {
            DataObject o;
            if (identityMap.TryGetValue(id, out o)) return o;
            var typeName = Scalar("SELECT \"TypeName\" FROM \"DO_Objects\" WHERE \"ID\" = @p0", id) as string;
            return typeName == null ? null : GetObject(id, typeName);
        }

        internal DataObject GetObject(long id, string typeName)
        {
            DataObject o;
            if (identityMap.TryGetValue(id, out o)) return o;
            var t = Types[typeName] ?? throw new InvalidOperationException("Unknown stored type " + typeName + ".");
            o = Instantiate(t, id);
            identityMap[id] = o;
            return o;
        }

        internal void Load(DataObject o)
        {
            var values = new Dictionary<string, object>();
            using (var cmd = Command("SELECT * FROM " + Q(o.type.Name) + " WHERE \"ID\" = @p0", o.id))
            using (var r = cmd.ExecuteReader())
            {
                bool found = r.Read();
                var ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; found && i < r.FieldCount; i++) ordinals[r.GetName(i)] = i;
                o.versionID = found ? Convert.ToInt32(r.GetValue(ordinals["VersionID"])) : o.versionID;
                foreach (var f in o.type.Fields)
                    foreach (var c in f.Columns)
                    {
                        int i;
                        values[c] = found && ordinals.TryGetValue(c, out i)
                            ? Values.FromDb(r.GetValue(i), f.Kind == FieldKind.Reference ? typeof(long) : f.UnderlyingType, Domain)
                            : f.DefaultValue;
                    }
            }
            o.values = values;
        }

        internal void Store(DataObject o, Field f, Culture culture, object value)
        {
            o.EnsureLoaded();
            string column = f.ColumnFor(culture);
            Exec("UPDATE " + Q(o.type.Name) + " SET " + Q(column) + " = @p0, \"VersionID\" = \"VersionID\" + 1 WHERE \"ID\" = @p1",
                Values.ToDb(value), o.id);
            o.values[column] = f.Kind == FieldKind.Reference && value != null ? ((DataObject)value).ID : value;
            o.versionID++;
        }

        /// <summary>A collection of owner changed: bump its VersionID and record the change.</summary>
        internal void Touch(DataObject owner, Field field, ReferenceCollection collection)
        {
            Exec("UPDATE " + Q(owner.type.Name) + " SET \"VersionID\" = \"VersionID\" + 1 WHERE \"ID\" = @p0", owner.id);
            if (owner.values != null) owner.versionID++;
            Record(ChangeKind.Changed, owner, field.Name, collection);
        }

        internal void Record(ChangeKind kind, DataObject o, string property, object value) =>
            changes.Add(new ChangeRecord(kind, o, property, value));

        /// <summary>Sets every reference to target to null (normal set path) and takes it out of every collection.</summary>
        internal void DetachReferencesTo(DataObject target)
        {
            foreach (var t in Types.Where(x => x.IsInstantiable))
                foreach (var f in t.Fields.Where(f => f.Kind == FieldKind.Reference && f.ValueType.IsAssignableFrom(target.type.SourceType)).ToList())
                    foreach (var id in Ids("SELECT \"ID\" FROM " + Q(t.Name) + " WHERE " + Q(f.Name) + " = @p0", target.id))
                    {
                        var o = id == target.id ? null : GetObject(id);
                        if (o != null && !o.isRemoved) o.SetFieldValue(f, null, null);
                    }
            foreach (var f in Domain.LinkFields)
                foreach (var ownerId in Ids("SELECT DISTINCT \"Owner\" FROM " + Q(f.LinkTable) + " WHERE \"Item\" = @p0", target.id))
                {
                    var o = GetObject(ownerId);
                    if (o != null) o.GetCollection(o.type.Fields[f.Name]).RemoveObject(target);
                }
        }

        internal void DeleteRow(DataObject o)
        {
            foreach (var f in o.type.Fields.Where(f => f.Kind == FieldKind.Collection))
                Exec("DELETE FROM " + Q(f.LinkTable) + " WHERE \"Owner\" = @p0", o.id);
            Exec("DELETE FROM " + Q(o.type.Name) + " WHERE \"ID\" = @p0", o.id);
            Exec("DELETE FROM \"DO_Objects\" WHERE \"ID\" = @p0", o.id);
            Exec("DELETE FROM \"DO_Permissions\" WHERE \"ObjectID\" = @p0 OR \"PrincipalID\" = @p0", o.id);
            o.isRemoved = true;
            identityMap.Remove(o.id);
            removed.Add(o);
            Record(ChangeKind.Removed, o, null, null);
        }

        #endregion

        #region Services

        /// <summary>The session's instance of the service (created once, as a run-time subclass).</summary>
        public T GetService<T>() where T : DataService => (T)GetService(typeof(T));

        internal DataService GetService(System.Type type)
        {
            DataService s;
            if (services.TryGetValue(type, out s)) return s;
            constructingService = this;
            try { s = (DataService)Domain.CreateProxy(type); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            finally { constructingService = null; }
            services[type] = s;
            return s;
        }

        /// <summary>The registered services that implement IDataObjectEventWatcher.</summary>
        internal IDataObjectEventWatcher[] Watchers
        {
            get
            {
                if (watchers == null)
                {
                    watchers = new IDataObjectEventWatcher[0];
                    watchers = Domain.WatcherTypes.Select(t => (IDataObjectEventWatcher)GetService(t)).ToArray();
                }
                return watchers;
            }
        }

        #endregion

        #region Queries

        /// <summary>A query such as "Select Item Where {Document} = 42 Order By {Name}" (see Query).</summary>
        public Query CreateQuery(string text) => new Query(this, text);

        /// <summary>The objects with these IDs, in this order (missing ones are skipped).</summary>
        public QueryResult CreateQueryResult(long[] ids) =>
            new QueryResult((ids ?? new long[0]).Select(GetObject).Where(o => o != null).ToList());

        internal static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        internal SqliteCommand Command(string sql, params object[] args)
        {
            var cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, Values.ToDb(args[i])));
            return cmd;
        }

        internal int Exec(string sql, params object[] args) { using (var c = Command(sql, args)) return c.ExecuteNonQuery(); }

        internal object Scalar(string sql, params object[] args)
        {
            using (var c = Command(sql, args))
            {
                var v = c.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        internal List<long> Ids(string sql, params object[] args)
        {
            var list = new List<long>();
            using (var c = Command(sql, args))
            using (var r = c.ExecuteReader())
                while (r.Read()) list.Add(Convert.ToInt64(r.GetValue(0)));
            return list;
        }

        #endregion
    }

    /// <summary>A database transaction or a nested one (savepoint). Complete it with Commit or Rollback.</summary>
    public sealed class TransactionController
    {
        readonly Session session;

        internal TransactionController(Session session, int depth, int changeMark, int createdMark, int removedMark)
        {
            this.session = session; Depth = depth; ChangeMark = changeMark; CreatedMark = createdMark; RemovedMark = removedMark;
            IsActive = true;
        }

        internal readonly int Depth, ChangeMark, CreatedMark, RemovedMark;
        internal string Savepoint => "do_sp" + Depth;

        /// <summary>False once committed or rolled back.</summary>
        public bool IsActive { get; internal set; }
        public void Commit() => session.Commit(this);
        /// <summary>Rolls back (nested transactions too); does nothing when already completed.</summary>
        public void Rollback() => session.Rollback(this);
    }
}
