// Stand-in for the SumatraPDF viewer control, a PDF renderer that is not served here. It keeps the
// loaded file and the zoom and shows the file's name; it renders no page and holds no text.
using System.IO;
using System.Windows.Forms;

namespace SumatraPDF
{
    public class SumatraPDFControl : Control
    {
        private string path;

        public SumatraPDFControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = System.Drawing.Color.White;
        }

        public bool KeyAccelerators { get; set; } = true;

        public float Zoom { get; set; } = 100;

        public void LoadFile(string path, int page, bool option)
        {
            this.path = path;
            Invalidate();
        }

        // No page is rendered, so there is never a selection to copy.
        public void CopySelection()
        {
        }

        // No page text is held, so there is nothing to search.
        public void TextSearch(string text, bool matchCase)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (path != null)
            {
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(path), Font, ClientRectangle, ForeColor);
            }
        }
    }
}
