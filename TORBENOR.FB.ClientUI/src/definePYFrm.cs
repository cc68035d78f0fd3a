/*
 * Edits the user pinyin table as a grid. On Load the form reads the stored table into rows, and
 * saving rebuilds a table from the rows and writes it back. ClassDiv must be set before the form
 * is shown, because both paths call it without a null check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TORBENOR.FB.Engine;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 自定义拼音：编辑 getpinyin 优先使用的用户拼音表 UserPYDefine（列 汉字、拼音）。
    /// </summary>
    public partial class definePYFrm : Form
    {
        private ClassDivImpl classDiv;

        public definePYFrm()
        {
            InitializeComponent();
        }

        public ClassDivImpl ClassDiv
        {
            set { classDiv = value; }
        }

        private void definePYFrm_Load(object sender, EventArgs e)
        {
            dgvPY.Rows.Clear();
            // A null result leaves the grid empty. The column names 汉字 and 拼音 must match the table
            // built in btnSave_Click.
            DataTable dt = classDiv.ReadXML("UserPYDefine", false);
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
                dgvPY.Rows.Add(row["汉字"].ToString(), row["拼音"].ToString());
            dt.Dispose();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Committing the edit first ensures the cell still being typed into is included.
            dgvPY.EndEdit();
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("汉字", typeof(string)));
            dt.Columns.Add(new DataColumn("拼音", typeof(string)));
            foreach (DataGridViewRow row in dgvPY.Rows)
            {
                // The new-row placeholder is skipped. Convert.ToString turns null cells into empty
                // strings, so rows with no character are dropped, while a missing pinyin is kept
                // as an empty string.
                if (row.IsNewRow) continue;
                string hz = Convert.ToString(row.Cells[colHZ.Index].Value).Trim();
                if (hz.Length == 0) continue;
                dt.Rows.Add(hz, Convert.ToString(row.Cells[colPY.Index].Value).Trim());
            }
            // WriteXML 写入后释放该表
            classDiv.WriteXML(dt, "UserPYDefine", false);
            DialogResult = DialogResult.OK;
        }
    }
}
