// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System.Configuration;

namespace SGLibrary.Framework.Config
{
    public interface IConfig
    {
        bool LoadBoolean(string section, string key, bool defaultValue);
    }

    /// <summary>Settings from the appSettings of the program's .config file.</summary>
    public class ConfigImpl_Configuration : IConfig
    {
        /// <param name="flag">the callers pass false; it changes nothing here</param>
        public ConfigImpl_Configuration(bool flag)
        {
        }

        /// <summary>
        /// The boolean stored under "section/key" or, failing that, under "key"; defaultValue when
        /// neither is there or the text is not a boolean.
        /// </summary>
        public bool LoadBoolean(string section, string key, bool defaultValue)
        {
            string text = ConfigurationManager.AppSettings[section + "/" + key] ?? ConfigurationManager.AppSettings[key];
            if (text == null) return defaultValue;
            text = text.Trim();
            bool value;
            if (bool.TryParse(text, out value)) return value;
            if (text == "1") return true;
            if (text == "0") return false;
            return defaultValue;
        }
    }
}
