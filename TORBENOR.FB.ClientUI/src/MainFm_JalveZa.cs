namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 教育局版主窗口（程序使用的名称），即 MainForm
    /// </summary>
    public class MainFm_JalveZa : MainForm
    {
    }
}
