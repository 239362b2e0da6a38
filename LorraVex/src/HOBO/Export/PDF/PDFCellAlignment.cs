/*
 * Cell text placement: AddTable draws RIGHT flush right, CENTER centred, anything else left.
 */
namespace LorraVex.HOBO.Export.PDF
{
    public enum PDFCellAlignment
    {
        LEFT,
        CENTER,
        RIGHT
    }
}
