/*
 * Holds minimum and suggested version strings per client for ORM table "TPFClientVersionConfig",
 * keyed by ClientAppId, with "F" given as FieldDefaultPrefix.
 */
using SGLibrary.Framework.ORM;

namespace TORBENOR.FB.Model
{
    [OrmEntity(TableName = "TPFClientVersionConfig", FieldDefaultPrefix = "F")]
    public class EnPFClientVersionConfig
    {
        private string _clientAppId;
        private string _versionMin;
        private string _versionSuggest;

        [OrmPK]
        public string ClientAppId { get => _clientAppId; set => _clientAppId = value; }
        /// <summary>
        /// Versions are kept as strings, so this class does no parsing or ordering of them.
        /// </summary>
        [OrmValue]
        public string Version_Min { get => _versionMin; set => _versionMin = value; }
        [OrmValue]
        public string Version_Suggest { get => _versionSuggest; set => _versionSuggest =
  value; }

    }
}
