// Stand-in for Gios PDF .NET (Gios.Pdf.dll): the pages only name its namespace.
namespace Gios.Pdf
{
    public class PdfDocument
    {
    }
}
