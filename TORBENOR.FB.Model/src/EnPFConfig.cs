/*
 * One platform setting found by ConfigKey, with separate bool, int and string slots; readers use
 * whichever slot that key fills.
 */
using System;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 平台配置项
    /// </summary>
    public class EnPFConfig
    {
        public string ConfigKey { get; set; }
        public bool Value_Boolean { get; set; }
        public int Value_Int32 { get; set; }
        public string Value_String { get; set; }
        public string Remark { get; set; }
    }
}
