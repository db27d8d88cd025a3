// Stand-in for ComponentOne C1Excel (C1.C1Excel), outside code not served by any registry; writing the .xls is handed on to NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    /// <summary>
    /// An Excel book: a new one holds one empty sheet. Save writes an .xls file.
    /// </summary>
    public class C1XLBook
    {
        public C1XLBook()
        {
            Sheets = new XLSheetCollection();
            Sheets.Add("Sheet1");
        }

        public XLSheetCollection Sheets { get; private set; }

        /// <summary>
        /// Always writes the older .xls format, whatever the file extension, where C1Excel picks
        /// .xls or .xlsx from the extension; of each cell's style only the number format is
        /// written.
        /// </summary>
        public void Save(string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            Dictionary<XLStyle, ICellStyle> styles = new Dictionary<XLStyle, ICellStyle>();
            foreach (XLSheet sheet in Sheets)
            {
                ISheet target = workbook.CreateSheet(sheet.Name);
                foreach (KeyValuePair<long, XLCell> pair in sheet.Cells)
                {
                    int rowIndex = (int)(pair.Key >> 16);
                    int columnIndex = (int)(pair.Key & 0xFFFF);
                    IRow row = target.GetRow(rowIndex) ?? target.CreateRow(rowIndex);
                    ICell cell = row.CreateCell(columnIndex);
                    SetValue(cell, pair.Value.Value);
                    if (pair.Value.Style != null && !string.IsNullOrEmpty(pair.Value.Style.Format))
                    {
                        ICellStyle style;
                        if (!styles.TryGetValue(pair.Value.Style, out style))
                        {
                            style = workbook.CreateCellStyle();
                            style.DataFormat = workbook.CreateDataFormat().GetFormat(pair.Value.Style.Format);
                            styles.Add(pair.Value.Style, style);
                        }
                        cell.CellStyle = style;
                    }
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        private static void SetValue(ICell cell, object value)
        {
            if (value == null)
            {
                return;
            }
            if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
            }
            else if (value is IConvertible && !(value is char))
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(value.ToString());
            }
        }
    }
}
