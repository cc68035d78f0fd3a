/*
 * Shows a list of students whose class was changed and lets the user tick rows to send back. The
 * caller sets HisCLS and firstClsNo before showing the dialog, and Load turns each record into one
 * grid row. After an OK result the caller reads the ticked rows from dgvResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBENOR.FB.Engine;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 调整记录：列出调整过班级的学生，勾选后“退回”（DialogResult.OK）。
    /// 关闭后调用者从 dgvResult 读取勾选的行（"Select"）和学生编号（"编号"）。
    /// </summary>
    public partial class chgHistoryFrm : Form
    {
        private List<HisStudent> hisCLS;
        /// <summary>
        /// Defaults to 1, so if firstClsNo is never set, a class label equals ClassIndex unchanged.
        /// </summary>
        private int clsNo = 1;

        public chgHistoryFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 调整记录
        /// </summary>
        public List<HisStudent> HisCLS
        {
            set { hisCLS = value; }
        }

        /// <summary>
        /// 起始班号
        /// </summary>
        public int firstClsNo
        {
            set { clsNo = value; }
        }

        private void chgHistoryFrm_Load(object sender, EventArgs e)
        {
            dgvResult.Rows.Clear();
            // A null list leaves the grid empty instead of throwing.
            if (hisCLS == null) return;
            foreach (HisStudent his in hisCLS)
            {
                Student st = his._student;
                // Values go in grid column order: tick, ID, name, sex, class, auto flag, time. The
                // class number is ClassIndex + clsNo - 1, so ClassIndex 3 with a first class of 5
                // shows "7 班".
                dgvResult.Rows.Add(false, st.ID, st.Name, st.Sex,
                    (st.ClassIndex + clsNo - 1).ToString() + " 班",
                    his.IsAutoChanged ? "是" : "否",
                    his.ChangeDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // 提交正在编辑的勾选
            dgvResult.EndEdit();
            // Setting DialogResult closes the modal dialog, and the caller then reads the grid.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
