// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): Worksheet, its page setup, Range
// and Shapes, written through to a ClosedXML worksheet. Positions are in points as in Excel: a
// range's Left/Top come from the column widths and row heights set on the sheet, and a picture
// placed at a Left/Top lands on the cell found there.
using System;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet : ComStandIn
    {
        static Worksheet() { ComObject.Register(); }

        internal readonly IXLWorksheet Xl;
        internal Worksheet(IXLWorksheet xl) { Xl = xl; }

        public string Name { get { return Xl.Name; } set { Xl.Name = value; } }
        // PageSetup の型名は All_ENums.cs のインターフェースが持つので別名
        public WorksheetPageSetup PageSetup { get { return new WorksheetPageSetup(Xl.PageSetup); } }
        public Range Cells { get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }
        public Shapes Shapes { get { return new Shapes(this); } }

        /// <summary>
        /// The replace argument is ignored here, whereas in Excel passing false adds this sheet to
        /// the current selection.
        /// </summary>
        public void Select(object replace) { Xl.SetTabActive(); }

        // 列幅（文字数）を points に：既定フォントの数字幅 7px と余白 5px で画素に丸める
        internal double ColumnPoints(int col)
        {
            return Math.Round(Xl.Column(col).Width * 7 + 5) * 0.75;
        }
    }

    public class WorksheetPageSetup
    {
        readonly IXLPageSetup ps;
        internal WorksheetPageSetup(IXLPageSetup ps) { this.ps = ps; }

        public XlPageOrientation Orientation
        {
            set { ps.PageOrientation = value == XlPageOrientation.xlLandscape ? XLPageOrientation.Landscape : XLPageOrientation.Portrait; }
        }
        public XlPaperSize PaperSize { set { ps.PaperSize = (XLPaperSize)(int)value; } }
        /// <summary>
        /// Convert.ToInt32(false) gives a scale of 0 here, whereas in Excel setting Zoom to false
        /// turns zoom off so the FitToPages settings apply.
        /// </summary>
        public object Zoom { set { ps.Scale = Convert.ToInt32(value); } }
        // 余白は points、ClosedXML はインチ
        public double LeftMargin { set { ps.Margins.Left = value / 72; } }
        public double RightMargin { set { ps.Margins.Right = value / 72; } }
        public double TopMargin { set { ps.Margins.Top = value / 72; } }
        public double BottomMargin { set { ps.Margins.Bottom = value / 72; } }
        public double HeaderMargin { set { ps.Margins.Header = value / 72; } }
        public double FooterMargin { set { ps.Margins.Footer = value / 72; } }
    }

    public class Range : ComStandIn
    {
        static Range() { ComObject.Register(); }

        readonly Worksheet sheet;
        readonly int row, col, lastRow, lastCol;

        internal Range(Worksheet sheet, int row, int col, int lastRow, int lastCol)
        {
            this.sheet = sheet; this.row = row; this.col = col; this.lastRow = lastRow; this.lastCol = lastCol;
        }

        IXLRange Xl { get { return sheet.Xl.Range(row, col, lastRow, lastCol); } }
        bool AllRows { get { return row == 1 && lastRow == XLHelper.MaxRowNumber; } }
        bool AllColumns { get { return col == 1 && lastCol == XLHelper.MaxColumnNumber; } }

        // 範囲の左上から数える（1 始まり）
        public Range this[int rowIndex, int columnIndex]
        {
            get
            {
                int r = row + rowIndex - 1, c = col + columnIndex - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        /// <summary>
        /// Write-only in this stub, whereas Excel's Value2 can also be read.
        /// </summary>
        public object Value2 { set { Xl.Value = XLCellValue.FromObject(value); } }

        public object ColumnWidth
        {
            set
            {
                if (AllColumns) sheet.Xl.ColumnWidth = Convert.ToDouble(value);
                else sheet.Xl.Columns(col, lastCol).Width = Convert.ToDouble(value);
            }
        }

        public object RowHeight
        {
            set
            {
                if (AllRows) sheet.Xl.RowHeight = Convert.ToDouble(value);
                else sheet.Xl.Rows(row, lastRow).Height = Convert.ToDouble(value);
            }
        }

        public double Left
        {
            get
            {
                double x = 0;
                for (int c = 1; c < col; c++) x += sheet.ColumnPoints(c);
                return x;
            }
        }

        public double Top
        {
            get
            {
                double y = 0;
                for (int r = 1; r < row; r++) y += sheet.Xl.Row(r).Height;
                return y;
            }
        }

        // "A1" はこの範囲の左上のセル
        public Range get_Range(object cell1, object cell2)
        {
            var a = sheet.Xl.Cell(cell1.ToString()).Address;
            var b = sheet.Xl.Cell(cell2.ToString()).Address;
            return new Range(sheet, row + a.RowNumber - 1, col + a.ColumnNumber - 1,
                             row + b.RowNumber - 1, col + b.ColumnNumber - 1);
        }

        public void BorderAround(object lineStyle, XlBorderWeight weight, XlColorIndex colorIndex, object color)
        {
            // Only the weight is used here. lineStyle, colorIndex and color are ignored, whereas
            // Excel applies them.
            XLBorderStyleValues style;
            switch (weight)
            {
                case XlBorderWeight.xlHairline: style = XLBorderStyleValues.Hair; break;
                case XlBorderWeight.xlMedium: style = XLBorderStyleValues.Medium; break;
                case XlBorderWeight.xlThick: style = XLBorderStyleValues.Thick; break;
                default: style = XLBorderStyleValues.Thin; break;
            }
            Xl.Style.Border.OutsideBorder = style;
        }

        public void Select() { Xl.Select(); }
    }

    public class Shapes : ComStandIn
    {
        static Shapes() { ComObject.Register(); }
        readonly Worksheet sheet;
        internal Shapes(Worksheet sheet) { this.sheet = sheet; }

        // 画像はファイルから読み込んでブックに埋め込む（リンクはしない）。位置と大きさは points
        public void AddPicture(string filename, object linkToFile, object saveWithDocument,
            float left, float top, float width, float height)
        {
            int c = 1, r = 1;
            double x = left, y = top;
            while (x >= sheet.ColumnPoints(c)) { x -= sheet.ColumnPoints(c); c++; }
            while (y >= sheet.Xl.Row(r).Height) { y -= sheet.Xl.Row(r).Height; r++; }
            var pic = sheet.Xl.AddPicture(new MemoryStream(File.ReadAllBytes(filename)));
            pic.MoveTo(sheet.Xl.Cell(r, c), Px(x), Px(y));
            pic.WithSize(Px(width), Px(height));
        }

        static int Px(double points) { return (int)Math.Round(points * 96 / 72); }
    }
}
