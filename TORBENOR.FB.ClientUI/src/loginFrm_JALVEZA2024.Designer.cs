namespace TORBENOR.FB.ClientUI
{
    public partial class loginFrm_JALVEZA2024 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Label labRALROVANTitle;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox ContacterTelephoneTb;
        private System.Windows.Forms.TextBox SMSCodeTb;
        private System.Windows.Forms.ComboBox SchoolCb;
        private System.Windows.Forms.TextBox ContacterTb;
        private System.Windows.Forms.Timer timer1;
        private SGLibrary.Extend.ControlEx.PictureButton CloseBtn;
        private SGLibrary.Extend.ControlEx.ExButton.PictureButtonA pictureButtonA1;
        private SGLibrary.Extend.ControlEx.ExButton.PictureButtonA btnLogin;
        private System.Windows.Forms.Label ClientAppVersionLab;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(loginFrm_JALVEZA2024));
            this.labStatus = new System.Windows.Forms.Label();
            this.labRALROVANTitle = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.ContacterTelephoneTb = new System.Windows.Forms.TextBox();
            this.SMSCodeTb = new System.Windows.Forms.TextBox();
            this.SchoolCb = new System.Windows.Forms.ComboBox();
            this.ContacterTb = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.CloseBtn = new SGLibrary.Extend.ControlEx.PictureButton();
            this.pictureButtonA1 = new SGLibrary.Extend.ControlEx.ExButton.PictureButtonA();
            this.btnLogin = new SGLibrary.Extend.ControlEx.ExButton.PictureButtonA();
            this.ClientAppVersionLab = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(278, 401);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(113, 12);
            this.labStatus.TabIndex = 1;
            this.labStatus.Text = "正在身份验证......";
            this.labStatus.Visible = false;
            // 
            // labRALROVANTitle
            // 
            this.labRALROVANTitle.BackColor = System.Drawing.Color.White;
            this.labRALROVANTitle.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRALROVANTitle.Location = new System.Drawing.Point(170, 95);
            this.labRALROVANTitle.Name = "labRALROVANTitle";
            this.labRALROVANTitle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labRALROVANTitle.Size = new System.Drawing.Size(150, 35);
            this.labRALROVANTitle.TabIndex = 17;
            this.labRALROVANTitle.Text = "教育局名称";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(385, 240);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(65, 12);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "获取验证码";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ContacterTelephoneTb
            // 
            this.ContacterTelephoneTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContacterTelephoneTb.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ContacterTelephoneTb.Location = new System.Drawing.Point(174, 232);
            this.ContacterTelephoneTb.Name = "ContacterTelephoneTb";
            this.ContacterTelephoneTb.Size = new System.Drawing.Size(196, 29);
            this.ContacterTelephoneTb.TabIndex = 21;
            this.toolTip1.SetToolTip(this.ContacterTelephoneTb, "手机号");
            // 
            // SMSCodeTb
            // 
            this.SMSCodeTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SMSCodeTb.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SMSCodeTb.Location = new System.Drawing.Point(174, 280);
            this.SMSCodeTb.Name = "SMSCodeTb";
            this.SMSCodeTb.Size = new System.Drawing.Size(196, 29);
            this.SMSCodeTb.TabIndex = 24;
            this.toolTip1.SetToolTip(this.SMSCodeTb, "短信验证码");
            // 
            // SchoolCb
            // 
            this.SchoolCb.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SchoolCb.FormattingEnabled = true;
            this.SchoolCb.Location = new System.Drawing.Point(174, 137);
            this.SchoolCb.Name = "SchoolCb";
            this.SchoolCb.Size = new System.Drawing.Size(218, 27);
            this.SchoolCb.TabIndex = 25;
            this.SchoolCb.SelectedIndexChanged += new System.EventHandler(this.SchoolCb_SelectedIndexChanged);
            this.SchoolCb.TextUpdate += new System.EventHandler(this.SchoolCb_TextUpdate);
            // 
            // ContacterTb
            // 
            this.ContacterTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContacterTb.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ContacterTb.Location = new System.Drawing.Point(174, 183);
            this.ContacterTb.Name = "ContacterTb";
            this.ContacterTb.Size = new System.Drawing.Size(196, 29);
            this.ContacterTb.TabIndex = 27;
            this.toolTip1.SetToolTip(this.ContacterTb, "姓名");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CloseBtn
            // 
            this.CloseBtn.BackColor = System.Drawing.Color.Transparent;
            this.CloseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CloseBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseBtn.Image = ((System.Drawing.Image)(resources.GetObject("CloseBtn.Image")));
            this.CloseBtn.Location = new System.Drawing.Point(466, 12);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(24, 24);
            this.CloseBtn.TabIndex = 28;
            this.CloseBtn.TabStop = false;
            this.CloseBtn.Text = null;
            this.CloseBtn.TextColor = System.Drawing.Color.Black;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // pictureButtonA1
            // 
            this.pictureButtonA1.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonA1.Image = ((System.Drawing.Image)(resources.GetObject("pictureButtonA1.Image")));
            this.pictureButtonA1.ImagePadding = new System.Windows.Forms.Padding(0);
            this.pictureButtonA1.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pictureButtonA1.LabelText = "";
            this.pictureButtonA1.Location = new System.Drawing.Point(91, 342);
            this.pictureButtonA1.Name = "pictureButtonA1";
            this.pictureButtonA1.Size = new System.Drawing.Size(148, 54);
            this.pictureButtonA1.TabIndex = 29;
            this.pictureButtonA1.Click += new System.EventHandler(this.UpdateLinkLab_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnLogin.Image")));
            this.btnLogin.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btnLogin.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.btnLogin.LabelText = "";
            this.btnLogin.Location = new System.Drawing.Point(260, 342);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(148, 54);
            this.btnLogin.TabIndex = 30;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // ClientAppVersionLab
            // 
            this.ClientAppVersionLab.Location = new System.Drawing.Point(185, 448);
            this.ClientAppVersionLab.Name = "ClientAppVersionLab";
            this.ClientAppVersionLab.Size = new System.Drawing.Size(126, 18);
            this.ClientAppVersionLab.TabIndex = 31;
            this.ClientAppVersionLab.Text = "版本: ";
            this.ClientAppVersionLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loginFrm_JALVEZA2024
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(248)))), ((int)(((byte)(244)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(501, 493);
            this.Controls.Add(this.ClientAppVersionLab);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.pictureButtonA1);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.ContacterTb);
            this.Controls.Add(this.labRALROVANTitle);
            this.Controls.Add(this.SchoolCb);
            this.Controls.Add(this.SMSCodeTb);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.ContacterTelephoneTb);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "loginFrm_JALVEZA2024";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员登录";
            this.Load += new System.EventHandler(this.loginFrm_JALVEZA2024_Load);
            this.Shown += new System.EventHandler(this.loginFrm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loginFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
