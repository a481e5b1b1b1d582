using System;
using System.Drawing;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Fixed dialog of the library: an error line and OK / Cancel at the bottom; OK runs ConfirmOK
    /// </summary>
    public abstract class frmDialog : Form
    {
        protected Label lblError = new Label();

        protected frmDialog(string vsCaption, int viHeight)
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();

            Text = vsCaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, viHeight);

            lblError.ForeColor = Color.Red;
            lblError.SetBounds(12, viHeight - 58, 316, 18);
            btnOK.Text = "OK";
            btnOK.SetBounds(172, viHeight - 34, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(253, viHeight - 34, 75, 23);
            Controls.AddRange(new Control[] { lblError, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ConfirmOK();
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Checks the input; sets DialogResult OK when it is accepted, else shows why in lblError
        /// </summary>
        protected abstract void ConfirmOK();
    }
}
