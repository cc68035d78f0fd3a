/*
 * Reads tab-separated text from the clipboard into a string matrix whose first row holds the
 * column titles. It then turns such a matrix into a DataTable whose columns are named by those
 * titles. Both methods return a KeyText that carries either the value or, with a null value, a
 * message explaining the rejection, so callers check the value before using it.
 */
using SGLibrary.Extend;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TORBENOR.FB.ClientUI.Business
{
    /// <summary>
    /// 进行剪贴板操作
    /// </summary>
    public static class ClipboardOp
    {
        /// <summary>
        /// 将剪切板中的符合限制的内容转为字符串矩阵
        /// </summary>
        public static KeyText<string[,]> ClipboardToStringMatrix()
        {
            IDataObject clipboardSavedData = Clipboard.GetDataObject();
            if (!clipboardSavedData.GetDataPresent(DataFormats.Text))
                return new KeyText<string[,]>(null, "目前剪贴板中数据不可转换为文本");

            var clipText = (string)clipboardSavedData.GetData(DataFormats.Text);
            if (string.IsNullOrEmpty(clipText))
                return new KeyText<string[,]>(null, "数据空");

            // RemoveEmptyEntries drops blank lines, so matrix row numbers count only non-blank
            // lines; text separated by a bare \n stays in one line.
            var clipLines = clipText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (clipLines.Length == 0)
                return new KeyText<string[,]>(null, "数据空");

            if (string.IsNullOrEmpty(clipLines[0]))
                return new KeyText<string[,]>(null, "首行为标题，不可空");

            var clipFirstLine = clipLines[0].Split(new string[] { "\t" }, StringSplitOptions.None);
            if (clipFirstLine.Length == 0)
                return new KeyText<string[,]>(null, "首行为标题，不可空");

            // Width comes from the title line alone: for titles "A\tB\tC", a row "1\t2" leaves
            // values[r,2] null and a row "1\t2\t3\t4" loses its "4".
            var values = new string[clipLines.Length, clipFirstLine.Length];
            for (int i = 0; i < clipFirstLine.Length; i++) values[0, i] = clipFirstLine[i];
            for (int rowIdx = 1; rowIdx < clipLines.Length; rowIdx++)
            {
                string clipLineRow = clipLines[rowIdx];
                string[] clipLineCols;
                clipLineCols = clipLineRow.Split(new string[] { "\t" }, StringSplitOptions.None);
                for (int i = 0; i < Math.Min(clipLineCols.Length, clipFirstLine.Length); i++) values[rowIdx, i] = clipLineCols[i];
            }

            return new KeyText<string[,]>(values);
        }




        /// <summary>
        /// Row 0 supplies column names; a blank title drops that whole column, leaving
        /// clmAry[clmIdx] null so its cells are skipped below. Names are compared lower-cased, so
        /// "Score" and "score" count as duplicates and reject the whole matrix with a null table.
        /// </summary>
        public static KeyText<DataTable> StringMatrixToDataTable(string[,] values)
        {
            var clmCount = values.GetLength(1);
            var rowCount = values.GetLength(0);

            //对列进行验证与转换
            var clmNames = new HashSet<string>(); //不可重复!
            var clmAry = new DataColumn[clmCount];
            var dt = new DataTable();
            for (int clmIdx = 0; clmIdx < clmCount; clmIdx++)
            {
                var clmName = values[0, clmIdx];
                if (string.IsNullOrEmpty(clmName)) continue;
                if (clmNames.Contains(clmName.ToLower()))
                    return new KeyText<DataTable>(null, "列名重复, 列名: " + clmName);
                clmNames.Add(clmName.ToLower());
                clmAry[clmIdx] = new DataColumn(clmName);
                dt.Columns.Add(clmAry[clmIdx]);
            }

            //每行数据
            for (int rowIdx = 1; rowIdx < rowCount; rowIdx++)
            {
                var dr = dt.NewRow();
                for (int clmIdx = 0; clmIdx < clmCount; clmIdx++)
                    if (clmAry[clmIdx] != null)
                        dr[clmAry[clmIdx]] = values[rowIdx, clmIdx];
                dt.Rows.Add(dr);
            }

            return new KeyText<DataTable>(dt);
        }



    }
}
