namespace TORBENOR.FB.ClientUI
{
    partial class ClassDivFrm
    {
        /// <summary>
        /// Runs one division; the signature follows doDiv.
        /// </summary>
        delegate void DivCaller(System.Data.DataTable dt, double ease, int classnum, int bgnClass);

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTools = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rb0 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.AppNameLab = new System.Windows.Forms.Label();
            this.SchoolNameLab = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labProg = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnPrior = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.rbClip = new System.Windows.Forms.RadioButton();
            this.labLeaveNum = new System.Windows.Forms.Label();
            this.cbClear = new System.Windows.Forms.CheckBox();
            this.definePYLink = new System.Windows.Forms.LinkLabel();
            this.labExcel = new System.Windows.Forms.Label();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cbxTable = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.Panel();
            this.studentGrid = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtClassnum = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBeginClsNo = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSparts = new System.Windows.Forms.NumericUpDown();
            this.cbRankDiv = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SquadNameByNumRb = new System.Windows.Forms.RadioButton();
            this.SquadNameByCodeRb = new System.Windows.Forms.RadioButton();
            this.OnlyFirstNameCb = new System.Windows.Forms.CheckBox();
            this.miscCheckBox = new System.Windows.Forms.CheckBox();
            this.gbmisc = new System.Windows.Forms.GroupBox();
            this.cbllmisc = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cbllmisc2 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnClassDiv = new System.Windows.Forms.Button();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.labProgress = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnAvge = new System.Windows.Forms.Button();
            this.btnStudentlist = new System.Windows.Forms.Button();
            this.btnSameName = new System.Windows.Forms.Button();
            this.btnExpExcel = new System.Windows.Forms.Button();
            this.cbYSExp = new System.Windows.Forms.CheckBox();
            this.WXPublicCb = new System.Windows.Forms.CheckBox();
            this.pnlStudent = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxClasses = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbxChgClass = new System.Windows.Forms.ComboBox();
            this.cbAutoBack = new System.Windows.Forms.CheckBox();
            this.btnHistory = new System.Windows.Forms.Button();
            this.pnlAvge = new System.Windows.Forms.Panel();
            this.txtAdjuct = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.pnlAvge2 = new System.Windows.Forms.Panel();
            this.chbAuto = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.drlClass1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.drlClass2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.drlSubject = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSpe = new System.Windows.Forms.NumericUpDown();
            this.btnAdjust = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dgvAvge = new System.Windows.Forms.DataGridView();
            this.pnlTools.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studentGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClassnum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginClsNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSparts)).BeginInit();
            this.panel3.SuspendLayout();
            this.gbmisc.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlStudent.SuspendLayout();
            this.pnlAvge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.pnlAvge2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvge)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.label1);
            this.pnlTools.Controls.Add(this.rb0);
            this.pnlTools.Controls.Add(this.rb1);
            this.pnlTools.Controls.Add(this.rb2);
            this.pnlTools.Controls.Add(this.AppNameLab);
            this.pnlTools.Controls.Add(this.SchoolNameLab);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(920, 64);
            this.pnlTools.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "分班步骤：";
            // 
            // rb0
            // 
            this.rb0.AutoCheck = false;
            this.rb0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rb0.Location = new System.Drawing.Point(90, 12);
            this.rb0.Name = "rb0";
            this.rb0.Size = new System.Drawing.Size(180, 40);
            this.rb0.TabIndex = 1;
            this.rb0.TabStop = false;
            this.rb0.Text = "1. 导入学生数据";
            this.rb0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb1
            // 
            this.rb1.AutoCheck = false;
            this.rb1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rb1.Location = new System.Drawing.Point(276, 12);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(180, 40);
            this.rb1.TabIndex = 2;
            this.rb1.TabStop = false;
            this.rb1.Text = "2. 设置并分班";
            this.rb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb2
            // 
            this.rb2.AutoCheck = false;
            this.rb2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rb2.Location = new System.Drawing.Point(462, 12);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(180, 40);
            this.rb2.TabIndex = 3;
            this.rb2.TabStop = false;
            this.rb2.Text = "3. 查看结果并导出";
            this.rb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AppNameLab
            // 
            this.AppNameLab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AppNameLab.Location = new System.Drawing.Point(660, 12);
            this.AppNameLab.Name = "AppNameLab";
            this.AppNameLab.Size = new System.Drawing.Size(248, 18);
            this.AppNameLab.TabIndex = 4;
            this.AppNameLab.Text = "分班系统";
            this.AppNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SchoolNameLab
            // 
            this.SchoolNameLab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SchoolNameLab.Location = new System.Drawing.Point(660, 34);
            this.SchoolNameLab.Name = "SchoolNameLab";
            this.SchoolNameLab.Size = new System.Drawing.Size(248, 18);
            this.SchoolNameLab.TabIndex = 5;
            this.SchoolNameLab.Text = "学校";
            this.SchoolNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.labProg);
            this.panel2.Controls.Add(this.btnImport);
            this.panel2.Controls.Add(this.btnPrior);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Controls.Add(this.btnQuit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 572);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(920, 48);
            this.panel2.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 14);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(240, 20);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Visible = false;
            // 
            // labProg
            // 
            this.labProg.AutoSize = true;
            this.labProg.Location = new System.Drawing.Point(260, 18);
            this.labProg.Name = "labProg";
            this.labProg.Size = new System.Drawing.Size(17, 12);
            this.labProg.TabIndex = 1;
            this.labProg.Text = "0%";
            this.labProg.Visible = false;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImport.Location = new System.Drawing.Point(530, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 30);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入数据";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnPrior
            // 
            this.btnPrior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrior.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrior.Location = new System.Drawing.Point(626, 9);
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Size = new System.Drawing.Size(90, 30);
            this.btnPrior.TabIndex = 3;
            this.btnPrior.Text = "上一步";
            this.btnPrior.UseVisualStyleBackColor = true;
            this.btnPrior.Visible = false;
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.Location = new System.Drawing.Point(722, 9);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "下一步";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuit.Location = new System.Drawing.Point(818, 9);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(90, 30);
            this.btnQuit.TabIndex = 5;
            this.btnQuit.Text = "退出";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(920, 508);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SizeChanged += new System.EventHandler(this.tabControl1_SizeChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.studentGrid);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(912, 499);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "导入学生数据";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            this.tabPage1.Leave += new System.EventHandler(this.tabPage1_Leave);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rbExcel);
            this.panel1.Controls.Add(this.rbClip);
            this.panel1.Controls.Add(this.labLeaveNum);
            this.panel1.Controls.Add(this.cbClear);
            this.panel1.Controls.Add(this.definePYLink);
            this.panel1.Controls.Add(this.labExcel);
            this.panel1.Controls.Add(this.txtFilename);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.cbxTable);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 64);
            this.panel1.TabIndex = 0;
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Checked = true;
            this.rbExcel.Location = new System.Drawing.Point(6, 8);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(107, 16);
            this.rbExcel.TabIndex = 0;
            this.rbExcel.TabStop = true;
            this.rbExcel.Text = "从Excel文件导入";
            this.rbExcel.UseVisualStyleBackColor = true;
            this.rbExcel.CheckedChanged += new System.EventHandler(this.rbExcel_CheckedChanged);
            // 
            // rbClip
            // 
            this.rbClip.AutoSize = true;
            this.rbClip.Location = new System.Drawing.Point(140, 8);
            this.rbClip.Name = "rbClip";
            this.rbClip.Size = new System.Drawing.Size(251, 16);
            this.rbClip.TabIndex = 1;
            this.rbClip.Text = "从剪贴板导入（先在Excel中复制含标题的数据）";
            this.rbClip.UseVisualStyleBackColor = true;
            // 
            // labLeaveNum
            // 
            this.labLeaveNum.AutoSize = true;
            this.labLeaveNum.ForeColor = System.Drawing.Color.Blue;
            this.labLeaveNum.Location = new System.Drawing.Point(430, 10);
            this.labLeaveNum.Name = "labLeaveNum";
            this.labLeaveNum.Size = new System.Drawing.Size(83, 12);
            this.labLeaveNum.TabIndex = 2;
            this.labLeaveNum.Text = "可再分人数：";
            this.labLeaveNum.Visible = false;
            // 
            // cbClear
            // 
            this.cbClear.AutoSize = true;
            this.cbClear.Location = new System.Drawing.Point(620, 8);
            this.cbClear.Name = "cbClear";
            this.cbClear.Size = new System.Drawing.Size(132, 16);
            this.cbClear.TabIndex = 3;
            this.cbClear.Text = "导入前清除原有数据";
            this.cbClear.UseVisualStyleBackColor = true;
            this.cbClear.Visible = false;
            // 
            // definePYLink
            // 
            this.definePYLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.definePYLink.AutoSize = true;
            this.definePYLink.Location = new System.Drawing.Point(820, 10);
            this.definePYLink.Name = "definePYLink";
            this.definePYLink.Size = new System.Drawing.Size(65, 12);
            this.definePYLink.TabIndex = 4;
            this.definePYLink.TabStop = true;
            this.definePYLink.Text = "自定义拼音";
            this.definePYLink.Visible = false;
            this.definePYLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkDefPY_LinkClicked);
            // 
            // labExcel
            // 
            this.labExcel.AutoSize = true;
            this.labExcel.Location = new System.Drawing.Point(6, 40);
            this.labExcel.Name = "labExcel";
            this.labExcel.Size = new System.Drawing.Size(71, 12);
            this.labExcel.TabIndex = 5;
            this.labExcel.Text = "Excel文件：";
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new System.Drawing.Point(84, 36);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(420, 21);
            this.txtFilename.TabIndex = 6;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(510, 34);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cbxTable
            // 
            this.cbxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTable.FormattingEnabled = true;
            this.cbxTable.Location = new System.Drawing.Point(594, 36);
            this.cbxTable.Name = "cbxTable";
            this.cbxTable.Size = new System.Drawing.Size(160, 20);
            this.cbxTable.TabIndex = 8;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(6, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(900, 300);
            this.pictureBox1.TabIndex = 1;
            // 
            // studentGrid
            // 
            this.studentGrid.AllowUserToAddRows = false;
            this.studentGrid.AllowUserToDeleteRows = false;
            this.studentGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.studentGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.studentGrid.Location = new System.Drawing.Point(6, 76);
            this.studentGrid.Name = "studentGrid";
            this.studentGrid.ReadOnly = true;
            this.studentGrid.RowTemplate.Height = 23;
            this.studentGrid.Size = new System.Drawing.Size(900, 300);
            this.studentGrid.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new System.Drawing.Point(6, 382);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(900, 112);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "导入说明";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 17);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(894, 92);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "1. 数据第一行为列标题，以下每行一名学生，须包含“姓名”“性别”两列；\r\n2. 各科成绩列请填写数字；\r\n3. 从Excel文件导入：点击“浏览...”选择文件及工作表；从剪贴板导入：先在Excel中选中含标题行的数据区域并复制；\r\n4. 点击“导入数据”后请核对各列的类型，确认后导入，再点击“下一步”。";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.panel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(912, 499);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "设置并分班";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtClassnum);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.txtBeginClsNo);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtSparts);
            this.panel4.Controls.Add(this.cbRankDiv);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.OnlyFirstNameCb);
            this.panel4.Controls.Add(this.miscCheckBox);
            this.panel4.Controls.Add(this.gbmisc);
            this.panel4.Location = new System.Drawing.Point(6, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(440, 488);
            this.panel4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "分班数：";
            // 
            // txtClassnum
            // 
            this.txtClassnum.Location = new System.Drawing.Point(110, 10);
            this.txtClassnum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtClassnum.Name = "txtClassnum";
            this.txtClassnum.Size = new System.Drawing.Size(80, 21);
            this.txtClassnum.TabIndex = 1;
            this.txtClassnum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 44);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 2;
            this.label15.Text = "起始班号：";
            // 
            // txtBeginClsNo
            // 
            this.txtBeginClsNo.Location = new System.Drawing.Point(110, 40);
            this.txtBeginClsNo.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtBeginClsNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBeginClsNo.Name = "txtBeginClsNo";
            this.txtBeginClsNo.Size = new System.Drawing.Size(80, 21);
            this.txtBeginClsNo.TabIndex = 3;
            this.txtBeginClsNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "分数段数：";
            // 
            // txtSparts
            // 
            this.txtSparts.Location = new System.Drawing.Point(110, 70);
            this.txtSparts.Name = "txtSparts";
            this.txtSparts.Size = new System.Drawing.Size(80, 21);
            this.txtSparts.TabIndex = 5;
            this.txtSparts.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cbRankDiv
            // 
            this.cbRankDiv.AutoSize = true;
            this.cbRankDiv.Location = new System.Drawing.Point(12, 104);
            this.cbRankDiv.Name = "cbRankDiv";
            this.cbRankDiv.Size = new System.Drawing.Size(168, 16);
            this.cbRankDiv.TabIndex = 6;
            this.cbRankDiv.Text = "随机分班（不按成绩均衡）";
            this.cbRankDiv.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.SquadNameByNumRb);
            this.panel3.Controls.Add(this.SquadNameByCodeRb);
            this.panel3.Location = new System.Drawing.Point(10, 128);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(420, 50);
            this.panel3.TabIndex = 7;
            // 
            // SquadNameByNumRb
            // 
            this.SquadNameByNumRb.AutoSize = true;
            this.SquadNameByNumRb.Checked = true;
            this.SquadNameByNumRb.Location = new System.Drawing.Point(2, 4);
            this.SquadNameByNumRb.Name = "SquadNameByNumRb";
            this.SquadNameByNumRb.Size = new System.Drawing.Size(179, 16);
            this.SquadNameByNumRb.TabIndex = 0;
            this.SquadNameByNumRb.TabStop = true;
            this.SquadNameByNumRb.Text = "班级按编号命名（1班、2班…）";
            this.SquadNameByNumRb.UseVisualStyleBackColor = true;
            // 
            // SquadNameByCodeRb
            // 
            this.SquadNameByCodeRb.AutoSize = true;
            this.SquadNameByCodeRb.Location = new System.Drawing.Point(2, 28);
            this.SquadNameByCodeRb.Name = "SquadNameByCodeRb";
            this.SquadNameByCodeRb.Size = new System.Drawing.Size(101, 16);
            this.SquadNameByCodeRb.TabIndex = 1;
            this.SquadNameByCodeRb.Text = "班级按代号命名";
            this.SquadNameByCodeRb.UseVisualStyleBackColor = true;
            // 
            // OnlyFirstNameCb
            // 
            this.OnlyFirstNameCb.AutoSize = true;
            this.OnlyFirstNameCb.Location = new System.Drawing.Point(12, 184);
            this.OnlyFirstNameCb.Name = "OnlyFirstNameCb";
            this.OnlyFirstNameCb.Size = new System.Drawing.Size(240, 16);
            this.OnlyFirstNameCb.TabIndex = 8;
            this.OnlyFirstNameCb.Text = "同音比较只比较名字（姓名的后两个字）";
            this.OnlyFirstNameCb.UseVisualStyleBackColor = true;
            // 
            // miscCheckBox
            // 
            this.miscCheckBox.AutoSize = true;
            this.miscCheckBox.Checked = true;
            this.miscCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miscCheckBox.Location = new System.Drawing.Point(12, 208);
            this.miscCheckBox.Name = "miscCheckBox";
            this.miscCheckBox.Size = new System.Drawing.Size(228, 16);
            this.miscCheckBox.TabIndex = 9;
            this.miscCheckBox.Text = "易混淆的拼音视为同音（见下方列表）";
            this.miscCheckBox.UseVisualStyleBackColor = true;
            this.miscCheckBox.CheckedChanged += new System.EventHandler(this.cbxmisc_CheckedChanged);
            // 
            // gbmisc
            // 
            this.gbmisc.Controls.Add(this.cbllmisc);
            this.gbmisc.Controls.Add(this.cbllmisc2);
            this.gbmisc.Location = new System.Drawing.Point(10, 232);
            this.gbmisc.Name = "gbmisc";
            this.gbmisc.Size = new System.Drawing.Size(420, 250);
            this.gbmisc.TabIndex = 10;
            this.gbmisc.TabStop = false;
            this.gbmisc.Text = "易混淆拼音";
            // 
            // cbllmisc
            // 
            this.cbllmisc.CheckBoxes = true;
            this.cbllmisc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.cbllmisc.FullRowSelect = true;
            this.cbllmisc.HideSelection = false;
            this.cbllmisc.Location = new System.Drawing.Point(8, 20);
            this.cbllmisc.Name = "cbllmisc";
            this.cbllmisc.Size = new System.Drawing.Size(198, 222);
            this.cbllmisc.TabIndex = 0;
            this.cbllmisc.UseCompatibleStateImageBehavior = false;
            this.cbllmisc.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "声母";
            this.columnHeader1.Width = 170;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 0;
            // 
            // cbllmisc2
            // 
            this.cbllmisc2.CheckBoxes = true;
            this.cbllmisc2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.cbllmisc2.FullRowSelect = true;
            this.cbllmisc2.HideSelection = false;
            this.cbllmisc2.Location = new System.Drawing.Point(214, 20);
            this.cbllmisc2.Name = "cbllmisc2";
            this.cbllmisc2.Size = new System.Drawing.Size(198, 222);
            this.cbllmisc2.TabIndex = 1;
            this.cbllmisc2.UseCompatibleStateImageBehavior = false;
            this.cbllmisc2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "韵母";
            this.columnHeader3.Width = 170;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 0;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.btnClassDiv);
            this.panel6.Controls.Add(this.picLoading);
            this.panel6.Controls.Add(this.labProgress);
            this.panel6.Controls.Add(this.label13);
            this.panel6.Location = new System.Drawing.Point(460, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(446, 488);
            this.panel6.TabIndex = 1;
            // 
            // btnClassDiv
            // 
            this.btnClassDiv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClassDiv.Location = new System.Drawing.Point(20, 10);
            this.btnClassDiv.Name = "btnClassDiv";
            this.btnClassDiv.Size = new System.Drawing.Size(120, 36);
            this.btnClassDiv.TabIndex = 0;
            this.btnClassDiv.Text = "开始分班";
            this.btnClassDiv.UseVisualStyleBackColor = true;
            this.btnClassDiv.Click += new System.EventHandler(this.btnClassDiv_Click);
            // 
            // picLoading
            // 
            this.picLoading.Location = new System.Drawing.Point(20, 60);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(64, 64);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 1;
            this.picLoading.TabStop = false;
            // 
            // labProgress
            // 
            this.labProgress.AutoSize = true;
            this.labProgress.Location = new System.Drawing.Point(96, 86);
            this.labProgress.Name = "labProgress";
            this.labProgress.Size = new System.Drawing.Size(0, 12);
            this.labProgress.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(20, 140);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(410, 80);
            this.label13.TabIndex = 3;
            this.label13.Text = "说明：设置好分班数、起始班号等参数后，点击“开始分班”。分班完成后自动进入结果页面，可查看各班平均分、同名同音学生及学生名单，并可手动调整后导出。";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Controls.Add(this.pnlStudent);
            this.tabPage4.Controls.Add(this.pnlAvge);
            this.tabPage4.Controls.Add(this.pnlAvge2);
            this.tabPage4.Controls.Add(this.dgvResult);
            this.tabPage4.Controls.Add(this.dgvAvge);
            this.tabPage4.Location = new System.Drawing.Point(4, 5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(912, 499);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "查看结果并导出";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.btnAvge);
            this.panel5.Controls.Add(this.btnStudentlist);
            this.panel5.Controls.Add(this.btnSameName);
            this.panel5.Controls.Add(this.btnExpExcel);
            this.panel5.Controls.Add(this.cbYSExp);
            this.panel5.Controls.Add(this.WXPublicCb);
            this.panel5.Location = new System.Drawing.Point(6, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(900, 36);
            this.panel5.TabIndex = 0;
            // 
            // btnAvge
            // 
            this.btnAvge.Location = new System.Drawing.Point(0, 4);
            this.btnAvge.Name = "btnAvge";
            this.btnAvge.Size = new System.Drawing.Size(90, 28);
            this.btnAvge.TabIndex = 0;
            this.btnAvge.Text = "平均分";
            this.btnAvge.UseVisualStyleBackColor = true;
            this.btnAvge.Click += new System.EventHandler(this.btnStudentlist_Click);
            // 
            // btnStudentlist
            // 
            this.btnStudentlist.Location = new System.Drawing.Point(96, 4);
            this.btnStudentlist.Name = "btnStudentlist";
            this.btnStudentlist.Size = new System.Drawing.Size(90, 28);
            this.btnStudentlist.TabIndex = 1;
            this.btnStudentlist.Text = "学生名单";
            this.btnStudentlist.UseVisualStyleBackColor = true;
            this.btnStudentlist.Click += new System.EventHandler(this.btnStudentlist_Click);
            // 
            // btnSameName
            // 
            this.btnSameName.Location = new System.Drawing.Point(192, 4);
            this.btnSameName.Name = "btnSameName";
            this.btnSameName.Size = new System.Drawing.Size(90, 28);
            this.btnSameName.TabIndex = 2;
            this.btnSameName.Text = "同名同音";
            this.btnSameName.UseVisualStyleBackColor = true;
            this.btnSameName.Click += new System.EventHandler(this.btnStudentlist_Click);
            // 
            // btnExpExcel
            // 
            this.btnExpExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpExcel.Location = new System.Drawing.Point(300, 4);
            this.btnExpExcel.Name = "btnExpExcel";
            this.btnExpExcel.Size = new System.Drawing.Size(100, 28);
            this.btnExpExcel.TabIndex = 3;
            this.btnExpExcel.Text = "导出到Excel";
            this.btnExpExcel.UseVisualStyleBackColor = true;
            this.btnExpExcel.Click += new System.EventHandler(this.btnExpExcel_Click);
            // 
            // cbYSExp
            // 
            this.cbYSExp.AutoSize = true;
            this.cbYSExp.Location = new System.Drawing.Point(412, 10);
            this.cbYSExp.Name = "cbYSExp";
            this.cbYSExp.Size = new System.Drawing.Size(108, 16);
            this.cbYSExp.TabIndex = 4;
            this.cbYSExp.Text = "导出预设班级列";
            this.cbYSExp.UseVisualStyleBackColor = true;
            // 
            // WXPublicCb
            // 
            this.WXPublicCb.AutoSize = true;
            this.WXPublicCb.Location = new System.Drawing.Point(540, 10);
            this.WXPublicCb.Name = "WXPublicCb";
            this.WXPublicCb.Size = new System.Drawing.Size(228, 16);
            this.WXPublicCb.TabIndex = 5;
            this.WXPublicCb.Text = "发布到微信公众号（供家长查询分班）";
            this.WXPublicCb.UseVisualStyleBackColor = true;
            // 
            // pnlStudent
            // 
            this.pnlStudent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStudent.Controls.Add(this.label6);
            this.pnlStudent.Controls.Add(this.cbxClasses);
            this.pnlStudent.Controls.Add(this.label14);
            this.pnlStudent.Controls.Add(this.cbxChgClass);
            this.pnlStudent.Controls.Add(this.cbAutoBack);
            this.pnlStudent.Controls.Add(this.btnHistory);
            this.pnlStudent.Location = new System.Drawing.Point(6, 44);
            this.pnlStudent.Name = "pnlStudent";
            this.pnlStudent.Size = new System.Drawing.Size(900, 32);
            this.pnlStudent.TabIndex = 1;
            this.pnlStudent.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "当前班级：";
            // 
            // cbxClasses
            // 
            this.cbxClasses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxClasses.FormattingEnabled = true;
            this.cbxClasses.Location = new System.Drawing.Point(68, 5);
            this.cbxClasses.Name = "cbxClasses";
            this.cbxClasses.Size = new System.Drawing.Size(100, 20);
            this.cbxClasses.TabIndex = 1;
            this.cbxClasses.SelectedIndexChanged += new System.EventHandler(this.cbxClasses_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(186, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "将勾选的学生调入：";
            // 
            // cbxChgClass
            // 
            this.cbxChgClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChgClass.FormattingEnabled = true;
            this.cbxChgClass.Location = new System.Drawing.Point(312, 5);
            this.cbxChgClass.Name = "cbxChgClass";
            this.cbxChgClass.Size = new System.Drawing.Size(100, 20);
            this.cbxChgClass.TabIndex = 3;
            this.cbxChgClass.SelectedIndexChanged += new System.EventHandler(this.cbxChgClass_SelectedIndexChanged);
            // 
            // cbAutoBack
            // 
            this.cbAutoBack.AutoSize = true;
            this.cbAutoBack.Location = new System.Drawing.Point(428, 7);
            this.cbAutoBack.Name = "cbAutoBack";
            this.cbAutoBack.Size = new System.Drawing.Size(204, 16);
            this.cbAutoBack.TabIndex = 4;
            this.cbAutoBack.Text = "同时自动调回一名同性别的学生";
            this.cbAutoBack.UseVisualStyleBackColor = true;
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(660, 3);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(90, 26);
            this.btnHistory.TabIndex = 5;
            this.btnHistory.Text = "调整记录";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // pnlAvge
            // 
            this.pnlAvge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAvge.Controls.Add(this.txtAdjuct);
            this.pnlAvge.Location = new System.Drawing.Point(6, 44);
            this.pnlAvge.Name = "pnlAvge";
            this.pnlAvge.Size = new System.Drawing.Size(900, 32);
            this.pnlAvge.TabIndex = 2;
            // 
            // txtAdjuct
            // 
            this.txtAdjuct.AutoSize = true;
            this.txtAdjuct.ForeColor = System.Drawing.Color.Red;
            this.txtAdjuct.Location = new System.Drawing.Point(0, 9);
            this.txtAdjuct.Name = "txtAdjuct";
            this.txtAdjuct.Size = new System.Drawing.Size(0, 12);
            this.txtAdjuct.TabIndex = 0;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.Location = new System.Drawing.Point(6, 80);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.RowTemplate.Height = 23;
            this.dgvResult.Size = new System.Drawing.Size(900, 380);
            this.dgvResult.TabIndex = 3;
            // 
            // pnlAvge2
            // 
            this.pnlAvge2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAvge2.Controls.Add(this.chbAuto);
            this.pnlAvge2.Controls.Add(this.label8);
            this.pnlAvge2.Controls.Add(this.drlClass1);
            this.pnlAvge2.Controls.Add(this.label9);
            this.pnlAvge2.Controls.Add(this.drlClass2);
            this.pnlAvge2.Controls.Add(this.label10);
            this.pnlAvge2.Controls.Add(this.drlSubject);
            this.pnlAvge2.Controls.Add(this.label7);
            this.pnlAvge2.Controls.Add(this.txtSpe);
            this.pnlAvge2.Controls.Add(this.btnAdjust);
            this.pnlAvge2.Controls.Add(this.label11);
            this.pnlAvge2.Controls.Add(this.label12);
            this.pnlAvge2.Location = new System.Drawing.Point(6, 242);
            this.pnlAvge2.Name = "pnlAvge2";
            this.pnlAvge2.Size = new System.Drawing.Size(900, 52);
            this.pnlAvge2.TabIndex = 4;
            // 
            // chbAuto
            // 
            this.chbAuto.AutoSize = true;
            this.chbAuto.Location = new System.Drawing.Point(0, 6);
            this.chbAuto.Name = "chbAuto";
            this.chbAuto.Size = new System.Drawing.Size(72, 16);
            this.chbAuto.TabIndex = 0;
            this.chbAuto.Text = "手动指定";
            this.chbAuto.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(84, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "班级：";
            // 
            // drlClass1
            // 
            this.drlClass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drlClass1.FormattingEnabled = true;
            this.drlClass1.Location = new System.Drawing.Point(126, 4);
            this.drlClass1.Name = "drlClass1";
            this.drlClass1.Size = new System.Drawing.Size(80, 20);
            this.drlClass1.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(212, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "与";
            // 
            // drlClass2
            // 
            this.drlClass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drlClass2.FormattingEnabled = true;
            this.drlClass2.Location = new System.Drawing.Point(234, 4);
            this.drlClass2.Name = "drlClass2";
            this.drlClass2.Size = new System.Drawing.Size(80, 20);
            this.drlClass2.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(326, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "科目：";
            // 
            // drlSubject
            // 
            this.drlSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drlSubject.FormattingEnabled = true;
            this.drlSubject.Location = new System.Drawing.Point(368, 4);
            this.drlSubject.Name = "drlSubject";
            this.drlSubject.Size = new System.Drawing.Size(100, 20);
            this.drlSubject.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(484, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "均分差权重：";
            // 
            // txtSpe
            // 
            this.txtSpe.DecimalPlaces = 1;
            this.txtSpe.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.txtSpe.Location = new System.Drawing.Point(564, 4);
            this.txtSpe.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtSpe.Name = "txtSpe";
            this.txtSpe.Size = new System.Drawing.Size(60, 21);
            this.txtSpe.TabIndex = 8;
            this.txtSpe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnAdjust
            // 
            this.btnAdjust.Location = new System.Drawing.Point(640, 1);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(80, 26);
            this.btnAdjust.TabIndex = 9;
            this.btnAdjust.Text = "微调";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(0, 34);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(400, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "不勾选“手动指定”时，微调自动选择均分差最大的两个班级交换学生。";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(560, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(161, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "下表：各分数段各班人数";
            // 
            // dgvAvge
            // 
            this.dgvAvge.AllowUserToAddRows = false;
            this.dgvAvge.AllowUserToDeleteRows = false;
            this.dgvAvge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAvge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvge.Location = new System.Drawing.Point(6, 296);
            this.dgvAvge.Name = "dgvAvge";
            this.dgvAvge.ReadOnly = true;
            this.dgvAvge.RowTemplate.Height = 23;
            this.dgvAvge.Size = new System.Drawing.Size(900, 164);
            this.dgvAvge.TabIndex = 5;
            // 
            // ClassDivFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(920, 620);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTools);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ClassDivFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分班向导";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClassDivFrm_FormClosing);
            this.Load += new System.EventHandler(this.ClassDivFrm_Load);
            this.Shown += new System.EventHandler(this.ClassDivFrm_Shown);
            this.Resize += new System.EventHandler(this.ClassDivFrm_Resize);
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studentGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClassnum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBeginClsNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSparts)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbmisc.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlStudent.ResumeLayout(false);
            this.pnlStudent.PerformLayout();
            this.pnlAvge.ResumeLayout(false);
            this.pnlAvge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.pnlAvge2.ResumeLayout(false);
            this.pnlAvge2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvge)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
