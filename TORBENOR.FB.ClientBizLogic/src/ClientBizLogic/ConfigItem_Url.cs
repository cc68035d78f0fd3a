/*
 * Resolves one named link on first read by asking FBClientAppCommon.GetUrl, then keeps that answer
 * for all later reads; an empty key skips the lookup and returns the default. GetUrl itself falls
 * back to the default on any failure, so a failed lookup is cached as the default.
 */
using SGLibrary.Extend;
using System.Windows.Forms;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientCommon;

namespace TORBENOR.FB.ClientBizLogic
{
    public class ConfigItem_Url
    {
        string _Value;
        /// <summary>
        /// Set once the lookup has run, so later Value reads and ToString make no further service
        /// calls.
        /// </summary>
        bool IsLoaded = false;

        string Key { get; set; }
        string DefaultValue { get; set; }

        public ConfigItem_Url(string key, string defaultValue)
        {
            Key = key;
            DefaultValue = defaultValue;
        }

        public string Value
        {
            get
            {
                if (string.IsNullOrEmpty(Key))
                    return DefaultValue;

                if (IsLoaded)
                    return _Value;
                _Value = FBClientAppCommon.GetUrl(Key, DefaultValue);
                IsLoaded = true;
                return _Value;
            }
        }

        public override string ToString()
        {
            string value = Value;
            // Reading Value before testing IsLoaded makes sure the lookup has run, so the label
            // reads "Default" only when the key was empty.
            return Key + (IsLoaded ? " IsLoaded " : " Default ") + value;
        }
    }
}
