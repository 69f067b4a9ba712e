/*
 * Provides a round indicator control that paints itself. When on, it fills an ellipse with
 * LedColor; when off, it fills it gray. Setting either property invalidates the control so it
 * repaints. It starts at 20×20, off and green.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    // Control personalizado: se dibuja solo, sin GIF.
    [System.ComponentModel.DesignerCategory("Code")]
    [System.ComponentModel.ToolboxItem(true)]
    public class LedControl : Control
    {
        private bool is_on = false;
        private Color ledColor = Color.Green;  // 👈 color por defecto
        public LedControl()
        {
            this.Size = new Size(20, 20);
        }
        public bool IsOn
        {
            get => is_on;
            set
            {
                is_on = value;
                Invalidate(); // fuerza repintado
            }
        }
        public Color LedColor
        {
            get => ledColor;
            set
            {
                ledColor = value;
                Invalidate(); // fuerza repintado
            }
        }

        /// <summary>
        /// The ellipse spans the full width and height, so a control that is not square draws an
        /// oval.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Color de fondo según estado
            using (Brush brush = new SolidBrush(is_on ? ledColor : Color.Gray))
            {
                // Dibuja un círculo
                g.FillEllipse(brush, 0, 0, Width, Height);
            }
        }
    }
}
