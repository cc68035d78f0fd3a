/*
 * Settable container with no logic that carries user name, user number, password, product name and
 * a test flag.
 */
namespace TORBENOR.FB.Model.AppCommon
{
    /// <summary>
    /// 教育局版的产品与帐号信息
    /// </summary>
    public class DtRalrovanInfo
    {
        public string UserName { get; set; }

        public string UserNo { get; set; }

        /// <summary>
        /// 明文口令，发送前加密
        /// </summary>
        public string Password { get; set; }

        public string ProductName { get; set; }

        public bool IsTest { get; set; }
    }
}
