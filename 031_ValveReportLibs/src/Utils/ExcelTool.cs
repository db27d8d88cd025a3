/*
 * Writes data to .xlsx workbooks through NPOI, with extension methods for four input shapes: a
 * list of objects, a dictionary of object lists, a DataTable, and dictionaries of DataTables. Each
 * method builds an XSSFWorkbook in memory, adds one sheet per input, and writes every cell value
 * as a string. Only then is the whole workbook written to a file opened with FileMode.Create, so
 * an existing file of that name is replaced. All but the single-DataTable method place filePath
 * under a selvimex_pdfs_report folder in the application base directory.
 */
using System.Data;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ValveReportLibs.Utils
{
    public static class ExcelTool
    {
        /// <summary>
        /// 泛型集合导出excel
        /// </summary>
        /// <param name="data">泛型集合</param>
        /// <param name="filePath">路径</param>
        /// <param name="sheetName">工作表名称</param>
        public static void ExportExcel<T>(this List<T> data, string filePath, string? sheetName = null) where T : class, new()
        {
            // The path is built by plain concatenation, so "a.xlsx" becomes the base directory
            // followed by selvimex_pdfs_report/a.xlsx. FileStream does not create folders, so that
            // folder must already exist.
            using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "selvimex_pdfs_report/" + filePath, FileMode.Create, FileAccess.Write))
            {
                IWorkbook workbook = new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(sheetName ?? "Sheet1");
                List<string> columns = new List<string>();
                var row1 = sheet.CreateRow(0);
                var i = 0;
                // The header row takes T's public property names in the order reflection returns
                // them. The columns list keeps that order so each data row lines up with its
                // header.
                foreach (var item in typeof(T).GetProperties())
                {
                    columns.Add(item.Name);
                    var cell = row1.CreateCell(i);
                    cell.SetCellValue(item.Name);
                    i++;
                }
                var j = 1;
                var t = typeof(T);
                foreach (var item in data)
                {
                    var row = sheet.CreateRow(j);
                    int k = 0;
                    foreach (var item2 in columns)
                    {
                        var cell = row.CreateCell(k);
                        // Each property is looked up again by name for every cell. A null property
                        // value passes a null string to SetCellValue.
                        var featuredValue = t.GetProperty(item2)?.GetValue(item);
                        cell.SetCellValue(featuredValue?.ToString());
                        k++;
                    }
                    j++;
                }
                workbook.Write(fs);
            }
        }



        /// <summary>
        /// Returns false and writes no file when the dictionary is empty. Otherwise each key
        /// becomes a sheet name and each list is written as in the single-list overload. Every
        /// sheet gets the same header of T's properties, and the method returns true.
        /// </summary>
        public static bool ExportExcel<T>(this Dictionary<string, List<T>> data, string filePath) where T : class, new()
        {
            if (data.Count == 0)
                return false;
            using (FileStream fileStream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "selvimex_pdfs_report/" + filePath, FileMode.Create, FileAccess.Write))
            {
                IWorkbook workbook = new XSSFWorkbook();
                foreach (var item in data)
                {
                    ISheet sheet = workbook.CreateSheet(item.Key);
                    List<string> columns = new List<string>();
                    var row1 = sheet.CreateRow(0);
                    var i = 0;
                    foreach (var item1 in typeof(T).GetProperties())
                    {
                        columns.Add(item1.Name);
                        var cell = row1.CreateCell(i);
                        cell.SetCellValue(item1.Name);
                        i++;
                    }
                    var j = 1;
                    var t = typeof(T);
                    foreach (var model in item.Value)
                    {
                        var row = sheet.CreateRow(j);
                        int k = 0;
                        foreach (var column in columns)
                        {
                            var cell = row.CreateCell(k);
                            var featuredValue = t.GetProperty(column)?.GetValue(model);
                            cell.SetCellValue(featuredValue?.ToString());
                            k++;
                        }
                        j++;
                    }
                }
                workbook.Write(fileStream);
                return true;
            }
        }
        /// <summary>
        /// 导出excel
        /// </summary>
        public static void ExportExcel(this DataTable table, string filePath)
        {
            // Unlike the other overloads, filePath is used as given and is not placed under the
            // report folder.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                IWorkbook workbook = new XSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet1");
                List<string> columns = new List<string>();
                var row1 = sheet.CreateRow(0);
                var i = 0;
                foreach (DataColumn column in table.Columns)
                {
                    columns.Add(column.ColumnName);
                    var cell = row1.CreateCell(i);
                    cell.SetCellValue(column.ColumnName);
                    i++;
                }
                var j = 1;
                foreach (DataRow model in table.Rows)
                {
                    var row = sheet.CreateRow(j);
                    int k = 0;
                    foreach (var column in columns)
                    {
                        var cell = row.CreateCell(k);
                        // Values are read by column name. A DBNull value becomes an empty string
                        // through ToString.
                        var featuredValue = model[column];
                        cell.SetCellValue(featuredValue.ToString());
                        k++;
                    }
                    j++;
                }
                workbook.Write(fs);
            }
        }

        public static bool ExportExcel(this Dictionary<string, DataTable> tableDic, string filePath, IList<CellStyleModel> cellStyles)
        {
            if (tableDic.Count == 0)
                return false;
            using (FileStream fileStream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "selvimex_pdfs_report/" + filePath, FileMode.Create, FileAccess.Write))
            {
                IWorkbook workbook = new XSSFWorkbook();
                foreach (var item in tableDic)
                {
                    // Excel limits sheet names to 31 characters. A longer key is cut to its first
                    // 30, so a 35-character key becomes 30 characters, while a key of exactly 31
                    // is kept.
                    var sheetName = item.Key.Length > 31 ? item.Key.Substring(0, 30) : item.Key;
                    ISheet sheet = workbook.CreateSheet(sheetName);
                    List<string> columns = new List<string>();
                    var ii = 0;
                    foreach (DataColumn column in item.Value.Columns)
                    {
                        columns.Add(column.ColumnName);
                        // Width is counted in 1/256ths of a character, so each column is about 20
                        // characters wide.
                        sheet.SetColumnWidth(ii, 20 * 256);
                        ii++;
                    }
                    var row1 = sheet.CreateRow(0);
                    var j = 0;
                    // Data rows are written from row index 0, and j is the row index that a
                    // CellStyleModel's Y is compared with.
                    foreach (DataRow model in item.Value.Rows)
                    {
                        var row = sheet.CreateRow(j);
                        int k = 0;
                        foreach (var column in columns)
                        {
                            var cell = row.CreateCell(k);
                            var featuredValue = model[column];
                            cell.SetCellValue(featuredValue.ToString());
                            // Styles are matched per cell by X == k (column) and Y == j (row). For
                            // example, an entry with X = 1, Y = 0, IsBold = true and
                            // FontHeightInPoints = 14 makes the second cell of the first row bold
                            // at 14 points. Only the first matching entry applies, and each match
                            // creates a new style and font in the workbook.
                            var cellFontStyle = cellStyles.FirstOrDefault(e => e.X == k && e.Y == j);
                            if (cellFontStyle != null)
                            {
                                var cellStyle = workbook.CreateCellStyle();
                                var font = workbook.CreateFont();
                                font.IsBold = cellFontStyle.IsBold;
                                font.FontHeightInPoints = cellFontStyle.FontHeightInPoints;
                                cellStyle.SetFont(font);
                                cell.CellStyle = cellStyle;
                            }
                            k++;
                        }
                        j++;
                    }
                }
                workbook.Write(fileStream);
                return true;
            }
        }

        public static bool ExportExcel(this Dictionary<string, DataTable> tableDic, string filePath, List<List<string>>? InsertData, int shiftRowsStart = 0, int shiftRows = 0)
        {
            if (tableDic.Count == 0)
                return false;
            using (FileStream fileStream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "selvimex_pdfs_report/" + filePath, FileMode.Create, FileAccess.Write))
            {
                IWorkbook workbook = new XSSFWorkbook();
                // One bold 12-point style is created up front and shared by every emphasised cell
                // on every sheet.
                var cellStyle = workbook.CreateCellStyle();
                var font = workbook.CreateFont();
                font.IsBold = true;
                font.FontHeightInPoints = 12;
                cellStyle.SetFont(font);
                foreach (var item in tableDic)
                {
                    var sheetName = item.Key.Length > 31 ? item.Key.Substring(0, 30) : item.Key;
                    ISheet sheet = workbook.CreateSheet(sheetName);
                    List<string> columns = new List<string>();
                    var ii = 0;
                    foreach (DataColumn column in item.Value.Columns)
                    {
                        columns.Add(column.ColumnName);
                        sheet.SetColumnWidth(ii, 20 * 256);
                        ii++;
                    }
                    var row1 = sheet.CreateRow(0);
                    var j = 0;
                    foreach (DataRow model in item.Value.Rows)
                    {
                        var row = sheet.CreateRow(j);
                        int k = 0;
                        foreach (var column in columns)
                        {
                            var cell = row.CreateCell(k);
                            var featuredValue = model[column];
                            cell.SetCellValue(featuredValue.ToString());
                            // The first four rows of each table (indexes 0 to 3) get the bold
                            // style.
                            if (j < 4)
                            {
                                cell.CellStyle = cellStyle;
                            }
                            k++;
                        }
                        j++;
                    }
                    // The same InsertData is written into every sheet after its table. Rows from
                    // shiftRowsStart to the last row move down by InsertData.Count + shiftRows,
                    // and the inserted lines then fill from shiftRowsStart. For example, with
                    // start 2, three lines and shiftRows 1, old row 2 moves to 6, the new rows
                    // land at 2 to 4, and row 5 stays empty.
                    if (InsertData != null && InsertData.Count > 0)
                    {
                        sheet.ShiftRows(shiftRowsStart, sheet.LastRowNum, InsertData.Count + shiftRows);
                        for (int i = 0; i < InsertData.Count; i++)
                        {
                            var rowInsert = sheet.CreateRow(shiftRowsStart + i);
                            if (InsertData[i].Count > 0)
                            {
                                for (int ins = 0; ins < InsertData[i].Count; ins++)
                                {
                                    var cell = rowInsert.CreateCell(ins);
                                    // Every third inserted cell, starting at column 0 (columns 0,
                                    // 3, 6 and so on), gets the bold style.
                                    if (ins % 3 == 0)
                                    {
                                        cell.CellStyle = cellStyle;
                                    }
                                    cell.SetCellValue(InsertData[i][ins]);
                                }
                            }
                        }
                    }
                }
                workbook.Write(fileStream);
                return true;
            }
        }
    }

    /// <summary>
    /// Font settings for one cell in the CellStyleModel overload of ExportExcel. X is the
    /// zero-based column index and Y the zero-based row index within the sheet.
    /// </summary>
    public class CellStyleModel
    {
        public int X { get; set; }
        public int Y { get; set; }
        public bool IsBold { get; set; }
        public double FontHeightInPoints { get; set; }
    }
}
