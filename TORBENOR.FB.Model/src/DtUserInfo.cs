/*
 * Holds what the program keeps about the logged-in account, plus the account levels, whose Chinese
 * display texts are attached through Description attributes.
 */
using System.ComponentModel;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class DtUserInfo
    {
        public string UserNo { get; set; }

        public string SubSchool { get; set; }

        public string SchoolName { get; set; }

        /// <summary>
        /// Numeric account id; EnFBSolution and EnFBCustomerConfig carry a field of the same name.
        /// </summary>
        public int MadfbId { get; set; }

        public UserType UserType { get; set; }

        /// <summary>
        /// 受限用户（非会员或余额不足）
        /// </summary>
        public bool IsLimited { get; set; }

        /// <summary>
        /// 可再分人数
        /// </summary>
        public int LeaveNum { get; set; }

        /// <summary>
        /// 为 true 时不使用预设班级
        /// </summary>
        public bool Isplay { get; set; }

        public string WeiXinnickname { get; set; }
    }

    /// <summary>
    /// 帐号类型，普通用户以上的类型取值更大
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// Explicit values fix each level, so comparisons by size keep working even if the members
        /// are reordered.
        /// </summary>
        [Description("体验用户")]
        ExperienceUser = 0,
        [Description("普通用户")]
        normal = 1,
        [Description("会员")]
        member = 2,
        [Description("VIP会员")]
        vip = 3
    }
}
