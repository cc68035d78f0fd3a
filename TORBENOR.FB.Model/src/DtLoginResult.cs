namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 登录结果：成功时 UserInfo 有值；失败时 UserInfo 为空，ErrInfo 为原因
    /// </summary>
    public class DtLoginResult
    {
        public DtUserInfo UserInfo { get; set; }

        public string ErrInfo { get; set; }

        /// <summary>
        /// 客户端更新信息，无需更新时为空
        /// </summary>
        public DtClientUpdateInfo ClientUpdateInfo { get; set; }
    }

    public class DtClientUpdateInfo
    {
        public UpdateState UpdateState { get; set; }

        public string Content { get; set; }
    }

    /// <summary>
    /// 客户端更新状态；Remind 与 Suggest、ForceUpdate 与 Force 同义
    /// </summary>
    public enum UpdateState
    {
        None = 0,
        Suggest = 1,
        Remind = Suggest,
        Force = 2,
        ForceUpdate = Force
    }
}
