/*
 * Asks for the password again after the session expired. It encrypts what was typed and compares
 * the ciphertext with the stored encrypted password, so the check only matches when encryption
 * gives the same text for the same password. On success the caller reads iLoginSucceeded and
 * sEncryptedPassword; on a wrong password the dialog stays open.
 */
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Asks the password again after the session expired and checks it against the stored (encrypted) one
    /// </summary>
    public class frmRelogin : frmDialog
    {
        #region Member Variables

        /// <summary>1 when the password was confirmed, else 0</summary>
        public int iLoginSucceeded = 0;
        /// <summary>The entered password, encrypted as the server stores it</summary>
        public string sEncryptedPassword = string.Empty;

        private string msEncryptedPassword;
        private bool mbLDAPAuthentication;
        private TextBox txtPassword = new TextBox();

        #endregion

        #region Constructor

        public frmRelogin(string vsLoginName, string vsUserName, string vsEncryptedPassword, string vsApplicationName, bool vbLDAPAuthentication)
            : base(vsApplicationName, 130)
        {
            Label lblMessage = new Label();

            // A null stored password becomes empty, so ConfirmOK always compares against a string.
            msEncryptedPassword = vsEncryptedPassword ?? string.Empty;
            mbLDAPAuthentication = vbLDAPAuthentication;
            lblMessage.Text = "Your session has expired. Enter the password of " + vsUserName + " (" + vsLoginName + ") to log in again.";
            lblMessage.SetBounds(12, 9, 316, 34);
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.SetBounds(12, 48, 316, 20);
            Controls.AddRange(new Control[] { lblMessage, txtPassword });
        }

        #endregion

        #region Events

        protected override void ConfirmOK()
        {
            string sCipher = string.Empty;
            string sErr = string.Empty;

            if (Cryptography.Encrypt_String(txtPassword.Text, ref sCipher, ref sErr) != 1)
            {
                lblError.Text = sErr;
                return;
            }
            // With LDAP authentication the local comparison is skipped, and any password that
            // encrypts is accepted here. Its ciphertext is still handed back in
            // sEncryptedPassword.
            if (!mbLDAPAuthentication && !sCipher.Equals(msEncryptedPassword))
            {
                lblError.Text = "Invalid password.";
                // Selecting the text lets the user retype at once, and iLoginSucceeded stays 0.
                txtPassword.SelectAll();
                return;
            }
            sEncryptedPassword = sCipher;
            iLoginSucceeded = 1;
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
