using System;
using System.Globalization;
using System.Reflection;
using DataObject = DataObjects.NET.DataObject;

namespace Alrato.WinForms
{
    /// <summary>
    /// Reads and writes dotted property paths such as "EditingObject.Customer.Name". A name is looked up as a public
    /// property (the most derived declaration wins, so properties hidden with <c>new</c> work), and on a persistent
    /// object also as a persistent property. A missing property reads as null and is not written.
    /// </summary>
    internal static class BindingPath
    {
        public static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                    return p;
            }
            return null;
        }

        public static object GetValue(object root, string path)
        {
            object value = root;
            foreach (string name in path.Split('.'))
            {
                if (value == null)
                    return null;
                Type type;
                PropertyInfo p = Resolve(value, name, out type);
                if (p != null && p.CanRead)
                    value = p.GetValue(value, null);
                else if (type != null && value is DataObject)
                    value = ((DataObject)value).GetProperty(name);
                else
                    return null;
            }
            return value;
        }

        /// <summary>
        /// Writes <paramref name="value"/>, converted to the property's type, to the last property of the path.
        /// Returns false when nothing was written: the path does not resolve, the value does not convert, or the
        /// property already holds it.
        /// </summary>
        public static bool SetValue(object root, string path, object value)
        {
            int dot = path.LastIndexOf('.');
            object target = dot < 0 ? root : GetValue(root, path.Substring(0, dot));
            string name = path.Substring(dot + 1);
            if (target == null)
                return false;
            Type type;
            PropertyInfo p = Resolve(target, name, out type);
            DataObject dataObject = target as DataObject;
            if (type == null || !TryConvert(value, type, out value))
                return false;
            object old = p != null && p.CanRead ? p.GetValue(target, null) : dataObject != null ? dataObject.GetProperty(name) : null;
            if (Equals(old, value))
                return false;
            if (p != null && p.GetSetMethod() != null)
                p.SetValue(target, value, null);
            else if (dataObject != null && dataObject.Type.Fields[name] != null)
                dataObject.SetProperty(name, value);
            else
                return false;
            return true;
        }

        /// <summary>The public property (or null) and the value type of the name on the object (null when absent).</summary>
        static PropertyInfo Resolve(object target, string name, out Type type)
        {
            PropertyInfo p = FindProperty(target.GetType(), name);
            type = p != null ? p.PropertyType : null;
            DataObject dataObject = target as DataObject;
            if (type == null && dataObject != null && dataObject.Type.Fields[name] != null)
                type = dataObject.Type.Fields[name].ValueType;
            return p;
        }

        /// <summary>Converts a value (an editor's text, number, date or flag) to a property type.</summary>
        public static bool TryConvert(object value, Type type, out object result)
        {
            result = null;
            Type t = System.Nullable.GetUnderlyingType(type) ?? type;
            bool canBeNull = !type.IsValueType || t != type;
            string s = value as string;
            if (value == null || value is DBNull || (s != null && s.Trim().Length == 0 && t != typeof(string)))
                return canBeNull;
            if (t.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                if (t.IsEnum)
                    result = s != null ? Enum.Parse(t, s, true) : Enum.ToObject(t, value);
                else if (value is IConvertible)
                    result = Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
                else
                    return false;
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// An editor the binding manager of <see cref="Data.WinfraUserControl"/> reads and writes. It reports only the
    /// user's changes, not programmatic ones.
    /// </summary>
    internal interface IBindableEditor
    {
        object BindingValue { get; set; }
        /// <summary>False when the editor is left out of the binding.</summary>
        bool ReadsData { get; }
        /// <summary>False when the editor only shows the bound value.</summary>
        bool WritesData { get; }
        event EventHandler UserValueChanged;
    }
}
