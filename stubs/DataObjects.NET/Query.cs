// Stand-in for the DataObjects.NET persistence library: the query language subset the program uses, translated to SQL
// over the type views.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using DataObjects.NET.ObjectModel;

namespace DataObjects.NET
{
    /// <summary>
    /// "Select &lt;Type&gt; [instances] [Where ...] [Order By ...]": keywords in any case; &lt;Type&gt; is a persistent
    /// class or interface name, and the result holds instances of every persistent class assignable to it.
    /// {Field}, {"Field"} and reference paths {Ref.Field} name fields; a reference compared with 0 (= 0, &lt;&gt; 0)
    /// means "no reference"; @name placeholders take values from Parameters (objects by their ID). The rest of the text
    /// (and, or, not, is null, like, in, literals, comparisons, desc) is passed to SQLite as written.
    /// </summary>
    public class Query
    {
        static readonly Regex Head = new Regex(@"^\s*select\s+(?:distinct\s+)?(?<type>[\w\.]+)(?:\s+instances\b)?(?<rest>.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex ZeroReference = new Regex(@"\G\s*(?<op>=|<>|!=)\s*0(?![\w\.])");

        readonly Session session;

        internal Query(Session session, string text)
        {
            this.session = session;
            Text = text;
        }

        public string Text { get; set; }
        /// <summary>Values of @name placeholders (the key may be written with or without '@').</summary>
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public QueryResult Execute()
        {
            var list = new List<DataObject>();
            var rows = new List<KeyValuePair<long, string>>();
            using (var cmd = session.Command(ToSql()))
            {
                foreach (var p in Parameters)
                    cmd.Parameters.Add(new SqliteParameter(p.Key.StartsWith("@") ? p.Key : "@" + p.Key, Values.ToDb(p.Value)));
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) rows.Add(new KeyValuePair<long, string>(Convert.ToInt64(r.GetValue(0)), (string)r.GetValue(1)));
            }
            foreach (var row in rows) list.Add(session.GetObject(row.Key, row.Value));
            return new QueryResult(list);
        }

        internal string ToSql()
        {
            var m = Head.Match(Text ?? "");
            if (!m.Success) throw new FormatException("Unsupported query: " + Text);
            var typeName = m.Groups["type"].Value;
            var type = session.Types[typeName] ?? session.Types[typeName.Split('.').Last()]
                ?? throw new ArgumentException("Unknown persistent type " + typeName + " in query: " + Text);
            string rest = m.Groups["rest"].Value;
            var sql = new StringBuilder("SELECT t.\"ID\", t.\"DO_TypeName\" FROM " + type.RelatedView.FullQuotedName + " t");
            int i = 0;
            while (i < rest.Length)
            {
                char c = rest[i];
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < rest.Length && !(rest[j] == '\'' && (j + 1 >= rest.Length || rest[j + 1] != '\''))) j += rest[j] == '\'' ? 2 : 1;
                    sql.Append(rest, i, Math.Min(j + 1, rest.Length) - i);
                    i = j + 1;
                }
                else if (c == '{')
                {
                    int j = rest.IndexOf('}', i);
                    if (j < 0) throw new FormatException("Unclosed field reference in query: " + Text);
                    Field last;
                    string expression = FieldExpression(type, rest.Substring(i + 1, j - i - 1).Replace("\"", "").Trim(), out last);
                    i = j + 1;
                    var zero = last != null && last.Kind == FieldKind.Reference ? ZeroReference.Match(rest, i) : Match.Empty;
                    if (zero.Success)
                    {
                        sql.Append(expression).Append(zero.Groups["op"].Value == "=" ? " IS NULL" : " IS NOT NULL");
                        i += zero.Length;
                    }
                    else sql.Append(expression);
                }
                else { sql.Append(c); i++; }
            }
            return sql.ToString();
        }

        string FieldExpression(ObjectModel.Type type, string path, out Field last)
        {
            last = null;
            string expression = null;
            var current = type;
            var segments = path.Split('.');
            for (int k = 0; k < segments.Length; k++)
            {
                string name = segments[k].Trim();
                if (k > 0)
                {
                    if (last == null || last.Kind != FieldKind.Reference || (current = session.Types[last.ValueType]) == null)
                        throw new ArgumentException("{" + path + "} is not a reference path in query: " + Text);
                }
                string column;
                if (name == "ID" || name == "VersionID") { column = Session.Q(name); last = null; }
                else
                {
                    last = current.Fields[name] ?? throw new ArgumentException("Type " + current.Name + " has no field " + name + " (query: " + Text + ")");
                    if (last.Kind == FieldKind.Collection) throw new NotSupportedException("Collection field in query: " + Text);
                    column = Session.Q(last.ColumnFor(session.Culture));
                }
                expression = k == 0 ? "t." + column
                    : "(SELECT s" + k + "." + column + " FROM " + current.RelatedView.FullQuotedName + " s" + k + " WHERE s" + k + ".\"ID\" = " + expression + ")";
            }
            if (last != null && last.UnderlyingType == typeof(decimal)) expression = "CAST(" + expression + " AS REAL)";
            return expression;
        }
    }

    /// <summary>Materialised query result (stable while the objects are changed).</summary>
    public class QueryResult : ReadOnlyCollection<DataObject>
    {
        internal QueryResult(IList<DataObject> list) : base(list) { }
    }
}
