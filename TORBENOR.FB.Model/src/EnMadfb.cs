/*
 * Full record of a registered account (school), with contact, region, login, payment and WeChat
 * fields, and its customer configuration attached as an object.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 注册用户（学校）信息
    /// </summary>
    public class EnMadfb
    {
        /// <summary>
        /// Not a column of the account but a related EnFBCustomerConfig, which points back to the
        /// account through its MadfbId.
        /// </summary>
        public EnFBCustomerConfig ExCustomerConfig { get; set; }
        /// <summary>
        /// Numeric id that DtUserInfo, EnFBSolution and EnFBCustomerConfig carry as MadfbId.
        /// </summary>
        public int id { get; set; }
        public string userno { get; set; }
        public string realname { get; set; }
        public string nickname { get; set; }
        public string sex { get; set; }
        /// <summary>
        /// DateTime is non-nullable, so an unset date here and in addtime and lasttime reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime birthdate { get; set; }
        public string headimg { get; set; }
        public string qq { get; set; }
        public string tel { get; set; }
        public string fax { get; set; }
        public string msn { get; set; }
        public string address { get; set; }
        public string postcode { get; set; }
        public string email { get; set; }
        public string personalweb { get; set; }
        public int kind { get; set; }
        public string content { get; set; }
        public int certype { get; set; }
        public string cerno { get; set; }
        public string psdlk { get; set; }
        public int countryid { get; set; }
        public int provinceid { get; set; }
        public int cityid { get; set; }
        public int districtid { get; set; }
        public int lognum { get; set; }
        public DateTime addtime { get; set; }
        public string OthLinkMan { get; set; }
        public string OthTel { get; set; }
        public int payway { get; set; }
        public int deliverway { get; set; }
        public string dlvremark { get; set; }
        public DateTime lasttime { get; set; }
        public string mcode { get; set; }
        public string tjcode { get; set; }
        public string schoolname { get; set; }
        public bool ispayed { get; set; }
        public double integral { get; set; }
        /// <summary>
        /// An int, unlike the bool flags below, so it is compared with numbers rather than tested
        /// as true or false.
        /// </summary>
        public int isdelete { get; set; }
        public bool isshow { get; set; }
        /// <summary>
        /// Same name as DtUserInfo.Isplay and the isplay argument of updatePlayFlag.
        /// </summary>
        public bool isplay { get; set; }
        public bool wxhide { get; set; }
        public bool IsEducationBureau { get; set; }
        public bool IsOpenFree { get; set; }
        public int PubData { get; set; }
        public string WeiXinunionid { get; set; }
        public string WeiXinopenid { get; set; }
        public string WeiXinnickname { get; set; }
    }
}
