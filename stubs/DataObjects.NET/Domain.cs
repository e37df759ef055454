// Stand-in for the DataObjects.NET persistence library: the domain (registered persistent types and services, the
// object model, and the SQLite schema: a table per instantiable type, a link table per collection, a view per type).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Mono.Data.Sqlite;
using DataObjects.NET.Attributes;
using DataObjects.NET.ObjectModel;
using DataObjects.NET.Security;

namespace DataObjects.NET
{
    /// <summary>
    /// Usage: <c>var d = new Domain(path); d.RegisterTypes(asm); d.RegisterServices(asm); d.Build(mode);
    /// var s = d.CreateSession();</c>
    /// </summary>
    public class Domain
    {
        static readonly ProxyGenerator Generator = new ProxyGenerator();
        static readonly ProxyGenerationOptions ProxyOptions = new ProxyGenerationOptions(ProxyHook.Instance);

        readonly HashSet<System.Type> classes = new HashSet<System.Type> { typeof(SecurityRoot), typeof(Principal), typeof(User), typeof(Role) };
        readonly HashSet<Assembly> assemblies = new HashSet<Assembly>();
        readonly HashSet<System.Type> serviceTypes = new HashSet<System.Type>();
        bool built;

        /// <summary>A SQLite connection string ("Data Source=...;Version=3"), or just the database file path.</summary>
        public Domain(string connectionStringOrPath)
        {
            ConnectionString = connectionStringOrPath.Contains("=") ? connectionStringOrPath : "Data Source=" + connectionStringOrPath + ";Version=3";
            // This stub always adds these nine cultures and makes "sv" the default culture; in
            // DataObjects.NET, a domain has only the cultures the program adds to Cultures itself.
            foreach (var name in new[] { "en", "sv", "de", "es", "fr", "da", "nl", "no", "pl" }) Cultures.Add(new Culture(name));
            DefaultCulture = Cultures["sv"];
        }

        public string ConnectionString { get; }
        /// <summary>The cultures of translatable properties; change before Build.</summary>
        public CultureCollection Cultures { get; } = new CultureCollection();
        /// <summary>The initial Culture of new sessions.</summary>
        public Culture DefaultCulture { get; set; }
        public SystemObjectNames SystemObjectNames { get; } = new SystemObjectNames();
        /// <summary>The model, filled by Build.</summary>
        public TypeCollection Types { get; private set; } = new TypeCollection();

        /// <summary>Raised at the end of every Build, inside a transaction of a session of this domain.</summary>
        public event SessionEventHandler InitializeSystemObjects;

        internal IList<System.Type> WatcherTypes { get; private set; } = new System.Type[0];
        internal IList<Field> LinkFields { get; private set; } = new Field[0];

        /// <summary>Registers every DataObject subclass of the assembly (of the namespace and its sub-namespaces, if given).</summary>
        public void RegisterTypes(Assembly assembly, string namespaceName = null)
        {
            assemblies.Add(assembly);
            foreach (var t in TypesOf(assembly, namespaceName)) if (typeof(DataObject).IsAssignableFrom(t)) classes.Add(t);
        }

        /// <summary>Registers every DataService subclass of the assembly (of the namespace, if given). Services that
        /// implement IDataObjectEventWatcher watch every session.</summary>
        public void RegisterServices(Assembly assembly, string namespaceName = null)
        {
            foreach (var t in TypesOf(assembly, namespaceName)) if (typeof(DataService).IsAssignableFrom(t)) serviceTypes.Add(t);
        }

        static IEnumerable<System.Type> TypesOf(Assembly assembly, string ns)
        {
            System.Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.Where(t => t.IsClass && !t.ContainsGenericParameters
                && (ns == null || t.Namespace == ns || (t.Namespace ?? "").StartsWith(ns + ".")));
        }

        public Session CreateSession()
        {
            if (!built) throw new InvalidOperationException("Build the domain before creating sessions.");
            return new Session(this);
        }

        internal object CreateProxy(System.Type type) => Generator.CreateClassProxy(type, ProxyOptions, Interceptor.Instance);

