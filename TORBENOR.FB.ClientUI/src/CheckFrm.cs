/*
 * A borderless, topmost wait box whose label text is set through showMsg and repainted at once.
 */
using System;
using System.Windows.Forms;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 非模式的“请稍候”提示窗口。调用者多在构造函数或 Load 中使用它而不处理消息，
    /// 所以显示和改变提示文字时立即重绘。
    /// </summary>
    public partial class CheckFrm : Form
    {
        public CheckFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string showMsg
        {
            set
            {
                labMsg.Text = value;
                // A hidden form skips the repaint; SetVisibleCore repaints when it is shown, so
                // text set before Show still appears.
                if (Visible) labMsg.Refresh();
            }
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value) labMsg.Refresh();
        }
    }
}
