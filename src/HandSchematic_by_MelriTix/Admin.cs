using System.Drawing;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// AdminPanel centres it over its buttons (CambiarIC_Click).
    /// </summary>
    public class Admin : ClosablePanel
    {
        public Admin() : base(new Size(400, 300))
        {
        }
    }
}
