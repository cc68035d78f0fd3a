/*
 * Holds one mutable string property, which stays null until assigned.
 */
namespace TORBENOR.FB.ClientUI
{
    public class RALROVANUserInfo
    {
        /// <summary>
        /// 副校区
        /// </summary>
        public string SubSchool { get; set; }

    }
}
