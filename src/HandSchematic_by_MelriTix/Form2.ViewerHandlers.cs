/*
 * Handles input for a board view, a PDF tab and a side-by-side comparison overlay inside Form2,
 * with nested helper classes that read and write the form's shared zoom, pan, board-size and
 * viewer fields. Mouse moves and clicks turn screen points into board coordinates, hit-test the
 * pads of the side being shown and select the matching net. The wheel, the zoom buttons and
 * right-drag change zoomFactor and panOffset, then redraw. The PDF helper zooms around the cursor
 * and runs text searches. The comparison state lays out its overlay, finds a component name from
 * several sources, sends it as keystrokes to the first open browser or PDF view, and on close puts
 * the detached tabs back and unhooks its handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using PdfiumViewer;
using Localization;

namespace HandSchematic_by_MelriTix
{
    public partial class Form2 : Form
    {
        private sealed partial class MouseLayerView
        {
            /// <summary>
            /// Pans while isPanning is set; otherwise hit-tests pads under the pointer for a
            /// tooltip and net selection. The cursor label is updated in both cases.
            /// </summary>
            internal void HandleMouseMove(object sender, MouseEventArgs e)
            {
                float width = Canvas.ClientSize.Width;
                float height = Canvas.ClientSize.Height;
                float boardWidth = Owner.Parent.Form.boardWidth;
                float boardHeight = Owner.Parent.Form.boardHeight;
                float scaleX = width / boardWidth;
                float scaleY = height / boardHeight;
                // The base scale fits the whole boardWidth by boardHeight board into the canvas on its tighter
                // axis, then applies the zoom. Example: 800x600 canvas, 400x200 board gives min(2,
                // 3) = 2; at zoom 1.5 the scale is 3, so mouse X 310 with offset 10 maps to board
                // X 100.
                float scale = Math.Min(scaleX, scaleY) * Owner.Parent.Form.zoomFactor;

                // Subtracts the pan offset, then divides by the full scale; HandleMouseDown uses
                // the same mapping, so hover and click agree on board position.
                float boardX = (e.X - Owner.Parent.Form.panOffset.X) / scale;
                float boardY = (e.Y - Owner.Parent.Form.panOffset.Y) / scale;
                if (Owner.Parent.Form.isPanning)
                {
                    // The speed multiplies by zoomFactor and the next lines divide by it, so the
                    // offset moves by the mouse delta times defaultZoom. Example: with defaultZoom
                    // 1, a 20 px drag moves the offset 20 at any zoom.
                    float speed = Owner.Parent.Form.defaultZoom * Owner.Parent.Form.zoomFactor;
                    Owner.Parent.Form.panOffset.X = Owner.Parent.Form.panOffset.X + (e.X - Owner.Parent.Form.panStartPoint.X) / Owner.Parent.Form.zoomFactor * speed;
                    Owner.Parent.Form.panOffset.Y = Owner.Parent.Form.panOffset.Y + (e.Y - Owner.Parent.Form.panStartPoint.Y) / Owner.Parent.Form.zoomFactor * speed;
                    // Resetting the start point makes each delta incremental; without it every
                    // event would add the whole distance dragged so far.
                    Owner.Parent.Form.panStartPoint = e.Location;
                    Redraw();
                }
                else
                {
                    bool found = false;
                    foreach (var pad in Pads)
                    {
                        float padX = pad.Item1;
                        float padY = pad.Item2;
                        // The hover test uses a square 16 board units wide around the pad centre,
                        // while the click test in HandleMouseDown uses a circle of the same
                        // radius.
                        float radius = 8.0f;

                        // Item4 marks the side: 1 matches only the top view and 2 only the bottom
                        // view; pads with any other value are never hit.
                        if ((IsTopSide && pad.Item4 == 1) || (!IsTopSide && pad.Item4 == 2))
                        {
                            if (boardX >= padX - radius && boardX <= padX + radius && boardY >= padY - radius && boardY <= padY + radius)
                            {
                                Owner.Parent.Form.tabCloseToolTip.Show($"{Strings.PJ()}{padX}{Strings.aC()}{padY}{Strings.x()}", Canvas, e.Location);

                                found = true;
                                foreach (var net in NetNames)
                                {
                                    // Compares string forms of the net's Item1 and the pad's
                                    // Item3, so ids of different types still match when their text
                                    // is equal.
                                    if (net.Item1.ToString() == pad.Item3.ToString())
                                    {
                                        NetSelector.SelectedItem = $"{net.Item1}{Strings.CS()}{net.Item2}";
                                        break;
                                    }
                                }
                                // Stops at the first pad hit, so where pads overlap, the one that
                                // comes first in Pads wins.
                                break;
                            }
                        }
                    }
                    // The tooltip is hidden only when no pad is under the pointer, so moving from
                    // pad to pad just replaces its text.
                    if (!found)
                    {
                        Owner.Parent.Form.tabCloseToolTip.Hide(Canvas);
                    }
                }
                Owner.Parent.Form.cursorPositionLabel.Text = $"{Strings.Pj()}{boardX.ToString(Strings.ab())}{Strings.aC()}{boardY.ToString(Strings.ab())}{Strings.x()}";
            }

            /// <summary>
            /// Zooms while keeping the point under the cursor in place: it maps the cursor back
            /// with zoomFactor alone, changes the zoom, then shifts panOffset by how far that point
            /// moved. Example: zoom 1, step 0.1, offset 0, cursor X 100 gives point 100; at zoom
            /// 1.1 it lands at 110, so the offset becomes -10.
            /// </summary>
            internal void HandleMouseWheel(object sender, MouseEventArgs e)
            {
                Point location = e.Location;
                float boardX = (location.X - Owner.Parent.Form.panOffset.X) / Owner.Parent.Form.zoomFactor;
                float boardY = (location.Y - Owner.Parent.Form.panOffset.Y) / Owner.Parent.Form.zoomFactor;

                if (e.Delta > 0)
                {
                    Owner.Parent.Form.zoomFactor = Owner.Parent.Form.zoomFactor + Owner.Parent.Form.zoomStep;
                }
                else
                {
                    // Zoom-out is floored at zoomStep, so zoomFactor never reaches zero or goes
                    // negative, which would break the divisions above.
                    Owner.Parent.Form.zoomFactor = Math.Max(Owner.Parent.Form.zoomStep, Owner.Parent.Form.zoomFactor - Owner.Parent.Form.zoomStep);
                }
                float screenX = boardX * Owner.Parent.Form.zoomFactor + Owner.Parent.Form.panOffset.X;
                float screenY = boardY * Owner.Parent.Form.zoomFactor + Owner.Parent.Form.panOffset.Y;

                Owner.Parent.Form.panOffset.X = Owner.Parent.Form.panOffset.X - (screenX - location.X);
                Owner.Parent.Form.panOffset.Y = Owner.Parent.Form.panOffset.Y - (screenY - location.Y);
                Redraw();
            }

            /// <summary>
            /// A right press only starts panning and records the anchor; this method never clears
            /// isPanning, and HandleMouseMove reads it to drag.
            /// </summary>
            internal void HandleMouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    Owner.Parent.Form.Cursor = Cursors.Hand;

                    Owner.Parent.Form.isPanning = true;
                    Owner.Parent.Form.panStartPoint = e.Location;
                }
                if (e.Button == MouseButtons.Left)
                {
                    float width = Canvas.ClientSize.Width;
                    float height = Canvas.ClientSize.Height;
                    float boardWidth = Owner.Parent.Form.boardWidth;
                    float boardHeight = Owner.Parent.Form.boardHeight;
                    float scaleX = width / boardWidth;
                    float scaleY = height / boardHeight;
                    float scale = Math.Min(scaleX, scaleY) * Owner.Parent.Form.zoomFactor;

                    float boardX = (e.X - Owner.Parent.Form.panOffset.X) / scale;
                    float boardY = (e.Y - Owner.Parent.Form.panOffset.Y) / scale;

                    foreach (var pad in Pads)
                    {
                        float padX = pad.Item1;
                        float padY = pad.Item2;
                        float radius = 8.0f;

                        if ((IsTopSide && pad.Item4 == 1) || (!IsTopSide && pad.Item4 == 2))
                        {
                            // Uses the true distance to the pad centre, so the corners of the
                            // hover square show a tooltip on hover but a click there selects
                            // nothing.
                            if (Math.Sqrt(Math.Pow(boardX - padX, 2) + Math.Pow(boardY - padY, 2)) <= radius)
                            {
                                Owner.Parent.Form.tabCloseToolTip.Show($"{Strings.PJ()}{padX}{Strings.aC()}{padY}{Strings.x()}", Canvas, e.Location);
                                foreach (var net in NetNames)
                                {
                                    if (net.Item1.ToString() == pad.Item3.ToString())
                                    {
                                        NetSelector.SelectedItem = $"{net.Item1}{Strings.CS()}{net.Item2}";
                                        // Returns from the whole handler at the first pad hit,
                                        // whether or not a matching net was found.
                                        return;
                                    }
                                }
                                return;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Switching side changes which pads pass the Item4 test in both hit-tests and triggers
            /// a redraw.
            /// </summary>
            internal void OnTopSideClick(object sender, EventArgs e)
            {
                IsTopSide = true;
                Redraw();
            }

            internal void OnBottomSideClick(object sender, EventArgs e)
            {
                IsTopSide = false;
                Redraw();
            }

            /// <summary>
            /// The buttons use the same step and floor as the wheel but do not adjust panOffset, so
            /// the view zooms around the pan origin rather than the cursor.
            /// </summary>
            internal void OnZoomIn(object sender, EventArgs e)
            {
                Owner.Parent.Form.zoomFactor = Owner.Parent.Form.zoomFactor + Owner.Parent.Form.zoomStep;
                Redraw();
            }

            internal void OnZoomOut(object sender, EventArgs e)
            {
                Owner.Parent.Form.zoomFactor = Math.Max(Owner.Parent.Form.zoomStep, Owner.Parent.Form.zoomFactor - Owner.Parent.Form.zoomStep);
                Redraw();
            }
        }

        /// <summary>
        /// Holds the WebView2 whose page gets a script run after each DOM content load.
        /// </summary>
        private class WebViewLoader
        {
            public WebView2 WebView;

            internal void OnDomContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
            {
                // Runs the script on the page that has just loaded, once per load.
                WebView.CoreWebView2.ExecuteScriptAsync(Strings.PI());
            }
        }

        /// <summary>
        /// Zoom and search handlers for one PDF tab, working on its renderer and search box.
        /// </summary>
        private sealed class PdfViewerTabState
        {
            public PdfRenderer PdfViewer;
            public ToolStripTextBox SearchBox;

            internal void ZoomIn()
            {
                // Sets FitBest mode, then steps the factor by 0.1; unlike the wheel handler, these
                // buttons do not clamp to ZoomMin or ZoomMax.
                PdfViewer.ZoomMode = PdfViewerZoomMode.FitBest;
                PdfViewer.ZoomFactor = PdfViewer.ZoomFactor + 0.1f;
            }

            internal void ZoomOut()
            {
                PdfViewer.ZoomMode = PdfViewerZoomMode.FitBest;
                PdfViewer.ZoomFactor = PdfViewer.ZoomFactor - 0.1f;
            }

            /// <summary>
            /// Marks the wheel event handled, so the container does not also scroll, then zooms in
            /// steps of 0.1 clamped to the renderer's limits.
            /// </summary>
            internal void HandleZoomWheel(object sender, MouseEventArgs e)
            {
                ((HandledMouseEventArgs)e).Handled = true;

                // Zooming only happens when the renderer sits in a ScrollableControl; otherwise
                // the wheel is consumed and nothing changes.
                if (PdfViewer.Parent is ScrollableControl parent)
                {
                    Point cursorPos = PdfViewer.PointToClient(Cursor.Position);

                    double oldZoom = PdfViewer.ZoomFactor;

                    if (e.Delta > 0)
                        PdfViewer.ZoomFactor = Math.Min(PdfViewer.ZoomFactor + 0.1f, PdfViewer.ZoomMax);
                    else if (e.Delta < 0)
                        PdfViewer.ZoomFactor = Math.Max(PdfViewer.ZoomFactor - 0.1f, PdfViewer.ZoomMin);

                    double newZoom = PdfViewer.ZoomFactor;
                    // Skips the scroll change when the zoom was already at a limit and did not
                    // change.
                    if (Math.Abs(newZoom - oldZoom) > 0.0001)
                    {
                        // AutoScrollPosition reads back negative, so -X plus the cursor is the
                        // content point under the cursor; scaling it and subtracting the cursor
                        // keeps that point in place. Example: scroll -200, cursor 100, zoom 1 to
                        // 1.1: (200+100)*1.1-100 = 230.
                        float scale = (float)(newZoom / oldZoom);
                        parent.AutoScrollPosition = new Point(
                            (int)((-parent.AutoScrollPosition.X + cursorPos.X) * scale - cursorPos.X),
                            (int)((-parent.AutoScrollPosition.Y + cursorPos.Y) * scale - cursorPos.Y)
                        );
                    }
                }
            }

            /// <summary>
            /// Blank or whitespace queries are ignored; other queries go to the document's Search
            /// with both flags false.
            /// </summary>
            internal void OnSearchRequested(object sender, EventArgs e)
            {
                string query = SearchBox.Text;
                if (!string.IsNullOrWhiteSpace(query))
                {
                    PdfViewer.Document.Search(query, false, false);
                }
            }
        }

        /// <summary>
        /// Holds everything the comparison overlay set up, so RestoreTabsAndClose can undo it.
        /// </summary>
        private sealed class ComparisonState
        {
            public Form2 Form;
            public Panel OverlayPanel;
            public int TopOffset;
            public int BottomOffset;
            public SplitContainer Splitter;
            public Action LayoutHandler;
            public ToolStripTextBox ComponentBox;
            public PCBViewerLocal.PCBViewerControl PrimaryViewer;
            public PCBViewerLocal.PCBViewerControl SecondaryViewer;
            public TabControl LeftTabs;
            public TabControl RightTabs;
            /// <summary>
            /// Each entry pairs a tab page with its index in mainTabControl before it was moved;
            /// entry 0 is removed from RightTabs and entry 1 from LeftTabs on close.
            /// </summary>
            public List<Clipboard.Pair<TabPage, int>> DetachedTabs;
            /// <summary>
            /// The delegates are kept so the same instances can be unsubscribed on close.
            /// </summary>
            public EventHandler ResizeHandler;
            public EventHandler SizeChangedHandler;
            public Action<string> ComponentSelectedHandler;

            internal Clipboard.Pair<TabPage, int> CreateTabEntry(TabPage page)
            {
                // Must be called while the page is still in mainTabControl; IndexOf returns -1
                // otherwise.
                return new Clipboard.Pair<TabPage, int>(page, Form.mainTabControl.TabPages.IndexOf(page));
            }

            internal void LayoutOverlay()
            {
                try
                {
                    // Fills the form's width between TopOffset and BottomOffset; Math.Max keeps
                    // the height at 0 when the form is shorter than both offsets.
                    OverlayPanel.Bounds = new Rectangle(0, TopOffset, Math.Max(0, Form.ClientSize.Width), Math.Max(0, Form.ClientSize.Height - TopOffset - BottomOffset));
                    if (Splitter.Width > 0)
                    {
                        // Centres the splitter, at least 100 px from the left; any exception from
                        // setting bounds or distance while the window is tiny is ignored.
                        Splitter.SplitterDistance = Math.Max(100, Splitter.Width / 2);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Both resize handlers defer to LayoutHandler, so layout logic is kept in one
            /// delegate.
            /// </summary>
            internal void OnFormResize(object sender, EventArgs e)
            {
                LayoutHandler();
            }

            internal void OnOverlaySizeChanged(object sender, EventArgs e)
            {
                LayoutHandler();
            }

            /// <summary>
            /// Looks for a name in order: text box, the viewer's global selection, then text copied
            /// from the focused view. Example: with an empty box and no selection, the clipboard
            /// text is used.
            /// </summary>
            internal string GetSelectedComponentName()
            {
                string name = ComponentBox.Text;
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = PCBViewerLocal.PCBViewerControl.GlobalSelectedComponentName;
                }
                if (string.IsNullOrWhiteSpace(name))
                {
                    name = CopyAndReadClipboard();
                }
                return name;
            }

            internal void CenterComponent(string name)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    return;
                }
                // Prefers the primary viewer; if neither is set, nothing is centred.
                PCBViewerLocal.PCBViewerControl viewer = PrimaryViewer ?? SecondaryViewer;
                if (viewer != null)
                {
                    viewer.CenterComponentByName(name);
                }
            }

            internal void ShowComponent(string name)
            {
                // When called off the UI thread, the keystrokes are queued with BeginInvoke and
                // this method returns before they are sent.
                SearchDispatcher dispatcher = new SearchDispatcher();
                dispatcher.Overlay = this;
                dispatcher.SearchText = name;
                if (string.IsNullOrWhiteSpace(dispatcher.SearchText))
                {
                    return;
                }
                Action send = dispatcher.SendSearchKeys;
                if (Form.InvokeRequired)
                {
                    Form.BeginInvoke(send);
                    return;
                }
                send();
            }

            internal void OnComponentPicked(object sender, EventArgs e)
            {
                string name = GetSelectedComponentName();
                CenterComponent(name);
            }

            internal void OnShowComponentRequested(object sender, EventArgs e)
            {
                string name = GetSelectedComponentName();
                ShowComponent(name);
            }

            internal void ShowComponentIfNamed(string name)
            {
                if (string.IsNullOrWhiteSpace(name))
                {
                    return;
                }
                ShowComponent(name);
            }

            /// <summary>
            /// Runs the copy on the UI thread synchronously, waits 60 ms so the copy can reach the
            /// clipboard, then reads and trims it; if reading throws, Strings.C() is returned.
            /// </summary>
            internal string CopyAndReadClipboard()
            {
                string text = Strings.C();
                Action copy = FocusAndCopy;
                if (Form.InvokeRequired)
                {
                    Form.Invoke(copy);
                }
                else
                {
                    copy();
                }
                Thread.Sleep(60);
                try
                {
                    text = System.Windows.Forms.Clipboard.GetText().Trim();
                }
                catch
                {
                    text = Strings.C();
                }
                return text;
            }

            /// <summary>
            /// Focuses the first open view in a fixed order, then sends the copy keys; if none is
            /// open, the keys go to whatever control has focus.
            /// </summary>
            internal void FocusAndCopy()
            {
                if (Form.leftBrowser != null)
                {
                    Form.leftBrowser.Focus();
                }
                else if (Form.rightBrowser != null)
                {
                    Form.rightBrowser.Focus();
                }
                else if (Form.leftPdfViewer != null)
                {
                    Form.leftPdfViewer.Focus();
                }
                else if (Form.rightPdfViewer != null)
                {
                    Form.rightPdfViewer.Focus();
                }
                SendKeys.SendWait(Strings.PK());
            }

            /// <summary>
            /// Undoes the comparison: shows the check boxes again, moves the detached tabs back,
            /// clears every check box, unhooks handlers and removes the overlay.
            /// </summary>
            internal void RestoreTabsAndClose(object sender, EventArgs e)
            {
                foreach (Control control in LeftTabs.TabPages[0].Controls)
                {
                    if (control is CheckBox checkBox)
                    {
                        checkBox.Visible = true;
                    }
                }
                foreach (Control control in RightTabs.TabPages[0].Controls)
                {
                    if (control is CheckBox checkBox)
                    {
                        checkBox.Visible = true;
                    }
                }
                LeftTabs.TabPages.Remove(DetachedTabs[1].Tab);
                RightTabs.TabPages.Remove(DetachedTabs[0].Tab);
                // Inserting in ascending original index puts each tab back in its old slot.
                // Example: indices 2 then 5; inserting 5 first would shift it to 6 once 2 goes in.
                foreach (var entry in DetachedTabs.OrderBy(p => p.Index))
                {
                    Form.mainTabControl.TabPages.Insert(entry.Index, entry.Tab);
                }
                // Unchecks the check boxes on every main tab, including the ones just reinserted.
                foreach (TabPage page in Form.mainTabControl.TabPages)
                {
                    foreach (Control control in page.Controls)
                    {
                        if (control is CheckBox checkBox)
                        {
                            checkBox.Checked = false;
                        }
                    }
                }
                // Unsubscribing is wrapped so that a failure still lets the overlay be removed and
                // the flag cleared.
                try
                {
                    Form.Resize -= ResizeHandler;
                    OverlayPanel.SizeChanged -= SizeChangedHandler;
                    PCBViewerLocal.PCBViewerControl.ComponentSelected -= ComponentSelectedHandler;
                }
                catch
                {
                }
                Form.Controls.Remove(OverlayPanel);
                Form.isComparing = false;
            }
        }

        /// <summary>
        /// Carries one search text to the first open view as keystrokes.
        /// </summary>
        private sealed class SearchDispatcher
        {
            public string SearchText;
            public ComparisonState Overlay;

            internal void SendSearchKeys()
            {
                // The first open view wins, in the same order FocusAndCopy uses: left browser,
                // right browser, left PDF, right PDF.
                // SendKeys reads +, ^, %, ~, braces, brackets and parentheses as key codes, so each
                // is wrapped in braces to be sent as literal text.
                string keys = System.Text.RegularExpressions.Regex.Replace(SearchText, @"[+^%~(){}\[\]]", "{$0}");
                // Each branch focuses the view, sends Strings.Pk(), the escaped text and
                // Strings.PL(), then stops; if no view is open nothing is sent.
                if (Overlay.Form.leftBrowser != null)
                {
                    Overlay.Form.leftBrowser.Focus();
                    SendKeys.SendWait(Strings.Pk());
                    SendKeys.SendWait(keys);
                    SendKeys.SendWait(Strings.PL());
                    return;
                }
                if (Overlay.Form.rightBrowser != null)
                {
                    Overlay.Form.rightBrowser.Focus();
                    SendKeys.SendWait(Strings.Pk());
                    SendKeys.SendWait(keys);
                    SendKeys.SendWait(Strings.PL());
                    return;
                }
                if (Overlay.Form.leftPdfViewer != null)
                {
                    Overlay.Form.leftPdfViewer.Focus();
                    SendKeys.SendWait(Strings.Pk());
                    SendKeys.SendWait(keys);
                    SendKeys.SendWait(Strings.PL());
                    return;
                }
                if (Overlay.Form.rightPdfViewer != null)
                {
                    Overlay.Form.rightPdfViewer.Focus();
                    SendKeys.SendWait(Strings.Pk());
                    SendKeys.SendWait(keys);
                    SendKeys.SendWait(Strings.PL());
                    return;
                }
            }
        }
    }
}
