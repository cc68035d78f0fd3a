/*
 * One sub-school of an account with its contact, telephone and bound machines, in the form
 * ListUserSchoolInfo returns.
 */
namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 教育局帐号下属学校及其绑定的联系人、电话和机器
    /// </summary>
    public class EnUserschools
    {
        public string subschool { get; set; }

        public string Contacter { get; set; }

        public string ContacterTelephone { get; set; }

        /// <summary>
        /// 已绑定的机器标识，逗号分隔
        /// </summary>
        public string MachineNames { get; set; }
    }
}
