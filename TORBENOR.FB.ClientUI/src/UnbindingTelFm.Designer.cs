namespace TORBENOR.FB.ClientUI
{
    partial class UnbindingTelFm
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
            this.labSchool = new System.Windows.Forms.Label();
            this.labTel = new System.Windows.Forms.Label();
            this.labMachine = new System.Windows.Forms.Label();
            this.btnUnbindTel = new System.Windows.Forms.Button();
            this.btnUnbindMachine = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labSchool
            // 
            this.labSchool.AutoSize = true;
            this.labSchool.Location = new System.Drawing.Point(20, 20);
            this.labSchool.Name = "labSchool";
            this.labSchool.Size = new System.Drawing.Size(0, 12);
            this.labSchool.TabIndex = 0;
            // 
            // labTel
            // 
            this.labTel.AutoSize = true;
            this.labTel.Location = new System.Drawing.Point(20, 45);
            this.labTel.Name = "labTel";
            this.labTel.Size = new System.Drawing.Size(0, 12);
            this.labTel.TabIndex = 1;
            // 
            // labMachine
            // 
            this.labMachine.AutoSize = true;
            this.labMachine.Location = new System.Drawing.Point(20, 70);
            this.labMachine.Name = "labMachine";
            this.labMachine.Size = new System.Drawing.Size(0, 12);
            this.labMachine.TabIndex = 2;
            // 
            // btnUnbindTel
            // 
            this.btnUnbindTel.Location = new System.Drawing.Point(20, 105);
            this.btnUnbindTel.Name = "btnUnbindTel";
            this.btnUnbindTel.Size = new System.Drawing.Size(120, 25);
            this.btnUnbindTel.TabIndex = 3;
            this.btnUnbindTel.Text = "解绑联系人电话";
            this.btnUnbindTel.UseVisualStyleBackColor = true;
            this.btnUnbindTel.Click += new System.EventHandler(this.btnUnbindTel_Click);
            // 
            // btnUnbindMachine
            // 
            this.btnUnbindMachine.Location = new System.Drawing.Point(150, 105);
            this.btnUnbindMachine.Name = "btnUnbindMachine";
            this.btnUnbindMachine.Size = new System.Drawing.Size(120, 25);
            this.btnUnbindMachine.TabIndex = 4;
            this.btnUnbindMachine.Text = "解绑本机";
            this.btnUnbindMachine.UseVisualStyleBackColor = true;
            this.btnUnbindMachine.Click += new System.EventHandler(this.btnUnbindMachine_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(325, 105);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // UnbindingTelFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 145);
            this.Controls.Add(this.labSchool);
            this.Controls.Add(this.labTel);
            this.Controls.Add(this.labMachine);
            this.Controls.Add(this.btnUnbindTel);
            this.Controls.Add(this.btnUnbindMachine);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnbindingTelFm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "解除绑定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labSchool;
        private System.Windows.Forms.Label labTel;
        private System.Windows.Forms.Label labMachine;
        private System.Windows.Forms.Button btnUnbindTel;
        private System.Windows.Forms.Button btnUnbindMachine;
        private System.Windows.Forms.Button btnClose;
    }
}
