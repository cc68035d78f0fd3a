namespace TORBENOR.FB.ClientUI
{
    partial class AboutFrm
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
            this.labProduct = new System.Windows.Forms.Label();
            this.labVersion = new System.Windows.Forms.Label();
            this.labContact = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labProduct
            // 
            this.labProduct.AutoSize = true;
            this.labProduct.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labProduct.Location = new System.Drawing.Point(20, 20);
            this.labProduct.Name = "labProduct";
            this.labProduct.Size = new System.Drawing.Size(0, 16);
            this.labProduct.TabIndex = 0;
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.Location = new System.Drawing.Point(20, 50);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(0, 12);
            this.labVersion.TabIndex = 1;
            // 
            // labContact
            // 
            this.labContact.Location = new System.Drawing.Point(20, 75);
            this.labContact.Name = "labContact";
            this.labContact.Size = new System.Drawing.Size(340, 40);
            this.labContact.TabIndex = 2;
            this.labContact.Text = "如有建议和意见，请通过工具栏的“QQ客服”联系我们。";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(285, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // AboutFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(380, 160);
            this.Controls.Add(this.labProduct);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labContact);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "联系我们";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labProduct;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labContact;
        private System.Windows.Forms.Button btnOK;
    }
}
