/*
 * Runs a three-step wizard form that imports student data, divides the students into classes
 * through ClassDivImpl and shows the resulting classes. The load handler checks the customer
 * configuration and makes sure the user pinyin table exists with at least one entry. For edit
 * options it also reloads the saved solution and the stored "StuAll" table, and the Shown handler
 * then picks the starting tab. btnNext and btnPrior move between the three tabs; moving forward
 * needs imported data on the first tab and a stored "ListCLS" class list on the second. getpinyin
 * turns names into dotted upper-case pinyin, HandleMiscible rewrites spellings from two checked
 * pair lists, and doDiv passes a table to ClassDivImpl, whose progress event drives the progress
 * bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.International.Converters.PinYinConverter;
using TORBENOR.FB.Model;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI.Business;
using TORBENOR.FB.Engine;
using SGLibrary;
using SGLibrary.Extend;

namespace TORBENOR.FB.ClientUI
{
    public partial class ClassDivFrm : Form
    {
        /// <summary>
        /// Class list read from the "ListCLS" object when leaving the second tab; its length sets
        /// how many classes are offered on the result tab.
        /// </summary>
        ClassScore[] classScores;
        /// <summary>
        /// Change history read from "STChgHis" when entering the result tab; it is an empty list
        /// rather than null when nothing is stored or the read throws.
        /// </summary>
        public List<HisStudent> historyStudents;
        /// <summary>
        /// Highlighted and dimmed step images, swapped onto the rb0..rb2 radio buttons as the
        /// wizard moves between tabs.
        /// </summary>
        Bitmap stepimg, stepdisimg;
        private Panel panel2;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private TabPage tabPage4;
        private Button btnPrior;
        private Button btnNext;
        private TabPage tabPage1;
        private RadioButton rbExcel;
        private RadioButton rbClip;
        private Panel pnlTools;
        private RadioButton rb0;
        private RadioButton rb1;
        private RadioButton rb2;
        private Label label1;
        private GroupBox gbmisc;
        private Label label2;
        private NumericUpDown txtClassnum;
        private Label label3;
        private NumericUpDown txtSparts;
        private DataGridView studentGrid;
        private Button btnImport;
        private DataGridView dgvResult;
        private Button btnStudentlist;
        private Button btnSameName;
        private Button btnAvge;
        private ListView cbllmisc;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ListView cbllmisc2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private CheckBox miscCheckBox;
        private Panel pnlStudent;
        private ComboBox cbxClasses;
        private Label label6;
        private CheckBox cbAutoBack;
        private Panel pnlAvge;
        private DataGridView dgvAvge;
        private Panel pnlAvge2;
        private ComboBox drlClass2;
        private Label label9;
        private ComboBox drlClass1;
        private Label label8;
        private CheckBox chbAuto;
        private NumericUpDown txtSpe;
        private Label label7;
        private Button btnAdjust;
        private Label label10;
        private ComboBox drlSubject;
        private Label label11;
        private Label label12;
        private Button btnQuit;
        private Label label14;
        private ComboBox cbxChgClass;
        private Button btnBrowse;
        private TextBox txtFilename;
        private Label labExcel;
        private ComboBox cbxTable;
        private Label labLeaveNum;
        private CheckBox cbClear;
        private PictureBox picLoading;
        private Button btnClassDiv;
        private Label labProgress;
        private Label label13;
        private Button btnExpExcel;
        private CheckBox cbYSExp;
        private Label txtAdjuct;
        private ProgressBar progressBar1;
        private Label labProg;
        private GroupBox groupBox1;
        private TextBox textBox1;
        private Label label15;
        private NumericUpDown txtBeginClsNo;
        private Button btnHistory;
        private LinkLabel definePYLink;
        private CheckBox WXPublicCb;
        private CheckBox cbRankDiv;
        private Label AppNameLab;
        private Label SchoolNameLab;
        private Panel pictureBox1;
        private Panel panel3;
        private Panel panel1;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private RadioButton SquadNameByCodeRb;
        private RadioButton SquadNameByNumRb;
        private CheckBox OnlyFirstNameCb;
        public EnFbmaster FBMaster { get; set; }
        public FBOptions Option { get; set; }
        public DtYKYFBSolution CurrentData_TORBENOR { get; private set; }
        public DtTSFBSolution CurrentData { get; private set; }
        public ClassDivImpl ClassDiv { get; set; }
        bool canChanged = false;
        public bool hasWrite = false;
        private int gridMaxH = 380;

        private int gridMinH = 160;
        public bool export = false;
        /// <summary>
        /// Name of the preset-class column, which is removed from the student and result grids when
        /// UserInfo.Isplay is set.
        /// </summary>
        private string fixYSColumn = "easefx预设班级";
        private IContainer components = null;

        public ClassDivFrm()
        {
            InitializeComponent();
            // Loads images from the file-based "obnotixRes" resources. In design mode it reads
            // them from a fixed source folder, otherwise from FBClientAppCommon.ResourceDir_Run.
            var res = System.Resources.ResourceManager.CreateFileBasedResourceManager("obnotixRes", DesignMode ? @"E:\2017_05_TORBENOR_FB\SourceCode_EaseOK超级分班\TORBENOR.FB.ClientUI" : FBClientAppCommon.ResourceDir_Run, null);
            stepimg = (Bitmap)res.GetObject("step");
            stepdisimg = (Bitmap)res.GetObject("stepdis");
            // The preset-export checkbox is hidden for Isplay users; ClassDivFrm_Shown later sets
            // its Checked state by the same flag.
            cbYSExp.Visible = !FBClientAppCommon.UserInfo.Isplay;
        }

        private void ClassDivFrm_Load(object sender, EventArgs e)
        {
            // FBMaster must be set by the caller before the form loads, because the title,
            // ClassDivImpl and the solution lookup all depend on it.
            if (FBMaster == null) throw new Exception("参数FBMaster为空，程序错误");
            this.Text = "EaseOK超级分班向导 -- " + FBMaster.sname + "(" + FBMaster.id +  ")";
            var res = System.Resources.ResourceManager.CreateFileBasedResourceManager("obnotixRes", DesignMode ? @"E:\2017_05_TORBENOR_FB\SourceCode_EaseOK超级分班\TORBENOR.FB.ClientUI" : FBClientAppCommon.ResourceDir_Run, null);
            
            KeyText<EnFBCustomerConfig> cfg = FBClientAppCommon.WSAdapter.GetCustomerConfig(FBClientAppCommon.UserInfo.UserNo);
            // A null Key means the service returned no configuration; Text carries its message.
            if (cfg.Key == null) throw new Exception("用户配置失败, 信息: " + cfg.Text);
            // A test-mode RalrovanInfo always turns WeChat publishing off and locks it. Otherwise
            // WXPublish chooses between off and locked, on and locked, or off but editable.
            if (FBClientAppCommon.RalrovanInfo != null && FBClientAppCommon.RalrovanInfo.IsTest)
            {
                WXPublicCb.Checked = false;
                WXPublicCb.Enabled = false;
            }
            else
            {
                if (cfg.Key.WXPublish == "隐藏学校" || cfg.Key.WXPublish == "禁止发布")
                {
                    WXPublicCb.Checked = false;
                    WXPublicCb.Enabled = false;
                }
                else if (cfg.Key.WXPublish == "强制发布")
                {
                    WXPublicCb.Checked = true;
                    WXPublicCb.Enabled = false;
                }
                else
                {
                    WXPublicCb.Checked = false;
                    WXPublicCb.Enabled = true;
                }

            } 

            // Keeps a ClassDivImpl the caller already assigned, but any Option above New replaces
            // it again further down.
            if (ClassDiv == null)
                ClassDiv = new ClassDivImpl(FBMaster)
                {
                    Config = new ClassDivConfig()
                    {
                        dataPath = FBClientAppCommon.AppConfig.DivDataPath,
                    }
                };

            // The user pinyin table is created with 汉字/拼音 columns if it is missing. The "家" →
            // "jia" row is added and written back only when no row has that character, so repeated
            // loads do not duplicate it.
            var ptb = ClassDiv.ReadXML("UserPYDefine", false);
            if (ptb == null)
            {
                ptb = new DataTable();
                ptb.Columns.Add(new DataColumn("汉字", Type.GetType("System.String")));
                ptb.Columns.Add(new DataColumn("拼音", Type.GetType("System.String")));
            }
            bool find = false;
            foreach (DataRow row in ptb.Rows)
                if (row[0].ToString() == "家")
                {
                    find = true;
                    break;
                }
            if (!find)
            {
                DataRow myRow = ptb.NewRow();
                myRow[0] = "家";
                myRow[1] = "jia";
                ptb.Rows.Add(myRow);
                ClassDiv.WriteXML(ptb, "UserPYDefine", false);
            }
          
            // Edit-type options rebuild state from the server. The solution is matched by
            // FbmasterId, and its WeChat flag is applied only while the checkbox is still
            // editable.
            if (Option > FBOptions.New)
            {
                // 读取原有数据, 填充form表单
                var fbsln = FBClientAppCommon.WSAdapter.ListFBSolution(FBClientAppCommon.UserInfo.UserNo, FBClientAppCommon.SubSchoolName)
                    .FirstOrDefault(x => x.FbmasterId == FBMaster.id);
                if (fbsln == null) throw new Exception("装载数据失败");
                if (WXPublicCb.Enabled)
                    WXPublicCb.Checked = fbsln.IsWXPublish;
                SquadNameByCodeRb.Checked = fbsln.SquadNameByCode;
                SquadNameByNumRb.Checked = !fbsln.SquadNameByCode;
                var tsSln = FBClientAppCommon.WSAdapter.GetFBSlnData(fbsln.ID);
                if (tsSln.Key == null) throw new Exception("装载数据失败");
                CurrentData = tsSln.Key;
                
                // The stored solution is kept twice: as returned in CurrentData and converted in
                // CurrentData_TORBENOR.
                DtYKYFBSolution dtTORBENORSln = FBDataConverter.ConvertTSSlnToTORBENORSln(tsSln.Key);
                
                CurrentData_TORBENOR = dtTORBENORSln;
                ClassDiv = new ClassDivImpl(FBMaster)
                {
                    Config = new ClassDivConfig()
                    {
                        dataPath = FBClientAppCommon.AppConfig.DivDataPath,
                    }
                };
                // BuildTORBENOREnv is skipped for EditReDiv, which goes straight to the result tab
                // from ClassDivFrm_Shown.
                if (Option != FBOptions.EditReDiv) 
                    BuildTORBENOREnv();
            }
            pnlTools.Height = 64;
            // Every wizard button shares the one "button_bgimage" bitmap.
            Bitmap bm = (Bitmap)res.GetObject("button_bgimage");
            btnNext.BackgroundImage = bm;
            btnQuit.BackgroundImage = btnNext.BackgroundImage;
            btnImport.BackgroundImage = btnNext.BackgroundImage;
            btnPrior.BackgroundImage = btnNext.BackgroundImage;
            btnClassDiv.BackgroundImage = btnNext.BackgroundImage;
            btnExpExcel.BackgroundImage = btnNext.BackgroundImage;
            // With RalrovanInfo present, the preset export and rank division are turned off and
            // product and school labels are shown. Otherwise the help image is set and the labels
            // are hidden.
            if (FBClientAppCommon.RalrovanInfo != null)
            {
                cbYSExp.Enabled = false;
                cbRankDiv.Checked = false;
                cbRankDiv.Visible = false;
                AppNameLab.ForeColor = Color.FromArgb(255, 137, 47);
                SchoolNameLab.ForeColor = Color.FromArgb(255, 153, 153, 153);
                AppNameLab.Text = FBClientAppCommon.RalrovanInfo.ProductName;
                SchoolNameLab.Text = FBClientAppCommon.UserInfo.SubSchool;
            }
            else
            {
                SetBackgroundImage();
                AppNameLab.Visible = false;
                SchoolNameLab.Visible = false;
            }
            bm = (Bitmap)res.GetObject("stepdis");
            rb0.BackgroundImage = bm;
            rb1.BackgroundImage = rb0.BackgroundImage;
            rb2.BackgroundImage = rb0.BackgroundImage;

            // The "initializing" window is closed in the finally block, so it also goes away on
            // the early return when "StuAll" is missing and on any exception.
            var ccf = new CheckFrm();
            ccf.showMsg = "正在初始化数据......";
            ccf.Show();
            try
            {
                // This range check on the enum order selects the edit options below TORBENOR; they
                // rebind the stored "StuAll" table.
                if (Option >= FBOptions.Edit && Option < FBOptions.TORBENOR)
                {
                    if (Option == FBOptions.EditReDiv)
                    {
                        btnImport.Enabled = false;
                        rbClip.Enabled = false;
                        rbExcel.Enabled = false;
                    }                        

                    var stuList = ClassDiv.ReadXML("StuAll");
                    if (stuList == null)
                    {
                        ccf.Hide();
                        ExUI.ShowErrInfo("读取数据包失败, 请重新导入");
                        return;
                    }
                    BindPageA(stuList);
                    // Suggests one class per 50 students, rounded up: 123 rows give 2.46, so 3
                    // classes.
                    txtClassnum.Value = Convert.ToDecimal(Math.Ceiling(stuList.Rows.Count / 50.00));
                    stuList.Dispose();
                    LoadLastDivCfg();
                }

                #region 读取易混淆字符串
                // Confusable pairs come from the server as ';'-separated "a,b" strings. Each
                // becomes a checked list item shown lower-case with "<-->", and the raw string is
                // kept in SubItems[1], which HandleMiscible splits on the comma.
                string pairText = FBClientAppCommon.WSAdapter.getParamValue("PYmiscible1");
                string[] cms = pairText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                cbllmisc.Items.Clear();
                if (cms != null && cms.Length > 0)
                {
                    int i = 0;
                    foreach (string s in cms)
                    {
                        cbllmisc.Items.Add(s.ToLower().Replace(",", "<-->"));
                        cbllmisc.Items[i].SubItems.Add(s);
                        cbllmisc.Items[i].Checked = true;
                        i++;
                    }
                }
                pairText = FBClientAppCommon.WSAdapter.getParamValue("PYmiscible2");
                cms = pairText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                cbllmisc2.Items.Clear();
                if (cms != null && cms.Length > 0)
                {
                    int i = 0;
                    foreach (string s in cms)
                    {
                        cbllmisc2.Items.Add(s.ToLower().Replace(",", "<-->"));
                        cbllmisc2.Items[i].SubItems.Add(s);
                        cbllmisc2.Items[i].Checked = true;
                        i++;
                    }
                }
                #endregion
            }
            finally
            {
                ccf.Close();
            }
        }

        /// <summary>
        /// Free masters get the free-version help image; otherwise Isplay users get the variant
        /// named "divHelpimagenoys".
        /// </summary>
        private void SetBackgroundImage() 
        {
          
            var res = System.Resources.ResourceManager.CreateFileBasedResourceManager("obnotixRes", DesignMode ? @"E:\2017_05_TORBENOR_FB\SourceCode_EaseOK超级分班\TORBENOR.FB.ClientUI" : FBClientAppCommon.ResourceDir_Run, null);
            if (FBMaster != null && FBMaster.IsFree)
            { 
                Bitmap bmp_freeHint = (Bitmap)res.GetObject("HelpImage_Free");
                pictureBox1.BackgroundImage = bmp_freeHint;
            }
            else 
            {
                Bitmap bm;
                if (FBClientAppCommon.UserInfo.Isplay)
                    bm = (Bitmap)res.GetObject("divHelpimagenoys");
                else
                    bm = (Bitmap)res.GetObject("divHelpimage");
                pictureBox1.BackgroundImage = bm;
            }
        }

        /// <summary>
        /// 申明方法:设置菜单使用状态
        /// </summary>
        private void setCaleStatus(bool val)
        {
            btnClassDiv.Enabled = val;
            btnNext.Enabled = val;
            btnPrior.Enabled = val;
            miscCheckBox.Enabled = val;
            OnlyFirstNameCb.Enabled = val;
            gbmisc.Enabled = val;
            txtClassnum.Enabled = val;
            txtSparts.Enabled = val;
            txtBeginClsNo.Enabled = val;
            cbRankDiv.Enabled = val;
            progressBar1.Visible = !val;
            labProg.Visible = !val;
            if (!val)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor=Cursors.Default;                
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Leaving tab 0 needs CurrentData, and leaving tab 1 needs a non-empty stored class
            // list; the last tab, or any other index, goes nowhere.
            if (tabControl1.SelectedIndex == 0)
            {               
                if (CurrentData == null)
                {
                    ExUI.ShowErrInfo("尚未导入数据, 请先导入数据.");
                    return;
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                classScores = (ClassScore[])ClassDiv.ReadObj("ListCLS");
                if (classScores == null || classScores.Length == 0)
                {
                    ExUI.ShowErrInfo("尚未分班, 请先执行分班操作.");
                    return;
                }
            }
            else
                return;

            tabControl1.SelectedIndex += 1;
            // The step radio button for the new tab is found by the name "rb" plus its index and
            // given the highlighted image.
            var rbs = pnlTools.Controls.Find("rb" + tabControl1.SelectedIndex, true);
            if (rbs != null && rbs.Length > 0)
            {
                var rb = (RadioButton)rbs[0];
                rb.BackgroundImage = stepimg;
            }

            btnPrior.Visible = tabControl1.SelectedIndex > 0;
            btnNext.Visible = tabControl1.SelectedIndex < 2;
            btnImport.Visible = tabControl1.SelectedIndex == 0;
            // Entering the result tab loads the change history, fills the class choices from the
            // class count and selects the first class. It then calls btnStudentlist_Click with
            // btnAvge as the sender.
            if (tabControl1.SelectedIndex == 2)
            {
                if (classScores.Length > 0)
                {
                    try
                    {
                        historyStudents = (List<HisStudent>)ClassDiv.ReadObj("STChgHis");
                        if (historyStudents == null)
                            historyStudents = new List<HisStudent>();
                    }
                    catch
                    {
                        historyStudents = new List<HisStudent>();
                    }

                    BindClassNum(classScores.Length);
                    cbxClasses.SelectedIndex = 0;
                    if (FBClientAppCommon.UserInfo.Isplay && dgvResult.Columns.Contains(fixYSColumn))
                    {
                        dgvResult.Columns.Remove(fixYSColumn);
                    }
                    // Every column except Select is made read-only.
                    for (int i = 0; i < dgvResult.Columns.Count; i++)
                    {
                        if (dgvResult.Columns[i].Name != "Select")
                            dgvResult.Columns[i].ReadOnly = true;
                    }

                    btnStudentlist_Click(btnAvge, e);
                }
            }
        }

        private void btnPrior_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex > 0)
            {
                // The current step image is dimmed before the index drops, so only steps up to the
                // shown tab stay highlighted.
                var rbs = pnlTools.Controls.Find("rb" + tabControl1.SelectedIndex, true);
                if (rbs != null && rbs.Length > 0)
                    rbs[0].BackgroundImage = stepdisimg;
                tabControl1.SelectedIndex -= 1;
            }

            if (tabControl1.SelectedIndex == 0)
                btnImport.Visible = true;
            if (tabControl1.SelectedIndex < tabControl1.TabCount - 1 && !btnNext.Visible)
                btnNext.Visible = true;
            if (tabControl1.SelectedIndex == 0)
                btnPrior.Visible = false;
        }

        private void ClassDivFrm_Shown(object sender, EventArgs e)
        {
            cbYSExp.Checked = !FBClientAppCommon.UserInfo.Isplay;
            if (FBClientAppCommon.RalrovanInfo != null)
            {
                // A "TimeOut" reply disables importing, dividing and exporting. The group box is
                // hidden and its 120 pixels go to the grid and help panel.
                string getime = FBClientAppCommon.WSAdapter.HelloWorld();
                if (getime == "TimeOut")
                {
                    btnImport.Enabled = false;
                    btnClassDiv.Enabled = false;
                    btnExpExcel.Enabled = false;
                }
                
                
                groupBox1.Visible = false;
                studentGrid.Height += 120;
                pictureBox1.Height += 120;
            }
            tabControl1.SelectedIndex = 0;
            rb0.BackgroundImage = stepimg;
            try
            {
                if (Option == FBOptions.EditReDiv)
                {
                    btnClassDiv.Enabled = false;
                    pnlAvge2.Enabled = false;
                    cbxChgClass.Enabled = false;
                    btnImport.Enabled = !export;
                    // EditReDiv jumps to the result tab by clicking Next twice with null event
                    // args; each click still runs the tab checks, so it stops early if data or
                    // classes are missing.
                    for (int i = 0; i < 2; i++) btnNext_Click(btnNext, null);
                }
                else if (Option == FBOptions.Edit)
                { 
                    btnImport.Enabled = !export; 
                }
                // The help image appears only for options up to New or for TORBENOR.
                pictureBox1.Visible = this.Option <= FBOptions.New || this.Option == FBOptions.TORBENOR;

            }
            catch
            {
                this.Close();
                throw;
            }
        }

       
        #region 方法区
        /// <summary>
        /// Text from the clipboard is accepted only when present as text and at least 20 characters
        /// long; otherwise a message is shown and sclip stays empty.
        /// </summary>
        private bool getData(out string sclip)
        {
            IDataObject ido = Clipboard.GetDataObject();
            sclip = "";
            if (ido.GetDataPresent(DataFormats.Text))
            {
                sclip = (string)ido.GetData(DataFormats.Text);
                if (sclip.Length < 20)
                {
                    MessageBox.Show("剪贴板中数据太少，请重新复制", "错误");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                MessageBox.Show("目前剪贴板中数据不可转换为文本", "错误");
                return false;
            }
        }

        /// <summary>
        /// With a null table it reads "StuAll", and returns without binding if that also fails.
        /// Helper columns are dropped before display, and so is each comma-separated other-subject
        /// column; each of those names must exist in the table, since removing a missing column by
        /// name throws.
        /// </summary>
        protected void BindPageA(DataTable dt)
        {
            if (dt == null) dt = ClassDiv.ReadXML("StuAll");
            if (dt == null) return;
            if (dt.Columns.Contains("OthTotalSc"))
                dt.Columns.Remove("OthTotalSc");
            if (dt.Columns.Contains("miscible"))
                dt.Columns.Remove("miscible");
            if (FBClientAppCommon.UserInfo.Isplay && dt.Columns.Contains(fixYSColumn))
                dt.Columns.Remove(fixYSColumn);
            if (string.IsNullOrEmpty(ClassDiv.Config.OTHSUBJECTNAME))
                ClassDiv.Config.OTHSUBJECTNAME = CConvert.ToString(ClassDiv.ReadObj("OTHSUBJECTNAMESTR"));
            var othsubs = ClassDiv.Config.OTHSUBJECTNAME.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (othsubs.Length > 0)
                foreach (string s in othsubs)
                {
                    dt.Columns.Remove(s);
                }
            studentGrid.DataSource = dt;

        }

        /// <summary>
        /// Spaces are skipped and non-Chinese characters are copied with no dot after them. Each
        /// Chinese character takes its user-table pinyin if one is defined, else the first
        /// converter pinyin with its tone digits removed, followed by ".". Trailing dots are cut
        /// and the result is upper-cased, so "家" alone gives "JIA".
        /// </summary>
        protected string getpinyin(string strs)
        {
            char[] ss = strs.ToCharArray();
            StringBuilder sb = new StringBuilder();
            DataTable dt = ClassDiv.ReadXML("UserPYDefine", false);
            foreach (char c in ss)
            {
                if(c==' ')
                {
                    continue;
                }
                if (!ChineseChar.IsValidChar(c))
                {
                    sb.Append(c);
                    continue;
                }
                if (dt != null)
                {
                    DataRow[] rows = dt.Select("汉字='" + c.ToString() + "'");
                    if (rows.Length > 0)
                    {
                        sb.Append(rows[0]["拼音"].ToString());
                        sb.Append(".");
                        continue;
                    }
                }

                ChineseChar cc = new ChineseChar(c);
                var py = cc.Pinyins;
                // A character with no pinyin still appends the dot below, which leaves an empty
                // segment between dots.
                if (py != null && py.Count > 0)
                {
                    string pyup = py[0];
                    for (int j = 0; j < pyup.Length; j++)
                    {
                        char cp = pyup[j];
                        if (!char.IsNumber(cp))
                            sb.Append(cp);
                    }
                }

                sb.Append(".");//union the pinyin
            }
            return sb.ToString().TrimEnd(new char[] { '.' }).ToUpper();
        }

        /// <summary>
        /// Both nCurrent and nTotal are clamped to the bar's range; 37 of 200 gives 18.5, which
        /// Convert.ToInt32 rounds to even, so 18%. A total of 0 shows 100%.
        /// </summary>
        private void ShowProgress(int nTotal, int nCurrent)
        {
            progressBar1.Maximum = nTotal;
            if (nCurrent >= nTotal)
            {
                progressBar1.Value = nTotal;
                labProg.Text = "100%";
            }
            else
            {
                progressBar1.Value = nCurrent;
                labProg.Text = (Convert.ToInt32((nCurrent / Convert.ToDouble(nTotal)) * 100)).ToString() + "%";
            }
            Application.DoEvents();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            CurrentData = null;
            int cnt = 0;
            if (cbClear.Checked && this.ClassDiv != null)
                ClassDiv.ClearF();
            if (rbClip.Checked)
                cnt =ImportFromClip();
            else if (rbExcel.Checked)
            {
                string tblname = cbxTable.Text.Trim();
                if (string.IsNullOrEmpty(tblname))
                {
                    MessageBox.Show("请选择EXCEL数据源！");
                    return;
                }
                cnt = ImportFromExcel(tblname);
            }

            // The TORBENOR option always uses rank-based division after an import, and
            // CreateRandom always divides at random.
            if (Option == FBOptions.TORBENOR || Option == FBOptions.CreateRandom) cbRankDiv.Checked = true;
            if (pictureBox1.Visible)
            {
                pictureBox1.Visible = false;
            }
            this.Refresh();

        }

        /// <summary>
        /// Writes the pinyin of each row's 姓名 into the existing "miscible" column. With
        /// OnlyFirstNameCb set, names longer than two characters keep only their last two.
        /// </summary>
        private void HandleMiscible(ref DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string name = dt.Rows[i]["姓名"].ToString().Replace(" ", "");
                if (OnlyFirstNameCb.Checked && name.Length > 2)
                    name = name.Substring(name.Length - 2);
                dt.Rows[i]["miscible"] = getpinyin(name);

                // For each syllable, the first checked pair in the first list whose second part is
                // a prefix replaces that prefix with the first part. Then the first matching pair
                // in the second list replaces a suffix the same way. With pairs "z,zh" and "n,ng",
                // "ZHANG" becomes "ZANG" and then "ZAN".
                if (miscCheckBox.Checked)
                {
                    string[] pys = dt.Rows[i]["miscible"].ToString().Trim().Split('.');
                    if (pys != null && pys.Length > 0)
                    {
                        for (int j = 0; j < pys.Length; j++)
                        {
                            for (int k = 0; k < cbllmisc.Items.Count; k++)
                            {
                                if (cbllmisc.Items[k].Checked)
                                {
                                    string sreplace1 = cbllmisc.Items[k].SubItems[1].Text.Split(',')[0].Trim().ToUpper();
                                    string sreplace2 = cbllmisc.Items[k].SubItems[1].Text.Split(',')[1].Trim().ToUpper();
                                    if (pys[j].StartsWith(sreplace2))
                                    {
                                        pys[j] = sreplace1 + pys[j].Substring(sreplace2.Length);
                                        break;
                                    }
                                }
                            }
                            for (int k = 0; k < cbllmisc2.Items.Count; k++)
                            {
                                if (cbllmisc2.Items[k].Checked)
                                {
                                    string sreplace1 = cbllmisc2.Items[k].SubItems[1].Text.Split(',')[0].Trim().ToUpper();
                                    string sreplace2 = cbllmisc2.Items[k].SubItems[1].Text.Split(',')[1].Trim().ToUpper();
                                    if (pys[j].EndsWith(sreplace2))
                                    {
                                        pys[j] = pys[j].Substring(0, pys[j].Length - sreplace2.Length) + sreplace1;
                                        break;
                                    }
                                }
                            }
                        }

                        // Rejoins the syllables with dots and drops empty ones, including those
                        // left by characters that had no pinyin.
                        StringBuilder sb = new StringBuilder();
                        for (int m = 0; m < pys.Length; m++)
                        {
                            if (pys[m].Trim() != "")
                                sb.Append(pys[m] + ".");
                        }
                        dt.Rows[i]["miscible"] = sb.ToString().Trim(new char[] { '.' });
                    }
                }
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Keeps each 总成绩 value in a new BAKTOTAL column and replaces the total with a random
        /// 0–499, so ordering by total becomes random while the real score survives. The column is
        /// added unconditionally, so a table may pass through this only once.
        /// </summary>
        private void RankTotalHandle(ref DataTable dt)
        {
            dt.Columns.Add(new DataColumn("BAKTOTAL", Type.GetType("System.Double")));
            var rnd = new Random();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["BAKTOTAL"] =  dt.Rows[i]["总成绩"];
                dt.Rows[i]["总成绩"] = rnd.Next(500);
                Application.DoEvents();
            }
        }

        private void div_onDivProgress(int nTotal, int nCurrent)
        {
            // Progress may arrive off the UI thread. The call is then re-posted with Invoke and
            // runs again on the UI thread, where the bar is updated as in ShowProgress.
            if (this.InvokeRequired)
                this.Invoke(new ClassDivImpl.DivProgress(div_onDivProgress), new object[] { nTotal, nCurrent });
            else
            {
                progressBar1.Maximum = nTotal;
                if (nCurrent >= nTotal)
                {
                    progressBar1.Value = nTotal;
                    labProg.Text = "100%";
                }
                else
                {
                    progressBar1.Value = nCurrent;
                    labProg.Text = (Convert.ToInt32((nCurrent / Convert.ToDouble(nTotal)) * 100)).ToString() + "%";
                    Application.DoEvents();
                }
            }

        }

        /// <summary>
        /// Runs the division on the given table; the progress handler is detached before it is
        /// attached again, so each run raises the callback once however often it runs.
        /// </summary>
        public void doDiv(DataTable dt, double ease, int classnum,int bgnClass)
        {
            ClassDiv.onDivProgress -= new ClassDivImpl.DivProgress(div_onDivProgress);
            ClassDiv.onDivProgress += new ClassDivImpl.DivProgress(div_onDivProgress);
            // ease, classnum and bgnClass are passed on unchanged to ClassDivImpl.doClassDiv.
            ClassDiv.doClassDiv(dt, ease, classnum,bgnClass);
        }

        TimeSpan TimeSpanOfClassDiv { get; set; }



        #endregion
    }
}
