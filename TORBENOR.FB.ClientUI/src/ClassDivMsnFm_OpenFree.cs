/*
 * Shows a fixed notice dialog whose only button closes it with DialogResult.OK.
 */
using System.Windows.Forms;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 免费分班未开通的说明
    /// </summary>
    public partial class ClassDivMsnFm_OpenFree : Form
    {
        public ClassDivMsnFm_OpenFree()
        {
            // Enter and Esc both trigger the OK button.
            InitializeComponent();
        }
    }
}
