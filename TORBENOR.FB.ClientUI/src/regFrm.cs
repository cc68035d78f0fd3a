using System;
using System.Windows.Forms;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 注册新帐号
    /// </summary>
    public partial class regFrm : Form
    {
        public regFrm()
        {
            InitializeComponent();
        }

        public string newUserNo { get; private set; }

        /// <summary>
        /// The plain password, for the login box.
        /// </summary>
        public string newUserPwd { get; private set; }

        private void btnReg_Click(object sender, EventArgs e)
        {
            // UserReg shows its own messages and returns null when nothing was registered.
            DtUserReg reg = this.ucSchoolReg.UserReg();
            if (reg == null)
                return;

            this.newUserNo = reg.userno;
            this.newUserPwd = this.ucSchoolReg.tbPwd.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
