using System;
using System.Drawing;
using System.Windows.Forms;

namespace HandSchematic_by_MelriTix
{
    /// <summary>
    /// A small error box placed over a panel: title and message; a click anywhere on it closes it.
    /// </summary>
    public class UserControlErrors : UserControl
    {
        private readonly Label titleLabel;
        private readonly Label messageLabel;

        public UserControlErrors(string message, string title)
        {
            Size = new Size(320, 110);
            BackColor = Color.WhiteSmoke;
            BorderStyle = BorderStyle.FixedSingle;
            Cursor = Cursors.Hand;

            titleLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = 28,
                Font = new Font(Font, FontStyle.Bold),
                ForeColor = Color.DarkRed,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = title
            };
            messageLabel = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = message
            };
            Controls.Add(messageLabel);
            Controls.Add(titleLabel);

            Click += CloseOnClick;
            titleLabel.Click += CloseOnClick;
            messageLabel.Click += CloseOnClick;
        }

        private void CloseOnClick(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
