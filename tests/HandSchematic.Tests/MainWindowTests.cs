using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Clipboard;
using HandSchematic_by_MelriTix;
using Xunit;

namespace HandSchematic.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Builds and shows the main window as a log-in does; its tree load fails at the hidden
        /// strings and says so in a message box, which is closed.
        /// </summary>
        private static Form2 ShowMainWindow()
        {
            Form2 form = null;
            // Exactly one box is expected: the tree load's failure. Any other startup message
            // fails every test that builds the window.
            Assert.Equal(1, Ui.ClosingDialogs(() =>
            {
                form = new Form2();
                form.Show();
                // Pumps messages so the form's load handlers run, and show their box, while
                // dialogs are still being closed.
                Application.DoEvents();
            }));
            return form;
        }

        /// <summary>
        /// Adds a tab per name, each holding a ticked check box, as the document tabs have.
        /// </summary>
        private static List<CheckBox> AddTickedTabs(TabControl tabs, params string[] names)
        {
            var boxes = new List<CheckBox>();
            foreach (string name in names)
            {
                TabPage page = new TabPage(name);
                CheckBox box = new CheckBox { Checked = true };
                page.Controls.Add(box);
                tabs.TabPages.Add(page);
                boxes.Add(box);
            }
            return boxes;
        }

        private static void ClickIcon(Form2 form, string icon) =>
            Ui.Call(Ui.Field<PictureBox>(form, icon), "OnClick", EventArgs.Empty);

        [Fact]
        public void ToolIconsOpenAndClosePanels()
        {
            using (Form2 form = ShowMainWindow())
            {
                ClickIcon(form, "divisorTensionIcon");
                Assert.Single(form.Controls.OfType<DivisorTension>());
                // A second click on the same icon closes the panel it opened.
                ClickIcon(form, "divisorTensionIcon");
                Assert.Empty(form.Controls.OfType<DivisorTension>());

                // AppSettings is static, so the role set here stays in place for later tests in
                // the same process.
                AppSettings.UserRole = 1;
                // Role 1 is refused with one message and gets no panel; role 3 below gets the
                // panel without a message.
                Assert.Equal(1, Ui.ClosingDialogs(() => ClickIcon(form, "adminIcon")));
                Assert.Empty(form.Controls.OfType<AdminPanel>());
                AppSettings.UserRole = 3;
                ClickIcon(form, "adminIcon");
                Assert.Single(form.Controls.OfType<AdminPanel>());
            }
        }

        [Fact]
        public void SearchBoxSelectsTheFirstMatchingNodeAndExpandsItsParents()
        {
            using (Form2 form = ShowMainWindow())
            {
                TreeView tree = Ui.Field<TreeView>(form, "documentTree");
                TreeNode folder = tree.Nodes.Add("Laptops");
                TreeNode board = folder.Nodes.Add("Board 820-3437");

                // Setting Text runs the search at once; "820-34" matches part of the child's name,
                // not all of it.
                Ui.Field<TextBox>(form, "treeSearchBox").Text = "820-34";

                Assert.Same(board, tree.SelectedNode);
                Assert.True(folder.IsExpanded);
                Assert.True(board.NodeFont.Underline);
            }
        }

        [Fact]
        public void ClickedDocumentOpensInItsOwnTabOnce()
        {
            using (Form2 form = ShowMainWindow())
            {
                TreeView tree = Ui.Field<TreeView>(form, "documentTree");
                TabControl tabs = Ui.Field<TabControl>(form, "mainTabControl");
                TreeNode file = tree.Nodes.Add("Laptops").Nodes.Add("notes.xyz");
                // The Tag holds the file's URI. The click handler opens the tab from it.
                file.Tag = "file:///tmp/notes.xyz";
                var click = new TreeNodeMouseClickEventArgs(file, MouseButtons.Left, 1, 0, 0);

                Ui.Call(tree, "OnNodeMouseClick", click);
                // Two pages: the tab the window starts with, plus the document's new one.
                Assert.Equal(2, tabs.TabPages.Count);
                // The title is the parent folder and the file name, with the two localized strings
                // placed around the name.
                Assert.Equal("Laptops" + Localization.Strings.Pl() + "notes.xyz" + Localization.Strings.PM(), tabs.SelectedTab.Text);

                // Selecting away and clicking the same node again must reselect the existing tab,
                // not add a second one.
                tabs.SelectedIndex = 0;
                Ui.Call(tree, "OnNodeMouseClick", click);
                Assert.Equal(2, tabs.TabPages.Count);
                Assert.Equal(1, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void ClickOnATabsCloseIconClosesIt()
        {
            using (Form2 form = ShowMainWindow())
            {
                TabControl tabs = Ui.Field<TabControl>(form, "mainTabControl");
                TabPage page = new TabPage("document.pdf");
                tabs.TabPages.Add(page);
                Rectangle header = tabs.GetTabRect(1);

                // 8 px in from the header's right edge, at half its height, is where the click
                // counts as the close icon.
                Ui.Call(tabs, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, header.Right - 8, header.Top + header.Height / 2, 0));

                Assert.DoesNotContain(page, tabs.TabPages.Cast<TabPage>());
                // Only the tab the window starts with is left.
                Assert.Single(tabs.TabPages);
            }
        }

        [Fact]
        public void TwoTickedTabsOpenSideBySideAndGoBackOnClose()
        {
            using (Form2 form = ShowMainWindow())
            {
                TabControl tabs = Ui.Field<TabControl>(form, "mainTabControl");
                List<CheckBox> boxes = AddTickedTabs(tabs, "a.pdf", "b.pdf");
                TabPage[] before = tabs.TabPages.Cast<TabPage>().ToArray();

                // The confirmation is answered Yes; the "board" argument is passed on to the
                // comparison as it is.
                Ui.ClosingDialogs(() => Ui.Call(form, "OpenComparisonView", "board"), DialogResult.Yes);

                // Both ticked pages leave the tab control while the side-by-side overlay shows
                // them.
                Assert.Single(tabs.TabPages);
                Panel overlay = form.Controls.OfType<Panel>().Single(p => p.Controls.OfType<SplitContainer>().Any());
                Assert.All(boxes, b => Assert.False(b.Visible));

                ToolStrip bar = overlay.Controls.OfType<ToolStrip>().Single();
                // The bar's first item closes the comparison.
                bar.Items[0].PerformClick();

                // Closing puts the pages back in their original order and removes the overlay.
                Assert.Equal(before, tabs.TabPages.Cast<TabPage>().ToArray());
                Assert.DoesNotContain(overlay, form.Controls.Cast<Control>());
                Assert.All(boxes, b => Assert.False(b.Checked));
            }
        }

        [Fact]
        public void ComparisonNeedsExactlyTwoTicksAndANoUnticksThem()
        {
            using (Form2 form = ShowMainWindow())
            {
                TabControl tabs = Ui.Field<TabControl>(form, "mainTabControl");
                List<CheckBox> boxes = AddTickedTabs(tabs, "a.pdf", "b.pdf", "c.pdf");

                // Three ticks: no prompt and no change, so no box is counted.
                Assert.Equal(0, Ui.ClosingDialogs(() => Ui.Call(form, "OpenComparisonView", "board")));
                boxes[2].Checked = false;
                // With two ticks, answering No still clears all ticks and leaves the tabs where
                // they were. The start tab plus three makes 4.
                Assert.Equal(1, Ui.ClosingDialogs(() => Ui.Call(form, "OpenComparisonView", "board"), DialogResult.No));

                Assert.Equal(4, tabs.TabPages.Count);
                Assert.All(boxes, b => Assert.False(b.Checked));
            }
        }

        [Fact]
        public void LeftClickOnAPdfViewerTurnsItsKeyAcceleratorsOff()
        {
            using (Form2 form = ShowMainWindow())
            {
                var viewer = new SumatraPDF.SumatraPDFControl();
                // The private handler is bound by name, so renaming OnPdfMouseClick breaks this
                // test at run time, not at compile time.
                viewer.MouseClick += (MouseEventHandler)Delegate.CreateDelegate(typeof(MouseEventHandler), form, "OnPdfMouseClick");

                Ui.Call(viewer, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));

                Assert.False(viewer.KeyAccelerators);
            }
        }

        [Fact]
        public void WebViewRunsThePageScriptOnceOnEachLoadedPage()
        {
            using (var view = new Microsoft.Web.WebView2.WinForms.WebView2())
            {
                // WebViewLoader is a private nested type, so it is built through its non-public
                // constructor.
                object loader = Activator.CreateInstance(typeof(Form2).GetNestedType("WebViewLoader", BindingFlags.NonPublic), true);
                Ui.SetField(loader, "WebView", view);
                view.EnsureCoreWebView2Async();
                var core = view.CoreWebView2;
                core.DOMContentLoaded += (s, e) => Ui.Call(loader, "OnDomContentLoaded", s, e);

                foreach (string page in new[] { "http://localhost/a", "http://localhost/b", "http://localhost/c" })
                {
                    view.Source = new Uri(page);
                    Application.DoEvents();
                }

                // Three pages give three script runs, and no script is registered to run on new
                // documents. Each load therefore runs it once.
                Assert.Equal(3, Ui.Field<List<string>>(core, "executedScripts").Count);
                Assert.Empty(Ui.Field<List<string>>(core, "documentScripts"));
            }
        }

        [Fact]
        public void BoardViewDrawsTheSelectedNetHighlighted()
        {
            using (Form2 form = ShowMainWindow())
            {
                Type formType = typeof(Form2);
                // The nested types are private, so each is built by reflection and filled field by
                // field.
                object Make(string name) => Activator.CreateInstance(formType.GetNestedType(name, BindingFlags.NonPublic), true);
                object link = Make("LinkContext");
                Ui.SetField(link, "Owner", form);
                object tab = Make("DocumentTabState");
                Ui.SetField(tab, "Link", link);

                object view = Make("MouseLayerView");
                var selector = new ComboBox();
                var canvas = new PictureBox { Size = new Size(100, 100) };
                Ui.SetField(view, "Owner", tab);
                Ui.SetField(view, "Canvas", canvas);
                Ui.SetField(view, "Surface", new Bitmap(100, 100));
                Ui.SetField(view, "NetSelector", selector);
                Ui.SetField(view, "IsTopSide", true);
                Ui.SetField(view, "NetNames", new List<(int, string)> { (7, "GND"), (9, "VCC") });
                // Only pads whose last field is 1 are expected to be drawn on the top side; the
                // one at 50,50 has 2 and stays black.
                Ui.SetField(view, "Pads", new List<(int, int, int, int)> { (20, 20, 7, 1), (80, 80, 9, 1), (50, 50, 9, 2) });
                Ui.SetField(view, "Wires", new List<(string, int, int, int, int, int, int)>());
                Ui.SetField(view, "Images", new List<(int, int, int, int, int)>());
                // A 100 by 100 board on a 100 by 100 canvas maps pad coordinates straight to
                // pixels, so GetPixel(80, 80) reads the pad at 80,80.
                Ui.SetField(form, "boardWidth", 100f);
                Ui.SetField(form, "boardHeight", 100f);
                selector.Items.AddRange(new object[] { "7 GND", "9 VCC" });
                selector.SelectedIndexChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), view, "OnNetSelected");

                // Index 1 is "9 VCC". Its pad at 80,80 is drawn yellow, and the GND pad at 20,20
                // goldenrod.
                selector.SelectedIndex = 1;

                Bitmap surface = Ui.Field<Bitmap>(view, "Surface");
                Assert.Same(surface, canvas.Image);
                // The handler draws into Surface and shows that same bitmap on the canvas.
                Assert.Equal(Color.Yellow.ToArgb(), surface.GetPixel(80, 80).ToArgb());
                Assert.Equal(Color.Goldenrod.ToArgb(), surface.GetPixel(20, 20).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), surface.GetPixel(50, 50).ToArgb());
            }
        }
    }
}
