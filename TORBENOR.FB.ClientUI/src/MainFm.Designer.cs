namespace TORBENOR.FB.ClientUI
{
    partial class MainFm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("今年", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("以前", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "分班测试",
            "2010-12-01"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFm));
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslUserNo = new System.Windows.Forms.ToolStripStatusLabel();
            this.UpdateLinkLab = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslOptions = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslChgPass = new System.Windows.Forms.ToolStripStatusLabel();
            this.UnbindingWeiXinSLab = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslPay = new System.Windows.Forms.ToolStripStatusLabel();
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
            this.RandomDivMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReDivMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResultExportMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WXPublishSetupMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SlnPropertyMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteDivMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.gbHelp = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.tsTools = new System.Windows.Forms.ToolStrip();
            this.NewFBTs = new System.Windows.Forms.ToolStripButton();
            this.tsbtnNewItem_Free = new System.Windows.Forms.ToolStripButton();
            this.wxjxTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPay = new System.Windows.Forms.ToolStripButton();
            this.tsbChange = new System.Windows.Forms.ToolStripButton();
            this.tsbAchieve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOnline = new System.Windows.Forms.ToolStripButton();
            this.tsbSuguest = new System.Windows.Forms.ToolStripButton();
            this.tsbLeaveNum = new System.Windows.Forms.ToolStripLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tsTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssStatus
            // 
            this.ssStatus.BackColor = System.Drawing.Color.FromArgb(252, 215, 185);
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslVersion,
            this.tsslUserNo,
            this.UpdateLinkLab,
            this.tsslOptions,
            this.tsslChgPass,
            this.UnbindingWeiXinSLab,
            this.tsslPay,
            this.ttslSchool,
            this.tsslCheck});
            this.ssStatus.Location = new System.Drawing.Point(0, 593);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(1189, 22);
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
            this.tsslVersion.DoubleClick += new System.EventHandler(this.tsslVersion_DoubleClick);
            // 
            // tsslUserNo
            // 
            this.tsslUserNo.AutoSize = false;
            this.tsslUserNo.Name = "tsslUserNo";
            this.tsslUserNo.Size = new System.Drawing.Size(350, 17);
            this.tsslUserNo.Text = "登录帐号：";
            this.tsslUserNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UpdateLinkLab
            // 
            this.UpdateLinkLab.IsLink = true;
            this.UpdateLinkLab.Name = "UpdateLinkLab";
            this.UpdateLinkLab.Size = new System.Drawing.Size(53, 17);
            this.UpdateLinkLab.Text = "检查更新";
            this.UpdateLinkLab.Click += new System.EventHandler(this.UpdateLinkLab_Click);
            // 
            // tsslOptions
            // 
            this.tsslOptions.IsLink = true;
            this.tsslOptions.Name = "tsslOptions";
            this.tsslOptions.Size = new System.Drawing.Size(41, 17);
            this.tsslOptions.Text = "设  置";
            this.tsslOptions.Click += new System.EventHandler(this.tsslOptions_Click);
            // 
            // tsslChgPass
            // 
            this.tsslChgPass.IsLink = true;
            this.tsslChgPass.Name = "tsslChgPass";
            this.tsslChgPass.Size = new System.Drawing.Size(53, 17);
            this.tsslChgPass.Text = "修改密码";
            this.tsslChgPass.Click += new System.EventHandler(this.tsslChgPass_Click);
            // 
            // UnbindingWeiXinSLab
            // 
            this.UnbindingWeiXinSLab.ForeColor = System.Drawing.Color.White;
            this.UnbindingWeiXinSLab.IsLink = true;
            this.UnbindingWeiXinSLab.LinkColor = System.Drawing.Color.Blue;
            this.UnbindingWeiXinSLab.Name = "UnbindingWeiXinSLab";
            this.UnbindingWeiXinSLab.Size = new System.Drawing.Size(77, 17);
            this.UnbindingWeiXinSLab.Text = "解除微信绑定";
            this.UnbindingWeiXinSLab.Click += new System.EventHandler(this.UnbindingWeiXinSLab_Click);
            // 
            // tsslPay
            // 
            this.tsslPay.AutoSize = false;
            this.tsslPay.IsLink = true;
            this.tsslPay.Name = "tsslPay";
            this.tsslPay.Size = new System.Drawing.Size(64, 17);
            this.tsslPay.Text = "我要充值";
            this.tsslPay.Visible = false;
            this.tsslPay.Click += new System.EventHandler(this.tsslPay_Click);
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
            this.splitContainerMain.BackColor = System.Drawing.Color.FromArgb(253, 248, 244);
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
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.FromArgb(253, 248, 244);
            this.splitContainerMain.Panel2.Controls.Add(this.gbHelp);
            this.splitContainerMain.Size = new System.Drawing.Size(1189, 502);
            this.splitContainerMain.SplitterDistance = 330;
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
            this.splitContainer1.Size = new System.Drawing.Size(330, 502);
            this.splitContainer1.SplitterDistance = 165;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 1;
            // 
            // gbHistory
            // 
            this.gbHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbHistory.Controls.Add(this.lvHistory);
            this.gbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHistory.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbHistory.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.gbHistory.Location = new System.Drawing.Point(0, 0);
            this.gbHistory.Name = "gbHistory";
            this.gbHistory.Size = new System.Drawing.Size(330, 165);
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
            this.lvHistory.Size = new System.Drawing.Size(324, 140);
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
            this.RandomDivMItem,
            this.ReDivMItem,
            this.ResultExportMItem,
            this.WXPublishSetupMItem,
            this.SlnPropertyMItem,
            this.toolStripMenuItem4,
            this.DeleteDivMItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 164);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // NewDivMItem
            // 
            this.NewDivMItem.Name = "NewDivMItem";
            this.NewDivMItem.Size = new System.Drawing.Size(166, 22);
            this.NewDivMItem.Text = "新建分班";
            this.NewDivMItem.Click += new System.EventHandler(this.NewDivMItem_Click);
            // 
            // RandomDivMItem
            // 
            this.RandomDivMItem.Name = "RandomDivMItem";
            this.RandomDivMItem.Size = new System.Drawing.Size(166, 22);
            this.RandomDivMItem.Text = "随机分班";
            this.RandomDivMItem.Click += new System.EventHandler(this.RandomDivMItem_Click);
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
            this.ResultExportMItem.Click += new System.EventHandler(this.ResultExportMItem_Click);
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
            this.gbInfo.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.gbInfo.Location = new System.Drawing.Point(0, 0);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(330, 331);
            this.gbInfo.TabIndex = 5;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "微信提前关注，查询快人一步！";
            // 
            // gbHelp
            // 
            this.gbHelp.Controls.Add(this.webBrowser1);
            this.gbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHelp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbHelp.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.gbHelp.Location = new System.Drawing.Point(0, 0);
            this.gbHelp.Name = "gbHelp";
            this.gbHelp.Size = new System.Drawing.Size(854, 502);
            this.gbHelp.TabIndex = 3;
            this.gbHelp.TabStop = false;
            this.gbHelp.Text = "使用帮助";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 22);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(848, 477);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.FromArgb(253, 248, 244);
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLogo.Location = new System.Drawing.Point(760, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(148, 80);
            this.picLogo.TabIndex = 4;
            this.picLogo.TabStop = false;
            // 
            // tsTools
            // 
            this.tsTools.BackColor = System.Drawing.SystemColors.Window;
            this.tsTools.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.tsTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewFBTs,
            this.tsbtnNewItem_Free,
            this.wxjxTs,
            this.toolStripSeparator1,
            this.tsbPay,
            this.tsbChange,
            this.tsbAchieve,
            this.toolStripSeparator2,
            this.tsbOnline,
            this.tsbSuguest,
            this.tsbLeaveNum});
            this.tsTools.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsTools.Location = new System.Drawing.Point(0, 0);
            this.tsTools.Name = "tsTools";
            this.tsTools.Size = new System.Drawing.Size(1189, 91);
            this.tsTools.TabIndex = 1;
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
            // tsbtnNewItem_Free
            // 
            this.tsbtnNewItem_Free.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNewItem_Free.Image")));
            this.tsbtnNewItem_Free.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this.tsbtnNewItem_Free.Name = "tsbtnNewItem_Free";
            this.tsbtnNewItem_Free.Size = new System.Drawing.Size(81, 80);
            this.tsbtnNewItem_Free.Text = "新建免费分班";
            this.tsbtnNewItem_Free.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnNewItem_Free.ToolTipText = "新建免费的分班项目";
            this.tsbtnNewItem_Free.Click += new System.EventHandler(this.tsbtnNewItem_Free_Click);
            // 
            // wxjxTs
            // 
            this.wxjxTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wxjxTs.Name = "wxjxTs";
            this.wxjxTs.Size = new System.Drawing.Size(57, 16);
            this.wxjxTs.Text = "微信家校";
            this.wxjxTs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.wxjxTs.Click += new System.EventHandler(this.wxjxTs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 81);
            // 
            // tsbPay
            // 
            this.tsbPay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPay.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            this.tsbPay.Name = "tsbPay";
            this.tsbPay.Size = new System.Drawing.Size(57, 16);
            this.tsbPay.Text = "我要充值";
            this.tsbPay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbPay.Visible = false;
            this.tsbPay.Click += new System.EventHandler(this.tsbPay_Click);
            // 
            // tsbChange
            // 
            this.tsbChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChange.Name = "tsbChange";
            this.tsbChange.Size = new System.Drawing.Size(57, 16);
            this.tsbChange.Text = "积分兑换";
            this.tsbChange.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsbChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbChange.Click += new System.EventHandler(this.tsbChange_Click);
            // 
            // tsbAchieve
            // 
            this.tsbAchieve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAchieve.Name = "tsbAchieve";
            this.tsbAchieve.Size = new System.Drawing.Size(57, 16);
            this.tsbAchieve.Text = "成绩分析";
            this.tsbAchieve.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAchieve.ToolTipText = "一次性导入成绩，输出各种成绩分析表";
            this.tsbAchieve.Click += new System.EventHandler(this.tsbAchieve_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 81);
            // 
            // tsbOnline
            // 
            this.tsbOnline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOnline.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            this.tsbOnline.Name = "tsbOnline";
            this.tsbOnline.Size = new System.Drawing.Size(45, 16);
            this.tsbOnline.Text = "QQ客服";
            this.tsbOnline.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbOnline.Visible = false;
            this.tsbOnline.Click += new System.EventHandler(this.tsbOnline_Click);
            // 
            // tsbSuguest
            // 
            this.tsbSuguest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuguest.Margin = new System.Windows.Forms.Padding(10, 1, 10, 2);
            this.tsbSuguest.Name = "tsbSuguest";
            this.tsbSuguest.Size = new System.Drawing.Size(57, 16);
            this.tsbSuguest.Text = "联系我们";
            this.tsbSuguest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSuguest.ToolTipText = "有建议和意见也可以在这留言";
            this.tsbSuguest.Visible = false;
            this.tsbSuguest.Click += new System.EventHandler(this.tsbSuguest_Click);
            // 
            // tsbLeaveNum
            // 
            this.tsbLeaveNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.tsbLeaveNum.ForeColor = System.Drawing.Color.Red;
            this.tsbLeaveNum.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tsbLeaveNum.Margin = new System.Windows.Forms.Padding(100, 10, 10, 2);
            this.tsbLeaveNum.Name = "tsbLeaveNum";
            this.tsbLeaveNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsbLeaveNum.Size = new System.Drawing.Size(78, 26);
            this.tsbLeaveNum.Text = "可再分";
            this.tsbLeaveNum.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // MainFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1189, 615);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.tsTools);
            this.Controls.Add(this.ssStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EaseOK超级分班软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.mainFrm_Load);
            this.Shown += new System.EventHandler(this.mainFrm_Shown);
            this.Resize += new System.EventHandler(this.mainFrm_Resize);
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
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tsTools.ResumeLayout(false);
            this.tsTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.ToolStrip tsTools;
        private System.Windows.Forms.ToolStripButton NewFBTs;
        private System.Windows.Forms.ToolStripStatusLabel tsslVersion;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.ToolStripStatusLabel ttslSchool;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsslUserNo;
        private System.Windows.Forms.ToolStripStatusLabel tsslPay;
        private System.Windows.Forms.GroupBox gbHelp;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbPay;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem NewDivMItem;
        private System.Windows.Forms.ToolStripMenuItem ReDivMItem;
        private System.Windows.Forms.ToolStripMenuItem ResultExportMItem;
        private System.Windows.Forms.ToolStripButton tsbOnline;
        private System.Windows.Forms.ToolStripButton tsbSuguest;
        private System.Windows.Forms.ToolStripStatusLabel tsslCheck;
        private System.Windows.Forms.ToolStripStatusLabel tsslOptions;
        private System.Windows.Forms.ToolStripLabel tsbLeaveNum;
        private System.Windows.Forms.ToolStripStatusLabel tsslChgPass;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem DeleteDivMItem;
        private System.Windows.Forms.ToolStripButton tsbAchieve;
        private System.Windows.Forms.ToolStripButton tsbChange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gbHistory;
        private System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.ColumnHeader columnNo;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnExported;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.ToolStripMenuItem RandomDivMItem;
        private System.Windows.Forms.ToolStripButton tsbtnNewItem_Free;
        private System.Windows.Forms.ToolStripStatusLabel UpdateLinkLab;
        private System.Windows.Forms.ToolStripButton wxjxTs;
        private System.Windows.Forms.ToolStripStatusLabel UnbindingWeiXinSLab;
        private System.Windows.Forms.ToolStripMenuItem WXPublishSetupMItem;
        private System.Windows.Forms.ToolStripMenuItem SlnPropertyMItem;
    }
}
