using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PCBViewerLocal;
using Xunit;

namespace HandSchematic.Tests
{
    public class PcbViewerTests
    {
        // R1 sits at the middle of the board, C1 in its upper-left corner.
        private const string Board = @"{
  ""Segments"": [{ ""Layer"": 1, ""X1"": 10, ""Y1"": 30, ""X2"": 90, ""Y2"": 30, ""Width"": 1, ""Net"": ""GND"" }],
  ""Arcs"": [{ ""Layer"": 2, ""Cx"": 50, ""Cy"": 30, ""Radius"": 20, ""StartAngle"": 0, ""EndAngle"": 180, ""Width"": 1 }],
  ""Vias"": [{ ""X"": 90, ""Y"": 30, ""Radius"": 2, ""LayerA"": 1, ""LayerB"": 2, ""Net"": ""GND"" }],
  ""Components"": [
    { ""Name"": ""R1"", ""X"": 50, ""Y"": 30,
      ""Pins"": [{ ""Name"": ""1"", ""X"": 46, ""Y"": 30, ""Width"": 3, ""Height"": 3 }, { ""Name"": ""2"", ""X"": 54, ""Y"": 30, ""Width"": 3, ""Height"": 3 }],
      ""Outlines"": [{ ""X1"": 44, ""Y1"": 27, ""X2"": 56, ""Y2"": 27 }, { ""X1"": 44, ""Y1"": 33, ""X2"": 56, ""Y2"": 33 }] },
    { ""Name"": ""C1"", ""X"": 15, ""Y"": 10,
      ""Pins"": [{ ""Name"": ""1"", ""X"": 13, ""Y"": 10, ""Width"": 2, ""Height"": 2, ""Shape"": 1 }, { ""Name"": ""2"", ""X"": 17, ""Y"": 10, ""Width"": 2, ""Height"": 2, ""Shape"": 1 }] }
  ],
  ""Nets"": [{ ""Key"": 1, ""Value"": ""GND"" }]
}";

        /// <summary>
        /// Loads the text as a board file through PCBIntegration, with the UI thread's context so
        /// that the load continues on it; returns how many messages it closed.
        /// </summary>
        private static int Load(string text, out TabControl tabs, out TabPage tab)
        {
            // The file name is unique, so runs never collide, and the file is deleted once the
            // load ends.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            File.WriteAllText(path, text);
            Form form = new Form { Width = 800, Height = 600 };
            TabControl tabControl = tabs = new TabControl { Dock = DockStyle.Fill };
            form.Controls.Add(tabs);
            form.Show();
            tab = new TabPage("board");
            TabPage page = tab;
            // The load's continuations are posted to this thread, so they only run while the loop
            // below pumps messages. Blocking on the task would deadlock.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            int closed = Ui.ClosingDialogs(() =>
            {
                Task load = PCBIntegration.LoadPcbToTabAsync(path, tabControl, page, new CheckBox(), new Progress<int>());
                while (!load.IsCompleted)
                {
                    Application.DoEvents();
                }
            });
            File.Delete(path);
            return closed;
        }

        [Fact]
        public void BoardFileOpensInANewTabAndClicksSelectAndCentreParts()
        {
            Assert.Equal(0, Load(Board, out TabControl tabs, out TabPage tab));
            using Form form = tabs.FindForm();
            Assert.Same(tab, tabs.SelectedTab);
            PCBViewerControl viewer = tab.Controls.OfType<PCBViewerControl>().Single();
            PCBData data = Ui.Field<PCBData>(viewer, "data");
            Assert.Equal(new[] { "R1", "C1" }, data.Components.Select(c => c.Name));
            Assert.True(data.Components.All(c => c.Visible));
            // Left 9.5 is the segment's x 10 less half its width 1. Right 92 is the via's x 90
            // plus radius 2. Bottom 50.5 is the arc's lowest point, 30 + 20, plus half its width.
            Assert.Equal(new SkiaSharp.SKRect(9.5f, 8f, 92f, 50.5f), data.Bounds);

            List<string> selected = new List<string>();
            Action<string> onSelected = selected.Add;
            // ComponentSelected is static, so the handler is removed in finally to keep it out of
            // other tests.
            PCBViewerControl.ComponentSelected += onSelected;
            try
            {
                Action clickMiddle = () => Ui.Call(viewer, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, viewer.Width / 2, viewer.Height / 2, 0));
                // The board's middle is R1. Centring C1 moves it under the same click point.
                clickMiddle();
                viewer.CenterComponentByName("C1");
                clickMiddle();
                // An unknown name leaves the view as it is, so the middle click picks C1 again.
                viewer.CenterComponentByName("X9");
                clickMiddle();
            }
            finally
            {
                PCBViewerControl.ComponentSelected -= onSelected;
            }
            Assert.Equal(new[] { "R1", "C1", "C1" }, selected);
            // The static selection keeps the last part picked.
            Assert.Equal("C1", PCBViewerControl.GlobalSelectedComponentName);
        }

        [Fact]
        public void FileThatIsNotABoardShowsTheMessageAndAddsNoTab()
        {
            // Text that is not a board gives one message and adds no tab.
            Assert.Equal(1, Load("not a board", out TabControl tabs, out TabPage tab));
            using Form form = tabs.FindForm();
            Assert.Empty(tabs.TabPages);
        }
    }
}
