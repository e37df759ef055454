// Stand-in for the DataObjects.NET persistence library: the object model (types, fields, their views and view columns).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using DataObjects.NET.Attributes;

namespace DataObjects.NET.ObjectModel
{
    internal enum FieldKind { Value, Reference, Collection }

    /// <summary>A persistent class or interface. Each has a view over the tables of its instantiable types.</summary>
    public class Type
    {
        internal Type(Domain domain, System.Type sourceType, string name)
        {
            Domain = domain; SourceType = sourceType; Name = name;
            Fields = new FieldCollection();
            RelatedView = new DatabaseView("v" + name);
        }

        public string Name { get; }
        /// <summary>The declared program class (never the run-time proxy class).</summary>
        public System.Type SourceType { get; }
        public Domain Domain { get; }
        public FieldCollection Fields { get; }
        public DatabaseView RelatedView { get; }
        public override string ToString() => Name;

        /// <summary>A class without [Abstract]: it has a table of its own.</summary>
        internal bool IsInstantiable;
        /// <summary>Instantiable types assignable to this one (itself included).</summary>
        internal readonly List<Type> Implementors = new List<Type>();
    }

    public class Field
    {
        internal Field(Type owner, PropertyInfo property, Domain domain)
        {
            Type = owner; Name = property.Name; PropertyInfo = property; ValueType = property.PropertyType;
            UnderlyingType = System.Nullable.GetUnderlyingType(ValueType) ?? ValueType;
            if (typeof(ReferenceCollection).IsAssignableFrom(ValueType)) Kind = FieldKind.Collection;
            else if (typeof(DataObject).IsAssignableFrom(ValueType) || ValueType.IsInterface) Kind = FieldKind.Reference;
            else if (Values.SqlType(UnderlyingType) == null)
                throw new NotSupportedException("Persistent property " + owner.Name + "." + Name + " has an unsupported type " + ValueType);
            IsTranslatable = Kind == FieldKind.Value && property.IsDefined(typeof(TranslatableAttribute), true);
            Columns = Kind == FieldKind.Collection ? new List<string>()
                : IsTranslatable ? domain.Cultures.Select(c => Name + "_" + c.Name).ToList()
                : new List<string> { Name };
            RelatedViewColumns = new ReadOnlyCollection<ViewColumn>(Columns.Select(c => new ViewColumn(c)).ToList());
            if (Kind == FieldKind.Value && ValueType.IsValueType && UnderlyingType == ValueType)
                DefaultValue = Activator.CreateInstance(ValueType);
            this.domain = domain;
        }

        readonly Domain domain;

        public string Name { get; }
        /// <summary>The type this field belongs to.</summary>
        public Type Type { get; }
        public System.Type ValueType { get; }
        public PropertyInfo PropertyInfo { get; }
        /// <summary>The view columns of the field; [0] is the main one (a reference's column holds the target ID).</summary>
        public IList<ViewColumn> RelatedViewColumns { get; }

        /// <summary>The attribute of that type declared on the property, or null.</summary>
        public object GetAttribute(System.Type attributeType) => Attribute.GetCustomAttribute(PropertyInfo, attributeType, true);

        internal readonly FieldKind Kind;
        internal readonly System.Type UnderlyingType;
        internal readonly bool IsTranslatable;
        internal readonly List<string> Columns;
        internal readonly object DefaultValue;
        /// <summary>Link table of a collection field (owner, item, position).</summary>
        internal string LinkTable;

        internal string ColumnFor(Culture culture) =>
            IsTranslatable ? Name + "_" + (culture ?? domain.DefaultCulture).Name : Name;

        /// <summary>Converts a value to the field's type (e.g. an int to an enum) before it is stored.</summary>
        internal object Normalize(object value)
        {
            if (value == null) return null;
            if (Kind == FieldKind.Reference)
            {
                if (!(value is DataObject) || !ValueType.IsInstanceOfType(value))
                    throw new InvalidCastException("Field " + Type.Name + "." + Name + " cannot hold " + value.GetType());
                return value;
            }
            if (UnderlyingType.IsInstanceOfType(value)) return value;
            if (UnderlyingType.IsEnum) return Enum.ToObject(UnderlyingType, Convert.ToInt64(value));
            return Convert.ChangeType(value, UnderlyingType, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class FieldCollection : IEnumerable<Field>
    {
        readonly List<Field> list = new List<Field>();
        readonly Dictionary<string, Field> byName = new Dictionary<string, Field>();
        /// <summary>The field with this name, or null when the type has no such field.</summary>
        public Field this[string name] { get { Field f; return name != null && byName.TryGetValue(name, out f) ? f : null; } }
        public int Count => list.Count;
        internal void Add(Field f) { list.Add(f); byName[f.Name] = f; }
        public IEnumerator<Field> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class DatabaseView
    {
        internal DatabaseView(string name) { Name = name; }
        public string Name { get; }
        public string FullQuotedName => "\"main\".\"" + Name + "\"";
    }

    public class ViewColumn
    {
        internal ViewColumn(string name) { Name = name; }
        public string Name { get; }
        public string FullQuotedName => "\"" + Name + "\"";
    }

    public class TypeCollection : IEnumerable<Type>
    {
        readonly List<Type> list = new List<Type>();
        readonly Dictionary<System.Type, Type> bySource = new Dictionary<System.Type, Type>();
        readonly Dictionary<string, Type> byName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The model type of a persistent class or interface (a run-time proxy class maps to its class), or null.</summary>
        public Type this[System.Type type]
        {
            get
            {
                for (var t = type; t != null; t = t.BaseType)
                {
                    Type r;
                    if (bySource.TryGetValue(t, out r)) return r;
                    if (!ProxyUtil.IsProxyType(t)) return null;
                }
                return null;
            }
        }

        /// <summary>The model type with this name (or the class's full name), or null.</summary>
        public Type this[string name] { get { Type r; return byName.TryGetValue(name, out r) ? r : null; } }

        public int Count => list.Count;

        internal void Add(Type t)
        {
            list.Add(t); bySource[t.SourceType] = t; byName[t.Name] = t;
            if (!byName.ContainsKey(t.SourceType.FullName)) byName[t.SourceType.FullName] = t;
        }

        public IEnumerator<Type> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
