// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System.Windows.Forms;

namespace SGLibrary.Extend
{
    /// <summary>Message boxes.</summary>
    public static class ExUI
    {
        public static void ShowErrInfo(this string message)
        {
            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Asks a yes/no question; true for yes.</summary>
        public static bool Confirm(string message)
        {
            return MessageBox.Show(message, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
