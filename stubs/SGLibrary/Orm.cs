// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SGLibrary.Framework.ORM
{
    /// <summary>Marks a class as stored in a table.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OrmEntityAttribute : Attribute
    {
        public string TableName { get; set; }
        public string FieldDefaultPrefix { get; set; }
    }

    /// <summary>Marks the primary-key property.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OrmPKAttribute : Attribute
    {
    }

    /// <summary>Marks a property stored in a column of the same name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OrmValueAttribute : Attribute
    {
        public bool InterdictNull { get; set; }
    }

    /// <summary>
    /// Converts between DataTable rows and objects of T. Every property marked OrmPK or
    /// OrmValue is a column of the same name.
    /// </summary>
    public class ORConvertImpl<T> where T : new()
    {
        private static readonly PropertyInfo[] Mapped = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                && (p.IsDefined(typeof(OrmValueAttribute), true) || p.IsDefined(typeof(OrmPKAttribute), true)))
            .ToArray();

        /// <summary>One object per row; properties whose column is missing keep their default.</summary>
        public IList<T> ToEntityList(DataTable table)
        {
            var list = new List<T>();
            var columns = Mapped.Select(p => table.Columns[p.Name]).ToArray();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                var item = new T();
                for (int i = 0; i < Mapped.Length; i++)
                {
                    if (columns[i] == null) continue;
                    Mapped[i].SetValue(item, ToPropertyValue(row[columns[i]], Mapped[i].PropertyType), null);
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>A table with one typed column per mapped property and one row per object.</summary>
        public DataTable ToDataTable(IList<T> items)
        {
            var entity = (OrmEntityAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(OrmEntityAttribute));
            var table = new DataTable(entity != null && !string.IsNullOrEmpty(entity.TableName) ? entity.TableName : typeof(T).Name);
            foreach (var p in Mapped)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            if (items == null) return table;
            foreach (var item in items)
            {
                var row = table.NewRow();
                foreach (var p in Mapped)
                    row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        private static object ToPropertyValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            bool nullable = !type.IsValueType || target != type;
            if (value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0 && target != typeof(string)))
                return nullable ? null : Activator.CreateInstance(type);
            if (target.IsInstanceOfType(value)) return value;
            try
            {
                if (target.IsEnum)
                    return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
                if (target == typeof(Guid))
                    return Guid.Parse(value.ToString());
                if (target == typeof(string))
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return nullable ? null : Activator.CreateInstance(type);
            }
        }
    }
}
