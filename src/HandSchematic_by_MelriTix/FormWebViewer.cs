using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// A window holding one web view that fills it.
    /// </summary>
    public class FormWebViewer : Form
    {
        private readonly WebView2 webView;

        public FormWebViewer()
        {
            webView = new WebView2
            {
                Dock = DockStyle.Fill
            };
            Controls.Add(webView);
            ClientSize = new Size(1000, 700);
        }
    }
}
