namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 登录窗口（TORBENOR.FB.ClientApp.Brametix 程序使用的名称），即 AccountMng.LoginFm2
    /// </summary>
    public class loginFrm : AccountMng.LoginFm2
    {
    }
}
