/*
 * Holds a named web-service address, shown as "Source: Url". A null property becomes empty text in
 * that output.
 */
namespace TORBENOR.FB.ClientBizLogic
{
    public class WSUrl
    {
        #region 属性

        public string Source { get; set; }

        public string Url { get; set; }

        #endregion

        #region "方法"

        public override string ToString()
        {
            return Source + ": " + Url; 
        }

        #endregion
    }
}
