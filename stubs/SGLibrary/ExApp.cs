// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SGLibrary.Extend
{
    public static class ExUrl
    {
        /// <summary>The URL of a folder, ending in exactly one '/'.</summary>
        public static string FormatPath(string url)
        {
            if (url == null) return null;
            return url.Trim().TrimEnd('/', '\\') + "/";
        }

        /// <summary>
        /// The web service address for a configured folder: the folder plus the file name of the
        /// proxy's default address. A folder that already names an .asmx is taken as it is.
        /// </summary>
        public static string UpdateWebServiceUrl(this string folder, string proxyDefaultUrl)
        {
            if (string.IsNullOrEmpty(folder)) return proxyDefaultUrl;
            folder = folder.Trim();
            if (folder.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase)) return folder;
            string fileName = proxyDefaultUrl ?? "";
            int q = fileName.IndexOfAny(new[] { '?', '#' });
            if (q >= 0) fileName = fileName.Substring(0, q);
            fileName = fileName.Substring(fileName.LastIndexOf('/') + 1);
            return FormatPath(folder) + fileName;
        }
    }

    public static class ExOS
    {
        /// <summary>
        /// A readable Windows name for an OS version text such as
        /// "Microsoft Windows NT 6.1.7601 Service Pack 1"; the input when the version is unknown.
        /// </summary>
        public static string OSVersionToOSName(string osVersion)
        {
            if (string.IsNullOrEmpty(osVersion)) return osVersion;
            var m = Regex.Match(osVersion, @"Windows NT (\d+)\.(\d+)");
            if (!m.Success) return osVersion;
            string name;
            switch (m.Groups[1].Value + "." + m.Groups[2].Value)
            {
                case "5.0": name = "Windows 2000"; break;
                case "5.1": name = "Windows XP"; break;
                case "5.2": name = "Windows Server 2003"; break;
                case "6.0": name = "Windows Vista"; break;
                case "6.1": name = "Windows 7"; break;
                case "6.2": name = "Windows 8"; break;
                case "6.3": name = "Windows 8.1"; break;
                case "10.0": name = "Windows 10"; break;
                default: return osVersion;
            }
            int sp = osVersion.IndexOf("Service Pack", StringComparison.OrdinalIgnoreCase);
            return sp >= 0 ? name + " " + osVersion.Substring(sp) : name;
        }
    }

    public static class ExApp_WinFm
    {
        /// <summary>
        /// A file named after the running program with the extension ext, in dir or, when dir is
        /// empty, beside the program.
        /// </summary>
        public static string GetAssistFileName(string dir, string ext)
        {
            string exe = Application.ExecutablePath;
            if (string.IsNullOrEmpty(dir)) dir = Path.GetDirectoryName(exe);
            return Path.Combine(dir, Path.GetFileNameWithoutExtension(exe) + ext);
        }
    }

    public class ExRandom
    {
        private readonly Random random = new Random();

        /// <summary>count flags of which keep, chosen at random, are true.</summary>
        public bool[] GetRandomFlags(int count, int keep)
        {
            var flags = new bool[Math.Max(count, 0)];
            keep = Math.Max(0, Math.Min(keep, flags.Length));
            var order = new int[flags.Length];
            for (int i = 0; i < order.Length; i++) order[i] = i;
            // Partial Fisher-Yates shuffle: the first keep positions are a random choice.
            for (int i = 0; i < keep; i++)
            {
                int j = random.Next(i, order.Length);
                int t = order[i]; order[i] = order[j]; order[j] = t;
                flags[order[i]] = true;
            }
            return flags;
        }
    }
}
