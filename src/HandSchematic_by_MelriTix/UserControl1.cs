using System.Drawing;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// Form2 centres it over its client area (ToggleUserControl).
    /// </summary>
    public class UserControl1 : ClosablePanel
    {
        public UserControl1() : base(new Size(300, 200))
        {
        }
    }
}
