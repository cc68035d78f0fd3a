// Stands in for the Microsoft International PinYinConverter library (ChnCharInfo.dll); the readings
// come from Debian's unicode-data package: the kMandarin field of /usr/share/unicode/Unihan_Readings.txt.bz2.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace Microsoft.International.Converters.PinYinConverter
{
    /// <summary>
    /// A Chinese character and its Mandarin readings.
    /// </summary>
    public class ChineseChar
    {
        private const string UnihanReadingsFile = "/usr/share/unicode/Unihan_Readings.txt.bz2";

        // Character → readings such as "ZHANG1", loaded once on first use.
        private static readonly Lazy<Dictionary<char, ReadOnlyCollection<string>>> readings =
            new Lazy<Dictionary<char, ReadOnlyCollection<string>>>(LoadReadings);

        private readonly ReadOnlyCollection<string> pinyins;

        public ChineseChar(char ch)
        {
            if (!readings.Value.TryGetValue(ch, out pinyins))
                throw new NotSupportedException("不支持的字符: " + ch);
        }

        /// <summary>
        /// The readings, most common first: upper-case letters followed by the tone digit
        /// (1-4, 5 for the neutral tone), ü written as V, e.g. "ZHANG1", "LV3".
        /// </summary>
        public ReadOnlyCollection<string> Pinyins
        {
            get { return pinyins; }
        }

        /// <summary>
        /// True when the character has a Mandarin reading.
        /// </summary>
        public static bool IsValidChar(char ch)
        {
            return readings.Value.ContainsKey(ch);
        }

        private static Dictionary<char, ReadOnlyCollection<string>> LoadReadings()
        {
            var dict = new Dictionary<char, ReadOnlyCollection<string>>();
            using (var file = File.OpenRead(UnihanReadingsFile))
            using (var bz = new BZip2InputStream(file))
            using (var reader = new StreamReader(bz, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // U+5F20<TAB>kMandarin<TAB>zhāng
                    string[] fields = line.Split('\t');
                    if (fields.Length < 3 || fields[1] != "kMandarin" || !fields[0].StartsWith("U+"))
                        continue;
                    int code = Convert.ToInt32(fields[0].Substring(2), 16);
                    if (code > char.MaxValue) continue;
                    var list = new List<string>();
                    foreach (string reading in fields[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        list.Add(ToNumberedPinyin(reading));
                    dict[(char)code] = list.AsReadOnly();
                }
            }
            return dict;
        }

        // "zhāng" → "ZHANG1", "lǚ" → "LV3", "de" → "DE5"
        private static string ToNumberedPinyin(string reading)
        {
            var sb = new StringBuilder();
            int tone = 5;
            foreach (char c in reading.Normalize(NormalizationForm.FormD))
            {
                switch (c)
                {
                    case '\u0304': tone = 1; break;
                    case '\u0301': tone = 2; break;
                    case '\u030C': tone = 3; break;
                    case '\u0300': tone = 4; break;
                    case '\u0308':
                        if (sb.Length > 0 && sb[sb.Length - 1] == 'U') sb[sb.Length - 1] = 'V';
                        break;
                    default:
                        if (char.IsLetter(c)) sb.Append(char.ToUpperInvariant(c));
                        break;
                }
            }
            return sb.ToString() + tone;
        }
    }
}
