// Stand-in for PdfiumViewer (PdfRenderer, PdfDocument, PdfViewer, PdfViewerZoomMode), a PDF renderer
// that is not usable here. The renderer keeps the loaded document and the zoom values and shows
// the document's size; it renders no page and holds no text.
using System.IO;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public enum PdfViewerZoomMode
    {
        FitBest
    }

    public class PdfDocument
    {
        private Stream stream;

        public static PdfDocument Load(Stream stream)
        {
            return new PdfDocument { stream = stream };
        }

        internal long Length => stream.Length;

        // No page text is held, so there is nothing to search.
        public void Search(string text, bool matchCase, bool wholeWord)
        {
        }
    }

    public class PdfViewer : UserControl
    {
    }

    public class PdfRenderer : Control
    {
        public PdfRenderer()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = System.Drawing.Color.White;
        }

        public PdfDocument Document { get; private set; }

        public PdfViewerZoomMode ZoomMode { get; set; }

        public double ZoomFactor { get; set; } = 1;

        public double ZoomMin { get; set; } = 0.1;

        public double ZoomMax { get; set; } = 5;

        public void Load(PdfDocument document)
        {
            Document = document;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Document != null)
            {
                TextRenderer.DrawText(e.Graphics, "PDF, " + Document.Length + " bytes", Font, ClientRectangle, ForeColor);
            }
        }
    }
}