        /// <summary>
        /// Builds the model and updates the schema: Upgrade creates missing tables, link tables and columns and rebuilds
        /// the views (data is kept; Upgrade wins when Recreate is also given); Recreate alone drops everything first;
        /// None changes nothing. Then the security root and the administrators role are made if missing (not with
        /// None), and InitializeSystemObjects is raised.
        /// </summary>
        public void Build(DomainUpdateMode mode)
        {
            BuildModel();
            bool upgrade = (mode & DomainUpdateMode.Upgrade) != 0, recreate = (mode & DomainUpdateMode.Recreate) != 0;
            if (upgrade || recreate)
                using (var c = new SqliteConnection(ConnectionString))
                {
                    c.Open();
                    if (!upgrade) DropAll(c);
                    CreateSchema(c);
                }
            built = true;
            using (var s = CreateSession())
                s.ExecTransactionally(TransactionMode.Nested, delegate
                {
                    if (upgrade || recreate)
                    {
                        if (s.SystemObjects.SecurityRoot == null) s.CreateObject(typeof(SecurityRoot));
                        if (s.SystemObjects.AdministratorsRole == null) s.CreateObject(typeof(Role), SystemObjectNames.AdministratorsRoleName);
                        s.SystemObjects.InvalidateCachedSystemObjects();
                    }
                    InitializeSystemObjects?.Invoke(this, new SessionEventArgs(s, this));
                });
        }

        void BuildModel()
        {
            var types = new TypeCollection();
            var interfaces = classes.SelectMany(c => c.GetInterfaces()).Where(i => assemblies.Contains(i.Assembly)).Distinct().ToList();
            var all = classes.OrderBy(Depth).Concat(interfaces).ToList();
            var duplicates = new HashSet<string>(all.GroupBy(t => t.Name).Where(g => g.Count() > 1).Select(g => g.Key));
            foreach (var source in all)
            {
                var t = new ObjectModel.Type(this, source, duplicates.Contains(source.Name) ? source.FullName.Replace('.', '_').Replace('+', '_') : source.Name);
                t.IsInstantiable = source.IsClass && !source.IsDefined(typeof(AbstractAttribute), false);
                if (source.IsClass) foreach (var p in PersistentProperties(source)) t.Fields.Add(new Field(t, p, this));
                types.Add(t);
            }
            foreach (var t in types)
                t.Implementors.AddRange(types.Where(c => c.IsInstantiable && t.SourceType.IsAssignableFrom(c.SourceType)));
            foreach (var t in types.Where(x => x.SourceType.IsInterface))
            {
                // An interface property is a field when some implementor stores a non-collection field of that name and type.
                var stored = t.Implementors.SelectMany(c => c.Fields).Where(f => f.Kind != FieldKind.Collection).ToList();
                foreach (var p in new[] { t.SourceType }.Concat(t.SourceType.GetInterfaces()).SelectMany(i => i.GetProperties()))
                    if (t.Fields[p.Name] == null && stored.Any(f => f.Name == p.Name && f.ValueType == p.PropertyType))
                        t.Fields.Add(new Field(t, p, this));
            }
            var links = new List<Field>();
            foreach (var t in types.Where(x => x.SourceType.IsClass))
                foreach (var f in t.Fields.Where(f => f.Kind == FieldKind.Collection))
                {
                    // One link table per collection, named after the topmost registered class that has the field.
                    var top = t;
                    for (var b = t.SourceType.BaseType; b != null; b = b.BaseType)
                        if (types[b] != null && types[b].Fields[f.Name] != null) top = types[b];
                    f.LinkTable = top.Name + "_" + f.Name;
                    if (top == t) links.Add(f);
                }
            LinkFields = links;
            WatcherTypes = serviceTypes.Where(t => typeof(IDataObjectEventWatcher).IsAssignableFrom(t)).ToList();
            Types = types;
        }

