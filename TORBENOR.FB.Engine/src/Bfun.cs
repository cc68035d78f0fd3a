/*
 * Static helpers that build SQL literal text, draw clock-seeded random numbers, sort int and
 * string arrays in place, write DataTable rows as JSON text, shift or subtract date strings, and
 * clip start/end row pairs to a range. The class has no fields, so each call works only on its
 * arguments. The JSON builders walk a DataTable row by row and column by column into a
 * StringBuilder. AandB relies on BigArray and SmallArray to pick the later start and the earlier
 * end of each pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Globalization;
using Model=TORBENOR.FB.Model;

namespace TORBENOR.FB.Engine
{
    public class Bfun
    {
        /// <summary>
        /// Returns text to splice into SQL as a literal. For Decimal, int or bit without islike, a
        /// value that parses as an invariant-culture decimal is returned unchanged and unquoted,
        /// and any other value is quoted. Every other type, and every LIKE match, is quoted. Single
        /// quotes are doubled first, so it's becomes 'it''s', and a LIKE search for ab becomes
        /// '%ab%'. A null value is escaped as empty text.
        /// </summary>
        public static string Getfieldstring(string fieldvalue, string fielddtype, bool islike)
        {
            switch (fielddtype)
            {
                case "Decimal":
                case "int":
                case "bit":
                    if (islike) fieldvalue = "'%" + EscapeSqlLiteral(fieldvalue) + "%'";
                    else if (!IsNumericLiteral(fieldvalue)) fieldvalue = "'" + EscapeSqlLiteral(fieldvalue) + "'";
                    break;
                default:
                    fieldvalue = islike ? ("'%" + EscapeSqlLiteral(fieldvalue) + "%'") : ("'" + EscapeSqlLiteral(fieldvalue) + "'");
                    break;
            }
            return fieldvalue;
        }

        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        private static bool IsNumericLiteral(string value)
        {
            decimal d;
            // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
            // spaces but no thousands separator, so 1e3 stays unquoted while 1,000 is quoted.
            return value != null && decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Returns a value in [rDown, rUp) from a new Random seeded off the clock, so two calls
        /// that read the same DateTime.Now tick get the same seed and the same result. rDown
        /// greater than rUp makes Random.Next throw ArgumentOutOfRangeException.
        /// </summary>
        public static int RandInt(int rDown, int rUp)
        {
            // 随机重种子(getdate+getTicks)
            DateTime dt = DateTime.Now;
            long Ticks = dt.Ticks;
            // The seed mixes both halves of the 64-bit tick count: the low 32 bits are cast to int
            // and multiplied by 3, wrapping in the default unchecked context, then OR-ed with the
            // high 32 bits.
            Random rd = new Random((int)(Ticks & 0xffffffffL) * 3 | (int)(Ticks >> 32));
            return rd.Next(rDown, rUp);
        }

        /// <summary>
        /// Works like the two-argument overload, but rdn squared is added to the tick count before
        /// seeding. Callers in one loop can pass differing rdn values to get differing seeds within
        /// a single tick; rdn and -rdn give the same seed.
        /// </summary>
        public static int RandInt(int rDown, int rUp,long rdn)
        {
            // 随机重种子(getdate+getTicks)
            DateTime dt = DateTime.Now;
            long Ticks = dt.Ticks + (rdn * rdn);
            Random rd = new Random((int)(Ticks & 0xffffffffL) * 3 | (int)(Ticks >> 32));
            return rd.Next(rDown, rUp);
        }

        // Bubble sort method 
        public static void BubbleSort(int[] list)
        { 
            // Here swapped is true when a pass made no exchange; it starts false so the first pass
            // runs. The loop ends on such a pass or after Length - 1 passes. Pass j stops at
            // Length - j because each pass carries the largest remaining value to the end. For
            // {3,1,2}, pass 1 gives {1,2,3}, and pass 2 makes no exchange and ends the loop.
            int i, j, temp; 
            Boolean swapped = false; 
            j = 1; 
            while (j < list.Length && !swapped) 
            { 
                swapped = true; 
                for (i = 0; i < list.Length - j; i++) 
                { 
                    if (list[i] > list[i + 1]) 
                    { 
                        swapped = false; 
                        temp = list[i]; 
                        list[i] = list[i + 1]; 
                        list[i + 1] = temp; 
                    }
                }
                j++;
            }
        }

        // Selectionsort method  
        public static void SelectionSort(int[] list)
        { 
            int i, j; 
            int index_min; 
            int temp; 
            // Each pass finds the smallest value in list[i..] and swaps it into position i, so
            // list[0..i] is final after pass i. The swap also runs when the minimum already sits
            // at i. For {4,2,5,1}: pass 0 gives {1,2,5,4}, pass 1 keeps 2, and pass 2 gives
            // {1,2,4,5}.
            for (i = 0; i < list.Length - 1; i++) 
            { 
                index_min = i; 
                for (j = i + 1; j < list.Length; j++) 
                { 
                    if (list[j] < list[index_min])
                        index_min = j; 
                }
                temp = list[index_min]; 
                list[index_min] = list[i]; 
                list[i] = temp; 
            }
        }

        // Insertionsort method 
        public static void InsertionSort(int[] list)
        { 
            int i; 
            int j; 
            int temp; 
            // list[0..i-1] is already sorted. Each larger element is shifted one slot right and
            // the saved value drops into the gap. The strict > keeps equal values in their first
            // order. For {2,3,1} at i = 2, 3 and then 2 shift right and 1 lands at index 0.
            for (i = 1; i < list.Length; i++) 
            { 
                temp = list[i]; 
                j = i; 
                while ((j > 0) && (list[j - 1] > temp)) 
                { 
                    list[j] = list[j - 1]; 
                    j--; 
                }
                list[j] = temp; 
            }
        }

        // Shellsort method 
        public static void ShellSort(int[] list)
        { 
            // Gaps run 1, 4, 13, 40, …, growing while h is at most Length / 9. For 100 elements
            // the first gap is 13, then h /= 3 steps it to 4 and 1. Arrays of fewer than 9
            // elements start at gap 1.
            int h = 1; 
            while (h <= list.Length / 9)
                h = 3 * h + 1; 
            while (h > 0) 
            { 
                // Indices here are 1-based: i names list[i - 1]. A pass with gap h steps i by h,
                // inserting the elements at 1-based positions h+1, 2h+1, … into the chain that
                // begins at the first element. The last pass, with h = 1, is a full insertion
                // sort, and it is that pass that leaves the whole array in order.
                for (int i = h + 1; i <= list.Length; i += h) 
                { 
                    int temp = list[i - 1];
                    int j = i; 
                    while ((j > h) && (list[j - h - 1] > temp)) 
                    { 
                        list[j - 1] = list[j - h - 1]; 
                        j -= h; 
                    }
                    list[j - 1] = temp; 
                }
                h /= 3; 
            }
        }

        // Bubblesort method 
        public static void BubbleSort(string[] list)
        { 
            int i, j; 
            string temp; 
            Boolean swapped = false; 
            j = 1; 
            // Same pass structure as the int overload, ordered by string.CompareTo, which compares
            // under the current culture. A null element throws NullReferenceException when it is
            // the receiver of CompareTo.
            while (j < list.Length && !swapped) 
            { 
                swapped = true; 
                for (i = 0; i < list.Length - j; i++) 
                { 
                    if (list[i].CompareTo(list[i + 1]) > 0) 
                    { 
                        swapped = false; 
                        temp = list[i]; 
                        list[i] = list[i + 1]; 
                        list[i + 1] = temp; 
                    }
                }
                j++;
            }
        }

        // Selectionsort methodn 
        public static void SelectionSort(string[] list)
        { 
            int i, j; 
            int index_min; 
            string temp; 
            // Same minimum-selection passes as the int overload, with culture-sensitive CompareTo;
            // equal strings can change relative order through the swaps.
            for (i = 0; i < list.Length - 1; i++) 
            { 
                index_min = i; 
                for (j = i + 1; j < list.Length; j++) 
                { 
                    if (list[j].CompareTo(list[index_min]) < 0) 
                        index_min = j; 
                }
                temp = list[index_min]; 
                list[index_min] = list[i]; 
                list[i] = temp; 
            }
        }

        // Insertionsort method 
        public static void InsertionSort(string[] list)
        { 
            int i; 
            int j; 
            string temp; 
            // Same shifting insertion as the int overload; a string is moved left only past
            // strings that compare strictly greater.
            for (i = 1; i < list.Length; i++) 
            { 
                temp = list[i]; 
                j = i; 
                while ((j > 0) && (list[j - 1].CompareTo(temp) > 0)) 
                { 
                    list[j] = list[j - 1]; 
                    j--; 
                }
                list[j] = temp; 
            }
        }

        // Shellsort method 
        public static void ShellSort(string[] list) 
        { 
            // Same gap sequence and 1-based chain passes as the int overload, with
            // culture-sensitive CompareTo deciding order.
            int h = 1; 
            while (h <= list.Length / 9)
                h = 3 * h + 1; 
            while (h > 0) 
            { 
                for (int i = h + 1; i <= list.Length; i += h) 
                { 
                    string temp = list[i - 1]; 
                    int j = i; 
                    while ((j > h) && (list[j - h - 1].CompareTo(temp) > 0))
                    { 
                        list[j - 1] = list[j - h - 1]; 
                        j -= h; 
                    }
                    list[j - 1] = temp; 
                }
                h /= 3; 
            }
        }

        /// <summary>
        /// Returns an empty string, not "[]", for a null or empty table. Keys are upper-cased
        /// column names. Every value, including numbers and DBNull, is written as a quoted string
        /// from ToString(), with quotes, backslashes and control characters escaped.
        /// </summary>
        public static string DataTableToJSON(DataTable dt)
        {
            if (dt == null) return string.Empty;
            if (dt.Rows.Count == 0) return string.Empty;

            StringBuilder JsonString = new StringBuilder();

            if (dt != null && dt.Rows.Count > 0)
            {
                JsonString.Append("[");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    JsonString.Append("{");
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {

                        // ColumnName.ToUpper uses the current culture. JavaScriptStringEncode
                        // escapes the value without adding quotes, so the quotes written here are
                        // the only ones around each value.
                        JsonString.Append("\"" + dt.Columns[j].ColumnName.ToUpper() + "\":\"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString()) + "\",");
                    }
                    // Drops the comma after the row's last property; the matching Remove after the
                    // loop drops the comma after the last row, giving e.g. [{"A":"1"},{"A":"2"}].
                    JsonString.Remove(JsonString.Length - 1, 1);
                    JsonString.Append("},");
                }
                JsonString.Remove(JsonString.Length - 1, 1);
                JsonString.Append("]");
            }

            return JsonString.ToString();
        }

        /// <summary>
        /// Same output as the one-argument DataTableToJSON, except in the column whose name matches
        /// fieldname ignoring case. There, every rplstrf in the text is replaced by rplstrt before
        /// encoding: with / and -, a/b/c is written as a-b-c. fieldname must not be null, and an
        /// empty rplstrf makes String.Replace throw ArgumentException.
        /// </summary>
        public static string DataTableToJSONrpl(DataTable dt, string fieldname, string rplstrf, string rplstrt)
        {
            if (dt == null) return string.Empty;
            if (dt.Rows.Count == 0) return string.Empty;

            StringBuilder JsonString = new StringBuilder();

            if (dt != null && dt.Rows.Count > 0)
            {
                JsonString.Append("[");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    JsonString.Append("{");
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Columns[j].ColumnName.ToUpper() == fieldname.ToUpper())
                        {
                            // The key is fieldname.ToUpper(), which the test above makes equal to
                            // the upper-cased column name.
                            JsonString.Append("\"" + fieldname.ToUpper() + "\":\"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString().Replace(rplstrf, rplstrt)) + "\",");
                        }
                        else
                        {
                            JsonString.Append("\"" + dt.Columns[j].ColumnName.ToUpper() + "\":\"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString()) + "\",");
                        }
                    }
                    JsonString.Remove(JsonString.Length - 1, 1);
                    JsonString.Append("},");
                }
                JsonString.Remove(JsonString.Length - 1, 1);
                JsonString.Append("]");
            }

            return JsonString.ToString();
        }

        /// <summary>
        /// Keeps the original column-name case. An empty table yields "[]". Boolean values are
        /// written unquoted in lower case ("true"/"false", or null when empty), and all other values
        /// are quoted.
        /// </summary>
        public static string DataTableToJSON2(DataTable table)
        {
            var JsonString = new StringBuilder();
            JsonString.Append("[");
            // There is no null check here; a null table throws NullReferenceException at
            // table.Rows.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var row = table.Rows[i];
                JsonString.Append("{");
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    string key = table.Columns[j].ColumnName;
                    string dataType = table.Columns[j].DataType.Name;
                    // Int32, Int16 and Decimal values are quoted without escaping and formatted by
                    // AppendFormat under the current culture, so a decimal may carry a comma
                    // separator. Other numeric types, such as Int64 or Double, take the escaping
                    // branch and are quoted too.
                    if (dataType == "Int32" || dataType == "Int16" || dataType == "Decimal")
                    {
                        JsonString.AppendFormat("\"{0}\":\"{1}\"", key, row.IsNull(key) ? "" : row[key]);
                    }
                    else if (dataType == "Boolean")
                    {
                        JsonString.AppendFormat("\"{0}\":{1}", key, row.IsNull(key) ? "null" : (row[key].ToString().ToLower()));
                    }
                    else
                    {
                        JsonString.AppendFormat("\"{0}\":\"{1}\"", key, HttpUtility.JavaScriptStringEncode(row[key].ToString()));
                    }
                    // Separators are written only between items rather than trimmed afterwards, so
                    // no Remove step is needed.
                    if (j < table.Columns.Count - 1)
                        JsonString.Append(",");
                }
                JsonString.Append("}");
                if (i < table.Rows.Count - 1)
                    JsonString.Append(",");
            }
            JsonString.Append("]");
            return JsonString.ToString();
        }

        /// <summary>
        /// Writes only two columns per row, renamed. The column matching k1, ignoring case, goes
        /// under v1 in upper case, and the k2 column under v2. Properties follow the table's column
        /// order, not k1/k2 order. For k1 ID, v1 value, k2 NAME, v2 text, a row gives
        /// {"VALUE":"7","TEXT":"x"}.
        /// </summary>
        public static string DataTableToJSON(DataTable dt, string k1, string v1, string k2, string v2)
        {
            if (dt == null) return string.Empty;
            if (dt.Rows.Count == 0) return string.Empty;

            StringBuilder JsonString = new StringBuilder();

            if (dt != null && dt.Rows.Count > 0)
            {
                JsonString.Append("[");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    JsonString.Append("{");

                    bool tf1 = false, tf2 = false;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {

                        // Because of the else, a column matching both k1 and k2 is written once,
                        // under v1.
                        if (dt.Columns[j].ColumnName.ToUpper() == k1.ToUpper())
                        {
                            JsonString.Append("\"" + v1.ToUpper() + "\":\"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString()) + "\",");
                            tf1 = true;
                        }
                        else if (dt.Columns[j].ColumnName.ToUpper() == k2.ToUpper())
                        {
                            JsonString.Append("\"" + v2.ToUpper() + "\":\"" + HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString()) + "\",");
                            tf2 = true;
                        }
                        // tf1 and tf2 reset for each row; once both columns are written, the row's
                        // remaining columns are not scanned.
                        if (tf1 && tf2) break;
                    }
                    JsonString.Remove(JsonString.Length - 1, 1);
                    JsonString.Append("},");
                }
                JsonString.Remove(JsonString.Length - 1, 1);
                JsonString.Append("]");
            }

            return JsonString.ToString();
        }

        /// 将表保存成JSON
        public static string DataTableToJSONM(DataTable dt, string field)
        {
            if (dt == null) return string.Empty;
            if (dt.Rows.Count == 0) return string.Empty;
            
            StringBuilder JsonString = new StringBuilder();

            if (dt != null && dt.Rows.Count > 0)
            {
                JsonString.Append("[");
                // Same output as the one-argument DataTableToJSON, except that the column named by
                // field, matched ignoring case, has its text passed through
                // PasswordCipher.Decrypto before JSON escaping. A single PasswordCipher instance
                // serves every row.
                Model.PasswordCipher jm = new Model.PasswordCipher();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    JsonString.Append("{");
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        JsonString.Append("\"" + dt.Columns[j].ColumnName.ToUpper() + "\":\"");
                        if (dt.Columns[j].ColumnName.ToUpper() == field.ToUpper())
                        {
                            JsonString.Append( HttpUtility.JavaScriptStringEncode(jm.Decrypto(dt.Rows[i][j].ToString())) );
                        }
                        else
                            JsonString.Append( HttpUtility.JavaScriptStringEncode(dt.Rows[i][j].ToString()));
                        JsonString.Append("\",");
                    }
                    JsonString.Remove(JsonString.Length - 1, 1);
                    JsonString.Append("},");
                }
                JsonString.Remove(JsonString.Length - 1, 1);
                JsonString.Append("]");
            }

            return JsonString.ToString();
        }

        //日期+(-)数字
        public static string AdjustDateTime(string str1, double num, string kind) { 
            // The input length picks the form. Sixteen characters is read as a date with hours and
            // minutes and returned as yyyy-MM-dd HH:mm; ten characters is read as a date and
            // returned as yyyy-MM-dd. Parsing uses the current culture. Any other length, or text
            // that fails to parse, returns an empty string, and a null str1 throws
            // NullReferenceException.
            if (str1.Length == 16)
            {
                DateTime dt;
                bool yistime = DateTime.TryParse(str1, out dt);
                if (yistime)
                {

                    switch (kind)
                    {
                        case "year":
                            // Years and months take whole numbers. Convert.ToInt32 rounds half to
                            // even, so 1.5 becomes 2 and 2.5 also becomes 2. AddMonths clamps to
                            // the month's last day, so the 31st plus one month can land on the
                            // 30th or earlier. Day, hour and minute accept fractions, such as 0.5
                            // day for 12 hours.
                            dt = dt.AddYears(Convert.ToInt32(num));
                            break;
                        case "month":
                            dt = dt.AddMonths(Convert.ToInt32(num));
                            break;
                        case "day":
                            dt = dt.AddDays(num);
                            break;
                        case "hour":
                            dt = dt.AddHours(num);
                            break;
                        case "minute":
                            dt = dt.AddMinutes(num);
                            break;
                    }
                    return dt.ToString("yyyy-MM-dd HH:mm");
                }
            }
            else if (str1.Length == 10)
            {
                DateTime dt;
                bool yistime = DateTime.TryParse(str1, out dt);
                if (yistime)
                {

                    // The date-only form has no hour or minute case, so those kinds leave the date
                    // unchanged and the call only reformats it. A fractional day shifts the time
                    // of day, which the yyyy-MM-dd output then drops.
                    switch (kind)
                    {
                        case "year":
                            dt = dt.AddYears(Convert.ToInt32(num));
                            break;
                        case "month":
                            dt = dt.AddMonths(Convert.ToInt32(num));
                            break;
                        case "day":
                            dt = dt.AddDays(num);
                            break;
                    }
                    return dt.ToString("yyyy-MM-dd");
                }
            }
            return string.Empty;
        }

        //计算日期差
        public static double DateDiff(string str1, string str2, string kind)
        {
            // Returns str2 minus str1, so a later str2 gives a positive result. If either string
            // is 16 characters, kind may be day, hour, minute or second; otherwise, if either is
            // 10 characters, only day is handled. From 08:00 to 09:30 on one day with kind hour,
            // the result is 1.5. An unknown kind, a failed parse or any other length returns 0,
            // the same as a zero difference.
            if (str1.Length == 16 || str2.Length == 16)
            {
                DateTime d1, d2;
                // A 10-character string parses to midnight, so it can pair with a 16-character one
                // in this branch.
                bool y1 = DateTime.TryParse(str1, out d1);
                bool y2 = DateTime.TryParse(str2, out d2);
                if (y1 && y2)
                {
                    TimeSpan ts = d2 - d1;
                    switch (kind)
                    {
                        case "day"://天数
                            return ts.TotalDays;
                        case "hour"://小时数
                            return ts.TotalHours;
                        case "minute"://分钟数
                            return ts.TotalMinutes;
                        case "second"://秒数
                            return ts.TotalSeconds;
                    }
                }
            }
            else if (str1.Length == 10 || str2.Length == 10)
            {
                System.DateTime d1, d2;
                bool y1 = DateTime.TryParse(str1, out d1);
                bool y2 = DateTime.TryParse(str2, out d2);
                if (y1 && y2)
                {
                    TimeSpan ts = d2 - d1;
                    switch (kind)
                    {
                        case "day"://天数
                            return ts.TotalDays;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads a as consecutive pairs, with a[i] the start row and a[i+1] the end row, and clips
        /// each pair to strs..stre. The clipped start is whichever of a[i] and the bound row has
        /// the greater element 2, and the clipped end is the lesser. A pair 08:00..12:00 with
        /// bounds 09:00..17:00 yields the bound row for 09:00 and the original 12:00 row. A
        /// trailing unpaired row is ignored.
        /// </summary>
        public static string[][] AandB(string[][] a, string strs, string stre)
        {
            if (a == null) return null;
            string[][] retArray;
            // The bounds sit at element 2, the element the rows of a are compared on.
            string[][] b = {
                           new string[]{ "", "", strs},
                           new string[]{ "", "", stre}
                            };
            retArray = new string[a.Length][];
            int jj = 0;
            // b holds exactly one pair, so this outer loop runs once, with j = 0.
            for (int j = 0; j < b.Length; j += 2)
            {
                for (int i = 0; i < a.Length - 1; i += 2)
                {
                    string[] bb = BigArray(a[i], b[j], 2);
                    string[] ss = SmallArray(a[i + 1], b[j + 1], 2);

                    // A pair kept only if its clipped start still sorts before its clipped end, so
                    // pairs lying wholly outside the range, or reduced to one point, are dropped.
                    // CompareTo is culture-sensitive text comparison, so element 2 must sort
                    // correctly as text, as zero-padded times do.
                    if (bb[2].CompareTo(ss[2]) < 0)
                    {
                        retArray[jj++] = bb;
                        retArray[jj++] = ss;
                    }
                }
            }
            // retArray was sized for every row; the jj kept rows are copied into an exact-size
            // array. Reassigning the parameter does not change the caller's array.
            a = new string[jj][];
            for (int k = 0; k < jj; k++)
            {
                a[k] = retArray[k];
            }
            return a;
        }

        /// <summary>
        /// Returns the row whose element n sorts higher. On a tie str2 is returned, so in AandB the
        /// bound row wins.
        /// </summary>
        public static string[] BigArray(string[] str1, string[] str2, int n)
        {
            if (str1[n].CompareTo(str2[n]) > 0)
                return str1;
            else
                return str2;
        }

        /// <summary>
        /// Returns the row whose element n sorts lower, again returning str2 on a tie.
        /// </summary>
        public static string[] SmallArray(string[] str1, string[] str2, int n)
        {
            if (str1[n].CompareTo(str2[n]) < 0)
                return str1;
            else
                return str2;
        }
    }
}
