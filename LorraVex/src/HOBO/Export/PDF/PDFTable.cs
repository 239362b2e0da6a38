/*
 * Collects table cells for PDF export as a flat list of row/column records rather than a grid.
 * Each cell is an immutable value with its styling, wrapped in a Record as it is added one by one
 * or a column at a time. Layout constants are public statics shared by every table, while origin
 * and per-column widths belong to each instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.HOBO.Export.PDF
{
    public class PDFTable
    {
        public static double PageTopMargin = 40.0;

        public static double PageBottomMargin = 40.0;

        public static double FontSize = 9.0;

        public static double CellHeight = 12.0;

        public static double TextOffset = 2.5;

        /// <summary>
        /// Set once at type initialization, after the margins above: (40 − 40) / 12 truncates to 0,
        /// plus 1 gives 1. Later changes to the margins do not recompute it.
        /// </summary>
        public static int NumberOfRowsInPage = (int)((PageTopMargin - PageBottomMargin) / CellHeight) + 1;

        public List<Record> TableData;

        public double OriginX;
        public double OriginY;
        public Dictionary<int, double> _cellWidths;
        public int ColumnCount;
        public int LastRowNum;
        
        public PDFTable(double originX, double originY, Dictionary<int, double> cellWidths)
        {
            this.OriginX = originX;
            this.OriginY = originY;
            this._cellWidths = cellWidths;

            // The column count follows the number of width entries, so a null dictionary throws
            // here.
            ColumnCount = cellWidths.Count;

            TableData = new List<Record>();
        }

        public void AddCell(int row, int col, PDFTableCell value)
        {
            // Appends without checking for an existing cell at the same row and column, so
            // duplicates coexist in the order added.
            TableData.Add(new Record() { Row = row, Column = col, CellValue = value });
        }

        public void AddColumnCells(int col, List<PDFTableCell> cells, int startRowIdx)
        {
            // Rows are consecutive from startRowIdx: three cells with startRowIdx 3 land in rows
            // 3, 4 and 5, all in column col.
            int runningRowIdx = startRowIdx;
            int runningCellIdx = 0;

            var newRecords = cells.Select(cell => new Record()
                {
                    Row = runningRowIdx++,
                    Column = col,
                    CellValue = cells[runningCellIdx++]
                }).ToList();

            // ToList has already run the counter-advancing lambda exactly once per cell before the
            // records are appended.
            TableData.AddRange(newRecords);
        }

        public double GetCellHeight()
        {
            return CellHeight;
        }
    }

    public class PDFTableCell
    {
        private readonly string _value;
        private readonly bool _bold;
        private readonly bool _redColor;
        private readonly PDFCellAlignment _alignment;

        public PDFTableCell(string value, bool bold = false, bool redColor = false, PDFCellAlignment alignment = PDFCellAlignment.LEFT)
        {
            this._value = value;
            this._bold = bold;
            this._redColor = redColor;
            this._alignment = alignment;
        }

        public bool IsBold()
        {
            return _bold;
        }

        public bool UsesRedColor()
        {
            return _redColor;
        }

        public PDFCellAlignment Alignment
        {
            get => _alignment;
        }

        public string Value
        {
            get => _value;
        }
    }

    public class Record
    {
        public int Row { get; set; }

        public int Column { get; set; }

        public PDFTableCell CellValue { get; set; }
    }
}