        static int Depth(System.Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

        /// <summary>Abstract, non-[NotPersistent] properties of the class and its bases (the most derived declaration counts).</summary>
        static IEnumerable<PropertyInfo> PersistentProperties(System.Type c)
        {
            var chain = new List<System.Type>();
            for (var t = c; t != null && t != typeof(DataObject); t = t.BaseType) chain.Insert(0, t);
            var order = new List<string>();
            var map = new Dictionary<string, PropertyInfo>();
            foreach (var t in chain)
                foreach (var p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (p.GetIndexParameters().Length > 0) continue;
                    if (!map.ContainsKey(p.Name)) order.Add(p.Name);
                    map[p.Name] = p;
                }
            return order.Select(n => map[n]).Where(p =>
            {
                var accessor = p.GetGetMethod(true) ?? p.GetSetMethod(true);
                return accessor != null && accessor.IsAbstract && !p.IsDefined(typeof(NotPersistentAttribute), true);
            });
        }

        static void Exec(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        static List<string> Strings(SqliteConnection c, string sql)
        {
            var list = new List<string>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                using (var r = cmd.ExecuteReader()) while (r.Read()) list.Add(Convert.ToString(r.GetValue(0)));
            }
            return list;
        }

        static void DropAll(SqliteConnection c)
        {
            foreach (var view in Strings(c, "SELECT name FROM sqlite_master WHERE type = 'view'")) Exec(c, "DROP VIEW " + Session.Q(view));
            foreach (var table in Strings(c, "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'"))
                Exec(c, "DROP TABLE " + Session.Q(table));
        }

        static string ColumnType(Field f) => f.Kind == FieldKind.Reference ? "INTEGER" : Values.SqlType(f.UnderlyingType);

        void CreateSchema(SqliteConnection c)
        {
            Exec(c, "BEGIN");
            Exec(c, "CREATE TABLE IF NOT EXISTS \"DO_Objects\" (\"ID\" INTEGER PRIMARY KEY AUTOINCREMENT, \"TypeName\" TEXT NOT NULL)");
            Exec(c, "CREATE TABLE IF NOT EXISTS \"DO_Permissions\" (\"ObjectID\" INTEGER NOT NULL, \"PrincipalID\" INTEGER NOT NULL, \"Permission\" TEXT NOT NULL, \"Allowed\" INTEGER NOT NULL)");
            foreach (var t in Types.Where(x => x.IsInstantiable))
            {
                var table = Session.Q(t.Name);
                Exec(c, "CREATE TABLE IF NOT EXISTS " + table + " (\"ID\" INTEGER PRIMARY KEY, \"VersionID\" INTEGER NOT NULL DEFAULT 1)");
                var existing = new HashSet<string>(Strings(c, "SELECT name FROM pragma_table_info('" + t.Name.Replace("'", "''") + "')"), StringComparer.OrdinalIgnoreCase);
                foreach (var f in t.Fields)
                    foreach (var col in f.Columns.Where(x => !existing.Contains(x)))
                        Exec(c, "ALTER TABLE " + table + " ADD COLUMN " + Session.Q(col) + " " + ColumnType(f)
                            + (f.Kind == FieldKind.Value ? Values.DefaultClause(f.ValueType) : ""));
            }
            foreach (var f in LinkFields)
            {
                Exec(c, "CREATE TABLE IF NOT EXISTS " + Session.Q(f.LinkTable) + " (\"Owner\" INTEGER NOT NULL, \"Item\" INTEGER NOT NULL, \"Position\" INTEGER NOT NULL)");
                Exec(c, "CREATE INDEX IF NOT EXISTS " + Session.Q(f.LinkTable + "_Owner") + " ON " + Session.Q(f.LinkTable) + " (\"Owner\")");
                Exec(c, "CREATE INDEX IF NOT EXISTS " + Session.Q(f.LinkTable + "_Item") + " ON " + Session.Q(f.LinkTable) + " (\"Item\")");
            }
            foreach (var t in Types)
            {
                Exec(c, "DROP VIEW IF EXISTS " + Session.Q(t.RelatedView.Name));
                Exec(c, "CREATE VIEW " + Session.Q(t.RelatedView.Name) + " AS " + ViewSql(t));
            }
            Exec(c, "COMMIT");
        }

        /// <summary>The union of the tables of all instantiable types assignable to t, with t's fields as columns.</summary>
        static string ViewSql(ObjectModel.Type t)
        {
            var columns = t.Fields.SelectMany(f => f.Columns).ToList();
            if (t.Implementors.Count == 0)
                return "SELECT NULL AS \"ID\", NULL AS \"DO_TypeName\", NULL AS \"VersionID\""
                    + string.Concat(columns.Select(x => ", NULL AS " + Session.Q(x))) + " WHERE 0";
            return string.Join(" UNION ALL ", t.Implementors.Select(impl =>
                "SELECT \"ID\", '" + impl.Name.Replace("'", "''") + "' AS \"DO_TypeName\", \"VersionID\""
                + string.Concat(t.Fields.SelectMany(f =>
                {
                    var own = impl.Fields[f.Name];
                    return f.Columns.Select(x => own != null && own.Columns.Contains(x) ? ", " + Session.Q(x) : ", NULL AS " + Session.Q(x));
                }))
                + " FROM " + Session.Q(impl.Name)));
        }
    }
}
