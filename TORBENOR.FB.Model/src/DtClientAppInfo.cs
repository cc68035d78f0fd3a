/*
 * Describes the client application, host, OS and client id, and offers a shallow copy.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 客户端应用信息
    /// </summary>
    public class DtClientAppInfo
    {
        public string ClientAppId { get; set; }
        public string ClientAppVersion { get; set; }
        public string ClientHostName { get; set; }
        public string ClientOSVersion { get; set; }
        public Guid ClientId { get; set; }

        public DtClientAppInfo Clone()
        {
            // The copy is member by member. Strings are immutable and Guid is a value type, so
            // changing the copy leaves the source unchanged.
            return (DtClientAppInfo)MemberwiseClone();
        }
    }
}
