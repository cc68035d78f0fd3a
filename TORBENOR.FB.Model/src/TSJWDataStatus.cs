/*
 * Fixed status texts, grouped by the entity they describe; here the solution's
 * completed-and-exported state.
 */
namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 数据状态文字
    /// </summary>
    public static class TSJWDataStatus
    {
        public static class EnFBSolution
        {
            public const string 已完成并导出 = "已完成并导出";
        }
    }
}
