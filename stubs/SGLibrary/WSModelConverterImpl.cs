// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SGLibrary.Framework.WSModelConvert
{
    /// <summary>
    /// Copies objects between the local model types and the types generated for a web service:
    /// same-named public properties are copied, nested objects are converted in turn, arrays and
    /// lists are converted into each other, enums go by member name, and null stays null.
    /// </summary>
    public class WSModelConverterImpl
    {
        public T Convert<S, T>(S source)
        {
            return (T)ConvertValue(source, typeof(T));
        }

        public List<T> ToList<S, T>(IEnumerable<S> source)
        {
            return source == null ? null : source.Select(x => (T)ConvertValue(x, typeof(T))).ToList();
        }

        public T[] ToArray<S, T>(IEnumerable<S> source)
        {
            return source == null ? null : source.Select(x => (T)ConvertValue(x, typeof(T))).ToArray();
        }

        private object ConvertValue(object value, Type targetType)
        {
            if (value == null)
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;

            Type target = Nullable.GetUnderlyingType(targetType) ?? targetType;
            Type source = value.GetType();

            // Arrays must become real lists when a list is wanted, so that Add works.
            if (target.IsInstanceOfType(value) && !(value is Array && !target.IsArray))
                return value;

            if (target.IsEnum)
                return value is Enum || value is string
                    ? Enum.Parse(target, value.ToString())
                    : Enum.ToObject(target, value);

            if (value is IEnumerable && !(value is string))
            {
                Type element = ElementType(target);
                if (element != null)
                    return ConvertSequence((IEnumerable)value, element, target);
            }

            if (target == typeof(string) || target.IsPrimitive || target == typeof(decimal) || target == typeof(DateTime))
                return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);

            if (target == typeof(Guid))
                return Guid.Parse(value.ToString());

            return CopyProperties(value, source, target);
        }

        private static Type ElementType(Type target)
        {
            if (target.IsArray) return target.GetElementType();
            if (target.IsGenericType && target.GetGenericArguments().Length == 1
                && typeof(IEnumerable).IsAssignableFrom(target))
                return target.GetGenericArguments()[0];
            return null;
        }

        private object ConvertSequence(IEnumerable items, Type element, Type target)
        {
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            foreach (var item in items)
                list.Add(ConvertValue(item, element));
            if (target.IsArray)
            {
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            if (target.IsInstanceOfType(list))
                return list;
            // Another concrete collection type with a parameterless constructor.
            var collection = (IList)Activator.CreateInstance(target);
            foreach (var item in list)
                collection.Add(item);
            return collection;
        }

        private object CopyProperties(object value, Type source, Type target)
        {
            object result = Activator.CreateInstance(target);
            foreach (var tp in target.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!tp.CanWrite || tp.GetIndexParameters().Length > 0) continue;
                var sp = source.GetProperty(tp.Name, BindingFlags.Public | BindingFlags.Instance);
                if (sp == null || !sp.CanRead || sp.GetIndexParameters().Length > 0) continue;
                tp.SetValue(result, ConvertValue(sp.GetValue(value, null), tp.PropertyType), null);
            }
            return result;
        }
    }
}
