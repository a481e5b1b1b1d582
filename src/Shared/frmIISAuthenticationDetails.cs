/*
 * Collects how the client authenticates at the server's IIS and proves the choice before accepting
 * it. The choice goes onto the TalmeRex proxy passed in by reference, and the proxy is then asked
 * for the server date. Only a successful answer sets DialogResult OK, so a caller that sees OK can
 * read the mode, domain, user, password and sDate from the public fields. A failed call leaves the
 * form open with the error text above the buttons.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Asks how to authenticate at the IIS of the server (none, user credentials, the Windows login), applies it to the
    /// proxy and reads the server date with it; OK only when the server answered
    /// </summary>
    public class frmIISAuthenticationDetails : frmDialog
    {
        #region Member Variables

        /// <summary>
        /// Stays NOT_SET until OK is pressed, then holds the combo's SelectedIndex, even when the
        /// server check fails.
        /// </summary>
        public int iIISAuthenticationMode = (int)Enumerators.IIS_AuthenticationMode.NOT_SET;
        public string sIISAuthenticationDomain = string.Empty;
        public string sIISAuthenticationUser = string.Empty;
        public string sIISAuthenticationPwd = string.Empty;
        /// <summary>The server date read with the chosen authentication</summary>
        public string sDate = string.Empty;

        private Shared.talmerex.TalmeRex oTools;
        private ComboBox cboMode = new ComboBox();
        private TextBox txtDomain = new TextBox();
        private TextBox txtUser = new TextBox();
        private TextBox txtPassword = new TextBox();

        #endregion

        #region Constructor

        public frmIISAuthenticationDetails(ref Shared.talmerex.TalmeRex roTools)
            : base("IIS Authentication", 180)
        {
            string[] saLabels = new string[] { "Authentication", "Domain", "User name", "Password" };
            Control[] oaFields = new Control[] { cboMode, txtDomain, txtUser, txtPassword };

            oTools = roTools;

            // Each label and field pair sits 28 pixels below the previous one, and each field
            // starts 2 pixels higher than its label so their text lines up.
            for (int i = 0; i < saLabels.Length; i++)
            {
                Label lblField = new Label();
                lblField.Text = saLabels[i];
                lblField.SetBounds(12, 12 + i * 28, 100, 20);
                oaFields[i].SetBounds(118, 10 + i * 28, 210, 20);
                Controls.Add(lblField);
                Controls.Add(oaFields[i]);
            }
            cboMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMode.Items.AddRange(new object[] { "None", "User credentials", "Windows login" });
            // The combo's item order has to match the enum values, because SelectedIndex is
            // compared with the mode and stored as it. The handler is attached after this line, so
            // it does not run for the default; the text boxes just start enabled, which fits user
            // credentials.
            cboMode.SelectedIndex = (int)Enumerators.IIS_AuthenticationMode.USER_CREDENTIALS;
            cboMode.SelectedIndexChanged += new EventHandler(cboMode_SelectedIndexChanged);
            txtPassword.UseSystemPasswordChar = true;
        }

        #endregion

        #region Events

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bCredentials = cboMode.SelectedIndex == (int)Enumerators.IIS_AuthenticationMode.USER_CREDENTIALS;
            txtDomain.Enabled = bCredentials;
            txtUser.Enabled = bCredentials;
            txtPassword.Enabled = bCredentials;
        }

        protected override void ConfirmOK()
        {
            string sServerDate = string.Empty;
            string sErr = string.Empty;

            iIISAuthenticationMode = cboMode.SelectedIndex;
            sIISAuthenticationDomain = txtDomain.Text.Trim();
            sIISAuthenticationUser = txtUser.Text.Trim();
            sIISAuthenticationPwd = txtPassword.Text;

            // The proxy keeps these credentials whether or not the date call below succeeds. The
            // password is not trimmed, so spaces in it count.
            if (iIISAuthenticationMode == (int)Enumerators.IIS_AuthenticationMode.USER_CREDENTIALS)
                oTools.Credentials = new NetworkCredential(sIISAuthenticationUser, sIISAuthenticationPwd, sIISAuthenticationDomain);
            else if (iIISAuthenticationMode == (int)Enumerators.IIS_AuthenticationMode.DEFAUT_AUTHENTICATION)
                oTools.Credentials = CredentialCache.DefaultCredentials;
            else
                oTools.Credentials = null;

            if (oTools.GetDate(ref sServerDate, ref sErr) != 1)
            {
                lblError.Text = sErr;
                return;
            }
            sDate = sServerDate;
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
