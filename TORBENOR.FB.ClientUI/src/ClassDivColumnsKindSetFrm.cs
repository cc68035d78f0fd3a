/*
 * Lets the user confirm or change each imported column's title and kind, then builds TargetData
 * from the source table. The caller sets PropertyAnalysisList before showing, since Load reads it
 * at once, and sets SourceValues and FBMaster, which only OK reads. The kind combo and the grid's
 * current row are kept in step by two handlers; OK writes the grid back into the list, checks it
 * and builds the data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SGLibrary.Extend;
using TORBENOR.FB.ClientBizLogic;
using TORBENOR.FB.ClientUI.Business;
using TORBENOR.FB.Model;

namespace TORBENOR.FB.ClientUI
{
    /// <summary>
    /// 导入数据时由用户确认（修改）每一列的含义，确定后生成 TargetData。
    /// </summary>
    public partial class ClassDivColumnsKindSetFrm : Form
    {
        /// <summary>
        /// Element i pairs with grid row i: rows are added in list order and OK writes back by
        /// index.
        /// </summary>
        private IList<DtFBPropertyAnalysis> propertyAnalysisList;
        private DataTable sourceValues;
        private EnFbmaster fbMaster;
        // 列类型的显示文字 → 类型
        private Dictionary<string, FBPropertyKind> kindByText = new Dictionary<string, FBPropertyKind>();

        public ClassDivColumnsKindSetFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 各列的分析结果，ClmIdx 为源表中的列号
        /// </summary>
        public IList<DtFBPropertyAnalysis> PropertyAnalysisList
        {
            set { propertyAnalysisList = value; }
        }

        /// <summary>
        /// 导入的源数据
        /// </summary>
        public DataTable SourceValues
        {
            set { sourceValues = value; }
        }

        /// <summary>
        /// Only btnOK_Click reads it, to decide whether a 学籍号 column is required or checked.
        /// </summary>
        public EnFbmaster FBMaster
        {
            set { fbMaster = value; }
        }

        /// <summary>
        /// 按列设置整理后的数据，确定后才有值
        /// </summary>
        public DtExcelLoad TargetData { get; private set; }

        /// <summary>
        /// Kinds are gathered in display order and deduplicated by description text, so the first
        /// kind with a given text is kept; kinds taken from the analysis add choices outside the
        /// recognised set.
        /// </summary>
        private void ClassDivColumnsKindSetFrm_Load(object sender, EventArgs e)
        {
            // 可选的列类型：可识别的类型，加上 忽略、普通信息，以及分析结果中已有的其他类型
            var kinds = new List<FBPropertyKind>();
            kinds.Add(FBPropertyKind.忽略);
            kinds.AddRange(FBDataCommon.GetPropertyKindAttrDict().Keys);
            kinds.Add(FBPropertyKind.普通信息);
            kinds.AddRange(propertyAnalysisList.Select(x => x.PropertyKind));
            foreach (var kind in kinds)
            {
                string text = kind.GetDescription();
                if (kindByText.ContainsKey(text)) continue;
                kindByText.Add(text, kind);
                cbxKind.Items.Add(text);
            }

            dgvColumns.Rows.Clear();
            foreach (var p in propertyAnalysisList)
                dgvColumns.Rows.Add(p.ClmIdx4View, p.PropertyName, p.PropertyKindText, p.PropertyValueExamples, p.Infomation);
            // Called directly so the combo shows the first row's kind on opening; with no rows it
            // returns at once.
            dgvColumns_CurrentCellChanged(dgvColumns, EventArgs.Empty);
        }

        // 列类型用表格下方的下拉框修改：它显示并改写当前行的类型
        private void dgvColumns_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgvColumns.CurrentRow == null) return;
            // A text not among the items sets SelectedIndex to -1, and
            // cbxKind_SelectedIndexChanged then does nothing because SelectedItem is null.
            cbxKind.SelectedItem = dgvColumns.CurrentRow.Cells[colKind.Index].Value;
        }

        private void cbxKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvColumns.CurrentRow == null || cbxKind.SelectedItem == null) return;
            // The cell holds the description text, not the enum; btnOK_Click maps it back through
            // kindByText.
            dgvColumns.CurrentRow.Cells[colKind.Index].Value = cbxKind.SelectedItem;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a title still being edited so the reads below see it.
            dgvColumns.EndEdit();
            for (int i = 0; i < propertyAnalysisList.Count; i++)
            {
                var row = dgvColumns.Rows[i];
                propertyAnalysisList[i].PropertyName = Convert.ToString(row.Cells[colTitle.Index].Value).Trim();
                // The cell text must be a key of kindByText, or the indexer throws
                // KeyNotFoundException.
                propertyAnalysisList[i].PropertyKind = kindByText[Convert.ToString(row.Cells[colKind.Index].Value)];
            }

            // 列标题、列类型检查
            bool ok = FBDataChecker.AnalysisColumns(propertyAnalysisList);
            // Overwrites each colInfo cell, so a message from an earlier attempt is replaced.
            for (int i = 0; i < propertyAnalysisList.Count; i++)
                dgvColumns.Rows[i].Cells[colInfo.Index].Value = propertyAnalysisList[i].Infomation;
            if (!ok)
            {
                // Each flagged column becomes one line, its view number and name then its message;
                // returning keeps the dialog open for another try.
                ExUI.ShowErrInfo("列设置有误，请按提示信息修改：\r\n"
                    + string.Join("\r\n", propertyAnalysisList.Where(x => !string.IsNullOrEmpty(x.Infomation))
                        .Select(x => "列" + x.ClmIdx4View + " " + x.PropertyName + "：" + x.Infomation).ToArray()));
                return;
            }

            // 学籍号列检查
            bool hasRegisterId = propertyAnalysisList.Any(x => x.PropertyKind == FBPropertyKind.学籍号);
            bool mustRegisterId = FBClientAppCommon.IsMustImportRegisterIdClm(fbMaster);
            if (mustRegisterId && !hasRegisterId)
            {
                ExUI.ShowErrInfo("必须导入全国统一学籍号列，请将学籍号所在列的类型设为“"
                    + FBPropertyKind.学籍号.GetDescription() + "”");
                return;
            }
            // The content check runs only when a 学籍号 column exists and it is required or
            // IsOpenNewImport holds.
            if (hasRegisterId && (mustRegisterId || FBClientAppCommon.IsOpenNewImport(fbMaster)))
            {
                var check = FBDataChecker.AnalysisRegisterId(sourceValues, propertyAnalysisList);
                if (!check.Key)
                {
                    ExUI.ShowErrInfo("全国统一学籍号列的数据不正确：" + check.Text);
                    return;
                }
            }

            var data = FBDataImporter.BuildDtExcelLoad(sourceValues, propertyAnalysisList);
            // Bad cells do not stop the import. With 23 errors the box lists the first 10 and a
            // line giving the total of 23; with 10 or fewer no total line is added.
            if (data.ErrorList.Count > 0)
            {
                // 最多列出10处
                MessageBox.Show(this, "以下单元格不是有效的成绩，将按空值导入：\r\n"
                    + string.Join("\r\n", data.ErrorList.Take(10).Select(x => x.ToString()).ToArray())
                    + (data.ErrorList.Count > 10 ? "\r\n... 共发现 " + data.ErrorList.Count + " 处" : ""),
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // TargetData is set only here, so it stays null after Cancel.
            TargetData = data;
            DialogResult = DialogResult.OK;
        }
    }
}
