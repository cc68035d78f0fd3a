/*
 * Carries the form fields of a new registration as plain strings and ints for newUserReg of the
 * adapter interface; nothing here checks them, so empty or malformed values pass through
 * unchanged.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 新用户注册信息
    /// </summary>
    public class DtUserReg
    {
        public string key { get; set; }
        public string userno { get; set; }
        public string email { get; set; }
        public string realname { get; set; }
        public string schoolname { get; set; }
        public string address { get; set; }
        public string tjcode { get; set; }
        public int provinceid { get; set; }
        public int cityid { get; set; }
        public int districtid { get; set; }
        public string psdlk { get; set; }
        public string qq { get; set; }
        public string tel { get; set; }
        public string telSms { get; set; }
    }
}
