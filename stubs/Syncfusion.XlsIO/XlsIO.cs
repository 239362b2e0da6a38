// Stand-in for Syncfusion.XlsIO (not served): the workbook members that LorraVex's XLSX export
// calls, each handing its work to ClosedXML, so that SaveAs writes a real .xlsx file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Syncfusion.Drawing
{
    /// <summary>An RGB colour.</summary>
    public struct Color
    {
        public byte R, G, B;
        public Color(byte r, byte g, byte b) { R = r; G = g; B = b; }
        public static Color Red => new Color(255, 0, 0);
        public static Color Black => new Color(0, 0, 0);
    }
}

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion { Excel97to2003, Excel2007, Excel2010, Excel2013, Excel2016, Xlsx }

    public enum ExcelHAlign { HAlignGeneral, HAlignLeft, HAlignCenter, HAlignRight }

    public enum ExcelHyperLinkType { None, Url, File, Unc, Workbook }

    /// <summary>Owns the application object; disposing it drops the open workbooks.</summary>
    public class ExcelEngine : IDisposable
    {
        private Application _application = new Application();
        public IApplication Excel => _application;
        public void Dispose() => _application?.Dispose();
    }

    public interface IApplication
    {
        ExcelVersion DefaultVersion { get; set; }
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Create(int numberOfSheets);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        IStyles Styles { get; }
        void SaveAs(Stream stream);
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
        int Count { get; }
    }

    public interface IStyles
    {
        IStyle Add(string name);
    }

    public interface IWorksheet
    {
        string Name { get; set; }
        IRange this[string address] { get; }
        IRange this[int row, int column] { get; }
        IRanges Range { get; }
        IRange UsedRange { get; }
        IMigrantRange MigrantRange { get; }
        IPictures Pictures { get; }
        IHyperLinks HyperLinks { get; }
        int ImportArray<T>(T[] array, int firstRow, int firstColumn, bool isVertical);
        void SetDefaultColumnStyle(int column, IStyle style);
    }

    /// <summary>Cells by address, as in Worksheet.Range["A1"] or ["A1:C1"].</summary>
    public interface IRanges
    {
        IRange this[string address] { get; }
    }

    public interface IRange
    {
        string Text { get; set; }
        DateTime DateTime { get; set; }
        double Number { get; set; }
        string NumberFormat { get; set; }
        ExcelHAlign HorizontalAlignment { get; set; }
        IStyle CellStyle { get; set; }
        void AutofitColumns();
        void Merge();
    }

    /// <summary>One cell that is moved around to write many values quickly.</summary>
    public interface IMigrantRange
    {
        void ResetRowColumn(int row, int column);
        double Number { get; set; }
        string NumberFormat { get; set; }
        string Text { get; set; }
    }

    public interface IStyle
    {
        string NumberFormat { get; set; }
        IFont Font { get; }
    }

    public interface IFont
    {
        bool Bold { get; set; }
        Syncfusion.Drawing.Color RGBColor { get; set; }
    }

    public interface IPictures
    {
        IPictureShape AddPicture(int topRow, int leftColumn, int bottomRow, int rightColumn, Stream stream);
    }

    public interface IPictureShape
    {
        string Name { get; }
    }

    public interface IHyperLinks
    {
        IHyperLink Add(IPictureShape picture);
    }

    public interface IHyperLink
    {
        ExcelHyperLinkType Type { get; set; }
        string Address { get; set; }
        string ScreenTip { get; set; }
    }

    internal class Application : IApplication, IWorkbooks, IDisposable
    {
        private readonly List<Workbook> _workbooks = new List<Workbook>();
        /// <summary>
        /// Kept but never read: SaveAs always writes an .xlsx file through ClosedXML, where
        /// Syncfusion saves in the format this version names, such as .xls for Excel97to2003.
        /// </summary>
        public ExcelVersion DefaultVersion { get; set; } = ExcelVersion.Excel2013;
        public IWorkbooks Workbooks => this;

        public IWorkbook Create(int numberOfSheets)
        {
            var workbook = new Workbook(numberOfSheets);
            _workbooks.Add(workbook);
            return workbook;
        }

        public void Dispose()
        {
            _workbooks.ForEach(w => w.Book.Dispose());
            _workbooks.Clear();
        }
    }

    internal class Workbook : IWorkbook, IWorksheets, IStyles
    {
        internal readonly XLWorkbook Book = new XLWorkbook();
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public Workbook(int numberOfSheets)
        {
            for (int i = 1; i <= Math.Max(1, numberOfSheets); i++)
                _sheets.Add(new Worksheet(Book.Worksheets.Add("Sheet" + i)));
        }

        public IWorksheets Worksheets => this;
        public IStyles Styles => this;
        public IWorksheet this[int index] => _sheets[index];
        public int Count => _sheets.Count;
        /// <summary>
        /// The name is dropped and nothing is added to the workbook, so the style lives only as
        /// values copied onto cells later; in Syncfusion the named style joins the workbook's
        /// styles.
        /// </summary>
        public IStyle Add(string name) => new NamedStyle();
        public void SaveAs(Stream stream) => Book.SaveAs(stream);
    }

    internal class Worksheet : IWorksheet, IRanges, IPictures, IHyperLinks
    {
        internal readonly IXLWorksheet Sheet;
        private readonly Migrant _migrant;

        public Worksheet(IXLWorksheet sheet)
        {
            Sheet = sheet;
            _migrant = new Migrant(sheet);
        }

        public string Name { get => Sheet.Name; set => Sheet.Name = value; }
        public IRange this[string address] => new Range(Sheet.Range(address));
        public IRange this[int row, int column] => new Range(Sheet.Range(row, column, row, column));
        public IRanges Range => this;
        public IRange UsedRange => new Range(Sheet.RangeUsed() ?? Sheet.Range(1, 1, 1, 1));
        public IMigrantRange MigrantRange => _migrant;
        public IPictures Pictures => this;
        public IHyperLinks HyperLinks => this;

        public int ImportArray<T>(T[] array, int firstRow, int firstColumn, bool isVertical)
        {
            for (int i = 0; i < array.Length; i++)
            {
                var cell = isVertical ? Sheet.Cell(firstRow + i, firstColumn) : Sheet.Cell(firstRow, firstColumn + i);
                cell.Value = XLCellValue.FromObject(array[i]);
            }
            return array.Length;
        }

        public void SetDefaultColumnStyle(int column, IStyle style) => ((NamedStyle)style).ApplyTo(Sheet.Column(column).Style);

        public IPictureShape AddPicture(int topRow, int leftColumn, int bottomRow, int rightColumn, Stream stream)
        {
            var picture = Sheet.AddPicture(stream);
            picture.MoveTo(Sheet.Cell(topRow, leftColumn), Sheet.Cell(bottomRow + 1, rightColumn + 1));
            return new Picture(picture.Name, Sheet.Cell(topRow, leftColumn));
        }

        /// <summary>
        /// Syncfusion attaches the link to the picture shape itself, so clicking the image follows
        /// it; here only the anchor cell under the picture carries the link.
        /// </summary>
        public IHyperLink Add(IPictureShape picture) => new HyperLink(((Picture)picture).Anchor);
    }

    internal class Range : IRange
    {
        private readonly IXLRange _range;
        public Range(IXLRange range) { _range = range; }

        private IXLCell First => _range.FirstCell();

        public string Text
        {
            get => First.GetFormattedString();
            set => _range.Value = value;
        }

        public DateTime DateTime
        {
            get => First.GetDateTime();
            set => _range.Value = value;
        }

        public double Number
        {
            get => First.GetDouble();
            set => _range.Value = value;
        }

        public string NumberFormat
        {
            get => _range.Style.NumberFormat.Format;
            set => _range.Style.NumberFormat.Format = value;
        }

        public ExcelHAlign HorizontalAlignment
        {
            get => _range.Style.Alignment.Horizontal == XLAlignmentHorizontalValues.Right ? ExcelHAlign.HAlignRight
                : _range.Style.Alignment.Horizontal == XLAlignmentHorizontalValues.Center ? ExcelHAlign.HAlignCenter
                : _range.Style.Alignment.Horizontal == XLAlignmentHorizontalValues.Left ? ExcelHAlign.HAlignLeft
                : ExcelHAlign.HAlignGeneral;
            set => _range.Style.Alignment.Horizontal = value == ExcelHAlign.HAlignRight ? XLAlignmentHorizontalValues.Right
                : value == ExcelHAlign.HAlignCenter ? XLAlignmentHorizontalValues.Center
                : value == ExcelHAlign.HAlignLeft ? XLAlignmentHorizontalValues.Left
                : XLAlignmentHorizontalValues.General;
        }

        /// <summary>Reading gives the cells' own style; assigning a workbook style copies it onto them.</summary>
        public IStyle CellStyle
        {
            get => new LiveStyle(_range.Style);
            set => ((NamedStyle)value).ApplyTo(_range.Style);
        }

        public void AutofitColumns() => _range.Worksheet.Columns(_range.RangeAddress.FirstAddress.ColumnNumber, _range.RangeAddress.LastAddress.ColumnNumber).AdjustToContents();

        public void Merge() => _range.Merge();
    }

    internal class Migrant : IMigrantRange
    {
        private readonly IXLWorksheet _sheet;
        private IXLCell _cell;
        public Migrant(IXLWorksheet sheet) { _sheet = sheet; _cell = sheet.Cell(1, 1); }

        public void ResetRowColumn(int row, int column) => _cell = _sheet.Cell(row, column);
        public double Number { get => _cell.GetDouble(); set => _cell.Value = value; }
        public string NumberFormat { get => _cell.Style.NumberFormat.Format; set => _cell.Style.NumberFormat.Format = value; }
        public string Text { get => _cell.GetFormattedString(); set => _cell.Value = value; }
    }

    /// <summary>A style made by Workbook.Styles.Add: its values are copied onto the cells it is given to.</summary>
    internal class NamedStyle : IStyle, IFont
    {
        private bool _boldSet, _colorSet;
        private bool _bold;
        private Syncfusion.Drawing.Color _color;

        public string NumberFormat { get; set; }
        public IFont Font => this;
        public bool Bold { get => _bold; set { _bold = value; _boldSet = true; } }
        public Syncfusion.Drawing.Color RGBColor { get => _color; set { _color = value; _colorSet = true; } }

        internal void ApplyTo(IXLStyle style)
        {
            if (NumberFormat != null) style.NumberFormat.Format = NumberFormat;
            if (_boldSet) style.Font.Bold = _bold;
            if (_colorSet) style.Font.FontColor = XLColor.FromArgb(_color.R, _color.G, _color.B);
        }
    }

    /// <summary>The style of cells themselves: changes show in the cells at once.</summary>
    internal class LiveStyle : IStyle, IFont
    {
        private readonly IXLStyle _style;
        public LiveStyle(IXLStyle style) { _style = style; }

        public string NumberFormat { get => _style.NumberFormat.Format; set => _style.NumberFormat.Format = value; }
        public IFont Font => this;
        public bool Bold { get => _style.Font.Bold; set => _style.Font.Bold = value; }
        public Syncfusion.Drawing.Color RGBColor
        {
            get { var c = _style.Font.FontColor.Color; return new Syncfusion.Drawing.Color(c.R, c.G, c.B); }
            set => _style.Font.FontColor = XLColor.FromArgb(value.R, value.G, value.B);
        }
    }

    internal class Picture : IPictureShape
    {
        public Picture(string name, IXLCell anchor) { Name = name; Anchor = anchor; }
        public string Name { get; }
        internal IXLCell Anchor { get; }
    }

    /// <summary>A link set on the cell under the picture's top left corner.</summary>
    internal class HyperLink : IHyperLink
    {
        private readonly IXLCell _cell;
        private string _address;
        public HyperLink(IXLCell cell) { _cell = cell; }

        /// <summary>
        /// Only stored: ClosedXML works out the link kind from Address itself, while Syncfusion
        /// uses Type to decide how Address is read.
        /// </summary>
        public ExcelHyperLinkType Type { get; set; }

        public string Address
        {
            get => _address;
            set { _address = value; _cell.SetHyperlink(new XLHyperlink(value)); }
        }

        public string ScreenTip
        {
            get => _cell.GetHyperlink()?.Tooltip;
            // A tip set before Address finds no link on the cell and is dropped, so Address must
            // be set first; Syncfusion keeps the tip whatever the order.
            set { if (_cell.HasHyperlink) _cell.GetHyperlink().Tooltip = value; }
        }
    }
}
