// Stand-in for the Excel object model (Microsoft.Office.Interop.Excel; Excel is a host program not here): the members the code calls, handing on to NPOI.
using System;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlRangeValueDataType { xlRangeValueDefault = 10 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string path, params object[] options) => new Workbook(path);
    }

    public class Workbook
    {
        readonly string path;
        readonly IWorkbook wb;
        internal Workbook(string p) { path = p; using (FileStream f = File.OpenRead(p)) wb = WorkbookFactory.Create(f); }
        public Sheets Sheets => new Sheets(wb);
        public void Save() { using (FileStream f = File.Create(path)) wb.Write(f); }
        public void Close(object saveChanges, object fileName, object routeWorkbook) => wb.Close();
    }

    public class Sheets
    {
        readonly IWorkbook wb;
        internal Sheets(IWorkbook w) { wb = w; }
        public int Count => wb.NumberOfSheets;
        public object this[int index] => new Worksheet { Sheet = wb.GetSheetAt(index - 1) };
    }

    public class Worksheet
    {
        internal ISheet Sheet;
        public Range UsedRange => new Range(Sheet);
    }

    // The used block of a sheet; its values come and go as a 1-based object[,], or one cell's value alone, as Excel gives them.
    public class Range
    {
        readonly ISheet s;
        readonly int r0, c0, rows, cols;
        internal Range(ISheet sheet)
        {
            s = sheet;
            IRow[] rs = Enumerable.Range(s.FirstRowNum, s.LastRowNum - s.FirstRowNum + 1).Select(s.GetRow).Where(r => r != null && r.LastCellNum > 0).ToArray();
            if (rs.Length == 0) return;
            r0 = rs.Min(r => r.RowNum); rows = rs.Max(r => r.RowNum) - r0 + 1;
            c0 = rs.Min(r => (int)r.FirstCellNum); cols = rs.Max(r => (int)r.LastCellNum) - c0;
        }
        public object get_Value(object type)
        {
            if (rows == 0) return null;
            if (rows == 1 && cols == 1) return Value(s.GetRow(r0)?.GetCell(c0));
            object[,] a = (object[,])Array.CreateInstance(typeof(object), new[] { rows, cols }, new[] { 1, 1 });
            for (int i = 1; i <= rows; i++)
                for (int j = 1; j <= cols; j++) a[i, j] = Value(s.GetRow(r0 + i - 1)?.GetCell(c0 + j - 1));
            return a;
        }
        public void set_Value(object type, object value)
        {
            if (!(value is object[,] a)) return;
            for (int i = 1; i <= rows; i++)
                for (int j = 1; j <= cols; j++)
                {
                    object v = a[i, j];
                    IRow row = s.GetRow(r0 + i - 1) ?? s.CreateRow(r0 + i - 1);
                    ICell c = row.GetCell(c0 + j - 1);
                    if (v == null || Equals(Value(c), v)) continue;
                    c = c ?? row.CreateCell(c0 + j - 1);
                    if (v is double d) c.SetCellValue(d);
                    else if (v is bool b) c.SetCellValue(b);
                    else if (v is DateTime t) c.SetCellValue(t);
                    else c.SetCellValue(Convert.ToString(v));
                }
        }
        static object Value(ICell c)
        {
            switch (c == null ? CellType.Blank : c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType)
            {
                case CellType.String: return c.StringCellValue;
                case CellType.Boolean: return c.BooleanCellValue;
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(c) ? (object)c.DateCellValue : c.NumericCellValue;
                default: return null;
            }
        }
    }
}
