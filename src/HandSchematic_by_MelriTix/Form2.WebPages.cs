using MySql.Data.MySqlClient;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Returns the number of recorded requests for a user name. A missing result or any
        /// connection or query failure gives 0.
        /// </summary>
        private async Task<int> GetCountAsync(string username)
        {
            try
            {

                using (var conn = global::Clipboard.ConnectionFactory.CreateConnection())
                {
                    await conn.OpenAsync();
                    // Zapytanie parametryzowane, aby unikn¹æ SQL Injection
                    string query = Localization.Strings.pg();
                    using (var cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue(Localization.Strings.BN(), username);

                        object result = await cmd.ExecuteScalarAsync();

                        if (result != null)
                        {
                            return Convert.ToInt32(result);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Obs³uga b³êdów, je¿eli coœ pójdzie nie tak z po³¹czeniem lub zapytaniem
                Console.WriteLine(Localization.Strings.pH() + ex.Message);
                // Failures are logged and returned as zero rather than thrown, so callers see the
                // same value as for a user with no requests.
                return 0;
            }
        }

        private async void InitializeHelpWebView()
        {
            helpWebView = new WebView2();

            helpWebView.Dock = DockStyle.Fill;
            // CoreWebView2 is available only once this completes, so the control is added to the
            // tab afterwards.
            await helpWebView.EnsureCoreWebView2Async(null);
            startTabPage.Controls.Add(helpWebView);
            helpWebView.BringToFront();
        }

        /// <summary>
        /// Records one download request for the user found by key, keeping to the limit of twenty.
        /// Returns true only when the insert has run.
        /// </summary>
        private async Task<bool> RegisterDownloadAsync(string key, string email, long code)
        {
            try
            {
                using (var conn = global::Clipboard.ConnectionFactory.CreateConnection())
                {
                    await conn.OpenAsync();
                    int userId;
                    string query = Localization.Strings.ph();
                    using (var cmd = new MySqlCommand(query, conn))
                    {
                        cmd.Parameters.AddWithValue(Localization.Strings.BN(), key);

                        object result = await cmd.ExecuteScalarAsync();
                        // An unknown key stops here, before the count check or the insert.
                        if (result == null)
                        {
                            Console.WriteLine(Localization.Strings.pI() + key);
                            return false;
                        }
                        userId = Convert.ToInt32(result);
                    }

                    // Twenty is the per-user cap. With 19 recorded requests this one is stored as
                    // the 20th, and with 20 it is refused. The count is read over its own
                    // connection, not this one.
                    if (await GetCountAsync(key) >= 20)
                    {
                        Console.WriteLine(Localization.Strings.pi() + key + Localization.Strings.pJ());
                        return false;
                    }

                    string insertQuery = Localization.Strings.pj();
                    using (var cmd = new MySqlCommand(insertQuery, conn))
                    {
                        cmd.Parameters.AddWithValue(Localization.Strings.pK(), userId);
                        cmd.Parameters.AddWithValue(Localization.Strings.pk(), email);
                        cmd.Parameters.AddWithValue(Localization.Strings.pL(), code);
                        cmd.Parameters.AddWithValue(Localization.Strings.pl(), GetLocalIpAddress());
                        cmd.Parameters.AddWithValue(Localization.Strings.pM(), GetDefaultText());
                        await cmd.ExecuteNonQueryAsync();

                        Console.WriteLine(Localization.Strings.pm() + key + Localization.Strings.pN() + email);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(Localization.Strings.pn() + ex.Message);
                return false;
            }
        }

        private async void MaximizeWindow()
        {


            WindowState = FormWindowState.Maximized;

        }

        private async void OpenToolTipPage()
        {
            string title = toolTipText5 + Localization.Strings.pO();
            // Tabs are matched by their visible text, so opening the page again only selects the
            // existing tab.
            foreach (TabPage page in mainTabControl.TabPages)
            {
                if (page.Text == title)
                {
                    mainTabControl.SelectedTab = page;
                    return;
                }
            }

            TabPage tabPage = new TabPage();
            tabPage.Text = title;
            // The tab count is appended so the control name differs from earlier tabs with the
            // same title.
            tabPage.Name = title + mainTabControl.TabPages.Count;

            WebView2 webView = new WebView2();
            webView.Dock = DockStyle.Fill;
            // The settings below need CoreWebView2, which exists only after this await.
            await webView.EnsureCoreWebView2Async(null);
            webView.Source = new Uri(Localization.Strings.po());
            webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
            tabPage.Controls.Add(webView);

            mainTabControl.TabPages.Add(tabPage);
            mainTabControl.SelectedTab = tabPage;
        }

        private async void OpenRemotePathPage()
        {
            string title = Localization.Strings.pP();
            foreach (TabPage page in mainTabControl.TabPages)
            {
                if (page.Text == title)
                {
                    mainTabControl.SelectedTab = page;
                    return;
                }
            }

            TabPage tabPage = new TabPage();
            tabPage.Text = title;

            tabPage.Name = title + mainTabControl.TabPages.Count;
            // Here the window is maximised only when a new tab is created. OpenNavigationPage
            // maximises even when it reuses an existing tab.
            WindowState = FormWindowState.Maximized;

            WebView2 webView = new WebView2();
            webView.Dock = DockStyle.Fill;
            await webView.EnsureCoreWebView2Async(null);
            PageState pageState = new PageState();
            pageState.WebView = webView;
            pageState.UserName = global::Clipboard.AppSettings.UserName;
            // The handler gets the view and the current user name. It is attached before Source
            // is set, so the first page's DOMContentLoaded is not missed.
            webView.CoreWebView2.DOMContentLoaded += pageState.OnDomContentLoaded;
            webView.Source = new Uri(Localization.Strings.pp());
            webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
            webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            tabPage.Controls.Add(webView);

            mainTabControl.TabPages.Add(tabPage);// dodaje mi go jak nie ma
            mainTabControl.SelectedTab = tabPage;
            // The script runs only after the tab has been added and selected.
            await webView.CoreWebView2.ExecuteScriptAsync(Localization.Strings.pQ());
        }

        private async void OpenNavigationPage()
        {
            string title = Localization.Strings.pq();
            WindowState = FormWindowState.Maximized;
            foreach (TabPage page in mainTabControl.TabPages)
            {
                if (page.Text == title)
                {
                    mainTabControl.SelectedTab = page;
                    return;
                }
            }

            TabPage tabPage = new TabPage();
            tabPage.Text = title;
            tabPage.Name = title + mainTabControl.TabPages.Count;

            WebView2 webView = new WebView2();
            webView.Dock = DockStyle.Fill;
            await webView.EnsureCoreWebView2Async(null);
            webView.Source = new Uri(Localization.Strings.pR());
            webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
            tabPage.Controls.Add(webView);

            mainTabControl.TabPages.Add(tabPage);
            mainTabControl.SelectedTab = tabPage;

            NavigationState navigationState = new NavigationState();
            navigationState.WebView = webView;
            navigationState.UserName = global::Clipboard.AppSettings.UserName;
            // The handler gets the view and the current user name and fires on every completed
            // navigation of this view.
            webView.CoreWebView2.NavigationCompleted += navigationState.OnNavigationCompleted;
        }

        private async void OnTreeNodeClicked(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nodes with no tag, or with an empty tag text, do nothing on click.
            if (e.Node.Tag == null || string.IsNullOrEmpty(e.Node.Tag.ToString()))
            {
                return;
            }
            await OnTreeNodeClickedAsync(e);
        }
    }
}
