/*
 * Small tool window that a download loop updates with the bytes written so far and the percentage
 * of the total.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Non-modal popup showing how much of a download is written
    /// </summary>
    public class frmTransportStatus : Form
    {
        #region Member Variables

        private Label lblStatus = new Label();
        private ProgressBar pbStatus = new ProgressBar();

        #endregion

        #region Constructor

        public frmTransportStatus()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 64);
            lblStatus.SetBounds(12, 8, 296, 18);
            pbStatus.SetBounds(12, 32, 296, 20);
            pbStatus.Maximum = 100;
            Controls.AddRange(new Control[] { lblStatus, pbStatus });
        }

        #endregion

        #region ShowTransportStatus

        /// <summary>
        /// Shows the bytes written of the total
        /// </summary>
        public void ShowTransportStatus(long vlTotalBytes, long vlBytesWritten)
        {
            // Written is clamped to the total so the bar never passes 100, and a zero total gives
            // 0 instead of dividing by zero. For example, 512000 of 2048000 bytes gives 51200000 /
            // 2048000 = 25.
            int iPercent = vlTotalBytes > 0 ? (int)(System.Math.Min(vlBytesWritten, vlTotalBytes) * 100 / vlTotalBytes) : 0;
            lblStatus.Text = (vlBytesWritten / 1024).ToString("N0") + " KB of " + (vlTotalBytes / 1024).ToString("N0") + " KB (" + iPercent.ToString() + "%)";
            pbStatus.Value = iPercent;
            // Repaints at once so the status shows while the caller is still busy.
            Refresh();
        }

        #endregion
    }
}
