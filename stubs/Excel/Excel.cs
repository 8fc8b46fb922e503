// Shell of the Excel stand-in (to be replaced by the stubs issue).
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }
    public enum XlPaperSize { xlPaperA4 = 9 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public double CentimetersToPoints(double cm) { return cm * 72.0 / 2.54; }
        public void Quit() { }
    }
    public class Workbooks
    {
        public Workbook Add() { return new Workbook(); }
        public void Close() { }
    }
    public class Workbook
    {
        public Sheets Sheets { get; } = new Sheets();
        public void SaveAs(object a, object b, object c, object d, object e, object f, XlSaveAsAccessMode g, object h, object i, object j, object k, object l) { }
        public void Close(object save, object name, object route) { }
    }
    public class Sheets
    {
        public Worksheet this[int index] { get { return new Worksheet(); } }
    }
    public class Worksheet
    {
        public string Name { get; set; }
        public WorksheetPageSetup PageSetup { get; } = new WorksheetPageSetup();
        public Range Cells { get; } = new Range();
        public Shapes Shapes { get; } = new Shapes();
        public void Select(object replace) { }
    }
    public class WorksheetPageSetup
    {
        public XlPageOrientation Orientation { get; set; }
        public XlPaperSize PaperSize { get; set; }
        public object Zoom { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public double HeaderMargin { get; set; }
        public double FooterMargin { get; set; }
    }
    public class Range
    {
        public Range this[int row, int column] { get { return new Range(); } }
        public object Value2 { get; set; }
        public object ColumnWidth { get; set; }
        public object RowHeight { get; set; }
        public object Left { get { return 0.0; } }
        public object Top { get { return 0.0; } }
        public Range get_Range(object cell1, object cell2) { return new Range(); }
        public object BorderAround(object lineStyle, XlBorderWeight weight, XlColorIndex colorIndex, object color) { return null; }
        public object Select() { return null; }
    }
    public class Shapes
    {
        public object AddPicture(string filename, object linkToFile, object saveWithDocument, float left, float top, float width, float height) { return null; }
    }
}
