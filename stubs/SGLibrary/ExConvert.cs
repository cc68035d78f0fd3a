// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System;
using System.ComponentModel;
using System.Globalization;

namespace SGLibrary.Extend
{
    /// <summary>Conversions that give a default instead of throwing.</summary>
    public static class ExConvert
    {
        public static int TryToInt32(this string s, int defaultValue)
        {
            int value;
            if (s != null && int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
                return value;
            return defaultValue;
        }

        public static int TryToInt32(this object value, int defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            if (value is string) return TryToInt32((string)value, defaultValue);
            try
            {
                return Convert.ToInt32(value, CultureInfo.CurrentCulture);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static double TryToDouble(this string s, double defaultValue)
        {
            double value;
            if (s != null && double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value))
                return value;
            return defaultValue;
        }

        public static double TryToDouble(this object value, double defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            if (value is string) return TryToDouble((string)value, defaultValue);
            try
            {
                return Convert.ToDouble(value, CultureInfo.CurrentCulture);
            }
            catch
            {
                return defaultValue;
            }
        }
    }

    public static class ExEnum
    {
        /// <summary>The [Description] text of an enum value, else its name.</summary>
        public static string GetDescription(this Enum value)
        {
            if (value == null) return null;
            string name = value.ToString();
            var field = value.GetType().GetField(name);
            if (field == null) return name;
            var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr == null ? name : attr.Description;
        }
    }
}
