namespace TORBENOR.FB.ClientUI
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("今年", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("以前", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "分班测试",
            "2010-12-01"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.UpdateLinkLab = new System.Windows.Forms.ToolStripStatusLabel();
            this.ttslSchool = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCheck = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbHistory = new System.Windows.Forms.GroupBox();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.columnNo = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnExported = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewDivMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReDivMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResultExportMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WXPublishSetupMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SlnPropertyMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteDivMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.gbHelp = new System.Windows.Forms.GroupBox();
            this.HelpWebBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.NewFBTs = new System.Windows.Forms.ToolStripButton();
            this.ExportTs = new System.Windows.Forms.ToolStripButton();
            this.wxjxTs = new System.Windows.Forms.ToolStripButton();
            this.tsbLeaveNum = new System.Windows.Forms.ToolStripLabel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.ssStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbHistory.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gbHelp.SuspendLayout();
            this.tsTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // ssStatus
            // 
            this.ssStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(215)))), ((int)(((byte)(185)))));
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslVersion,
           this.UpdateLinkLab,
           this.ttslSchool,
           this.tsslCheck});
            this.ssStatus.Location = new System.Drawing.Point(0, 597);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(981, 22);
            this.ssStatus.TabIndex = 0;
            // 
            // tsslVersion
            // 
            this.tsslVersion.AutoSize = false;
            this.tsslVersion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tsslVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslVersion.Name = "tsslVersion";
            this.tsslVersion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsslVersion.Size = new System.Drawing.Size(120, 17);
            this.tsslVersion.Text = "版本号：1.0.10.1";
            this.tsslVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsslVersion.Click += new System.EventHandler(this.tsslVersion_Click);
            // 
            // UpdateLinkLab
            // 
            this.UpdateLinkLab.IsLink = true;
            this.UpdateLinkLab.Name = "UpdateLinkLab";
            this.UpdateLinkLab.Size = new System.Drawing.Size(53, 17);
            this.UpdateLinkLab.Text = "检查更新";
            this.UpdateLinkLab.Click += new System.EventHandler(this.UpdateLinkLab_Click);
            // 
            // ttslSchool
            // 
            this.ttslSchool.AutoSize = false;
            this.ttslSchool.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.ttslSchool.Name = "ttslSchool";
            this.ttslSchool.Size = new System.Drawing.Size(200, 17);
            this.ttslSchool.Text = "注册学校：";
            this.ttslSchool.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // tsslCheck
            // 
            this.tsslCheck.IsLink = true;
            this.tsslCheck.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.tsslCheck.Name = "tsslCheck";
            this.tsslCheck.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(248)))), ((int)(((byte)(244)))));
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 91);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.AutoScroll = true;
            this.splitContainerMain.Panel1.AutoScrollMargin = new System.Drawing.Size(5, 0);
            this.splitContainerMain.Panel1.AutoScrollMinSize = new System.Drawing.Size(320, 0);
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainerMain.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerMain.Panel1MinSize = 330;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(248)))), ((int)(((byte)(244)))));
            this.splitContainerMain.Panel2.Controls.Add(this.gbHelp);
            this.splitContainerMain.Size = new System.Drawing.Size(981, 506);
            this.splitContainerMain.SplitterDistance = 332;
            this.splitContainerMain.SplitterWidth = 5;
            this.splitContainerMain.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbHistory);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbInfo);
            this.splitContainer1.Size = new System.Drawing.Size(332, 506);
            this.splitContainer1.SplitterDistance = 273;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 1;
            // 
            // gbHistory
            // 
            this.gbHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbHistory.Controls.Add(this.lvHistory);
            this.gbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHistory.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.gbHistory.Location = new System.Drawing.Point(0, 0);
            this.gbHistory.Name = "gbHistory";
            this.gbHistory.Size = new System.Drawing.Size(332, 273);
            this.gbHistory.TabIndex = 1;
            this.gbHistory.TabStop = false;
            this.gbHistory.Text = "我的分班历史";
            // 
            // lvHistory
            // 
            this.lvHistory.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNo,
            this.columnName,
            this.columnDate,
            this.columnExported});
            this.lvHistory.ContextMenuStrip = this.contextMenuStrip1;
            this.lvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHistory.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.GridLines = true;
            listViewGroup1.Header = "今年";
            listViewGroup1.Name = "lvgroupThis";
            listViewGroup2.Header = "以前";
            listViewGroup2.Name = "lvgroupLast";
            this.lvHistory.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvHistory.HideSelection = false;
            listViewItem1.Group = listViewGroup1;
            listViewItem1.Tag = "0";
            this.lvHistory.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lvHistory.Location = new System.Drawing.Point(3, 22);
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.ShowItemToolTips = true;
            this.lvHistory.Size = new System.Drawing.Size(326, 248);
            this.lvHistory.TabIndex = 3;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            // 
            // columnNo
            // 
            this.columnNo.Text = "序号";
            this.columnNo.Width = 38;
            // 
            // columnName
            // 
            this.columnName.Text = "分班名称";
            this.columnName.Width = 150;
            // 
            // columnDate
            // 
            this.columnDate.Text = "创建时间";
            this.columnDate.Width = 85;
            // 
            // columnExported
            // 
            this.columnExported.Text = "导出";
            this.columnExported.Width = 30;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewDivMItem,
            this.ReDivMItem,
            this.ResultExportMItem,
            this.WXPublishSetupMItem,
            this.SlnPropertyMItem,
            this.toolStripMenuItem4,
            this.DeleteDivMItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 142);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // NewDivMItem
            // 
            this.NewDivMItem.Name = "NewDivMItem";
            this.NewDivMItem.Size = new System.Drawing.Size(166, 22);
            this.NewDivMItem.Text = "新建分班";
            this.NewDivMItem.Click += new System.EventHandler(this.NewDivMItem_Click);
            // 
            // ReDivMItem
            // 
            this.ReDivMItem.Name = "ReDivMItem";
            this.ReDivMItem.Size = new System.Drawing.Size(166, 22);
            this.ReDivMItem.Text = "重新分班";
            this.ReDivMItem.Click += new System.EventHandler(this.ReDivMItem_Click);
            // 
            // ResultExportMItem
            // 
            this.ResultExportMItem.Name = "ResultExportMItem";
            this.ResultExportMItem.Size = new System.Drawing.Size(166, 22);
            this.ResultExportMItem.Text = "导出分班结果";
            this.ResultExportMItem.Click += new System.EventHandler(this.ExportTs_Click);
            // 
            // WXPublishSetupMItem
            // 
            this.WXPublishSetupMItem.Name = "WXPublishSetupMItem";
            this.WXPublishSetupMItem.Size = new System.Drawing.Size(166, 22);
            this.WXPublishSetupMItem.Text = "设置微信发布参数";
            this.WXPublishSetupMItem.Click += new System.EventHandler(this.WXPublishSetupMItem_Click);
            // 
            // SlnPropertyMItem
            // 
            this.SlnPropertyMItem.Name = "SlnPropertyMItem";
            this.SlnPropertyMItem.Size = new System.Drawing.Size(166, 22);
            this.SlnPropertyMItem.Text = "属性";
            this.SlnPropertyMItem.Click += new System.EventHandler(this.SlnPropertyMItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(163, 6);
            // 
            // DeleteDivMItem
            // 
            this.DeleteDivMItem.Name = "DeleteDivMItem";
            this.DeleteDivMItem.Size = new System.Drawing.Size(166, 22);
            this.DeleteDivMItem.Text = "删除分班";
            this.DeleteDivMItem.ToolTipText = "删除分班到系统回收站";
            this.DeleteDivMItem.Click += new System.EventHandler(this.DeleteDivMItem_Click);
            // 
            // gbInfo
            // 
            this.gbInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(332, 227);
            this.gbInfo.TabIndex = 5;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "微信提前关注，查询快人一步！";
            // 
            // gbHelp
            // 
            this.gbHelp.Controls.Add(this.HelpWebBrowser);
            this.gbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHelp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.gbHelp.Location = new System.Drawing.Point(0, 0);
            this.gbHelp.Name = "gbHelp";
            this.gbHelp.Size = new System.Drawing.Size(644, 506);
            this.gbHelp.TabIndex = 3;
            this.gbHelp.TabStop = false;
            this.gbHelp.Text = "使用帮助";
            // 
            // HelpWebBrowser
            // 
            this.HelpWebBrowser.AllowWebBrowserDrop = false;
            this.HelpWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.HelpWebBrowser.Location = new System.Drawing.Point(3, 22);
            this.HelpWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.HelpWebBrowser.Name = "HelpWebBrowser";
            this.HelpWebBrowser.Size = new System.Drawing.Size(638, 481);
            this.HelpWebBrowser.TabIndex = 0;
            this.HelpWebBrowser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // tsTools
            // 
            this.tsTools.BackColor = System.Drawing.SystemColors.Window;
            this.tsTools.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewFBTs,
            this.ExportTs,
            this.wxjxTs,
            this.tsbLeaveNum});
            this.tsTools.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(981, 91);
            this.tsTools.TabIndex = 2;
            // 
            // NewFBTs
            // 
            this.NewFBTs.BackColor = System.Drawing.SystemColors.Window;
            this.NewFBTs.Image = ((System.Drawing.Image)(resources.GetObject("NewFBTs.Image")));
            this.NewFBTs.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this.NewFBTs.Margin = new System.Windows.Forms.Padding(10, 1, 10, 10);
            this.NewFBTs.Name = "NewFBTs";
            this.NewFBTs.Size = new System.Drawing.Size(68, 80);
            this.NewFBTs.Text = "新建分班";
            this.NewFBTs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewFBTs.ToolTipText = "新建一次分班项目";
            this.NewFBTs.Click += new System.EventHandler(this.NewDivMItem_Click);
            // 
            // ExportTs
            // 
            this.ExportTs.Image = ((System.Drawing.Image)(resources.GetObject("ExportTs.Image")));
            this.ExportTs.ImageTransparentColor = System.Drawing.Color.Crimson;
            this.ExportTs.Margin = new System.Windows.Forms.Padding(10, 1, 10, 10);
            this.ExportTs.Name = "ExportTs";
            this.ExportTs.Size = new System.Drawing.Size(68, 80);
            this.ExportTs.Text = "导出分班";
            this.ExportTs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ExportTs.ToolTipText = "导出选定的历史分班到Excel文件\r\n";
            this.ExportTs.Click += new System.EventHandler(this.ExportTs_Click);
            // 
            // wxjxTs
            // 
            this.wxjxTs.Image = ((System.Drawing.Image)(resources.GetObject("wxjxTs.Image")));
            this.wxjxTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wxjxTs.Name = "wxjxTs";
            this.wxjxTs.Size = new System.Drawing.Size(68, 80);
            this.wxjxTs.Text = "解除绑定";
            this.wxjxTs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.wxjxTs.Click += new System.EventHandler(this.wxjxTs_Click);
            // 
            // tsbLeaveNum
            // 
            this.tsbLeaveNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.tsbLeaveNum.ForeColor = System.Drawing.Color.Red;
            this.tsbLeaveNum.Image = ((System.Drawing.Image)(resources.GetObject("tsbLeaveNum.Image")));
            this.tsbLeaveNum.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tsbLeaveNum.Margin = new System.Windows.Forms.Padding(100, 10, 10, 2);
            this.tsbLeaveNum.Name = "tsbLeaveNum";
            this.tsbLeaveNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsbLeaveNum.Size = new System.Drawing.Size(366, 64);
            this.tsbLeaveNum.Text = "示例市2021初中新生分班程序";
            this.tsbLeaveNum.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbLeaveNum.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(248)))), ((int)(((byte)(244)))));
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLogo.Location = new System.Drawing.Point(722, 5);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(148, 80);
            this.picLogo.TabIndex = 5;
            this.picLogo.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 619);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.tsTools);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EaseOK超级分班软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbHistory.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gbHelp.ResumeLayout(false);
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Status strip.
        /// </summary>
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslVersion;
        
        private System.Windows.Forms.SplitContainer splitContainerMain;
        
        private System.Windows.Forms.ToolStripStatusLabel ttslSchool;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        private System.Windows.Forms.GroupBox gbHelp;
        private System.Windows.Forms.WebBrowser HelpWebBrowser;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem NewDivMItem;
        private System.Windows.Forms.ToolStripMenuItem ResultExportMItem;
        private System.Windows.Forms.ToolStripStatusLabel tsslCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem DeleteDivMItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gbHistory;
        private System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.ColumnHeader columnNo;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.ColumnHeader columnExported;
        private System.Windows.Forms.ToolStripStatusLabel UpdateLinkLab;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton NewFBTs;
        private System.Windows.Forms.ToolStripButton ExportTs;
        private System.Windows.Forms.ToolStripLabel tsbLeaveNum;
        
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.ToolStripButton wxjxTs;
        private System.Windows.Forms.ToolStripMenuItem ReDivMItem;
        private System.Windows.Forms.ToolStripMenuItem WXPublishSetupMItem;
        private System.Windows.Forms.ToolStripMenuItem SlnPropertyMItem;
    }
}
