/*
 * Opens a file chosen in a tree view in a tab of mainTabControl, and picks how to show it from the
 * lower-cased extension of the node text. The node's Tag holds the file URL and its parent node's
 * text the folder name; together they form the tab title, which is recorded in openedTitles and
 * used to find a tab that is already open, which is then selected instead. Depending on the
 * extension, the file is downloaded into a SumatraPDF control or a PdfiumViewer renderer, loaded
 * by URL into a WebView2, handed to PCBIntegration, parsed and drawn as a board, saved through a
 * dialog, or answered with a notice. An exception while the tab is being built shows a message
 * box, and one second after the work ends the status label returns to its default text.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SkiaSharp;
using AngleSharp.Html;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using MySql.Data.MySqlClient;
using SumatraPDF;
using PdfiumViewer;
using Localization;

namespace HandSchematic_by_MelriTix {
	public partial class Form2 : Form {
		/// <summary>
		/// Only nodes whose Tag is a string are opened. For any other node, the wait cursor is set
		/// and nothing else happens.
		/// </summary>
		private async Task OnTreeNodeClickedAsync(TreeNodeMouseClickEventArgs e) {
			Cursor.Current = Cursors.WaitCursor;
			if (e.Node.Tag is string fileUrl) {
				LinkContext link = new LinkContext();
				link.Owner = this;
				string fileName = e.Node.Text;
				link.FolderName = e.Node.Parent.Text;
				// The title is the folder name, Strings.Pl(), the file name and Strings.PM(). The
				// same string is the key for the duplicate-tab check below and the default name in
				// the save dialogs.
				string title = link.FolderName + Strings.Pl() + fileName + Strings.PM();
				// The title is added on every click that reaches this point, including when the
				// tab already exists and is only selected.
				openedTitles.Add(title);
				WebClient webClient = new WebClient();
				// The using block disposes the WebClient on every way out: normal end, the early
				// return for an already open tab, and a caught exception.
				using (webClient) {
					string fileExt = Path.GetExtension(fileName).ToLower();
					if (fileExt == Strings.IV() || fileExt == Strings.IW() || fileExt == Strings.IU() || fileExt == Strings.Iu() || fileExt == Strings.ia() || fileExt == Strings.Iw())
						webClient.CancelAsync();
					// Progress from every DownloadDataTaskAsync call on this client is reported to
					// OnDownloadProgressChanged.
					webClient.DownloadProgressChanged += OnDownloadProgressChanged;
					try {
						// The tab state holds the page, viewer, compare box and link for this one
						// tab, and supplies the handlers that the buttons and menus below call.
						DocumentTabState tab = new DocumentTabState();
						tab.Link = link;
						// An open tab with exactly this title is selected and the method returns.
						// No new page is built, and the one-second status reset at the end is
						// skipped.
						foreach (TabPage tabPage in mainTabControl.TabPages) {
							if (tabPage.Text == title) {
								webClient.CancelAsync();
								mainTabControl.SelectedTab = tabPage;
								return;
							}
						}
						// The page name is Strings.Pm() plus the current tab count, so with 3 open
						// tabs the name ends in "3".
						tab.Page = new TabPage();
						tab.Page.Text = title;
						tab.Page.Name = Strings.Pm() + mainTabControl.TabPages.Count;
						// The SumatraPDF viewer is created and wired for every extension, but it
						// is placed on a page only in the first branch.
						tab.Viewer = new SumatraPDFControl();
						tab.Viewer.Dock = DockStyle.Fill;
						tab.Viewer.ContextMenuStrip = null;
						tab.Viewer.KeyAccelerators = false;
						tab.Viewer.PreviewKeyDown += OnPdfPreviewKeyDown;
						// Only the menu assigned at the end of this setup stays on the viewer,
						// because each later assignment replaces the earlier one.
						tab.Viewer.ContextMenuStrip = new ContextMenuStrip();
						// Both right-click items call handlers on this tab's state, so they act on
						// this tab's viewer and not on the selected one.
						ContextMenuStrip contextMenu = new ContextMenuStrip();
						ToolStripMenuItem copyItem = new ToolStripMenuItem(Strings.PN());
						ToolStripMenuItem searchSelectionItem = new ToolStripMenuItem(Strings.cd());
						copyItem.Click += tab.OnCopyClick;
						searchSelectionItem.Click += tab.OnSearchSelectionClick;
						contextMenu.Items.Add(copyItem);
						contextMenu.Items.Add(searchSelectionItem);
						tab.Viewer.ContextMenuStrip = contextMenu;
						// Three flat, white 50x25 buttons are built here. Each click goes to a
						// handler on tab, and the buttons are added to the page only in the first
						// branch.
						Button acceleratorsButton = new Button();
						acceleratorsButton.Text = Strings.IR();
						acceleratorsButton.FlatStyle = FlatStyle.Flat;
						acceleratorsButton.FlatAppearance.BorderSize = 0;
						acceleratorsButton.BackColor = System.Drawing.Color.White;
						acceleratorsButton.Width = 50;
						acceleratorsButton.Height = 25;
						acceleratorsButton.Click += tab.DisableKeyAccelerators;
						Button copyButton = new Button();
						copyButton.Text = Strings.iH();
						// The copy button's Name gets the tab-count suffix; the search button's
						// Name does not.
						copyButton.Name = Strings.iH() + mainTabControl.TabPages.Count;
						copyButton.FlatStyle = FlatStyle.Flat;
						copyButton.FlatAppearance.BorderSize = 0;
						copyButton.BackColor = System.Drawing.Color.White;
						copyButton.Width = 50;
						copyButton.Height = 25;
						copyButton.Click += tab.OnCopyButtonClick;
						Button searchButton = new Button();
						searchButton.Text = Strings.ih();
						searchButton.Name = Strings.ih();
						searchButton.FlatStyle = FlatStyle.Flat;
						searchButton.FlatAppearance.BorderSize = 0;
						searchButton.BackColor = System.Drawing.Color.White;
						searchButton.Width = 50;
						searchButton.Height = 25;
						searchButton.Click += tab.OnSearchButtonClick;
						// A compare box is made for every branch. Its CheckedChanged goes to the
						// link context, whose Owner is this form, and its text comes from the
						// labelTextB field.
						tab.CompareBox = new CheckBox();
						tab.CompareBox.Text = labelTextB;
						tab.CompareBox.Name = Strings.Pn() + mainTabControl.TabPages.Count;
						tab.CompareBox.BackColor = System.Drawing.Color.White;
						tab.CompareBox.CheckedChanged += tab.Link.OnCompareToggled;
						// These mouse events go to handlers on the form, not on the tab state.
						tab.Viewer.MouseWheel += OnPdfMouseWheel;
						tab.Viewer.MouseMove += ShowMouseLocation;
						tab.Viewer.MouseClick += OnPdfMouseClick;
						// ext is the same value as fileExt above and is what every branch below is
						// matched against.
						string ext = Path.GetExtension(fileName).ToLower();
						// This branch downloads the whole file into memory before anything is
						// shown, then writes it to disk so the viewer can open it by path.
						if (ext == Strings.IT() || ext == Strings.It() || ext == Strings.IU()) {
							var fileBytes = await webClient.DownloadDataTaskAsync(new Uri(fileUrl));
							tab.Viewer.Invalidate();
							string folderPath = Path.GetTempPath();
							// Every open gets its own new folder under the user's temp path, so
							// two files with the same name never collide on disk.
							string tempFolder = Path.Combine(folderPath, Guid.NewGuid().ToString());
							Directory.CreateDirectory(tempFolder);
							Guid guid = Guid.NewGuid();
							// A GUID's 16 bytes give a 24-character Base64 string. Two characters
							// are replaced with Strings.Pl() before Strings.IT() is appended, so
							// the result can be used as a file name.
							string randomFileName = Convert.ToBase64String(guid.ToByteArray()).Replace(Strings.PO(), Strings.Pl()).Replace(Strings.Oj(), Strings.Pl()) + Strings.IT();
							string path = Path.Combine(tempFolder, randomFileName);
							File.WriteAllBytes(path, fileBytes);
							// The path is kept in tempFiles. The file stays on disk while the
							// viewer has it open.
							tempFiles.Add(path);
							tab.Viewer.Dock = DockStyle.Fill;
							tab.Viewer.LoadFile(path, 1, false);
							tab.Page.Controls.Add(tab.Viewer);
							tab.Page.Controls.Add(acceleratorsButton);
							tab.Page.Controls.Add(copyButton);
							tab.Page.Controls.Add(searchButton);
							// Only the search button is moved, to the right edge of the copy
							// button. The other two keep their default location.
							searchButton.Left = copyButton.Right;
							// The viewer is docked and added first, so the buttons are brought to
							// the front to stay visible above it.
							acceleratorsButton.BringToFront();
							copyButton.BringToFront();
							searchButton.BringToFront();
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							// The box sits 10 pixels from the right edge of the page. For example,
							// a page 800 wide and a box 100 wide give x = 690, at y = 1. The right
							// anchor keeps that gap when the page is resized.
							tab.CompareBox.Location = new System.Drawing.Point(tab.Page.ClientSize.Width - tab.CompareBox.Width - 10, 1);
							tab.CompareBox.BringToFront();
							tab.Page.Resize += tab.OnPdfPageResize;
							// Buttons are matched by Text, so every button on the page titled
							// Strings.IR() is clicked. Here that is acceleratorsButton, which runs
							// tab.DisableKeyAccelerators once on load.
							foreach (Control control in tab.Page.Controls) {
								if (control is Button button) {
									if (button.Text == Strings.IR())
										button.PerformClick();
								}
							}
							// This runs while the page is still not in mainTabControl.
							PerformClickOnHSButton(this);
							// The page is added to the tab control only after all of its controls
							// are in place, and selecting it brings it to the front.
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
						} else if (ext == Strings.Ix()) {
							// This branch adds the page with only its title and no content
							// controls.
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;

						} else if (ext == Strings.ia()) {
							// ViewerState keeps the WebView together with the DOMContentLoaded
							// handler that acts on it.
							ViewerState viewer = new ViewerState();
							webClient.CancelAsync();
							tab.Page.BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
							viewer.WebView = new WebView2();
							viewer.WebView.Dock = DockStyle.Fill;
							// CoreWebView2 is null until this initialization finishes, so it must
							// complete before the handlers and settings below are set.
							await viewer.WebView.EnsureCoreWebView2Async();
							tab.Page.Controls.Add(viewer.WebView);
							// All context-menu handlers for web-based tabs come from the single
							// shared ContextMenuHandlerCache.Instance.
							viewer.WebView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnMediaContextMenu;
							viewer.WebView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							viewer.WebView.CoreWebView2.DOMContentLoaded += viewer.OnDomContentLoaded;
							// This branch gives the file URL to the WebView as is, without
							// downloading it through the WebClient.
							viewer.WebView.Source = new Uri(fileUrl);
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
							tab.CompareBox.ForeColor = System.Drawing.Color.White;
							tab.CompareBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							// On this dark page the box is 20 pixels from the right edge and 5
							// pixels from the top, and its colours match the background.
							tab.CompareBox.Location = new System.Drawing.Point(tab.Page.ClientSize.Width - tab.CompareBox.Width - 20, 5);
							tab.CompareBox.BringToFront();
							tab.Page.Resize += tab.OnDarkPageResize;
							// The WebView is brought forward and then the box again, so the box
							// ends up above the docked WebView.
							viewer.WebView.BringToFront();
							tab.CompareBox.BringToFront();
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							// Setting the local to null only drops this reference. The page still
							// holds the WebView, and the event subscription still holds the
							// ViewerState.
							viewer = null;
						} else if (ext == Strings.Iu()) {
							// This branch maximizes the form and repaints it before the WebView is
							// created.
							this.WindowState = FormWindowState.Maximized;
							this.Refresh();
							webClient.CancelAsync();
							WebView2 webView = new WebView2();
							webView.Dock = DockStyle.Fill;
							await webView.EnsureCoreWebView2Async();
							string officeOnlineUrl = Strings.Po();
							string officeViewText = Strings.PP();
							string officeFileUrl = Uri.EscapeDataString(fileUrl);
							string xlsOfficeOnlineUrl = officeOnlineUrl + officeViewText + officeFileUrl;
							webView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnPresentationContextMenu;
							webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							webView.Source = new Uri(xlsOfficeOnlineUrl);
							// In this branch the WebView is the only control on the page; no
							// compare box is added.
							tab.Page.Controls.Add(webView);
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							webView = null;
						} else if (ext == Strings.Iw()) {
							// The menu strip, WebView and compare box are added in that order, and
							// the box is then brought to the front above both.
							MenuStrip menuStrip = new MenuStrip();
							menuStrip.BackColor = System.Drawing.Color.White;
							menuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
							WebView2 webView = new WebView2();
							webView.Dock = DockStyle.Fill;
							await webView.EnsureCoreWebView2Async();
							string officeOnlineUrl = Strings.Pp();
							string officeViewText = Strings.PQ();
							string officeFileUrl = Uri.EscapeDataString(fileUrl);
							string docxOfficeOnlineUrl = officeOnlineUrl + officeViewText + officeFileUrl;
							webView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnDocumentContextMenu;
							webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							webView.Source = new Uri(docxOfficeOnlineUrl);
							tab.Page.Controls.Add(menuStrip);
							tab.Page.Controls.Add(webView);
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							tab.CompareBox.Location = new System.Drawing.Point(tab.Page.ClientSize.Width - tab.CompareBox.Width - 10, 5);
							tab.CompareBox.BringToFront();
							// Each page layout has its own resize handler on tab, so the box can
							// be moved again after a resize.
							tab.Page.Resize += tab.OnDocumentPageResize;
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							menuStrip = null;
							webView = null;
						} else if (ext == Strings.Pq()) {
							MenuStrip menuStrip = new MenuStrip();
							menuStrip.BackColor = System.Drawing.Color.White;
							menuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
							WebView2 webView = new WebView2();
							webView.Dock = DockStyle.Fill;
							await webView.EnsureCoreWebView2Async();
							string officeOnlineUrl = Strings.PR();
							string officeViewText = Strings.Pr();
							string officeFileUrl = Uri.EscapeDataString(fileUrl);
							// The URL is built as in the branches above, but with Strings.PR() and
							// Strings.Pr() as prefixes.
							string pptOfficeOnlineUrl = officeOnlineUrl + officeViewText + officeFileUrl;
							webView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnSlidesContextMenu;
							webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							webView.Source = new Uri(pptOfficeOnlineUrl);
							tab.Page.Controls.Add(menuStrip);
							tab.Page.Controls.Add(webView);
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							tab.CompareBox.Location = new System.Drawing.Point(tab.Page.ClientSize.Width - tab.CompareBox.Width - 10, 5);
							tab.CompareBox.BringToFront();
							tab.Page.Resize += tab.OnSlidesPageResize;
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							menuStrip = null;
							webView = null;
						} else if (ext == Strings.Iv()) {
							MenuStrip menuStrip = new MenuStrip();
							menuStrip.BackColor = System.Drawing.Color.White;
							menuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
							WebView2 webView = new WebView2();
							webView.Dock = DockStyle.Fill;
							await webView.EnsureCoreWebView2Async();
							string officeOnlineUrl = Strings.PS();
							string officeViewText = Strings.Pr();
							// This URL uses Strings.PS() with the same Strings.Pr() part that the
							// slide and model branches use.
							string xlsOfficeOnlineUrl = officeOnlineUrl + officeViewText + Uri.EscapeDataString(fileUrl);
							webView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnSheetContextMenu;
							webView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							webView.Source = new Uri(xlsOfficeOnlineUrl);
							tab.Page.Controls.Add(menuStrip);
							tab.Page.Controls.Add(webView);
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							tab.CompareBox.Location = new System.Drawing.Point(tab.Page.ClientSize.Width - tab.CompareBox.Width - 10, 5);
							tab.CompareBox.BringToFront();
							tab.Page.Resize += tab.OnSheetPageResize;
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							menuStrip = null;
							webView = null;

						} else if (ext == Strings.IV()) {
							// The first assignment is replaced at once, so only Strings.Ps() is
							// shown.
							loadStatusLabel.Text = toolTipTextA;
							loadStatusLabel.Text = Strings.Ps();
							Cursor.Current = Cursors.WaitCursor;
							// A Progress<int> created on the UI thread posts each report to
							// OnLoadProgress on that thread.
							var progress = new Progress<int>(OnLoadProgress);
							// PCBIntegration receives the tab control, the page and the compare
							// box. This branch neither adds the page nor resets the cursor itself.
							await PCBViewerLocal.PCBIntegration.LoadPcbToTabAsync(fileUrl, mainTabControl, tab.Page, tab.CompareBox, progress);
						} else if (ext == Strings.PT()) {
							ViewerPanelState panel = new ViewerPanelState();
							webClient.CancelAsync();
							panel.WebView = new WebView2();
							panel.WebView.Dock = DockStyle.Fill;
							await panel.WebView.EnsureCoreWebView2Async();
							string officeOnlineUrl = Strings.Pt();
							string officeViewText = Strings.Pr();
							string officeFileUrl = Uri.EscapeDataString(fileUrl);
							// The URL is built from Strings.Pt() and Strings.Pr(), the same
							// prefixes as the Strings.pD() branch further down.
							string ifcOfficeOnlineUrl = officeOnlineUrl + officeViewText + officeFileUrl;
							panel.WebView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnModelContextMenu;
							panel.WebView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							panel.WebView.CoreWebView2.DOMContentLoaded += panel.OnDomContentLoaded;
							panel.WebView.Source = new Uri(ifcOfficeOnlineUrl);
							tab.Page.Controls.Add(panel.WebView);
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							panel = null;
						} else if (ext == Strings.IY()) {
							// The save branches add no tab. The file is downloaded only after the
							// user confirms, and it is written to the chosen path, with the tab
							// title offered as the default name.
							SaveFileDialog saveFileDialog = new SaveFileDialog();
							saveFileDialog.Filter = Strings.PU();
							saveFileDialog.Title = Strings.Pu();
							saveFileDialog.FileName = title;
							// If the dialog is cancelled, or the chosen name equals Strings.C(),
							// nothing is downloaded or written.
							if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != Strings.C()) {
								var fileBytes = await webClient.DownloadDataTaskAsync(new Uri(fileUrl));
								File.WriteAllBytes(saveFileDialog.FileName, fileBytes);
							}
							Cursor.Current = Cursors.Default;
							saveFileDialog.Dispose();
							saveFileDialog = null;
						} else if (ext == Strings.Iy()) {
							SaveFileDialog saveFileDialog = new SaveFileDialog();
							saveFileDialog.Filter = Strings.PV();
							saveFileDialog.Title = Strings.Pv();
							saveFileDialog.FileName = title;
							if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != Strings.C()) {
								var fileBytes = await webClient.DownloadDataTaskAsync(new Uri(fileUrl));
								File.WriteAllBytes(saveFileDialog.FileName, fileBytes);
							}
							Cursor.Current = Cursors.Default;
							saveFileDialog.Dispose();
							saveFileDialog = null;
						} else if (ext == Strings.Iz()) {
							// For this extension, only the cursor is reset.
							Cursor.Current = Cursors.Default;
						} else if (ext == Strings.PW()) {
							var fileBytes = await webClient.DownloadDataTaskAsync(new Uri(fileUrl));
							MemoryStream ms = new MemoryStream(fileBytes);
							try {
								using (StreamReader sr = new StreamReader(ms)) {
									string schematicText = await sr.ReadToEndAsync();
									// The downloaded text is cut at each of three separators. Only
									// the first piece that starts with Strings.Px() is read.
									var SchemTabs = schematicText.Split(new string[] { Strings.Pw(), Strings.PX(), Strings.av() }, StringSplitOptions.None);
									foreach (string schemTab in SchemTabs) {
										if (schemTab.StartsWith(Strings.Px())) {
											string[] lines = schemTab.Split('\n');
											// The second space-separated token of the piece's
											// first line gives the number of coordinate lines that
											// follow. For example, "header 2" followed by "10 20"
											// and "30 40" reads two pairs. A bad number or too few
											// lines throws, and the message box reports it.
											int lineCount = int.Parse(lines[0].Split(' ')[1]);
											for (int j = 1; j <= lineCount; j++) {
												string[] parts = lines[j].Split(' ');
												int x = int.Parse(parts[0]);
												int y = int.Parse(parts[1]);
											}
											break;
										}

									}
								}
							} finally {
								// The StreamReader's using has already disposed ms. Disposing a
								// MemoryStream a second time does nothing.
								ms.Dispose();
							}
							ms = null;
							ToolStrip toolStrip = new ToolStrip();
							ToolStripButton incomp = new ToolStripButton(Strings.cP());
							ToolStripButton inprog = new ToolStripButton(Strings.cp());
							ToolStripButton comp = new ToolStripButton(Strings.PY());
							// versionLabel is a form field, so it now points to this tab's label,
							// and the label of any earlier tab is no longer reachable through it.
							versionLabel = new ToolStripLabel();
							versionLabel.Text = Strings.Py();
							toolStrip.Items.Add(incomp);
							toolStrip.Items.Add(inprog);
							toolStrip.Items.Add(comp);
							toolStrip.Items.Add(versionLabel);
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							inprog.PerformClick();
							Cursor.Current = Cursors.Default;
						} else if (ext == Strings.IZ()) {
							MouseLayerView boardView = new MouseLayerView();
							boardView.Owner = tab;
							var fileBytes = await webClient.DownloadDataTaskAsync(new Uri(fileUrl));
							// All five lists start empty, so a file without a given section leaves
							// that list empty rather than null.
							boardView.Matrix = new List<(int, int)>();
							boardView.NetNames = new List<(int, string)>();
							boardView.Wires = new List<(string, int, int, int, int, int, int)>();
							boardView.Pads = new List<(int, int, int, int)>();
							boardView.Images = new List<(int, int, int, int, int)>();
							// The drawing surface is sized to the form's client area at the moment
							// the file is opened.
							boardView.Surface = new System.Drawing.Bitmap(ClientSize.Width, ClientSize.Height);
							ToolStrip toolStrip = new ToolStrip();
							ToolStripButton topSideButton = new ToolStripButton(Strings.cP());
							ToolStripButton bottomSideButton = new ToolStripButton(Strings.cp());
							ToolStripButton searchKeyButton = new ToolStripButton(Strings.cQ());
							ToolStripButton zoomInButton = new ToolStripButton(Strings.PZ());
							ToolStripButton zoomOutButton = new ToolStripButton(Strings.Pz());
							boardView.NetSelector = new ComboBox();
							// GetTempFileName creates an empty file and returns its path. The
							// downloaded bytes then replace its content.
							string tempFilePathName = Path.GetTempFileName();
							await File.WriteAllBytesAsync(tempFilePathName, fileBytes);
							// The temp file is deleted as soon as the reader closes, so a load that fails
							// while reading or afterwards leaves none behind.
							using (StreamReader reader = new StreamReader(new FileStream(tempFilePathName, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose))) {
								string line;
								// Each line is tested against five section markers in turn. A
								// section reads ahead until a blank line, so after it `line` holds
								// that blank line or null, and the later tests see that value.
								while ((line = reader.ReadLine()) != null) {
									if (line.Contains(Strings.Px())) {
										var parts = line.Split(' ');
										if (parts.Length >= 4) {
											string x = parts[2];
											string y = parts[3];
											// Board files use a point as decimal separator, so they
											// are read with the invariant culture. A token
											// that does not parse throws, and the error ends in
											// the message box.
											boardWidth = float.Parse(x, System.Globalization.CultureInfo.InvariantCulture);
											boardHeight = float.Parse(y, System.Globalization.CultureInfo.InvariantCulture);
										}
										// The five lines after the header are read as matrix
										// pairs. A line that is not two integers is skipped but
										// still counts toward the five. For example, "3 4" adds
										// (3, 4).
										for (int j = 0; j < 5; j++) {
											line = reader.ReadLine();
											if (line != null) {
												var matrixParts = line.Split(' ');
												if (matrixParts.Length == 2 && int.TryParse(matrixParts[0], out int x) && int.TryParse(matrixParts[1], out int y)) {
													boardView.Matrix.Add((x, y));
												}
											}
										}
									}

									// The null check is needed because a read-ahead loop may have
									// reached end of file.
									if (line != null && line.Contains(Strings.pA())) {
										while (!string.IsNullOrWhiteSpace(line = reader.ReadLine())) {
											// Splitting into at most two parts keeps spaces inside
											// a net name. For example, "12 GND A" adds (12, "GND
											// A").
											var parts = line.Split(' ', 2);
											if (parts.Length == 2 && int.TryParse(parts[0], out int netId)) {
												boardView.NetNames.Add((netId, parts[1]));
											}
										}
									}

									if (line != null && line.Contains(Strings.pa())) {
										while (!string.IsNullOrWhiteSpace(line = reader.ReadLine())) {
											var parts = line.Split(' ');
											// A wire line must have exactly seven tokens. The
											// first is kept as text, and the rest must be
											// integers. For example, "L1 0 0 100 0 5 1" adds
											// ("L1", 0, 0, 100, 0, 5, 1). Any other line is
											// dropped.
											if (parts.Length == 7 &&
												int.TryParse(parts[1], out int x1) &&
												int.TryParse(parts[2], out int y1) &&
												int.TryParse(parts[3], out int x2) &&
												int.TryParse(parts[4], out int y2) &&
												int.TryParse(parts[5], out int widthLine) &&
												int.TryParse(parts[6], out int lineType)) {
												boardView.Wires.Add((parts[0], x1, y1, x2, y2, widthLine, lineType));
											}
										}
									}

									if (line != null && line.Contains(Strings.pB())) {
										while (!string.IsNullOrWhiteSpace(line = reader.ReadLine())) {
											var parts = line.Split(' ');
											// A pad line must be exactly four integers: position,
											// diameter and a filled value.
											if (parts.Length == 4 &&
												int.TryParse(parts[0], out int x1) &&
												int.TryParse(parts[1], out int y1) &&
												int.TryParse(parts[2], out int diameter) &&
												int.TryParse(parts[3], out int filled)) {
												boardView.Pads.Add((x1, y1, diameter, filled));
											}
										}
									}

									if (line != null && line.Contains(Strings.pb())) {
										while (!string.IsNullOrWhiteSpace(line = reader.ReadLine())) {
											var parts = line.Split(' ');
											// An image line must be exactly five integers. Lines
											// of any other shape are dropped without an error.
											if (parts.Length == 5 &&
												int.TryParse(parts[0], out int x1) &&
												int.TryParse(parts[1], out int y1) &&
												int.TryParse(parts[2], out int borderX) &&
												int.TryParse(parts[3], out int borderY) &&
												int.TryParse(parts[4], out int borderIndex)) {
												boardView.Images.Add((x1, y1, borderX, borderY, borderIndex));
											}
										}
									}
								}
								// There is one entry per NetNames item, in list order, so an
								// NetSelector index is also an index into NetNames.
								foreach (var label in boardView.NetNames) {
									// Each entry shows the net id and name joined by Strings.CS().
									boardView.NetSelector.Items.Add($"{label.Item1}{Strings.CS()}{label.Item2}");
								}
							}
							boardView.Canvas = new PictureBox {
								SizeMode = PictureBoxSizeMode.StretchImage,
								Dock = DockStyle.Fill
							};
							// The property named by Strings.pC() is not public, so it is set to
							// true on the canvas through reflection.
							typeof(PictureBox).InvokeMember(Strings.pC(),
								System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty,
								null, boardView.Canvas, new object[] { true });
							boardView.IsTopSide = true;
							// All canvas mouse events except MouseUp go to boardView. MouseUp goes
							// to the form's OnCanvasMouseUp.
							boardView.NetSelector.SelectedIndexChanged += boardView.OnNetSelected;
							boardView.Canvas.MouseMove += boardView.HandleMouseMove;
							boardView.Canvas.MouseWheel += boardView.HandleMouseWheel;
							boardView.Canvas.MouseDown += boardView.HandleMouseDown;
							boardView.Canvas.MouseUp += OnCanvasMouseUp;
							topSideButton.Click += boardView.OnTopSideClick;
							bottomSideButton.Click += boardView.OnBottomSideClick;
							searchKeyButton.Click += ContextMenuHandlerCache.Instance.OnSearchClick;
							zoomInButton.Click += boardView.OnZoomIn;
							zoomOutButton.Click += boardView.OnZoomOut;
							boardView.Owner.Page.Controls.Add(boardView.Canvas);
							boardView.Owner.Page.Controls.Add(toolStrip);
							boardView.Owner.Page.Controls.Add(boardView.Owner.CompareBox);
							boardView.Owner.CompareBox.BringToFront();
							// The box is placed from the form's width, not the page's, and is not
							// anchored. For example, a form 1200 wide and a box 100 wide give x =
							// 860.
							boardView.Owner.CompareBox.Location = new System.Drawing.Point(Width - boardView.Owner.CompareBox.Width - 240, 0);
							toolStrip.Items.Add(zoomInButton);
							toolStrip.Items.Add(zoomOutButton);
							toolStrip.Items.Add(topSideButton);
							toolStrip.Items.Add(bottomSideButton);
							versionLabel = new ToolStripLabel();
							toolStrip.Items.Add(versionLabel);
							versionLabel.Text = Strings.pc();
							// The host wraps the ComboBox so that it can sit in the ToolStrip with
							// the buttons.
							ToolStripControlHost controlHost = new ToolStripControlHost(boardView.NetSelector);
							toolStrip.Items.Add(controlHost);
							mainTabControl.TabPages.Add(boardView.Owner.Page);
							mainTabControl.SelectedTab = boardView.Owner.Page;
							// This runs boardView.OnBottomSideClick once after the page is shown and
							// before the first Redraw.
							bottomSideButton.PerformClick();
							Cursor.Current = Cursors.Default;
							// Redraw runs last, after the side has been set and the page is
							// visible.
							boardView.Redraw();
							// Clearing these locals does not free the objects. The page's controls
							// and the event subscriptions keep the board view and the buttons
							// alive.
							boardView = null;
							toolStrip = null;
							topSideButton = null;
							bottomSideButton = null;
							searchKeyButton = null;
							zoomInButton = null;
							zoomOutButton = null;
							tempFilePathName = null;
						} else if (ext == Strings.pD()) {
							// Here the compare box is added before the WebView, and the box is not
							// brought forward again afterwards.
							WebViewLoader loader = new WebViewLoader();
							webClient.CancelAsync();
							loader.WebView = new WebView2();
							loader.WebView.Dock = DockStyle.Fill;
							await loader.WebView.EnsureCoreWebView2Async();
							string officeOnlineUrl = Strings.Pt();
							string officeViewText = Strings.Pr();
							string officeFileUrl = Uri.EscapeDataString(fileUrl);
							string pdfOfficeOnlineUrl = officeOnlineUrl + officeViewText + officeFileUrl;
							loader.WebView.CoreWebView2.ContextMenuRequested += ContextMenuHandlerCache.Instance.OnViewerContextMenu;
							loader.WebView.CoreWebView2.Settings.AreDevToolsEnabled = false;
							loader.WebView.CoreWebView2.DOMContentLoaded += loader.OnDomContentLoaded;
							loader.WebView.Source = new Uri(pdfOfficeOnlineUrl);
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
							tab.CompareBox.Location = new System.Drawing.Point(tab.Page.ClientSize.Width - tab.CompareBox.Width - 10, 5);
							tab.CompareBox.BringToFront();
							tab.Page.Resize += tab.OnLoaderPageResize;
							tab.Page.Controls.Add(loader.WebView);
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							loader = null;
						} else if (ext == Strings.pd()) {
							PdfViewerTabState pdfTab = new PdfViewerTabState();
							var fileBytes = await webClient.DownloadDataTaskAsync(new Uri(fileUrl));
							// PdfiumViewer renders the downloaded bytes straight from a memory
							// stream, with no temporary file.
							pdfTab.PdfViewer = new PdfRenderer();
							pdfTab.PdfViewer.Dock = DockStyle.Fill;
							MemoryStream pdfStream = new MemoryStream(fileBytes);
							pdfTab.PdfViewer.Load(PdfDocument.Load(pdfStream));
							// Zoom may go up to 20, and the starting zoom factor is 1.2.
							pdfTab.PdfViewer.ZoomMax = 20;
							pdfTab.PdfViewer.ZoomFactor = 1.2;
							MenuStrip pdfMenu = new MenuStrip();
							ToolStripMenuItem zoomInItem = new ToolStripMenuItem(Strings.pE());
							ToolStripMenuItem zoomOutItem = new ToolStripMenuItem(Strings.pe());
							pdfTab.SearchBox = new ToolStripTextBox { Width = 200 };
							ToolStripMenuItem searchItem = new ToolStripMenuItem(Strings.cd());
							ToolStripMenuItem thirdItem = new ToolStripMenuItem(Strings.pF());
							zoomInItem.Click += ContextMenuHandlerCache.Instance.OnZoomInClick;
							zoomOutItem.Click += ContextMenuHandlerCache.Instance.OnZoomOutClick;
							pdfMenu.Items.Add(zoomInItem);
							pdfMenu.Items.Add(zoomOutItem);
							pdfMenu.Items.Add(thirdItem);
							pdfMenu.Items.Add(new ToolStripLabel(Strings.iF()));
							pdfMenu.Items.Add(pdfTab.SearchBox);
							pdfMenu.Items.Add(searchItem);
							tab.Page.Controls.Add(pdfTab.PdfViewer);
							tab.Page.Controls.Add(pdfMenu);
							// Wheel zooming and the search item use this tab's PdfViewerTabState,
							// while the zoom menu items use the shared handler cache.
							pdfTab.PdfViewer.MouseWheel += pdfTab.HandleZoomWheel;
							searchItem.Click += pdfTab.OnSearchRequested;
							tab.Page.Controls.Add(tab.CompareBox);
							tab.CompareBox.BringToFront();
							// As on the board tab, the box is placed from the form width minus 240
							// and is not anchored.
							tab.CompareBox.Location = new System.Drawing.Point(Width - tab.CompareBox.Width - 240, 0);
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
							pdfTab = null;
						} else {
							// Any extension that no branch matches gets a page showing the
							// Strings.pf() notice.
							RichTextBox unsupText = new RichTextBox();
							unsupText.Dock = DockStyle.Fill;
							unsupText.Text = Strings.pf();
							tab.Page.Controls.Add(unsupText);
							mainTabControl.TabPages.Add(tab.Page);
							mainTabControl.SelectedTab = tab.Page;
							Cursor.Current = Cursors.Default;
						}
						// This is reached only when the branch finished without an exception.
						loadStatusLabel.Text = headerLabelText;
						tab = null;
					} catch (Exception ex) {
						// A page that was already added before the failure stays in the tab
						// control. The message box shows the exception text followed by
						// Strings.pG().
						loadStatusLabel.Text = footerLabelText;
						MessageBox.Show(ex.Message + Strings.pG());
					}
				}
				webClient = null;
				// The delay lets the completion or error text stay visible for one second. During
				// the wait the UI keeps running, so other nodes can be clicked and opened.
				await Task.Delay(1000);
				loadStatusLabel.Text = global::Clipboard.AppText.DefaultText;
				fileUrl = null;
			}
		}
	}
}
