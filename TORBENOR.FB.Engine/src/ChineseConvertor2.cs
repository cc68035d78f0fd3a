using System;
using System.Text;
using System.Web;

namespace TORBENOR.FB.Engine
{
    /// <summary>
    /// 将汉字转换成汉字的首字母或首字母组合
    /// </summary>
    /// <remarks>
    /// GB2312汉字编码检索表
    /// code  a    b      c     d    e     f    g   h    j    k    l      m    n   o    p    q    r    s    t    w   x    y     z
    /// value 45217 45253 45761 46318 46826 47009 47297 47614 48119 49062 49324 49896 50371 50614 50622 50906 51387 51446 52218 52698 52980 53689 54481
    /// </remarks>
    public class ChineseConvertor2
    {
        #region 私有构造
        private ChineseConvertor2()
        {
        }
        #endregion

        #region 转换函数
        /// <summary>
        /// Characters that map to ' ' (those without a two-byte GB2312 form, such as ASCII) are
        /// dropped. Characters that map to '\0' are kept in the result.
        /// </summary>
        public static string Convert(string chinese)
        {
            char[] words = new char[chinese.Length];
            int count = 0;
            for (int i = 0; i < chinese.Length; i++) // for循环
            {
                char ch = Convert(chinese[i]);
                if (ch != ' ')  // 如果 ch 不是 空格， 
                {
                    words[count] = ch; count++;
                }
            }
            return new string(words, 0, count);
        }

        /// <summary>
        /// 将汉字转换成汉字的首字母或首字母的组合
        /// </summary>
        /// <param name="chinese">要转换的汉字</param>
        /// <returns>返回转换后的首字母或首字母的组合</returns>
        /// <remarks>实现原理：因为汉字在 GB2312 排序中基本从 a - z, 所以
        /// 比大小 1. 将要转换的汉字转到 GB2312 编码 2. 根据汉字构成转码后的数据
        /// 3. 比大小
        /// </remarks>
        public static char Convert(char chinese)
        {
            System.Text.Encoding gb2312, unicode;
            // Needs the GB2312 code page to be available. On .NET Framework it is built in.
            gb2312 = System.Text.Encoding.GetEncoding("GB2312");
            unicode = System.Text.Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(new char[] { chinese });
            byte[] gb2312Bytes = System.Text.Encoding.Convert(unicode, gb2312, unicodeBytes);
            int cn;

            try
            {
                // Combines the two GB2312 bytes as high*256 + low, which is the scale used by the
                // ranges below.
                cn = gb2312Bytes[0] << 8;
                cn += gb2312Bytes[1];
            }
            catch
            {
                // A single-byte result makes gb2312Bytes[1] throw IndexOutOfRange, which is how
                // non-Chinese characters are detected.
                return ' ';
            }
            // Ranges are checked in order and no range exists for i, u or v. Values outside every
            // range, such as codes past 55289, return '\0'.
            return
                In(45217, 45252, cn) ? 'a' :
                In(45253, 45760, cn) ? 'b' :
                In(45761, 46317, cn) ? 'c' :
                In(46318, 46825, cn) ? 'd' :
                In(46826, 47009, cn) ? 'e' :
                In(47010, 47296, cn) ? 'f' :
                In(47297, 47613, cn) ? 'g' :
                In(47614, 48118, cn) ? 'h' :
                In(48119, 49061, cn) ? 'j' :
                In(49062, 49323, cn) ? 'k' :
                In(49324, 49895, cn) ? 'l' :
                In(49896, 50370, cn) ? 'm' :
                In(50371, 50613, cn) ? 'n' :
                In(50614, 50621, cn) ? 'o' :
                In(50622, 50905, cn) ? 'p' :
                In(50906, 51386, cn) ? 'q' :
                In(51387, 51445, cn) ? 'r' :
                In(51446, 52217, cn) ? 's' :
                In(52218, 52697, cn) ? 't' :
                In(52698, 52979, cn) ? 'w' :
                In(52980, 53688, cn) ? 'x' :
                In(53689, 54480, cn) ? 'y' :
                In(54481, 55289, cn) ? 'z' :
                '\0';
        }

        private static bool In(int Lp, int Hp, int Value)
        {
            // Both bounds are inclusive.
            return Value <= Hp && Value >= Lp;
        }
        #endregion
    }
}
