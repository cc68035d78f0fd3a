namespace TORBENOR.FB.ClientUI
{
    partial class ClassDivMsnFm_OpenFree
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labMsg
            // 
            this.labMsg.Location = new System.Drawing.Point(20, 20);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(340, 80);
            this.labMsg.TabIndex = 0;
            this.labMsg.Text = "您的帐号尚未开通免费分班功能。\r\n\r\n如需使用免费分班，请通过工具栏的“QQ客服”或“联系我们”联系客服申请开通。";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(285, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ClassDivMsnFm_OpenFree
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassDivMsnFm_OpenFree";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "免费分班";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labMsg;
        private System.Windows.Forms.Button btnOK;
    }
}
