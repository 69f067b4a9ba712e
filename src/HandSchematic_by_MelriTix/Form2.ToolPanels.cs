/*
 * Partial Form2 handlers open and close overlay panels, query and record usage data over a shared
 * MySQL connection, search the document tree and run window commands. Each toggle handler pairs a
 * bool flag with a panel field: opening builds a new control, adds it to Controls, centers it and
 * hooks a Resize handler; closing removes and disposes it. The Resize handler is unhooked from the
 * panel's Disposed event, so the form never keeps re-centering a control that has been torn down.
 * The connection check runs the internet probe before the MySQL probe. The download recorder opens
 * the shared connection before building any command.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using Clipboard;
using AngleSharp.Io;
using MySql.Data.MySqlClient;

namespace HandSchematic_by_MelriTix
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Each open builds a fresh UserControl1, so nothing carries over from a previous open.
        /// Closing removes and disposes it.
        /// </summary>
        private void ToggleUserControl(object sender, EventArgs e)

        {
            // The flag must stay in step with the field: the close branch assumes toolPanel still
            // holds the live instance created by the previous open.
            if (toolPanelShown)
            {
                // Removing before disposing takes the panel off the form's layout. Dispose then
                // raises the Disposed handler added at open, which unhooks the resize handler.
                Controls.Remove(toolPanel);
                toolPanel.Dispose();
                toolPanelShown = false;
            }
            else
            {
                toolPanel = new UserControl1();
                Controls.Add(toolPanel);
                // Integer centering in client coordinates. With an 800x600 client area and a
                // 300x200 panel this gives (250, 200); a panel larger than the client area gets
                // negative coordinates and overflows to the top and left.
                toolPanel.Location = new Point(
                    (ClientSize.Width / 2) - (toolPanel.Size.Width / 2),
                    (ClientSize.Height / 2) - (toolPanel.Size.Height / 2)
                );

                // Keeps the panel centered whenever the form is resized, until it is disposed.
                EventHandler keepCentered = (s, ev) =>
                {
                    toolPanel.Location = new Point(
                        (ClientSize.Width / 2) - (toolPanel.Size.Width / 2),
                        (ClientSize.Height / 2) - (toolPanel.Size.Height / 2)
                    );
                };
                // The lambda captures this instance through the toolPanel field, so it re-centers
                // whatever panel is current when Resize fires.
                Resize += keepCentered;
                // Without this unsubscribe, later resizes would keep setting Location on a
                // disposed control and keep it reachable from the form's event.
                toolPanel.Disposed += (s, ev) => Resize -= keepCentered;
                // Raises the panel in the z-order so it draws above the form's existing controls.
                toolPanel.BringToFront();
                toolPanelShown = true;

            }


        }



        /// <summary>
        /// Empty handler; raising it has no effect.
        /// </summary>
        private void OnBranchLabelClick(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Same open/close pattern as ToggleUserControl, driven by divisorTensionShown and the
        /// divisorTension field.
        /// </summary>
        private void ToggleDivisorTension(object sender, EventArgs e)
        {
            if (divisorTensionShown)
            {
                Controls.Remove(divisorTension);
                divisorTension.Dispose();
                divisorTensionShown = false;
            }
            else
            {
                divisorTension = new DivisorTension();
                Controls.Add(divisorTension);
                divisorTension.Location = new Point(
                    (ClientSize.Width / 2) - (divisorTension.Size.Width / 2),
                    (ClientSize.Height / 2) - (divisorTension.Size.Height / 2)
                );

                EventHandler keepCentered = (s, ev) =>
                {
                    divisorTension.Location = new Point(
                        (ClientSize.Width / 2) - (divisorTension.Size.Width / 2),
                        (ClientSize.Height / 2) - (divisorTension.Size.Height / 2)
                    );
                };
                Resize += keepCentered;
                divisorTension.Disposed += (s, ev) => Resize -= keepCentered;
                divisorTension.BringToFront();
                divisorTensionShown = true;

            }
        }

        private void OnDateLabelClick(object sender, EventArgs e)
        {

        }

        private void ToggleDictionary(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous construction or disposal of the dictionary
            // control. It is set back to Arrow after either branch.
            Cursor.Current = Cursors.WaitCursor;

            if (dictionaryShown)
            {
                Controls.Remove(dictionary);
                dictionary.Dispose();
                dictionaryShown = false;
            }
            else
            {
                // A new instance on every open, so nothing the previous dictionary held is carried
                // over.
                dictionary = new DiccionarioHS();
                Controls.Add(dictionary);
                dictionary.Location = new Point(
                    (ClientSize.Width / 2) - (dictionary.Size.Width / 2),
                    (ClientSize.Height / 2) - (dictionary.Size.Height / 2)
                );
                EventHandler keepCentered = (s, ev) =>
                {
                    dictionary.Location = new Point(
                        (ClientSize.Width / 2) - (dictionary.Size.Width / 2),
                        (ClientSize.Height / 2) - (dictionary.Size.Height / 2)
                    );
                };
                Resize += keepCentered;
                dictionary.Disposed += (s, ev) => Resize -= keepCentered;
                dictionary.BringToFront();
                dictionaryShown = true;
            }
            Cursor.Current = Cursors.Arrow;
        }
        //para la comprobacion de la conexion
        private async void CheckConnection(object sender, MouseEventArgs e)
        {
            // Set before the first await, so the new button text is visible while both probes run.
            button1.Text = Localization.Strings.mV();
            // comprobar conexión a internet
            bool tieneInternet = await CheckInternetConnectionAsync();

            // Without internet the MySQL probe is skipped entirely and only the warning is shown.
            if (!tieneInternet)
            {
                MessageBox.Show(Localization.Strings.mX(), Localization.Strings.mW(),MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            // intentar conectar a MySQL
            bool conectadoMySQL = await CheckMySQLConnectionAsync();

            // Only when both probes succeed does the information message appear.
            if (!conectadoMySQL)
            {
                MessageBox.Show(Localization.Strings.iI(), Localization.Strings.mY(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                MessageBox.Show(Localization.Strings.iJ(), Localization.Strings.ja(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// label2 is left unchanged until GetCountAsync completes. The result is then written as
        /// its decimal text.
        /// </summary>
        private async void ShowRequestCount(object sender, EventArgs e)
        {
            // The label shows the count returned for AppSettings.RequestCountUserName.
            label2.Text = (await GetCountAsync(global::Clipboard.AppSettings.RequestCountUserName)).ToString();
        }

        /// <summary>
        /// Upserts a per-user counter (count query, then update or insert), then inserts a download
        /// row and an activity row. The statements run one after another with no transaction in
        /// this method, so if a later one throws, the earlier ones have already executed when false
        /// is returned. True is returned only when all four complete.
        /// </summary>
        public async Task<bool> RegisterDownload(string usuario, string fileName, long fileSize = 0)
        {
            try
            {
                // Awaited before any command is built, because every command below runs on the
                // same Localization.SharedConnection.Connection.
                await Localization.SharedConnection.EnsureOpenAsync();

                using var checkCmd = new MySqlCommand(Localization.Strings.DO(), Localization.SharedConnection.Connection);
                checkCmd.Parameters.AddWithValue(Localization.Strings.DP(), usuario);

                // ExecuteScalar yields null when the query returns no row, and
                // Convert.ToInt32(null) gives 0, which takes the insert branch.
                int count = Convert.ToInt32(await checkCmd.ExecuteScalarAsync());

                // Any positive count updates the existing row. For example, a count of 1 runs the
                // update, and 0 runs the insert.
                if (count > 0)
                {
                    using var updateCmd = new MySqlCommand(Localization.Strings.DQ(), Localization.SharedConnection.Connection);
                    updateCmd.Parameters.AddWithValue(Localization.Strings.DR(), usuario);

                    await updateCmd.ExecuteNonQueryAsync();
                }
                else
                {
                    using var insertCmd = new MySqlCommand(Localization.Strings.DS(), Localization.SharedConnection.Connection);
                    insertCmd.Parameters.AddWithValue(Localization.Strings.DT(), usuario);

                    await insertCmd.ExecuteNonQueryAsync();
                }
                // INSERTAR EN DESCARGAS
                using (MySqlCommand cmd = new MySqlCommand(Localization.Strings.DU(), Localization.SharedConnection.Connection))
                {
                    cmd.Parameters.AddWithValue(Localization.Strings.Dw(), usuario);
                    // Records ProgramInfo.CurrentVersion, the local (not UTC) time from
                    // DateTime.Now and the machine name alongside the user.
                    cmd.Parameters.AddWithValue(Localization.Strings.Dx(), ProgramInfo.CurrentVersion);
                    cmd.Parameters.AddWithValue(Localization.Strings.Dy(), DateTime.Now);
                    cmd.Parameters.AddWithValue(Localization.Strings.Dz(), Environment.MachineName);
                    await cmd.ExecuteNonQueryAsync();
                }

                // ACTIVIDAD DEL USUARIO
                using (MySqlCommand cmdActividad = new MySqlCommand(Localization.Strings.DV(), Localization.SharedConnection.Connection))
                {
                    cmdActividad.Parameters.AddWithValue(Localization.Strings.D0(), usuario);
                    cmdActividad.Parameters.AddWithValue(Localization.Strings.D1(), 1); // Descarga
                    // A null fileName is replaced by the Localization.Strings.D3() text, so the
                    // parameter is never null.
                    cmdActividad.Parameters.AddWithValue(Localization.Strings.D2(), fileName ?? Localization.Strings.D3());
                    // fileSize is bound as text; the default of 0 is stored as "0".
                    cmdActividad.Parameters.AddWithValue(Localization.Strings.D4(), "" + fileSize);

                    await cmdActividad.ExecuteNonQueryAsync();
                }

                return true;
            }
            catch (Exception ex)
            {
                // The modal message blocks until dismissed, and only then does the caller receive
                // false.
                MessageBox.Show(Localization.Strings.D5() + ex.Message);
                return false;
            }
        }




        /// <summary>
        /// Takes the first IPv4 entry for the local host name. A host with only IPv6 addresses, or
        /// any resolution exception, yields the Localization.Strings.iK() fallback instead.
        /// </summary>
        private string GetLocalIpAddress()
        {
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                var ipv4 = host.AddressList.FirstOrDefault(ip => ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                return ipv4?.ToString() ?? Localization.Strings.iK();
            }
            catch
            {
                return Localization.Strings.iK();
            }
        }

        private string GetDefaultText()
        {
            // Returns the localized text from Localization.Strings.ik() unchanged.
            return Localization.Strings.ik();
        }

        private void OpenHelpFile(object sender, EventArgs e)
        {
            try
            {
                // Starts a process whose file name comes from Localization.Strings.Dv() and whose
                // arguments come from Localization.Strings.iL(). Any exception from Process.Start
                // is shown by its message and swallowed.
                Process.Start(new ProcessStartInfo(Localization.Strings.Dv(), Localization.Strings.iL())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnDragPictureBoxClick(object sender, EventArgs e)
        {

        }

        private void OnCursorPositionLabelClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same open/close pattern for the PuertosCOM panel; the wait cursor brackets both branches
        /// as in ToggleDictionary.
        /// </summary>
        private void TogglePortsCom(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // comPortsShown is the open flag for the serial-port panel.
            if (comPortsShown)
            {
                Controls.Remove(comPortSelector);
                comPortSelector.Dispose();
                comPortsShown = false;
            }
            else
            {
                comPortSelector = new PuertosCOM();
                Controls.Add(comPortSelector);
                comPortSelector.Location = new Point(
                    (ClientSize.Width / 2) - (comPortSelector.Size.Width / 2),
                    (ClientSize.Height / 2) - (comPortSelector.Size.Height / 2)
                );
                EventHandler keepCentered = (s, ev) =>
                {
                    comPortSelector.Location = new Point(
                        (ClientSize.Width / 2) - (comPortSelector.Size.Width / 2),
                        (ClientSize.Height / 2) - (comPortSelector.Size.Height / 2)
                    );
                };
                Resize += keepCentered;
                comPortSelector.Disposed += (s, ev) => Resize -= keepCentered;
                comPortSelector.BringToFront();
                comPortsShown = true;
            }
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// iicShown is the open flag for schematicPanel; the pattern matches the other toggles.
        /// </summary>
        private void ToggleIic(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (iicShown)
            {
                Controls.Remove(schematicPanel);
                schematicPanel.Dispose();
                iicShown = false;
            }
            else
            {
                schematicPanel = new SchematicPanel();
                Controls.Add(schematicPanel);
                schematicPanel.Location = new Point(
                    (ClientSize.Width / 2) - (schematicPanel.Size.Width / 2),
                    (ClientSize.Height / 2) - (schematicPanel.Size.Height / 2)
                );
                EventHandler keepCentered = (s, ev) =>
                {
                    schematicPanel.Location = new Point(
                        (ClientSize.Width / 2) - (schematicPanel.Size.Width / 2),
                        (ClientSize.Height / 2) - (schematicPanel.Size.Height / 2)
                    );
                };
                Resize += keepCentered;
                schematicPanel.Disposed += (s, ev) => Resize -= keepCentered;
                schematicPanel.BringToFront();
                iicShown = true;
            }
            Cursor.Current = Cursors.Arrow;
        }

        private void OnAdminEmpty(object sender, EventArgs e)
        {

        }

        private void ShowAdminPanel(object sender, EventArgs e)
        {
            int role = global::Clipboard.AppSettings.UserRole;
            // Roles 2, 3, 4 and 5 open the panel; any other value, such as 0 or 1, falls through
            // to the message.
            if (role == 3 || role == 2 || role == 4 || role == 5)
            {
                // No field or flag holds this panel, so this method never removes it. Its resize
                // handler is dropped only when the panel is disposed.
                AdminPanel adminPanel = new AdminPanel();
                Controls.Add(adminPanel);
                adminPanel.Location = new Point(
                    (ClientSize.Width / 2) - (adminPanel.Size.Width / 2),
                    (ClientSize.Height / 2) - (adminPanel.Size.Height / 2)
                );
                EventHandler keepCentered = (s, ev) =>
                {
                    adminPanel.Location = new Point(
                        (ClientSize.Width / 2) - (adminPanel.Size.Width / 2),
                        (ClientSize.Height / 2) - (adminPanel.Size.Height / 2)
                    );
                };
                Resize += keepCentered;
                adminPanel.Disposed += (s, ev) => Resize -= keepCentered;
                adminPanel.BringToFront();
                // Returning here skips the denial message below.
                return;
            }
            MessageBox.Show(Localization.Strings.bR());
        }

        private void SearchTreeNodes(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace returns at once, leaving any current highlight
            // in place.
            string searchText = treeSearchBox.Text.Trim();
            if (string.IsNullOrEmpty(searchText))
            {
                return;
            }

            // The previous hit is reset to the tree's font before searching, so at most one node
            // is underlined. Its underlined font is disposed only after the node stops using it.
            if (lastHighlightedNode != null)
            {
                Font underlined = lastHighlightedNode.NodeFont;
                lastHighlightedNode.NodeFont = documentTree.Font;
                underlined.Dispose();
                lastHighlightedNode = null;
            }

            // Finds the first match in pre-order; null leaves the selection unchanged.
            TreeNode found = FindTreeNode(documentTree.Nodes, searchText);
            if (found != null)
            {
                // Ancestors are expanded before selecting so the node can be shown. EnsureVisible
                // then scrolls it into view.
                ExpandAncestors(found);
                documentTree.SelectedNode = found;
                found.EnsureVisible();
                // A new underlined font per hit. The plain font is restored, and this one
                // disposed, on the next search.
                found.NodeFont = new Font(documentTree.Font, FontStyle.Underline);
                lastHighlightedNode = found;
            }
        }

        private TreeNode FindTreeNode(TreeNodeCollection nodes, string searchText)
        {
            foreach (TreeNode node in nodes)
            {
                // Case-insensitive ordinal substring test; "res" matches a node titled "Resistor".
                if (node.Text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return node;
                }

                // A node is tested before its children, and its children before its later
                // siblings, giving depth-first pre-order.
                TreeNode child = FindTreeNode(node.Nodes, searchText);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        private void ExpandAncestors(TreeNode node)
        {
            // Collects ancestors from the nearest one up. Popping then expands from the root down:
            // for Root > A > B > node, B, A and Root are pushed, and Root, A and B are expanded in
            // that order.
            Stack<TreeNode> parents = new Stack<TreeNode>();
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                parents.Push(parent);
            }

            while (parents.Count > 0)
            {
                parents.Pop().Expand();
            }
        }

        private void ToggleMaximize(object sender, EventArgs e)
        {
            // Only Normal and Maximized swap; a Minimized window is left as it is.
            if (WindowState == FormWindowState.Normal)
            {
                WindowState = FormWindowState.Maximized;
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void CloseForm(object sender, EventArgs e)
        {
            // Close goes through the form's normal closing sequence, including its FormClosing and
            // FormClosed events.
            Close();
        }

        private void OnResizeEmpty(object sender, EventArgs e)
        {

        }

        private void OnTreeViewAfterSelectEmpty(object sender, TreeViewEventArgs e)
        {

        }

        private void OnSplitterMovedEmpty(object sender, SplitterEventArgs e)
        {

        }

        private void OnSettingsEmpty(object sender, EventArgs e)
        {

        }

        private void OpenFeedbackMail(object sender, EventArgs e)
        {
            try
            {
                // The text is percent-escaped before being joined with the other localized pieces
                // into one URL.
                string encoded = System.Uri.EscapeDataString(Localization.Strings.il());

                string viewerPath = Localization.Strings.iM();
                string viewerUrl = Localization.Strings.im() + viewerPath + Localization.Strings.iN() + encoded;

                // UseShellExecute lets the operating system open the URL with its default handler.
                Process.Start(new ProcessStartInfo()
                {
                    FileName = viewerUrl,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                // The error dialog combines the localized prefix with the exception message.
                MessageBox.Show(Localization.Strings.@in() + ex.Message, Localization.Strings.IQ(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnWebViewerEmpty(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shown modeless and not stored, so every click opens another independent viewer window.
        /// </summary>
        private void ShowWebViewer(object sender, EventArgs e)
        {
            // Crear instancia del formulario visor
            FormWebViewer visor = new FormWebViewer
            {
                StartPosition = FormStartPosition.CenterScreen,
                WindowState = FormWindowState.Normal
            };

            // Mostrar el formulario
            visor.Show();
        }

        private void OnHintLabelClick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. Child controls in Controls are
            // disposed by base.Dispose, which in turn raises the Disposed handlers that unhook
            // Resize.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
