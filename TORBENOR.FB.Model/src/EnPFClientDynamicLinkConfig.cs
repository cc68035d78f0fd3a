/*
 * Maps a client app id and a sequence to a web service URL as an ORM entity for table
 * "TPFClientDynamicLinkConfig". FieldDefaultPrefix passes "F" to the ORM.
 */
using SGLibrary.Framework.ORM;

namespace TORBENOR.FB.Model
{
    [OrmEntity(TableName = "TPFClientDynamicLinkConfig", FieldDefaultPrefix = "F")]
    public class EnPFClientDynamicLinkConfig
    {
        private long _id;
        private string _clientAppId;
        private string _sequence;
        private string _webServiceUrl;

        /// <summary>
        /// ID, a long, is the only OrmPK member, and ClientAppId is an ordinary value.
        /// </summary>
        [OrmPK]
        public long ID { get => _id; set => _id = value; }
        [OrmValue]
        public string ClientAppId { get => _clientAppId; set => _clientAppId = value; }
        [OrmValue]
        public string Sequence { get => _sequence; set => _sequence = value; }
        [OrmValue]
        public string WebServiceUrl { get => _webServiceUrl; set => _webServiceUrl = value;
        }
    }
}
