/*
 * Per-account settings record keyed by a Guid and tied to an account by MadfbId, holding a free
 * flag and two WeChat-related strings.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 用户的分班配置（微信发布等）
    /// </summary>
    public class EnFBCustomerConfig
    {
        public Guid ID { get; set; }
        public int MadfbId { get; set; }
        public string CustomerName { get; set; }
        public bool IsFree { get; set; }
        public string WXPublish { get; set; }
        public string WXScore { get; set; }
    }
}
