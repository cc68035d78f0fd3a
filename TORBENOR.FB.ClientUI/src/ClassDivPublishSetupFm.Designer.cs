namespace TORBENOR.FB.ClientUI
{
    partial class ClassDivPublishSetupFm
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
            this.cbWXPublish = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.clbProperties = new System.Windows.Forms.CheckedListBox();
            this.cbSquadNameByCode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSquadNameMapping = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWXCollectKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labUniqueVisitor = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbWXPublish
            // 
            this.cbWXPublish.AutoSize = true;
            this.cbWXPublish.Location = new System.Drawing.Point(20, 20);
            this.cbWXPublish.Name = "cbWXPublish";
            this.cbWXPublish.Size = new System.Drawing.Size(120, 16);
            this.cbWXPublish.TabIndex = 0;
            this.cbWXPublish.Text = "发布到微信";
            this.cbWXPublish.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "家长可查询的信息：";
            // 
            // clbProperties
            // 
            this.clbProperties.CheckOnClick = true;
            this.clbProperties.FormattingEnabled = true;
            this.clbProperties.Location = new System.Drawing.Point(140, 48);
            this.clbProperties.Name = "clbProperties";
            this.clbProperties.Size = new System.Drawing.Size(250, 116);
            this.clbProperties.TabIndex = 2;
            // 
            // cbSquadNameByCode
            // 
            this.cbSquadNameByCode.AutoSize = true;
            this.cbSquadNameByCode.Location = new System.Drawing.Point(20, 180);
            this.cbSquadNameByCode.Name = "cbSquadNameByCode";
            this.cbSquadNameByCode.Size = new System.Drawing.Size(120, 16);
            this.cbSquadNameByCode.TabIndex = 3;
            this.cbSquadNameByCode.Text = "班级名称使用代号";
            this.cbSquadNameByCode.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "班级名称对照：";
            // 
            // txtSquadNameMapping
            // 
            this.txtSquadNameMapping.Location = new System.Drawing.Point(140, 208);
            this.txtSquadNameMapping.Name = "txtSquadNameMapping";
            this.txtSquadNameMapping.Size = new System.Drawing.Size(250, 21);
            this.txtSquadNameMapping.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 245);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "班主任认领验证码：";
            // 
            // txtWXCollectKey
            // 
            this.txtWXCollectKey.Location = new System.Drawing.Point(140, 241);
            this.txtWXCollectKey.Name = "txtWXCollectKey";
            this.txtWXCollectKey.ReadOnly = true;
            this.txtWXCollectKey.Size = new System.Drawing.Size(250, 21);
            this.txtWXCollectKey.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 275);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "访问人数：";
            // 
            // labUniqueVisitor
            // 
            this.labUniqueVisitor.AutoSize = true;
            this.labUniqueVisitor.Location = new System.Drawing.Point(140, 275);
            this.labUniqueVisitor.Name = "labUniqueVisitor";
            this.labUniqueVisitor.Size = new System.Drawing.Size(0, 12);
            this.labUniqueVisitor.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ClassDivPublishSetupFm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(415, 345);
            this.Controls.Add(this.cbWXPublish);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clbProperties);
            this.Controls.Add(this.cbSquadNameByCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSquadNameMapping);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWXCollectKey);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labUniqueVisitor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassDivPublishSetupFm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置微信发布参数";
            this.Load += new System.EventHandler(this.ClassDivPublishSetupFm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbWXPublish;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox clbProperties;
        private System.Windows.Forms.CheckBox cbSquadNameByCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSquadNameMapping;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWXCollectKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labUniqueVisitor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
