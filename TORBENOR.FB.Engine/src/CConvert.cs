/*
 * Converts loosely typed values to DateTime, double, int or string. Input that is null, DBNull or
 * an empty string gets a fallback: the current time for dates, 0 for numbers and an empty string
 * for text. All other input goes to System.Convert, which throws on text it cannot parse.
 */
using System;
using System.Web;

namespace TORBENOR.FB.Engine
{
    public static class CConvert
    {
        public static DateTime ToDateTime(object obj)
        {
            if (obj != null && obj != DBNull.Value)
            {
                return Convert.ToDateTime(obj);
            }
            // An absent date becomes DateTime.Now, so repeated calls return different times.
            return DateTime.Now;
        }

        public static DateTime ToDateTime(string val)
        {
            if (val == null || val.Equals(""))
                return DateTime.Now;
            return Convert.ToDateTime(val);
        }

        public static double ToDouble(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return 0;
            return Convert.ToDouble(obj);
        }

        public static double ToDouble(string val)
        {
            if (string.IsNullOrEmpty(val))
                return 0;
            return Convert.ToDouble(val);
        }

        public static Int32 ToInt32(object obj)
        {
            if (obj != null && obj != DBNull.Value)
                return Convert.ToInt32(obj);
            return 0;
        }

        public static Int32 ToInt32(string val)
        {
            if (val == null || val.Equals(""))
                return 0;
            return Convert.ToInt32(val);
        }

        public static string ToString(object obj)
        {
            if (obj != null && obj != DBNull.Value)
                return Convert.ToString(obj);
            return string.Empty;
        }

        public static string ToString(string val)
        {
            if(val == null)
                return "";
            return Convert.ToString(val);
        }
    }
}
