using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Session and prompt services of Tools (oIShowObj): log-in and log-out on the server, the idle check,
    /// the restricted file types and the prompts that go with them.
    /// </summary>
    public interface IShowObj
    {
        int Login(int viServerID, string vsLoginName, string vsPassword, string vsIPAddress, string vsMachineName, ref string rsToken, ref string rsLoginID, ref int riActionFlag, ref string rsLanguage, ref string rsErr);
        int Login(int viServerID, string vsOTP, int viUserID, string vsLoginName, string vsPassword, string vsIPAddress, string vsMachineName, ref string rsToken, ref string rsLoginID, ref int riActionFlag, ref string rsLanguage, ref string rsErr);
        int Login(int viServerID, string vsOTP, string vsLoginName, string vsIPAddress, string vsMachineName, ref string rsToken, ref string rsLoginID, ref string rsLanguage, ref string rsErr);
        int Logout(string vsToken, ref string rsErr);
        int GetNextIdleTime(ref DateTime rdNextIdleTime, ref string rsErr);
        int GetRestrictedFileTypes(ref DataSet roDsFileTypes, int viObjectID, NucleusEnumerators.Document.Objects eObjectType, NucleusEnumerators.Document.ObjectSubType eObjectSubType, ref string rsErr);
        int ShowDetailErrorGrid(DataSet oDsDetails, string vsCaption, string vsMessage);
        int GetFileRepCacheDtls(ref string rsErr);
    }

    /// <summary>
    /// The library's IShowObj: talks to the server through the Tools' proxy.
    /// </summary>
    public class ShowObj : IShowObj
    {
        #region Member Variables

        private const int IDLE_MINUTES = 20;
        private Tools oTools;
        private string msToken = string.Empty;

        #endregion

        #region Constructor

        public ShowObj(Tools roTools)
        {
            oTools = roTools;
        }

        #endregion

        #region Login / Logout

        /// <summary>
        /// Login with login name and (encrypted) password
        /// </summary>
        public int Login(int viServerID, string vsLoginName, string vsPassword, string vsIPAddress, string vsMachineName, ref string rsToken, ref string rsLoginID, ref int riActionFlag, ref string rsLanguage, ref string rsErr)
        {
            return ServerLogin(1, viServerID, vsLoginName, vsPassword, string.Empty, 0, vsIPAddress, vsMachineName, rsLanguage, ref rsToken, ref rsLoginID, ref rsErr);
        }

        /// <summary>
        /// Login with login name, (encrypted) password, one time password and user id
        /// </summary>
        public int Login(int viServerID, string vsOTP, int viUserID, string vsLoginName, string vsPassword, string vsIPAddress, string vsMachineName, ref string rsToken, ref string rsLoginID, ref int riActionFlag, ref string rsLanguage, ref string rsErr)
        {
            return ServerLogin(2, viServerID, vsLoginName, vsPassword, vsOTP, viUserID, vsIPAddress, vsMachineName, rsLanguage, ref rsToken, ref rsLoginID, ref rsErr);
        }

        /// <summary>
        /// Login with a one time password, without password
        /// </summary>
        public int Login(int viServerID, string vsOTP, string vsLoginName, string vsIPAddress, string vsMachineName, ref string rsToken, ref string rsLoginID, ref string rsLanguage, ref string rsErr)
        {
            return ServerLogin(3, viServerID, vsLoginName, string.Empty, vsOTP, 0, vsIPAddress, vsMachineName, rsLanguage, ref rsToken, ref rsLoginID, ref rsErr);
        }

        /// <summary>
        /// Sends the LOGIN row to the server; on success keeps the session token (LOGIN_ID|MAC_ID|DateTime) and fills the Tools' server token with the user (the login name), MAC_ID and DateTime
        /// </summary>
        private int ServerLogin(int iMode, int viServerID, string vsLoginName, string vsPassword, string vsOTP, int viUserID, string vsIPAddress, string vsMachineName, string vsLanguage, ref string rsToken, ref string rsLoginID, ref string rsErr)
        {
            bool bAvailable = false;
            string sToken = string.Empty;
            string sPlainToken = string.Empty;
            DataSet oDsLogin = new DataSet();
            try
            {
                DataTable oDtLogin = oDsLogin.Tables.Add("LOGIN");
                foreach (string sColumn in new string[] { "LOGIN_NAME", "PASSWORD", "SERVER_ID", "IP_ADDRESS", "MACHINE_NAME", "MAC_ID", "OTP", "USER_ID", "LANGUAGE" })
                    oDtLogin.Columns.Add(sColumn, typeof(string));
                oDtLogin.Rows.Add(vsLoginName, vsPassword ?? string.Empty, viServerID.ToString(), vsIPAddress, vsMachineName,
                    oTools.GetMAC_ID(), vsOTP ?? string.Empty, viUserID.ToString(), vsLanguage);

                if (oTools.oTools.Login(oDsLogin, iMode, ref bAvailable, ref sToken, ref rsErr) != 1)
                    return -1;
                if (Cryptography.Decrypt_String(sToken, ref sPlainToken, ref rsErr) != 1)
                    return -1;

                string[] saToken = sPlainToken.Split('|');
                oTools.sServerToken_UserID = vsLoginName;
                oTools.sServerToken_MACID = saToken[1];
                oTools.sServerToken_DateTime = saToken[2];
                msToken = sToken;
                rsToken = sToken;
                rsLoginID = saToken[0];
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
            finally
            {
                oDsLogin.Dispose();
            }
        }

        /// <summary>
        /// Ends the server session of the token
        /// </summary>
        public int Logout(string vsToken, ref string rsErr)
        {
            try
            {
                if (oTools.oTools.LogOut(vsToken, ref rsErr) != 1)
                    return -1;
                oTools.sServerToken_UserID = string.Empty;
                oTools.sServerToken_MACID = string.Empty;
                oTools.sServerToken_DateTime = string.Empty;
                msToken = string.Empty;
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Keeps the server session alive; while it lives the next idle check is IDLE_MINUTES from now
        /// </summary>
        public int GetNextIdleTime(ref DateTime rdNextIdleTime, ref string rsErr)
        {
            try
            {
                if (oTools.oTools.UpdateLastAccess(msToken, ref rsErr) != 1)
                    return -1;
                rdNextIdleTime = DateTime.Now.AddMinutes(IDLE_MINUTES);
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        #endregion

        #region Restricted File Types

        /// <summary>
        /// Fills table FILE_TYPES with the file types restricted in WRENCH_FILE_TYPE_MASTER (the same for every object)
        /// </summary>
        public int GetRestrictedFileTypes(ref DataSet roDsFileTypes, int viObjectID, NucleusEnumerators.Document.Objects eObjectType, NucleusEnumerators.Document.ObjectSubType eObjectSubType, ref string rsErr)
        {
            string[] saSql = new string[] { "FILE_TYPES,SELECT FILE_TYPE_ID,FILE_TYPE FROM WRENCH_FILE_TYPE_MASTER WHERE IS_RESTRICTED=1" };
            try
            {
                return oTools.GetData(oTools.Native, saSql, ref roDsFileTypes, ref rsErr) == 1 ? 1 : -1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Lists the rejected rows of table 0 under the message: OK (go on with the others) 1, Cancel 0
        /// </summary>
        public int ShowDetailErrorGrid(DataSet oDsDetails, string vsCaption, string vsMessage)
        {
            using (Form oForm = new Form())
            {
                Label oLblMessage = new Label();
                DataGridView oGrid = new DataGridView();
                Button oBtnOK = new Button();
                Button oBtnCancel = new Button();
                FlowLayoutPanel oPnlButtons = new FlowLayoutPanel();

                oForm.Text = vsCaption;
                oForm.Size = new Size(560, 360);
                oForm.StartPosition = FormStartPosition.CenterScreen;
                oLblMessage.Text = vsMessage;
                oLblMessage.Dock = DockStyle.Top;
                oLblMessage.Height = 40;
                oGrid.Dock = DockStyle.Fill;
                oGrid.ReadOnly = true;
                oGrid.AllowUserToAddRows = false;
                oGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                if (oDsDetails != null && oDsDetails.Tables.Count > 0)
                    oGrid.DataSource = oDsDetails.Tables[0];
                oBtnOK.Text = "OK";
                oBtnOK.DialogResult = DialogResult.OK;
                oBtnCancel.Text = "Cancel";
                oBtnCancel.DialogResult = DialogResult.Cancel;
                oPnlButtons.Dock = DockStyle.Bottom;
                oPnlButtons.Height = 36;
                oPnlButtons.FlowDirection = FlowDirection.RightToLeft;
                oPnlButtons.Controls.AddRange(new Control[] { oBtnCancel, oBtnOK });
                oForm.Controls.AddRange(new Control[] { oGrid, oLblMessage, oPnlButtons });
                oForm.AcceptButton = oBtnOK;
                oForm.CancelButton = oBtnCancel;

                return oForm.ShowDialog() == DialogResult.OK ? 1 : 0;
            }
        }

        #endregion

        #region Replication

        /// <summary>
        /// The file is on another server and not replicated to this one: asks whether to take it from there. Yes 1, No 0
        /// </summary>
        public int GetFileRepCacheDtls(ref string rsErr)
        {
            try
            {
                return MessageBox.Show("The file is not replicated to your server. Do you want to get it from the server that holds it?",
                    oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? 1 : 0;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return 0;
            }
        }

        #endregion
    }
}
