using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using Clipboard;
using Localization;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using PCBViewerLocal;
using SumatraPDF;

namespace HandSchematic_by_MelriTix
{
    public partial class Form2 : Form
    {
        private WebView2 helpWebView;
        private WebView2 leftBrowser;
        private WebView2 rightBrowser;
        private TabPage leftTab;
        private TabPage rightTab;
        private SumatraPDFControl leftPdfViewer;
        private SumatraPDFControl rightPdfViewer;
        private bool isComparing;
        private bool isDragging;
        private bool toolPanelShown;
        private bool divisorTensionShown;
        private bool dictionaryShown;
        private bool comPortsShown;
        private bool iicShown;
        private bool isPanning;
        private Point dragStartCursor;
        private Point dragStartLocation;
        private Point panStartPoint;
        private Form partSearchForm;
        private BuscadorPartes partSearcher;
        private UserControl1 toolPanel;
        private DivisorTension divisorTension;
        private DiccionarioHS dictionary;
        private PuertosCOM comPortSelector;
        private SchematicPanel schematicPanel;
        private TreeNode lastHighlightedNode;
        private List<string> openedTitles = new List<string>();
        private List<string> tempFiles = new List<string>();
        private ToolStripLabel versionLabel = new ToolStripLabel();
        private Button button1 = new Button();
        private Label label2 = new Label();

        // Board size of the open board view, its zoom and its pan.
        private float boardWidth;
        private float boardHeight;
        private float zoomFactor = 1f;
        private float zoomStep = 0.1f;
        private float defaultZoom = 1f;
        private PointF panOffset;

        // Texts the window shows; like the Strings table they are hidden, so each holds its own name.
        private string balloonTitle = nameof(balloonTitle);
        private string captionTextB = nameof(captionTextB);
        private string tabButtonText = nameof(tabButtonText);
        private string tooltipText = nameof(tooltipText);
        private string exitMessage = nameof(exitMessage);
        private string labelTextB = nameof(labelTextB);
        private string toolTipTextA = nameof(toolTipTextA);
        private string headerLabelText = nameof(headerLabelText);
        private string footerLabelText = nameof(footerLabelText);
        private string toolTipText5 = nameof(toolTipText5);

        public Form2()
        {
            InitializeComponent();
            InitializeHelpWebView();
            KeyPreview = true;
            KeyDown += HandleShortcutKeys;
            dragPictureBox.MouseDown += BeginDrag;
            dragPictureBox.MouseMove += DragWindow;
            dragPictureBox.MouseUp += EndDrag;
            mainTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            mainTabControl.DrawItem += DrawTabCloseButton;
            mainTabControl.MouseMove += ShowTabCloseTooltip;
            mainTabControl.MouseClick += OnTabCloseClick;
            mainTabControl.MouseEnter += ResetCursor;
            documentTree.NodeMouseClick += OnTreeNodeClicked;
            userLabel.Click += ShowChangePassword;
        }

        private void ShowChangePassword(object sender, EventArgs e)
        {
            CambiarPassword changePassword = new CambiarPassword();
            Controls.Add(changePassword);
            changePassword.Location = new Point(
                (ClientSize.Width / 2) - (changePassword.Size.Width / 2),
                (ClientSize.Height / 2) - (changePassword.Size.Height / 2)
            );
            changePassword.BringToFront();
        }

        /// <summary>
        /// The board view on the tab, or null when the tab holds none.
        /// </summary>
        private PCBViewerControl FindBoardViewer(TabPage tab)
        {
            return tab.Controls.OfType<PCBViewerControl>().FirstOrDefault();
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            e.Cancel = true;
        }

        private Task<bool> CheckInternetConnectionAsync()
        {
            return Task.Run(() =>
            {
                try
                {
                    return NetworkInterface.GetIsNetworkAvailable();
                }
                catch
                {
                    return false;
                }
            });
        }

