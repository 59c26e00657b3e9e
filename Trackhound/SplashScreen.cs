/*
 * Builds a borderless, centered window with no taskbar button that shows the name of the assembly
 * containing this class in large bold text across a 360 by 120 client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Trackhound
{
    /// <summary>
    /// The window with the application's name that shows while the main form is built.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            // With no border there is no title bar or close box.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 120);
            this.BackColor = SystemColors.ControlLightLight;
            // Docking to fill keeps the centered text in the middle of the window.
            this.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(FontFamily.GenericSansSerif, 16f, FontStyle.Bold),
                Text = typeof(SplashScreen).Assembly.GetName().Name
            });
        }
    }
}
