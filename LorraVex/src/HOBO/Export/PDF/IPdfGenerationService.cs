using System;
using System.Collections.Generic;
using System.Threading;

namespace LorraVex.HOBO.Export.PDF
{
    public enum TextColor
    {
        Black,
        Green,
        Red
    }

    /// <summary>
    /// Builds a PDF report page by page: the template's fields, images, text and tables, then
    /// headers and footers, and saves it.
    /// </summary>
    public interface IPdfGenerationService
    {
        void Initialize(byte[] template, string templateName);
        Tuple<double, double> GetTemplatePageDimensions(byte[] template);
        void ReplaceTemplateStrings(Dictionary<string, string> values, int pageNumber, byte[] template);
        void SetColorToStrings(List<string> keys, TextColor color);
        void AddImage(int pageNumber, byte[] image, double x, double y, int height, int width);
        void AddText(string text, double x, double y);
        double AddTable(PDFTable table, int pageNumber, PdfFileGenerator.PageWritingProgressCallback progressCallback = null, CancellationToken cancellationToken = default(CancellationToken));
        void AddHeader(string text);
        void AddFooter(string text);
        byte[] SavePDF(string fileName, string rootPath, CancellationToken cancellationToken);
    }
}
