using System.Drawing;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// Form2 docks it in the part-search window (ToggleSearchWindow).
    /// </summary>
    public class BuscadorPartes : ClosablePanel
    {
        public BuscadorPartes() : base(new Size(730, 436))
        {
        }
    }
}