        private async Task<bool> CheckMySQLConnectionAsync()
        {
            try
            {
                using (var conn = ConnectionFactory.CreateConnection())
                {
                    await conn.OpenAsync();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private void ShowToolTipPage(object sender, EventArgs e)
        {
            OpenToolTipPage();
        }

        private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            OnLoadProgress(e.ProgressPercentage);
        }

        private void OnLoadProgress(int percent)
        {
            loadStatusLabel.Text = percent + Strings.ProgressText();
        }

        private void OnCanvasMouseUp(object sender, MouseEventArgs e)
        {
            isPanning = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The document behind a tree node: the window and the node's folder name.
        /// </summary>
        private sealed class LinkContext
        {
            public Form2 Owner;
            public string FolderName;

            public Form2 Form => Owner;

            internal void OnCompareToggled(object sender, EventArgs e)
            {
                Owner.OpenComparisonView(FolderName);
            }
        }

        /// <summary>
        /// One document tab: its page, PDF view and the check box that marks it for comparison.
        /// </summary>
        private sealed class DocumentTabState
        {
            public LinkContext Link;
            public TabPage Page;
            public SumatraPDFControl Viewer;
            public CheckBox CompareBox;

            public LinkContext Parent => Link;

            internal void OnCopyClick(object sender, EventArgs e)
            {
                Viewer.CopySelection();
            }

            internal void OnSearchSelectionClick(object sender, EventArgs e)
            {
                SearchSelection();
            }

            internal void DisableKeyAccelerators(object sender, EventArgs e)
            {
                Viewer.KeyAccelerators = false;
            }

            internal void OnCopyButtonClick(object sender, EventArgs e)
            {
                Viewer.CopySelection();
            }

            internal void OnSearchButtonClick(object sender, EventArgs e)
            {
                SearchSelection();
            }

            private void SearchSelection()
            {
                Viewer.CopySelection();
                Viewer.TextSearch(System.Windows.Forms.Clipboard.GetText(), false);
            }

            internal void OnPdfPageResize(object sender, EventArgs e) => PlaceCompareBox(10, 1);

            internal void OnDarkPageResize(object sender, EventArgs e) => PlaceCompareBox(20, 5);

            internal void OnDocumentPageResize(object sender, EventArgs e) => PlaceCompareBox(10, 5);

            internal void OnSlidesPageResize(object sender, EventArgs e) => PlaceCompareBox(10, 5);

            internal void OnSheetPageResize(object sender, EventArgs e) => PlaceCompareBox(10, 5);

            internal void OnLoaderPageResize(object sender, EventArgs e) => PlaceCompareBox(10, 5);

            private void PlaceCompareBox(int rightMargin, int top)
            {
                CompareBox.Location = new Point(Page.ClientSize.Width - CompareBox.Width - rightMargin, top);
            }
        }

        private sealed class ViewerState : WebViewLoader
        {
        }

        private sealed class ViewerPanelState : WebViewLoader
        {
        }

        /// <summary>
        /// Handlers shared by every tab: the web views' own context menus are suppressed, and the
        /// menu items send the viewer's search and zoom keys.
        /// </summary>
        private sealed class ContextMenuHandlerCache
        {
            public static readonly ContextMenuHandlerCache Instance = new ContextMenuHandlerCache();

            internal void OnMediaContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnPresentationContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnDocumentContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnSlidesContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnSheetContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnModelContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnViewerContextMenu(object sender, CoreWebView2ContextMenuRequestedEventArgs e) => e.Handled = true;

            internal void OnSearchClick(object sender, EventArgs e) => SendKeys.Send(Strings.Pk());

            internal void OnZoomInClick(object sender, EventArgs e) => SendKeys.Send(Strings.ZoomInKeys());

            internal void OnZoomOutClick(object sender, EventArgs e) => SendKeys.Send(Strings.ZoomOutKeys());
        }

        /// <summary>
        /// The remote page's view and the user; each loaded document gets the page script.
        /// </summary>
        private sealed class PageState
        {
            public WebView2 WebView;
            public string UserName;

            internal void OnDomContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
            {
                WebView.CoreWebView2.ExecuteScriptAsync(Strings.PI());
            }
        }

        /// <summary>
        /// The navigation page's view and the user; each completed navigation gets the page script.
        /// </summary>
        private sealed class NavigationState
        {
            public WebView2 WebView;
            public string UserName;

            internal void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
            {
                WebView.CoreWebView2.ExecuteScriptAsync(Strings.PI());
            }
        }

        /// <summary>
        /// A board view read from a file: wires, pads by side, images and net names, drawn onto
        /// Surface and shown in Canvas.
        /// </summary>
        private sealed partial class MouseLayerView
        {
            public PictureBox Canvas;
            public DocumentTabState Owner;
            public List<(int, int)> Matrix;
            public List<(int, string)> NetNames;
            public List<(string, int, int, int, int, int, int)> Wires;
            public List<(int, int, int, int)> Pads;
            public List<(int, int, int, int, int)> Images;
            public Bitmap Surface;
            public ComboBox NetSelector;
            public bool IsTopSide;

            internal void OnNetSelected(object sender, EventArgs e)
            {
                Redraw();
            }

            /// <summary>
            /// Board point (x, y) is drawn at (x, y) * scale + panOffset in the canvas, with the
            /// same scale as the mouse hit tests; the surface is stretched over the canvas.
            /// </summary>
            internal void Redraw()
            {
                Form2 form = Owner.Parent.Form;
                float width = Canvas.ClientSize.Width;
                float height = Canvas.ClientSize.Height;
                float scale = Math.Min(width / form.boardWidth, height / form.boardHeight) * form.zoomFactor;
                int selected = NetSelector.SelectedIndex;
                string net = selected >= 0 && selected < NetNames.Count ? NetNames[selected].Item1.ToString() : null;

                using (Graphics graphics = Graphics.FromImage(Surface))
                {
                    graphics.Clear(Color.Black);
                    graphics.ScaleTransform(Surface.Width / Math.Max(1f, width), Surface.Height / Math.Max(1f, height));
                    graphics.TranslateTransform(form.panOffset.X, form.panOffset.Y);
                    graphics.ScaleTransform(scale, scale);

                    using (Pen pen = new Pen(Color.Gray, 1f / scale))
                    {
                        foreach (var image in Images)
                        {
                            graphics.DrawRectangle(pen, Math.Min(image.Item1, image.Item3), Math.Min(image.Item2, image.Item4),
                                Math.Abs(image.Item3 - image.Item1), Math.Abs(image.Item4 - image.Item2));
                        }
                    }
                    foreach (var wire in Wires)
                    {
                        Color color = wire.Item1 == net ? Color.Yellow : Color.SeaGreen;
                        using (Pen pen = new Pen(color, Math.Max(wire.Item6, 1f / scale)))
                        {
                            graphics.DrawLine(pen, wire.Item2, wire.Item3, wire.Item4, wire.Item5);
                        }
                    }
                    foreach (var pad in Pads)
                    {
                        if ((IsTopSide && pad.Item4 == 1) || (!IsTopSide && pad.Item4 == 2))
                        {
                            Color color = pad.Item3.ToString() == net ? Color.Yellow : Color.Goldenrod;
                            using (Brush brush = new SolidBrush(color))
                            {
                                graphics.FillEllipse(brush, pad.Item1 - 8f, pad.Item2 - 8f, 16f, 16f);
                            }
                        }
                    }
                }
                Canvas.Image = Surface;
                Canvas.Invalidate();
            }
        }
    }
}
