// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
// Excel files are read and written with NPOI.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using SGLibrary.Excel;
using SGLibrary.Extend;

namespace SGLibrary.Excel
{
    public enum FileFormat
    {
        /// <summary>The binary .xls format.</summary>
        Excel97to2003
    }

    /// <summary>A worksheet of a workbook.</summary>
    public class ExcelSheetInfo
    {
        /// <summary>The sheet's name.</summary>
        public string TABLE_NAME { get; set; }
    }
}

namespace SGLibrary.ExcelImportExport.ByAspose
{
    /// <summary>Reads worksheets of .xls and .xlsx files.</summary>
    public class ExcelImportExportImpl_Aspose
    {
        /// <summary>The sheets in workbook order; on failure Key is null and Text the reason.</summary>
        public KeyText<IList<ExcelSheetInfo>> TryListExcelSheets(string file)
        {
            try
            {
                IWorkbook workbook = OpenWorkbook(file);
                try
                {
                    IList<ExcelSheetInfo> sheets = new List<ExcelSheetInfo>();
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                        sheets.Add(new ExcelSheetInfo { TABLE_NAME = workbook.GetSheetName(i) });
                    return new KeyText<IList<ExcelSheetInfo>>(sheets);
                }
                finally
                {
                    workbook.Close();
                }
            }
            catch (Exception ex)
            {
                return new KeyText<IList<ExcelSheetInfo>>(null, ex.Message);
            }
        }

        /// <summary>
        /// The sheet as a table of strings, each cell as Excel displays it. With
        /// firstRowIsColumnName the first non-empty row gives the column names. Blank rows are
        /// left out. On failure Key is null and Text the reason; a repeated column name gives
        /// "名为“X”的列已属于此 DataTable。".
        /// </summary>
        public KeyText<DataTable> TryLoadExcelData_StringCell(string file, string sheetName, bool firstRowIsColumnName)
        {
            try
            {
                IWorkbook workbook = OpenWorkbook(file);
                try
                {
                    ISheet sheet = workbook.GetSheet(sheetName);
                    if (sheet == null)
                        return new KeyText<DataTable>(null, "工作表“" + sheetName + "”不存在");
                    return LoadSheet(workbook, sheet, firstRowIsColumnName);
                }
                finally
                {
                    workbook.Close();
                }
            }
            catch (Exception ex)
            {
                return new KeyText<DataTable>(null, ex.Message);
            }
        }

        private static IWorkbook OpenWorkbook(string file)
        {
            // The format (.xls or .xlsx) is recognised from the file's content.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return WorkbookFactory.Create(stream);
        }

        private static KeyText<DataTable> LoadSheet(IWorkbook workbook, ISheet sheet, bool firstRowIsColumnName)
        {
            var formatter = new DataFormatter(CultureInfo.CurrentCulture);
            IFormulaEvaluator evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();

            var rows = new List<string[]>();
            int width = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.LastCellNum <= 0) continue;
                var texts = new string[row.LastCellNum];
                int used = 0;
                for (int c = 0; c < texts.Length; c++)
                {
                    texts[c] = CellText(row.GetCell(c), formatter, evaluator);
                    if (texts[c].Length > 0) used = c + 1;
                }
                if (used == 0) continue;
                rows.Add(texts);
                width = Math.Max(width, used);
            }

            var table = new DataTable(sheet.SheetName);
            string[] header = firstRowIsColumnName && rows.Count > 0 ? rows[0] : new string[0];
            for (int c = 0; c < width; c++)
            {
                string name = c < header.Length ? header[c].Trim() : "";
                if (name.Length == 0) name = "Column" + (c + 1);
                if (table.Columns.Contains(name))
                    return new KeyText<DataTable>(null, "名为“" + name + "”的列已属于此 DataTable。");
                table.Columns.Add(name, typeof(string));
            }

            for (int r = firstRowIsColumnName ? 1 : 0; r < rows.Count; r++)
            {
                DataRow dr = table.NewRow();
                for (int c = 0; c < width; c++)
                    dr[c] = c < rows[r].Length ? rows[r][c] : "";
                table.Rows.Add(dr);
            }
            return new KeyText<DataTable>(table);
        }

        /// <summary>The text Excel shows for the cell; formulas give their result.</summary>
        private static string CellText(ICell cell, DataFormatter formatter, IFormulaEvaluator evaluator)
        {
            if (cell == null) return "";
            if (cell.CellType != CellType.Formula) return formatter.FormatCellValue(cell);
            try
            {
                return formatter.FormatCellValue(cell, evaluator);
            }
            catch
            {
                // A formula NPOI cannot evaluate: use the result Excel saved with the file.
                switch (cell.CachedFormulaResultType)
                {
                    case CellType.Numeric:
                        return formatter.FormatRawCellContents(cell.NumericCellValue, cell.CellStyle.DataFormat, cell.CellStyle.GetDataFormatString());
                    case CellType.String:
                        return cell.StringCellValue;
                    case CellType.Boolean:
                        return cell.BooleanCellValue ? "TRUE" : "FALSE";
                    default:
                        return "";
                }
            }
        }
    }

    /// <summary>Writes a DataSet as an Excel workbook.</summary>
    public class DataTableExcelConvertImpl_Aspose
    {
        /// <summary>
        /// The workbook for the data: one sheet per table, named after the table, a header row
        /// with the column names, then the rows with numbers, booleans and dates as typed cells.
        /// </summary>
        public MemoryStream DataSetToExcel(DataSet data, FileFormat format)
        {
            IWorkbook workbook = CreateWorkbook(data);
            using (var buffer = new MemoryStream())
            {
                workbook.Write(buffer);
                return new MemoryStream(buffer.ToArray());
            }
        }

        /// <summary>The same workbook written to file; Key false and Text the reason on failure.</summary>
        public KeyText<bool> DataSetToExcel(DataSet data, FileFormat format, string file)
        {
            try
            {
                IWorkbook workbook = CreateWorkbook(data);
                using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                    workbook.Write(stream);
                return new KeyText<bool>(true);
            }
            catch (Exception ex)
            {
                return new KeyText<bool>(false, ex.Message);
            }
        }

        private static IWorkbook CreateWorkbook(DataSet data)
        {
            var workbook = new HSSFWorkbook();
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");

            for (int t = 0; t < data.Tables.Count; t++)
            {
                DataTable table = data.Tables[t];
                string name = string.IsNullOrEmpty(table.TableName) ? "Sheet" + (t + 1) : table.TableName;
                ISheet sheet = workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(name));

                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                    header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);

                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                        SetCell(row.CreateCell(c), table.Rows[r][c], dateStyle);
                }
            }
            return workbook;
        }

        private static void SetCell(ICell cell, object value, ICellStyle dateStyle)
        {
            if (value == null || value is DBNull) return;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    break;
                case TypeCode.Boolean:
                    cell.SetCellValue((bool)value);
                    break;
                case TypeCode.DateTime:
                    cell.SetCellValue((DateTime)value);
                    cell.CellStyle = dateStyle;
                    break;
                default:
                    cell.SetCellValue(value.ToString());
                    break;
            }
        }
    }
}
