/*
 * Draws a PDF report with PdfSharpCore into the one document held in _document. Initialize must
 * come first, because it replaces that document and clears colours set earlier. Pages are reached
 * by 1-based number through Page, which appends blank A4 pages up to the number asked, so field
 * text, images and tables can land past the template's last page. AddText writes only on the
 * current last page. Headers and footers reach only the pages present when they are called, so
 * they belong after all content, with SavePDF last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;

namespace LorraVex.HOBO.Export.PDF
{
    /// <summary>
    /// IPdfGenerationService over PdfSharpCore. The report starts from the template's pages when
    /// a template is given, else from one blank A4 page; the report's fields are written as
    /// "name: value" lines at the top of their page, tables flow onto new pages as needed, and
    /// headers and footers go on every page.
    /// </summary>
    public class PdfGenerationService : IPdfGenerationService
    {
        /// <summary>
        /// A4 in PDF points (1/72 inch), rounded to whole points; used for every added blank page
        /// and when no template is given.
        /// </summary>
        private const double A4Width = 595;
        private const double A4Height = 842;
        /// <summary>
        /// Every string in the report uses this one family, regular or bold.
        /// </summary>
        private const string FontFamily = "DejaVu Sans";

        /// <summary>
        /// Null until Initialize runs; every method but GetTemplatePageDimensions and
        /// SetColorToStrings reads it.
        /// </summary>
        private PdfDocument _document;
        /// <summary>
        /// Colours by field name as passed to ReplaceTemplateStrings; a name with no entry is drawn
        /// black.
        /// </summary>
        private readonly Dictionary<string, TextColor> _colors = new Dictionary<string, TextColor>();

        public void Initialize(byte[] template, string templateName)
        {
            // Clearing stops colours from a previous report carrying over into this one.
            _colors.Clear();
            _document = new PdfDocument();
            _document.Info.Title = templateName;
            if (template != null)
            {
                using (var stream = new MemoryStream(template))
                {
                    // PdfSharp lets pages be added to another document only from a document opened
                    // in Import mode; each page is imported into _document.
                    var source = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
                    foreach (PdfPage page in source.Pages)
                        _document.AddPage(page);
                }
            }
            // With no template, or one with zero pages, a blank A4 page is added so later calls
            // always have a page to draw on.
            if (_document.PageCount == 0)
                AddPage();
        }

        /// <summary>
        /// (height, width) of the template's first page, or of an A4 page: the report reads the
        /// width from Item2.
        /// </summary>
        public Tuple<double, double> GetTemplatePageDimensions(byte[] template)
        {
            if (template == null)
                return Tuple.Create(A4Height, A4Width);
            using (var stream = new MemoryStream(template))
            {
                // Needs no Initialize and reads only the first page, so a template whose later
                // pages differ in size is measured by page one.
                var page = PdfReader.Open(stream, PdfDocumentOpenMode.Import).Pages[0];
                return Tuple.Create(page.Height.Point, page.Width.Point);
            }
        }

        public void SetColorToStrings(List<string> keys, TextColor color)
        {
            // A later call for the same key overwrites the earlier colour.
            foreach (var key in keys)
                _colors[key] = color;
        }

        public void ReplaceTemplateStrings(Dictionary<string, string> values, int pageNumber, byte[] template)
        {
            // Draws over whatever the page already holds. Each field is one "name: value" line,
            // stacked CellHeight apart from PageTopMargin down; the third field sits at
            // PageTopMargin + 2 × CellHeight.
            using (var gfx = XGraphics.FromPdfPage(Page(pageNumber)))
            {
                var font = Font(PDFTable.FontSize, false);
                double y = PDFTable.PageTopMargin;
                foreach (var value in values)
                {
                    // PageTopMargin serves as the left margin as well.
                    gfx.DrawString($"{value.Key}: {value.Value}", font, Brush(value.Key), new XPoint(PDFTable.PageTopMargin, y));
                    y += PDFTable.CellHeight;
                }
            }
        }

        /// <summary>
        /// The report hands the chart's long side first: the image is drawn height points across
        /// and width points down.
        /// </summary>
        public void AddImage(int pageNumber, byte[] image, double x, double y, int height, int width)
        {
            using (var gfx = XGraphics.FromPdfPage(Page(pageNumber)))
            using (var picture = XImage.FromStream(() => new MemoryStream(image)))
            {
                // The picture is stretched to fill that box, without keeping its own aspect ratio.
                gfx.DrawImage(picture, x, y, height, width);
            }
        }

        public void AddText(string text, double x, double y)
        {
            // Adding FontSize turns y into the top of the text, because DrawString at a point
            // places the baseline there.
            using (var gfx = XGraphics.FromPdfPage(_document.Pages[_document.PageCount - 1]))
            {
                gfx.DrawString(text ?? string.Empty, Font(PDFTable.FontSize, false), XBrushes.Black, new XPoint(x, y + PDFTable.FontSize));
            }
        }

        /// <summary>
        /// Draws the table's rows from its origin on the given page, continuing on the next pages
        /// when a page is full, and returns the y position under the last row.
        /// </summary>
        public double AddTable(PDFTable table, int pageNumber, PdfFileGenerator.PageWritingProgressCallback progressCallback = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Records are grouped by Row and sorted, so missing row numbers leave no gap, and rows
            // 2, 5 and 9 are drawn one under the other.
            var rows = table.TableData.GroupBy(r => r.Row).OrderBy(g => g.Key).ToList();
            var columnLefts = new Dictionary<int, double>();
            double left = table.OriginX;
            // Column left edges accumulate in key order: origin 40 with widths {0: 100, 1: 50}
            // gives lefts 40 and 140.
            foreach (var column in table._cellWidths.OrderBy(c => c.Key))
            {
                columnLefts[column.Key] = left;
                left += column.Value;
            }

            int page = pageNumber;
            double y = table.OriginY;
            XGraphics gfx = XGraphics.FromPdfPage(Page(page));
            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Checked before every row, the first included, so a table whose OriginY is
                    // too low starts on the next page. After a break, progress reports the share
                    // of rows already drawn: a break before row 30 of 120 reports 25.
                    if (y + table.GetCellHeight() > gfx.PageSize.Height - PDFTable.PageBottomMargin)
                    {
                        gfx.Dispose();
                        page++;
                        gfx = XGraphics.FromPdfPage(Page(page));
                        y = PDFTable.PageTopMargin;
                        progressCallback?.Invoke(page, 100f * i / rows.Count);
                    }
                    foreach (var record in rows[i])
                    {
                        // Records in a column with no width entry are not drawn.
                        if (!columnLefts.TryGetValue(record.Column, out var x)) continue;
                        double width = table._cellWidths[record.Column];
                        var cell = record.CellValue;
                        var rect = new XRect(x, y, width, table.GetCellHeight());
                        gfx.DrawRectangle(XPens.Gray, rect);
                        var format = new XStringFormat
                        {
                            LineAlignment = XLineAlignment.Center,
                            Alignment = cell.Alignment == PDFCellAlignment.RIGHT ? XStringAlignment.Far
                                : cell.Alignment == PDFCellAlignment.CENTER ? XStringAlignment.Center : XStringAlignment.Near
                        };
                        // Text is inset by TextOffset on each side; the width is clamped at 0 for
                        // columns narrower than twice that.
                        var textRect = new XRect(x + PDFTable.TextOffset, y, Math.Max(0, width - 2 * PDFTable.TextOffset), table.GetCellHeight());
                        gfx.DrawString(cell.Value ?? string.Empty, Font(PDFTable.FontSize, cell.IsBold()), cell.UsesRedColor() ? XBrushes.Red : XBrushes.Black, textRect, format);
                    }
                    y += table.GetCellHeight();
                }
                // LastRowNum is the Row key of the last drawn group, not a count, and is 0 when
                // the table has no rows.
                table.LastRowNum = rows.Count == 0 ? 0 : rows[rows.Count - 1].Key;
            }
            finally
            {
                // Disposes the graphics of the last page used, even when cancellation throws; each
                // earlier page's graphics were disposed at its page break.
                gfx.Dispose();
            }
            // The final callback carries the last page reached, which the caller needs alongside
            // the returned y.
            progressCallback?.Invoke(page, 100f);
            return y;
        }

        public void AddHeader(string text) => DrawOnEveryPage(text, top: true);

        public void AddFooter(string text) => DrawOnEveryPage(text, top: false);

        /// <summary>
        /// Returns the document's bytes, and also writes them to rootPath/fileName when a folder is
        /// given.
        /// </summary>
        public byte[] SavePDF(string fileName, string rootPath, CancellationToken cancellationToken)
        {
            // Cancellation is checked only once, before serialising.
            cancellationToken.ThrowIfCancellationRequested();
            byte[] bytes;
            using (var stream = new MemoryStream())
            {
                // The false argument leaves the stream open, so ToArray can still read it.
                _document.Save(stream, false);
                bytes = stream.ToArray();
            }
            // The file is written only when both folder and name are non-empty; the folder is
            // created if missing and an existing file is overwritten.
            if (!string.IsNullOrEmpty(rootPath) && !string.IsNullOrEmpty(fileName))
            {
                Directory.CreateDirectory(rootPath);
                File.WriteAllBytes(Path.Combine(rootPath, fileName), bytes);
            }
            return bytes;
        }

        private void DrawOnEveryPage(string text, bool top)
        {
            foreach (PdfPage page in _document.Pages)
            {
                using (var gfx = XGraphics.FromPdfPage(page))
                {
                    // Header text is centred on half the top margin and footer text on half the
                    // bottom margin above the page edge; on an 842-point page the footer's centre
                    // is 842 − PageBottomMargin / 2.
                    double y = top ? PDFTable.PageTopMargin / 2 : page.Height.Point - PDFTable.PageBottomMargin / 2;
                    gfx.DrawString(text ?? string.Empty, Font(PDFTable.FontSize, false), XBrushes.Black,
                        new XRect(0, y - PDFTable.FontSize, page.Width.Point, PDFTable.FontSize * 2), XStringFormats.Center);
                }
            }
        }

        /// <summary>
        /// The page of the given 1-based number, adding blank pages up to it.
        /// </summary>
        private PdfPage Page(int pageNumber)
        {
            // Asking for page 3 of a one-page document adds two blank pages; a number of 0 or less
            // returns the first page.
            while (_document.PageCount < pageNumber)
                AddPage();
            return _document.Pages[Math.Max(pageNumber, 1) - 1];
        }

        private void AddPage()
        {
            var page = _document.AddPage();
            page.Width = XUnit.FromPoint(A4Width);
            page.Height = XUnit.FromPoint(A4Height);
        }

        private XBrush Brush(string key)
        {
            if (!_colors.TryGetValue(key, out var color)) return XBrushes.Black;
            // A key with no colour entry, or set to Black, draws black.
            return color == TextColor.Red ? XBrushes.Red : color == TextColor.Green ? XBrushes.Green : XBrushes.Black;
        }

        /// <summary>
        /// Makes a new XFont on every call.
        /// </summary>
        private static XFont Font(double size, bool bold) => new XFont(FontFamily, size, bold ? XFontStyle.Bold : XFontStyle.Regular);
    }
}
