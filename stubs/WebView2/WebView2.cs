// Stand-in for the WebView2 control (Microsoft.Web.WebView2.WinForms): the package needs a browser
// runtime that these machines lack. It shows the address it is sent to as text and raises the
// page events for it; it loads and runs nothing.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Uri source;

        public WebView2()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = System.Drawing.Color.White;
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                Invalidate();
                // Like a real navigation, the events come after the caller has gone on.
                CoreWebView2 core = CoreWebView2;
                if (core == null)
                {
                    return;
                }
                SynchronizationContext context = SynchronizationContext.Current;
                if (context != null)
                {
                    context.Post(_ => core.OnNavigated(), null);
                }
                else
                {
                    core.OnNavigated();
                }
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
            }
            return Task.CompletedTask;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && CoreWebView2 != null)
            {
                CoreWebView2.OnContextMenu();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (source != null)
            {
                TextRenderer.DrawText(e.Graphics, source.ToString(), Font, ClientRectangle, ForeColor);
            }
        }
    }
}
