// Stand-in for the DataObjects.NET persistence library: conversion of field values to and from SQLite column values.
using System;
using System.Globalization;

namespace DataObjects.NET
{
    /// <summary>
    /// Converts field values for SQLite: SqlType picks a column type and DefaultClause a default
    /// value for each supported type. ToDb stores booleans, enums and other integers as long and
    /// decimals, dates, Guids, cultures and chars as text. FromDb parses stored values back into
    /// the declared type and looks cultures up by name in the domain.
    /// </summary>
    internal static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        /// <summary>The SQLite column type for a (non-nullable) value type, or null when it cannot be stored.</summary>
        internal static string SqlType(Type u)
        {
            if (u.IsEnum || u == typeof(bool) || u == typeof(sbyte) || u == typeof(byte) || u == typeof(short) || u == typeof(ushort)
                || u == typeof(int) || u == typeof(uint) || u == typeof(long) || u == typeof(ulong) || u == typeof(TimeSpan))
                return "INTEGER";
            if (u == typeof(float) || u == typeof(double)) return "REAL";
            if (u == typeof(byte[])) return "BLOB";
            if (u == typeof(string) || u == typeof(decimal) || u == typeof(DateTime) || u == typeof(Guid) || u == typeof(Culture) || u == typeof(char))
                return "TEXT";
            return null;
        }

        /// <summary>The DEFAULT clause of a column, so rows hold the value a new object has.</summary>
        internal static string DefaultClause(Type declared)
        {
            if (!declared.IsValueType || Nullable.GetUnderlyingType(declared) != null) return "";
            if (declared == typeof(decimal)) return " DEFAULT '0'";
            if (declared == typeof(DateTime)) return " DEFAULT '" + default(DateTime).ToString(DateFormat, Inv) + "'";
            if (declared == typeof(Guid)) return " DEFAULT '" + Guid.Empty.ToString("D") + "'";
            if (declared == typeof(char)) return " DEFAULT '\0'";
            return " DEFAULT 0";
        }

        internal static object ToDb(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DBNull _: return v;
                case DataObject o: return o.ID;
                case string s: return s;
                case bool b: return b ? 1L : 0L;
                case Enum e: return Convert.ToInt64(e, Inv);
                case decimal m: return m.ToString(Inv);
                case DateTime dt: return dt.ToString(DateFormat, Inv);
                case Guid g: return g.ToString("D");
                case Culture c: return c.Name;
                case TimeSpan ts: return ts.Ticks;
                case float f: return (double)f;
                case double d: return d;
                case byte[] bytes: return bytes;
                case char ch: return ch.ToString();
                default: return Convert.ToInt64(v, Inv);
            }
        }

        internal static object FromDb(object v, Type u, Domain domain)
        {
            if (v == null || v is DBNull) return null;
            if (u == typeof(string)) return Convert.ToString(v, Inv);
            if (u == typeof(bool)) return Convert.ToInt64(v, Inv) != 0;
            if (u.IsEnum) return Enum.ToObject(u, Convert.ToInt64(v, Inv));
            if (u == typeof(decimal)) return v is string s ? decimal.Parse(s, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv);
            if (u == typeof(DateTime))
            {
                DateTime dt;
                if (v is string ds) return DateTime.TryParseExact(ds, DateFormat, Inv, DateTimeStyles.None, out dt) ? dt : DateTime.Parse(ds, Inv);
                return Convert.ToDateTime(v, Inv);
            }
            if (u == typeof(Guid)) return v is byte[] gb ? new Guid(gb) : new Guid(Convert.ToString(v, Inv));
            if (u == typeof(Culture)) return domain.Cultures[Convert.ToString(v, Inv)];
            if (u == typeof(TimeSpan)) return new TimeSpan(Convert.ToInt64(v, Inv));
            if (u == typeof(byte[])) return v as byte[];
            if (u == typeof(char)) { var cs = Convert.ToString(v, Inv); return cs.Length > 0 ? cs[0] : '\0'; }
            return Convert.ChangeType(v, u, Inv);
        }
    }
}
