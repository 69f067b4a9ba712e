// Stand-in for the browser core of WebView2 (Microsoft.Web.WebView2.Core): the package needs a
// browser runtime that these machines lack. It keeps its settings and the scripts it is given,
// runs no script, and raises its events when its WebView2 is sent to an address or right-clicked.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly List<string> documentScripts = new List<string>();
        private readonly List<string> executedScripts = new List<string>();

        internal CoreWebView2()
        {
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public event EventHandler<CoreWebView2ContextMenuRequestedEventArgs> ContextMenuRequested;
        public event EventHandler<CoreWebView2DOMContentLoadedEventArgs> DOMContentLoaded;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        // The answer is the script's id.
        public Task<string> AddScriptToExecuteOnDocumentCreatedAsync(string javaScript)
        {
            documentScripts.Add(javaScript);
            return Task.FromResult(documentScripts.Count.ToString());
        }

        // The script is not run, so there is no result.
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            executedScripts.Add(javaScript);
            return Task.FromResult<string>(null);
        }

        internal void OnNavigated()
        {
            DOMContentLoaded?.Invoke(this, new CoreWebView2DOMContentLoadedEventArgs());
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }

        // There is no default menu to show, and none is asked for once they are turned off.
        internal void OnContextMenu()
        {
            if (Settings.AreDefaultContextMenusEnabled)
            {
                ContextMenuRequested?.Invoke(this, new CoreWebView2ContextMenuRequestedEventArgs());
            }
        }
    }

    public class CoreWebView2Settings
    {
        public bool AreDevToolsEnabled { get; set; } = true;

        public bool AreDefaultContextMenusEnabled { get; set; } = true;
    }

    public class CoreWebView2Environment
    {
        private CoreWebView2Environment()
        {
        }
    }

    public class CoreWebView2ContextMenuRequestedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class CoreWebView2DOMContentLoadedEventArgs : EventArgs
    {
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }
}
