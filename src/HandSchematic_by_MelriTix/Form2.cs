/*
 * Main-window logic for a document browser. On load it reads rows from a MySQL query into a tree,
 * gives each node an icon by file extension, and links children to parents only after every row is
 * read. Open documents are tabs in mainTabControl, and their owner-drawn close or error icons are
 * hit-tested with the same 13-pixel rectangles used to draw them. Two checked tabs can be moved
 * into a side-by-side comparison overlay, whose controls and handlers are held on a
 * ComparisonState. Keyboard shortcuts walk the whole control tree and click buttons by their
 * localized text, and further handlers zoom PDF viewers, drag the window, search the tree, and
 * launch reference documents or a part search window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Clipboard;
using MySql.Data.MySqlClient;

namespace HandSchematic_by_MelriTix
{
    public partial class Form2 : Form
    {
        #region Form2 Load
        /// <summary>
        /// Builds the start page, the tray notice, the icon list and the file tree, in that order.
        /// </summary>
        private void LoadFileTree(object sender, EventArgs e)
        {
            // Everything runs inside one try. A failure at any step, such as the connection, the
            // query or a missing column, stops the remaining steps and shows a single message, and
            // nodes already added to documentTree stay there.
            try
            {
                // Ajustes del navegador
                helpWebView.Source = new Uri(Localization.Strings.HelpPageUrl());

                #region Panel Principal
                // Panel principal
                Panel mainPanel = new Panel
                {
                    Dock = DockStyle.Fill,
                    AutoScroll = true,
                };
                // The picture fills mainPanel and stretches to its size, so the tools image scales
                // with the start tab.
                PictureBox toolsPicture = new PictureBox
                {
                    Dock = DockStyle.Fill,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    Image = ImageResources.HandSchematic_Tools1,
                };
                mainPanel.Controls.Add(toolsPicture);
                this.startTabPage.Controls.Add(mainPanel);
                #endregion

                // Nombre de la notificación
                this.trayIcon.Text = Localization.Strings.Base3();

                // Nombre del usuario
                string userName = AppSettings.UserName;
                // The balloon shows for 2000 ms, with balloonTitle as its title and the stored
                // user name as its text.
                this.trayIcon.ShowBalloonTip(2000, balloonTitle, userName, ToolTipIcon.Info);

                #region Iconos de árbol
                // Crea una lista de nombres para los iconos de árbol
                ImageList Iconos_Png = new ImageList();
                // These keys are compared later with Path.GetExtension of each row's name, so a
                // file gets an icon only when its extension, dot included, equals one of them.
                // Several keys share the same image.
                Iconos_Png.Images.Add(Localization.Strings.Base4(), ImageResources.carpeta);
                Iconos_Png.Images.Add(Localization.Strings.Base5(), ImageResources.pdf_filetype);
                Iconos_Png.Images.Add(Localization.Strings.Base6(), ImageResources.pdf_filetype);
                Iconos_Png.Images.Add(Localization.Strings.Base7(), ImageResources.hand);
                Iconos_Png.Images.Add(Localization.Strings.Base8(), ImageResources.hand);
                Iconos_Png.Images.Add(Localization.Strings.Base9(), ImageResources.pcb);
                Iconos_Png.Images.Add(Localization.Strings.Base10(), ImageResources.pcb);
                Iconos_Png.Images.Add(Localization.Strings.Base11(), ImageResources.pcb);
                Iconos_Png.Images.Add(Localization.Strings.Base12(), ImageResources.brd);
                Iconos_Png.Images.Add(Localization.Strings.Base13(), ImageResources.brd);
                Iconos_Png.Images.Add(Localization.Strings.Base14(), ImageResources.DXF);
                Iconos_Png.Images.Add(Localization.Strings.Base15(), ImageResources.rar);
                Iconos_Png.Images.Add(Localization.Strings.Base16(), ImageResources.bios);
                Iconos_Png.Images.Add(Localization.Strings.Base17(), ImageResources.brd);
                Iconos_Png.Images.Add(Localization.Strings.Base18(), ImageResources.brd);
                Iconos_Png.Images.Add(Localization.Strings.Base19(), ImageResources.carpeta);
                Iconos_Png.Images.Add(Localization.Strings.Base20(), ImageResources.brd);
                // The list is assigned before any node is created, so the ImageKey values set in
                // the loop resolve against it.
                documentTree.ImageList = Iconos_Png;
                #endregion

                #region Lectura de la base de datos
                using MySqlConnection sqlConnection = ConnectionFactory.CreateConnection();
                // The connection, command and reader are using declarations, so they are released
                // when the try block ends, including when reading throws.
                sqlConnection.Open();
                using MySqlCommand sqlCommand = new MySqlCommand(Localization.Strings.Base21(), sqlConnection);
                using MySqlDataReader reader = sqlCommand.ExecuteReader();

                // Diccionarios y listas para organizar los nodos
                Dictionary<string, TreeNode> directorios = new Dictionary<string, TreeNode>();
                // Children are held back here instead of being attached at once, because a row may
                // name a parent whose row arrives later. Linking them after the loop makes the
                // resulting tree independent of row order.
                List<(string parentDirectory, TreeNode node)> pendientes = new List<(string, TreeNode)>();

                // Leer datos de la base de datos y agregar al árbol
                while (reader.Read())
                {
                    string directory = reader[Localization.Strings.DirectoryColumn()].ToString();
                    string name = reader[Localization.Strings.NameColumn()].ToString();
                    string path = reader[Localization.Strings.PathColumn()].ToString();
                    // A database NULL comes back as DBNull, whose ToString gives an empty string,
                    // so a null parent makes the node a root below.
                    string parentDirectory = reader[Localization.Strings.ParentDirectoryColumn()]?.ToString();

                    // Crear nodo del árbol
                    TreeNode node = new TreeNode(name)
                    {
                        Tag = path
                    };

                    // Establecer el icono
                    string extension = System.IO.Path.GetExtension(name);
                    // Example: the name "board.pdf" gives ".pdf", and the icon is set only if that
                    // key is in the list. Names with no known extension fall through to the folder
                    // test.
                    if (!string.IsNullOrEmpty(extension) && Iconos_Png.Images.ContainsKey(extension))
                    {
                        node.ImageKey = extension;
                        node.SelectedImageKey = extension;
                    }
                    else if (string.IsNullOrEmpty(path)) // Es carpeta
                    {
                        // A row with an empty path and no known extension is shown as a folder. A
                        // row with a path but an unknown extension gets no image key of its own.
                        node.ImageKey = Localization.Strings.Base4();
                        node.SelectedImageKey = Localization.Strings.Base4();
                    }

                    // Nodes are keyed by the row's directory value. If two rows share a directory,
                    // the later row replaces the earlier one, and pending children then attach to
                    // the later node.
                    directorios[directory] = node;

                    if (string.IsNullOrEmpty(parentDirectory))
                    {
                        // A row with an empty parent becomes a top-level node straight away.
                        documentTree.Nodes.Add(node);
                    }
                    else
                    {
                        pendientes.Add((parentDirectory, node));
                    }
                }
                // Brings the panel to the front among startTabPage's controls once the rows have
                // been read.
                mainPanel.BringToFront();

                // Añadir nodos pendientes a sus padres
                foreach (var (parentDirectory, node) in pendientes)
                {
                    // A parent missing from the dictionary makes the node a root rather than
                    // dropping it. Example: rows A (directory "a", parent "") and B (directory
                    // "b", parent "a") give root A with child B; with no row whose directory is
                    // "a", B would be a root.
                    if (directorios.ContainsKey(parentDirectory))
                    {
                        directorios[parentDirectory].Nodes.Add(node);
                    }
                    else
                    {
                        documentTree.Nodes.Add(node);
                    }
                }

                // The reader is closed before the connection, and the using declarations dispose
                // both again at the end of the try.
                reader.Close();
                sqlConnection.Close();
                // With no custom sorter, TreeView.Sort orders nodes alphabetically by Text at
                // every level, so the database order is not kept.
                documentTree.Sort();
                #endregion
            }
            catch (Exception ex)
            {
                // The shown text is the exception message placed between Base22 and Base23.
                MessageBox.Show(Localization.Strings.Base22() + ex.Message + Localization.Strings.Base23());
            }
        }
        #endregion

        /// <summary>
        /// Creates a fresh DatabaseService on each call and passes it the stored user name,
        /// department and nickname. What happens when the check fails is decided inside
        /// CheckAccessOrExit.
        /// </summary>
        private void ShowAbout(object sender, EventArgs e)
        {
            DatabaseService databaseService = new DatabaseService();
            databaseService.CheckAccessOrExit(AppSettings.UserName, AppSettings.Department, AppSettings.Nickname);
        }

        #region Atajos de teclado
        /// <summary>
        /// Only the Control modifier and the key code are tested, so Ctrl+Shift+P also prints. Each
        /// branch returns, so one key press runs one action.
        /// </summary>
        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                // Clicks every button in the form's control tree labeled HSButtonText before
                // printing, so the print follows that button's effect.
                PerformClickOnHSButton(this);
                e.Handled = true;
                // The dialog only holds a new PrintDocument and is never shown. Print sends the
                // document to the default printer with default settings and draws each page
                // through OnPrintPage. Because the document is new on every press, the PrintPage
                // handler does not pile up.
                PrintDialog printDialog = new PrintDialog
                {
                    Document = new PrintDocument()
                };
                printDialog.Document.PrintPage += OnPrintPage;
                printDialog.Document.Print();
                return;
            }
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Unlike Ctrl+P, Ctrl+C and Ctrl+B leave e.Handled false, so the key press also
                // reaches the focused control.
                CopySelect(this);
                return;
            }
            if (e.Control && e.KeyCode == Keys.B)
            {
                BusquedaRecursiva(this);
            }
        }
        #endregion

        #region Comparar dos archivos
        /// <summary>
        /// Moves exactly two checked tabs out of mainTabControl into a full-window overlay. The
        /// overlay has left and right panes and a toolbar with a close button, a title, a component
        /// box and two side buttons. Everything the handlers need after this method returns is
        /// stored on a new ComparisonState.
        /// </summary>
        private void OpenComparisonView(string title)
        {
            ComparisonState state = new ComparisonState();
            state.Form = this;

            // Abrir la ventana con varios file
            List<TabPage> nuevaVentana = new List<TabPage>();

            // Comprobar si se ha seleccionado el CheckBox
            foreach (TabPage page in this.mainTabControl.TabPages)
            {
                // A page is added once per checked CheckBox among its direct children. A page with
                // two checked boxes therefore counts twice and can reach the count of 2 on its
                // own.
                foreach (var control in page.Controls)
                {
                    if (control is CheckBox checkBox && checkBox.Checked)
                    {
                        nuevaVentana.Add(page);
                    }
                }
            }

            // Comprobar has seleccionado el numero exacto de elementos
            if (nuevaVentana.Count != 2)
            {
                // Any other count, such as 0, 1 or 3, returns silently and leaves the checks as
                // they are.
                return;
            }
            // captionTextB is the message body and Base186 the caption. Answering anything but Yes
            // clears every top-level checkbox on every tab, so the selection starts over.
            if (MessageBox.Show(this.captionTextB, Localization.Strings.Base186(), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // Desmarcar todos los CheckBox
                foreach (TabPage tab in this.mainTabControl.TabPages)
                {
                    foreach (var control in tab.Controls)
                    {
                        if (control is CheckBox checkBox)
                        {
                            checkBox.Checked = false;
                        }
                    }
                }
                return;
            }

            // Ordered by each tab's Index from highest to lowest. Index 0 goes to the right panel
            // and index 1 to the left. OrderByDescending is stable, so with equal indexes the tab
            // listed first in mainTabControl stays at index 0.
            state.DetachedTabs = nuevaVentana
                .Select(state.CreateTabEntry)
                .OrderByDescending(t => t.Index) // Ordena de mayor a menor
                .ToList();

            // Eliminar TabPages de la ventana principal
            foreach (var file in state.DetachedTabs)
            {
                // Removing a page only detaches it and does not dispose it, so its viewers survive
                // to be placed in the new panes below.
                mainTabControl.TabPages.Remove(file.Tab);
            }

            // Maximizamos la ventana para que luego cuando se haga los cálculos, el panel se haga mas grande
            this.WindowState = FormWindowState.Maximized;
            // The window is maximized and refreshed first, so the ClientSize read below already
            // reflects the maximized form.
            Refresh();

            // Ajustar el tamaño del Panel inferior
            state.TopOffset = 37;
            // The overlay leaves 37 px at the top and 18 px at the bottom of the client area.
            // Example: a 1920×1000 client gives bounds (0, 37, 1920, 945). Anchoring on all four
            // sides keeps those margins when the form resizes.
            state.BottomOffset = 18;

            // Panel principal de comparación
            state.OverlayPanel = new Panel
            {
                Bounds = new Rectangle(0, state.TopOffset, ClientSize.Width, ClientSize.Height - state.TopOffset - state.BottomOffset),
                BorderStyle = BorderStyle.None,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom
            };

            // Crear un ToolStrip (Barra de herramientas)
            ToolStrip toolStrip = new ToolStrip
            {
                Dock = DockStyle.Top
            };

            // Crear el botón de cierre
            ToolStripButton btnClose = new ToolStripButton(this.tabButtonText);
            // The label shows Base26 followed by the title, and its tooltip carries the bare
            // title.
            ToolStripLabel titleLabel = new ToolStripLabel
            {
                Text = Localization.Strings.Base26() + title,
                ToolTipText = title
            };
            // Agregamos los elementos a la barra de herramientas
            toolStrip.Items.Add(btnClose);
            toolStrip.Items.Add(titleLabel);

            // Crear el ToolStripTextBox
            state.ComponentBox = new ToolStripTextBox
            {
                AutoSize = false,
                Width = 180,
                ToolTipText = Localization.Strings.Base27()
            };

            // Botones para cada lado del panel
            ToolStripButton btnLeft = new ToolStripButton(Localization.Strings.Base28());
            // btnLeft is wired below to state.OnComponentPicked and btnRight to
            // state.OnShowComponentRequested, and both work with the component typed into
            // ComponentBox.
            ToolStripButton btnRight = new ToolStripButton(Localization.Strings.Base29());
            ToolStripSeparator separator = new ToolStripSeparator();
            ToolStripLabel componentLabel = new ToolStripLabel(Localization.Strings.Base30());
            // Añadimos los elementos a la barra de herramientas
            toolStrip.Items.Add(separator);
            toolStrip.Items.Add(componentLabel);
            toolStrip.Items.Add(state.ComponentBox);
            toolStrip.Items.Add(btnLeft);
            toolStrip.Items.Add(btnRight);

            // SplitContainer para dividir en dos paneles
            state.Splitter = new SplitContainer
            {
                Dock = DockStyle.Fill,
                Orientation = Orientation.Vertical,
                SplitterDistance = state.OverlayPanel.ClientSize.Width / 2,
                Panel1MinSize = 100,
                Panel2MinSize = 100
            };
            // Each pane scrolls on its own when its content is larger than the pane.
            state.Splitter.Panel1.AutoScroll = true;
            state.Splitter.Panel2.AutoScroll = true;

            // Panel Izquierda
            state.LeftTabs = new TabControl
            {
                Dock = DockStyle.Fill
            };
            // DetachedTabs[1] goes to the left pane and [0] to the right. Both indexes exist
            // because exactly two entries were required above.
            state.LeftTabs.TabPages.Add(state.DetachedTabs[1].Tab);
            // These form fields now point at the left panel's tab and its viewers, so later code
            // using leftTab, leftPdfViewer or leftBrowser works on that file.
            this.leftTab = state.DetachedTabs[1].Tab;
            // FirstOrDefault gives null when the tab has no viewer of that type. A tab may hold a
            // PDF viewer, a browser, both or neither, and the null checks below rely on this.
            this.leftPdfViewer = this.leftTab.Controls.OfType<SumatraPDF.SumatraPDFControl>().FirstOrDefault();
            this.leftBrowser = this.leftTab.Controls.OfType<Microsoft.Web.WebView2.WinForms.WebView2>().FirstOrDefault();
            state.PrimaryViewer = FindBoardViewer(this.leftTab);

            // Panel Derecha
            state.RightTabs = new TabControl
            {
                Dock = DockStyle.Fill
            };
            state.RightTabs.TabPages.Add(state.DetachedTabs[0].Tab);
            this.rightTab = state.DetachedTabs[0].Tab;
            this.rightPdfViewer = this.rightTab.Controls.OfType<SumatraPDF.SumatraPDFControl>().FirstOrDefault();
            this.rightBrowser = this.rightTab.Controls.OfType<Microsoft.Web.WebView2.WinForms.WebView2>().FirstOrDefault();
            // The right tab's board viewer becomes the secondary one, paired with the primary
            // viewer found in the left tab.
            state.SecondaryViewer = FindBoardViewer(this.rightTab);

            // Ajustar componentes
            if (this.leftPdfViewer != null)
            {
                // Filling makes each viewer take up its whole page inside the new TabControls.
                this.leftPdfViewer.Dock = DockStyle.Fill;
            }
            if (this.leftBrowser != null)
            {
                this.leftBrowser.Dock = DockStyle.Fill;
            }
            if (this.rightPdfViewer != null)
            {
                this.rightPdfViewer.Dock = DockStyle.Fill;
            }
            if (this.rightBrowser != null)
            {
                this.rightBrowser.Dock = DockStyle.Fill;
            }

            // Agregar controles al panel
            state.Splitter.Panel1.Controls.Add(state.LeftTabs);
            // Each TabControl holds a single page and fills its half of the splitter.
            state.Splitter.Panel2.Controls.Add(state.RightTabs);

            // Agregar eventos a componentes
            state.LayoutHandler = state.LayoutOverlay;
            state.ResizeHandler = state.OnFormResize;
            state.SizeChangedHandler = state.OnOverlaySizeChanged;
            // The delegates are kept on state because detaching with -= needs the same instance
            // that was added. The form's Resize and the overlay's SizeChanged both lead back into
            // state's layout code.
            this.Resize += state.ResizeHandler;
            state.OverlayPanel.SizeChanged += state.SizeChangedHandler;
            btnLeft.Click += state.OnComponentPicked;
            btnRight.Click += state.OnShowComponentRequested;
            state.ComponentSelectedHandler = state.ShowComponentIfNamed;
            // While this subscription exists, the event's publisher holds a reference to state.
            PCBViewerLocal.PCBViewerControl.ComponentSelected += state.ComponentSelectedHandler;
            // Closing hands the work of returning the tabs to state.RestoreTabsAndClose.
            btnClose.Click += state.RestoreTabsAndClose;

            // Agregar controles
            state.OverlayPanel.Controls.Add(state.Splitter);
            state.OverlayPanel.Controls.Add(toolStrip);
            // The overlay is added to the form itself rather than to a tab, so once brought to the
            // front it covers mainTabControl.
            this.Controls.Add(state.OverlayPanel);

            // Refresh and calcul Rect
            state.OverlayPanel.PerformLayout();
            // Forces a layout pass, then runs LayoutOverlay once now, since the resize handlers
            // fire only when a size later changes.
            state.LayoutHandler.Invoke();
            state.OverlayPanel.BringToFront();
            // isComparing is set only after the overlay is fully in place.
            this.isComparing = true;
            // Recorrer todos los controles del TabPage
            foreach (var control in state.LeftTabs.TabPages[0].Controls)
            {
                // Hides the selection checkboxes on each moved tab so they cannot be checked again
                // while comparing. Only page 0 of each pane is scanned, which is the only page
                // that was added.
                if (control is CheckBox switchBox)
                {
                    switchBox.Visible = false;
                }
            }
            // Recorrer todos los controles del TabPage
            foreach (var control in state.RightTabs.TabPages[0].Controls)
            {
                if (control is CheckBox switchBox)
                {
                    switchBox.Visible = false;
                }
            }
        }
        #endregion

        #region Clase Contenedor
        #region PDF Zoom
        private void OnPdfMouseClick(object sender, MouseEventArgs e)
        {
            // Anula el controlador por el predeterminado del control. The viewer's MouseClick,
            // which this handler is wired to, gives plain MouseEventArgs with nothing to mark.
            if (e is HandledMouseEventArgs handled)
            {
                handled.Handled = true;
            }

            // A left click turns off the viewer's KeyAccelerators, and other buttons leave it
            // unchanged. The cast assumes the sender is a SumatraPDFControl.
            if (e.Button == MouseButtons.Left)
            {
                ((SumatraPDF.SumatraPDFControl)sender).KeyAccelerators = false;
            }
        }
        /// <summary>
        /// Marking Ctrl as an input key lets the PDF control receive its KeyDown instead of having
        /// it treated as a dialog key.
        /// </summary>
        private void OnPdfPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        /// Each wheel event changes Zoom by a fixed 35, however large Delta is: 120 and 240 both
        /// add 35, and any Delta of 0 or less subtracts 35. The cast requires a
        /// HandledMouseEventArgs, which WinForms uses for wheel messages.
        /// </summary>
        private void OnPdfMouseWheel(object sender, MouseEventArgs e)
        {
            // Anula el controlador por el predeterminado del control
            ((HandledMouseEventArgs)e).Handled = true;

            if (e.Delta > 0)
            {
                ((SumatraPDF.SumatraPDFControl)sender).Zoom += 35f;
            }
            else
            {
                ((SumatraPDF.SumatraPDFControl)sender).Zoom -= 35f;
            }
        }
        #endregion

        #region TabControl Feactures
        /// <summary>
        /// The position is e.Location, relative to whichever control raised the event, formatted by
        /// the Base35 pattern with X first and then Y.
        /// </summary>
        private void ShowMouseLocation(object sender, MouseEventArgs e)
        {
            // Actualiza el texto del Label con la posición del cursor
            this.cursorPositionLabel.Text = string.Format(Localization.Strings.Base35(), e.Location.X, e.Location.Y);
        }
        /// <summary>
        /// Gives hover feedback for each tab's close box: a hand cursor and a tooltip near the
        /// pointer. The hit test uses e.Location relative to the sender, while the tooltip uses the
        /// screen cursor converted to mainTabControl coordinates.
        /// </summary>
        private void ShowTabCloseTooltip(object sender, MouseEventArgs e)
        {
            // Convertir la posición del cursor a coordenadas del TabControl
            Point CursorPos = this.mainTabControl.PointToClient(Cursor.Position);

            // Recorrer todas las pestañas del TabControl
            for (int i = 0; i < this.mainTabControl.TabPages.Count; i++)
            {
                // Obtener el área de la pestaña actual
                Rectangle tabRect = this.mainTabControl.GetTabRect(i);
                // Example: a tab at (0,0,100,24) shrinks to (2,2,96,20), so the box is
                // (85,5,13,13): the right edge 98 minus 13, and the top 2 plus (20−13)/2 = 3. The
                // box has no padding, which matches the icon DrawTabErrorIcon draws.
                tabRect.Inflate(-2, -2); // Ajustar padding interno

                // Área del botón de cerrar
                Rectangle closeButtonRect = new Rectangle(tabRect.Right - 13, tabRect.Top + (tabRect.Height - 13) / 2, 13, 13);

                // Verificar si el cursor está sobre el botón de cerrar
                if (closeButtonRect.Contains(e.Location)) // Ajusta el área del botón
                {
                    this.mainTabControl.Cursor = Cursors.Hand;

                    // The 8 px offset right and down keeps the tooltip from sitting under the
                    // pointer.
                    CursorPos.Y += 8;
                    CursorPos.X += 8;
                    this.tabCloseToolTip.Show(this.tooltipText, this.mainTabControl, CursorPos);
                    return; // Si está sobre el botón, no sigue buscando
                }
                // The tooltip is hidden for every tab the pointer is not over. A hit on a later
                // tab returns after showing it, so it stays visible.
                this.tabCloseToolTip.Hide(this.mainTabControl);
            }

            // Si el mouse no está sobre el botón cerrar, restaurar cursor normal
            this.mainTabControl.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Uses the same box geometry as ShowTabCloseTooltip, so a click where the hand cursor
        /// appears closes that tab through CloseTab. Only the first tab that matches is closed.
        /// </summary>
        private void OnTabCloseClick(object sender, MouseEventArgs e)
        {
            // Buscar manualmente en qué pestaña se hizo clic
            for (int i = 0; i < this.mainTabControl.TabPages.Count; i++)
            {
                Rectangle tabRect = this.mainTabControl.GetTabRect(i);
                tabRect.Inflate(-2, -2); // Reducir tamaño para clic preciso en la X

                Rectangle closeButtonRect = new Rectangle(tabRect.Right - 13, tabRect.Top + (tabRect.Height - 13) / 2, 13, 13);

                // Verificar si se hizo clic en el área de la "X"
                if (closeButtonRect.Contains(e.Location))
                {
                    this.CloseTab(this.mainTabControl.TabPages[i]);
                    return;
                }
            }
        }
        private void CloseTab(TabPage tab)
        {
            // Liberar controles
            foreach (Control control in tab.Controls.Cast<Control>().ToList())
            {
                // Iterates over a ToList copy because disposing a child removes it from
                // tab.Controls, which would change the collection being enumerated.
                control?.Dispose();
            }

            // Cerrar y eliminar el TabPage
            this.mainTabControl.TabPages.Remove(tab);

            // Forzar liberación de memoria
            GC.Collect();
            // Collect and the wait for finalizers block the UI thread until the released controls'
            // finalizers have run.
            GC.WaitForPendingFinalizers();
        }
        private void ResetCursor(object sender, EventArgs e)
        {
            // Resetea el cursor cuando el mouse entra en el TabControl
            this.mainTabControl.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Owner-draws a tab. The close icon is scaled into a fresh 13×13 bitmap on each paint and
        /// drawn 5 px in from the right edge, vertically centered. The text is then drawn
        /// left-aligned across the shrunken rectangle, and any error while painting becomes a
        /// message box.
        /// </summary>
        private void DrawTabCloseButton(object sender, DrawItemEventArgs e)
        {

            try
            {
                // Obtener el TabPage actual
                TabPage tabPage = this.mainTabControl.TabPages[e.Index];
                Rectangle tabRect = this.mainTabControl.GetTabRect(e.Index);
                tabRect.Inflate(-2, -2);

                // Dibujar el icono PNG
                Bitmap closeIcon = ImageResources.close;
                int iconSize = 13;
                using (Bitmap resizedIcon = new Bitmap(iconSize, iconSize))
                {
                    using (Graphics gIcon = Graphics.FromImage(resizedIcon))
                    {
                        gIcon.DrawImage(closeIcon, new Rectangle(0, 0, iconSize, iconSize));
                    }
                    int padding = 5;
                    e.Graphics.DrawImage(resizedIcon, tabRect.Right - resizedIcon.Width - padding, tabRect.Top + (tabRect.Height - resizedIcon.Height) / 2);
                }

                // Dibujar el texto de la pestaña
                TextRenderer.DrawText(e.Graphics, tabPage.Text, tabPage.Font, tabRect, tabPage.ForeColor, TextFormatFlags.Left);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The hit box includes the same 5 px padding as DrawTabCloseButton. For (2,2,96,20) that
        /// gives x = 98 − 13 − 5 = 80, so the box is (80,5,13,13). RemoveAt takes the page out
        /// without disposing its controls, unlike CloseTab.
        /// </summary>
        private void RemoveTabAtCursor(object sender, MouseEventArgs e)
        {
            // Buscar manualmente en qué pestaña se hizo clic
            for (int i = 0; i < this.mainTabControl.TabPages.Count; i++)
            {
                Rectangle tabRect = this.mainTabControl.GetTabRect(i);
                tabRect.Inflate(-2, -2); // Ajustar padding interno

                // Definir el área de la "X" (lado derecho del TabPage)
                int iconSize = 13;
                Rectangle closeIconRect = new Rectangle(tabRect.Right - iconSize - 5, tabRect.Top + (tabRect.Height - iconSize) / 2, iconSize, iconSize);

                // Verificar si se hizo clic en el área del ícono de cierre
                if (closeIconRect.Contains(e.Location))
                {
                    this.mainTabControl.TabPages.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// Draws the same way as DrawTabCloseButton, but with the system error icon set flush
        /// against the right edge, with no padding.
        /// </summary>
        private void DrawTabErrorIcon(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Obtener el TabPage actual
                TabPage tabPage = this.mainTabControl.TabPages[e.Index];
                Rectangle tabRect = this.mainTabControl.GetTabRect(e.Index);
                tabRect.Inflate(-2, -2);

                // Dibujar el icono PNG estándar
                Bitmap errorIcon = SystemIcons.Error.ToBitmap();
                int iconSize = 13;
                using (Bitmap resizedIcon = new Bitmap(iconSize, iconSize))
                {
                    using (Graphics gIcon = Graphics.FromImage(resizedIcon))
                    {
                        gIcon.DrawImage(errorIcon, new Rectangle(0, 0, iconSize, iconSize));
                    }
                    // ToBitmap returns a new Bitmap on each call, which is disposed once it has
                    // been copied into resizedIcon.
                    errorIcon.Dispose();
                    e.Graphics.DrawImage(resizedIcon, tabRect.Right - resizedIcon.Width, tabRect.Top + (tabRect.Height - resizedIcon.Height) / 2);
                }

                // Dibujar el texto de la pestaña
                TextRenderer.DrawText(e.Graphics, tabPage.Text, tabPage.Font, tabRect, tabPage.ForeColor, TextFormatFlags.Left);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The hit box sits flush right to match DrawTabErrorIcon. As in RemoveTabAtCursor, the
        /// page is removed without disposing its controls.
        /// </summary>
        private void RemoveTabOnErrorClick(object sender, MouseEventArgs e)
        {
            // Buscar manualmente en qué pestaña se hizo clic
            for (int i = 0; i < this.mainTabControl.TabPages.Count; i++)
            {
                Rectangle tabRect = this.mainTabControl.GetTabRect(i);
                tabRect.Inflate(-2, -2); // Ajustar padding interno

                // Definir el área de la "X" (lado derecho del TabPage)
                int iconSize = 13;
                Rectangle closeIconRect = new Rectangle(tabRect.Right - iconSize, tabRect.Top + (tabRect.Height - iconSize) / 2, iconSize, iconSize);

                // Verificar si se hizo clic en el área del ícono de cierre
                if (closeIconRect.Contains(e.Location))
                {
                    this.mainTabControl.TabPages.RemoveAt(i);
                    return;
                }
            }
        }
        #endregion

        private void ConfirmExit(object sender, EventArgs e)
        {
            // The body is Base34, then exitMessage, then Base187, with Base186 as the caption.
            // Only Yes exits, which closes every form of the application.
            if (MessageBox.Show(Localization.Strings.Base34() + this.exitMessage + Localization.Strings.Base187(), Localization.Strings.Base186(), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Cerrar el programa
                Application.Exit();
            }
        }
        /// <summary>
        /// Toggles between Normal and Maximized, refreshing before each change. When the window is
        /// Minimized, neither branch runs.
        /// </summary>
        private void RefreshAndToggleMaximize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                Refresh();
                this.WindowState = FormWindowState.Maximized;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                Refresh();
                this.WindowState = FormWindowState.Normal;
            }
        }
        private void Minimize(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void BeginDrag(object sender, MouseEventArgs e)
        {
            // Stores the screen cursor position and the form location at the moment of the press;
            // DragWindow measures movement against both.
            this.isDragging = true;
            this.dragStartCursor = Cursor.Position;
            this.dragStartLocation = this.Location;
        }
        private void DragWindow(object sender, MouseEventArgs e)
        {
            // Screen coordinates from Cursor.Position keep the offset steady while the form moves
            // under the pointer. Example: a press at (500,300) with the form at (100,50), then the
            // pointer at (520,310), gives a diff of (20,10) and a new form location of (120,60).
            if (this.isDragging)
            {
                Point diff = Point.Subtract(Cursor.Position, new Size(this.dragStartCursor));
                this.Location = Point.Add(this.dragStartLocation, new Size(diff));
            }
        }
        private void EndDrag(object sender, MouseEventArgs e)
        {
            // After release, mouse moves stop repositioning the form.
            this.isDragging = false;
        }

        #region Busqueda TreeView
        /// <summary>
        /// Resets the box color and clears earlier highlights, then tries the root nodes in order
        /// and stops at the first match. A pink box means nothing matched.
        /// </summary>
        private void FilterTree(object sender, EventArgs e)
        {
            this.treeSearchBox.BackColor = Color.White;
            string searchText = this.treeSearchBox.Text;
            // Earlier matches lose their yellow first, so only the latest match is marked.
            void ClearMatches(TreeNodeCollection nodes)
            {
                foreach (TreeNode child in nodes)
                {
                    child.BackColor = Color.Empty;
                    ClearMatches(child.Nodes);
                }
            }
            ClearMatches(this.documentTree.Nodes);

            foreach (TreeNode node in this.documentTree.Nodes)
            {
                // string.Contains is case-sensitive and ordinal. Empty search text matches the
                // first root node, which is then highlighted and selected.
                if (this.FindNodeByText(node, searchText))
                {
                    return;
                }
            }
            this.treeSearchBox.BackColor = Color.LightPink;
        }
        /// <summary>
        /// Searches depth-first in preorder: a node is tested before its children, and the children
        /// in their order. The first match is marked and selected, and the true result stops every
        /// level of the search.
        /// </summary>
        private bool FindNodeByText(TreeNode node, string text)
        {
            if (node.Text.Contains(text))
            {
                node.BackColor = Color.Yellow;
                this.documentTree.SelectedNode = node;
                return true;
            }
            foreach (TreeNode element in node.Nodes)
            {
                if (this.FindNodeByText(element, text))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion

        /// <summary>
        /// Walks the whole control tree, including the pages of every tab and the comparison
        /// overlay, and clicks every Button whose text equals HSButtonText, not just the first. A
        /// Button's own children are not searched.
        /// </summary>
        public void PerformClickOnHSButton(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                if (c is Button button)
                {
                    if (button.Text == Localization.Strings.HSButtonText())
                    {
                        button.PerformClick();
                    }
                }
                else
                {
                    // Llamada recursiva para buscar en controles anidados
                    this.PerformClickOnHSButton(c);
                }
            }
        }
        /// <summary>
        /// Same walk as PerformClickOnHSButton for CopyAllButtonText, except that a Button with a
        /// different text is still searched into. Every match is clicked.
        /// </summary>
        public void CopySelect(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                Button button = c as Button;
                if (button != null && button.Text == Localization.Strings.CopyAllButtonText())
                {
                    button.PerformClick();
                }
                else
                {
                    // Llamada recursiva para buscar en controles anidados
                    this.CopySelect(c);
                }
            }
        }
        /// <summary>
        /// Same walk as CopySelect, matching SearchButtonText; Ctrl+B runs it.
        /// </summary>
        public void BusquedaRecursiva(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                Button button = c as Button;
                if (button != null && button.Text == Localization.Strings.SearchButtonText())
                {
                    button.PerformClick();
                }
                else
                {
                    // Llamada recursiva para buscar en controles anidados
                    this.BusquedaRecursiva(c);
                }
            }
        }

        #region TopMenu
        private void OpenReferenceDocument1(object sender, EventArgs e)
        {
            try
            {
                // Starts Base183 with Base141 as its arguments. A failure to start, such as a
                // missing executable, is caught and shown as a message. The next five handlers
                // differ only in the argument string.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Localization.Strings.Base183(), Localization.Strings.Base141())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception exs)
            {
                MessageBox.Show(exs.Message);
            }
        }
        private void OpenReferenceDocument2(object sender, EventArgs e)
        {
            try
            {
                // Same launch with Base38 as the arguments.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Localization.Strings.Base183(), Localization.Strings.Base38())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception exs)
            {
                MessageBox.Show(exs.Message);
            }
        }
        private void OpenReferenceDocument3(object sender, EventArgs e)
        {
            try
            {
                // Same launch with Base143 as the arguments.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Localization.Strings.Base183(), Localization.Strings.Base143())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception exs)
            {
                MessageBox.Show(exs.Message);
            }
        }
        private void OpenReferenceDocument4(object sender, EventArgs e)
        {
            try
            {
                // Same launch with Base185 as the arguments.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Localization.Strings.Base183(), Localization.Strings.Base185())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception exs)
            {
                MessageBox.Show(exs.Message);
            }
        }
        private void OpenReferenceDocument5(object sender, EventArgs e)
        {
            try
            {
                // Same launch with Base39 as the arguments.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Localization.Strings.Base183(), Localization.Strings.Base39())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception exs)
            {
                MessageBox.Show(exs.Message);
            }
        }
        private void OpenReferenceDocument6(object sender, EventArgs e)
        {
            try
            {
                // Same launch with Base179 as the arguments.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Localization.Strings.Base183(), Localization.Strings.Base179())
                {
                    CreateNoWindow = true
                });
            }
            catch (Exception exs)
            {
                MessageBox.Show(exs.Message);
            }
        }

        /// <summary>
        /// Menu for buscador pieza y compone
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleSearchWindow(object sender, EventArgs e)
        {
            // Opens a window when none exists or the previous one was closed, because closing a
            // modeless form disposes it. Otherwise it closes the window and clears the field. Each
            // opening builds a new BuscadorPartes.
            if (this.partSearchForm == null || this.partSearchForm.IsDisposed)
            {
                // Crear una nueva ventana
                this.partSearcher = new BuscadorPartes();
                this.partSearchForm = new Form
                {
                    Text = Localization.Strings.Base113(),
                    StartPosition = FormStartPosition.CenterParent,
                    Size = new System.Drawing.Size(730, 463),
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    MaximizeBox = false,
                    MinimizeBox = true
                };
                this.partSearcher.Dock = DockStyle.Fill;
                this.partSearchForm.Controls.Add(this.partSearcher);
                // Shown modeless with this form as owner, so it stays above the main window while
                // both remain usable.
                this.partSearchForm.Show(this);
            }
            else
            {
                this.partSearchForm.Close();
                this.partSearchForm = null;
            }
        }
        #endregion
    }
}
