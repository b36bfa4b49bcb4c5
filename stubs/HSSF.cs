// Stand-in for the ExcelManager HSSF port (most of it not in the tree): the members cExcel calls, handing on to NPOI.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace ExcelManager.NS3Level1.NS6Level2
{
    public class HSSFWorkbook
    {
        readonly NPOI.HSSF.UserModel.HSSFWorkbook wb;
        public HSSFWorkbook(Stream s, bool preserveNodes) { wb = new NPOI.HSSF.UserModel.HSSFWorkbook(s, preserveNodes); }
        public int NumberOfSheets => wb.NumberOfSheets;
        public HSSFSheet GetSheetAt(int index) => new HSSFSheet { S = wb.GetSheetAt(index) };
        public string GetSheetName(int index) => wb.GetSheetName(index);
        public void Write(Stream s) => wb.Write(s);
    }

    public class HSSFSheet
    {
        internal ISheet S;
        public int FirstRowNum => S.FirstRowNum;
        public int LastRowNum => S.LastRowNum;
        public HSSFRow GetRow(int index) { IRow r = S.GetRow(index); return r == null ? null : new HSSFRow { R = r }; }
    }

    public class HSSFRow
    {
        internal IRow R;
        public int FirstCellNum => R.FirstCellNum;
        public int LastCellNum => R.LastCellNum;
        public HSSFCell GetCell(int index) { ICell c = R.GetCell(index); return c == null ? null : new HSSFCell { C = c }; }
    }

    public class HSSFCell
    {
        internal ICell C;
        public int CellType => (int)C.CellType;
        public int CachedFormulaResultType => (int)C.CachedFormulaResultType;
        public ICellStyle CellStyle => C.CellStyle;
        public DateTime DateCellValue => C.DateCellValue ?? DateTime.MinValue;
        public double NumericCellValue => C.NumericCellValue;
        public string StringCellValue => C.StringCellValue;
        public void SetCellValue(string value) => C.SetCellValue(value);
        public override string ToString() => C.ToString();
    }

    public static class HSSFDateUtil
    {
        public static bool IsCellDateFormatted(HSSFCell cell) => DateUtil.IsCellDateFormatted(cell.C);
    }
}
