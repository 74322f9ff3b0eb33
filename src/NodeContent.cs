/*
 * Pairs a table-of-contents text line with its printed paper page number.
 */
namespace DjvuBookmarker
{
    public struct NodeContent
    {
        public string TocLine;
        public int PaperPage;

        public NodeContent(string tocLine, int paperPage)
        {
            TocLine = tocLine;
            PaperPage = paperPage;
        }
    }
}
