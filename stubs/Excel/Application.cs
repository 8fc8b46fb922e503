// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): Application, Workbooks, Workbook,
// Sheets and the enums the program names. No Excel runs: a workbook is kept in memory by ClosedXML
// and SaveAs writes it as a real .xlsx file.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }
    public enum XlPaperSize { xlPaperA4 = 9 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        /// <summary>
        /// Visible and DisplayAlerts are only stored here, whereas in Excel setting Visible to true
        /// shows the application window.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public double CentimetersToPoints(double cm) { return cm / 2.54 * 72.0; }

        // 開いているブックを保存せずに閉じる
        public void Quit() { Workbooks.Close(); }
    }

    public class Workbooks
    {
        readonly List<Workbook> open = new List<Workbook>();

        public Workbook Add()
        {
            var book = new Workbook(this);
            open.Add(book);
            return book;
        }

        public void Close()
        {
            foreach (var book in open.ToArray()) book.Close(false, null, null);
        }

        internal void Closed(Workbook book) { open.Remove(book); }
    }

    public class Workbook
    {
        readonly Workbooks owner;
        internal XLWorkbook Xl = new XLWorkbook();

        internal Workbook(Workbooks owner)
        {
            this.owner = owner;
            Xl.AddWorksheet("Sheet1");
        }

        public Sheets Sheets { get { return new Sheets(this); } }

        // 形式はファイル名に関わらず .xlsx。既存のファイルは聞かずに上書きする（呼び出し側は DisplayAlerts = false）
        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode,
            object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            // fileFormat, password and accessMode are ignored here, whereas Excel applies a given
            // password and format.
            using (var fs = new FileStream(filename.ToString(), FileMode.Create, FileAccess.Write))
            {
                Xl.SaveAs(fs);
            }
        }

        // 変更は保存しない（呼び出し側は false を渡す）
        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            if (Xl == null) return;
            Xl.Dispose();
            Xl = null;
            owner.Closed(this);
        }
    }

    public class Sheets : ComStandIn
    {
        static Sheets() { ComObject.Register(); }

        readonly Workbook book;
        internal Sheets(Workbook book) { this.book = book; }

        // 1 から数える
        public Worksheet this[int index] { get { return new Worksheet(book.Xl.Worksheet(index)); } }
    }
}
