namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 登录窗口（主程序 TORBENOR.FB.ClientApp 使用的名称），即 AccountMng.LoginFm2
    /// </summary>
    public class loginFrmV2021 : AccountMng.LoginFm2
    {
    }
}
