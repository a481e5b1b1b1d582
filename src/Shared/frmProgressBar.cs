/*
 * Borderless, always-on-top, centred window with a caption and a progress bar, shown while a long
 * operation runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// "Working..." window shown while a long operation runs (Tools.ShowProgressBar)
    /// </summary>
    public class frmProgressBar : Form
    {
        public frmProgressBar()
        {
            Label lblWorking = new Label();
            ProgressBar pbWorking = new ProgressBar();

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(260, 60);
            lblWorking.Text = "Working, please wait...";
            lblWorking.TextAlign = ContentAlignment.MiddleCenter;
            lblWorking.SetBounds(10, 6, 240, 20);
            // Marquee style animates by itself without a value, so nothing has to feed this form
            // progress while it is open.
            pbWorking.Style = ProgressBarStyle.Marquee;
            pbWorking.SetBounds(10, 30, 240, 18);
            Controls.AddRange(new Control[] { lblWorking, pbWorking });
        }
    }
}
