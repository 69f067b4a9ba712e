using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PCBViewerLocal
{
    /// <summary>
    /// Provides integration methods for embedding the PCB viewer into a TabControl
    /// (tab placement, button overlay, and error handling).
    /// </summary>
    public static class PCBIntegration
    {
        /// <summary>
        /// Asynchronously loads a PCB file into a new tab inside the specified TabControl.
        /// Builds a prepared PCBViewerControl, overlays the button,
        /// places it inside the hosting tab, and makes it visible.
        /// </summary>
        public static async Task LoadPcbToTabAsync(
            string fileUrl,
            TabControl tabControl,
            TabPage newTab,
            CheckBox checkBox,
            IProgress<int> progress)
        {
            try
            {
                // Load and initialize in one step
                var pcbViewer = await PCBViewerControl.CreateAndLoadAsync(fileUrl, progress);

                // Position and add the overlay button
                if (checkBox != null)
                {
                    newTab.Controls.Add(checkBox);
                    checkBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    // Right margin of 10 px: a 800 px wide tab and 100 px toggle give x = 690.
                    checkBox.Location = new Point(newTab.ClientSize.Width - checkBox.Width - 10, 5);
                    checkBox.BackColor = Color.FromArgb(35, 35, 35);
                    checkBox.ForeColor = Color.White;
                    // The viewer added next goes behind this toggle in the z-order, so the toggle
                    // stays visible over it.
                    checkBox.BringToFront();
                }

                // Host and select
                newTab.Controls.Add(pcbViewer);
                // The tab joins the control only after a successful load, so a failed load never
                // shows an empty tab.
                tabControl.TabPages.Add(newTab);
                tabControl.SelectedTab = newTab;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.Strings.PcbLoadFailed() + ex.Message, Localization.Strings.Error(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure.
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
