/*
 * Runs database and file-service work either straight against SQL Server or through the oTools
 * web-service proxy. The choice is made once per instance by probing a direct connection and
 * caching the result in miConnetionMode: 1 means direct, and any other nonzero value means the web
 * service. Direct calls share one SqlCommand, moCMD, whose connection and optional transaction
 * outlive a single call. DBTransactionDirect opens or ends that transaction, while
 * ExecuteSQLDirectly and BulkCopyDirectly either join it or run their own, and close the
 * connection only when no transaction is left attached. Relogin re-authenticates an expired
 * session, re-checks maintenance and upgrade state, and asks the main window to close on any
 * failure.
 */
using System;
using System.Collections.Generic;
using Shared.talmerex;
using System.Net;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.Drawing.Imaging;
using WMsg;
using System.IO.Compression;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Principal;
using System.Windows.Forms;
using System.Management;
using System.DirectoryServices;
using System.Data.SqlClient;

namespace Shared
{
    public partial class Tools
    {
        #region Member Variables

        /// <summary>
        /// Shared command for all direct calls. Its Connection stays open between calls while a
        /// transaction is attached. It is set to null once the connection is closed, so
        /// GetConnectionDirect builds a fresh one next time.
        /// </summary>
        private System.Data.SqlClient.SqlCommand moCMD;
        /// <summary>
        /// Cached decrypted connection string. Empty means it has not been fetched yet, or the last
        /// fetch failed, so the next direct call asks for it again.
        /// </summary>
        private string msConnectionString = "";
        /// <summary>
        /// Form shown by DisplayReloginWindow on the threaded path. Relogin reads iLoginSucceeded
        /// and sEncryptedPassword from it after the prompt.
        /// </summary>
        private frmRelogin oFrmReloginShared;
        /// <summary>
        /// Count of prompts that did not end in a successful login. Any nonzero value makes the
        /// next Relogin close the main window instead of prompting again.
        /// </summary>
        private int iReloginCount;

        #endregion

        /// <summary>
        /// Returns 1 with the new session token in rsToken, or -1. The steps run in order: prompt
        /// for credentials (skipped for LDAP), end the old session with LogOut, Login again, verify
        /// that maintenance and upgrades allow work, then publish the token. Each failure after the
        /// prompt marks the session expired, posts WM_CLOSE to the main window when its handle is
        /// known, and returns -1.
        /// </summary>
        public int Relogin(ref string rsToken)
        {
            int iRetVal = -1;
            string sMsg = string.Empty;
            string sBackUpDBEnvironment = string.Empty;
            try
            {
                // A previous prompt already failed, so the application is closed rather than
                // showing the user a second prompt.
                if (iReloginCount > 0)
                {
                    SendMessage(miMainWindowHandle, WM_CLOSE, 0, 0);
                    return -1;
                }
                frmRelogin oFrmRelogin = null;
                int iReturn = 0;
                // A new Tools object is created on every call, and the session fields copied into
                // it further down belong to this fresh instance.
                oToolsShared = new Tools();
                // LDAP users are not prompted; iReturn is forced to 1, and the stored password is
                // read from the database below.
                if (isLDAPAuthentication == false)
                {
                    // On the threaded path the shared form is shown through DisplayReloginWindow,
                    // which marshals to the owner's UI thread. The counter is raised first and
                    // reset only when the form reports success.
                    if (miRunningOnThread == 1)
                    {
                        DisplayReloginWindow();
                        iReloginCount++;
                        iReturn = oFrmReloginShared.iLoginSucceeded;
                        if (iReturn == 1)
                            iReloginCount = 0;
                    }
                    else
                    {
                        oFrmRelogin = new frmRelogin(msLoginName, msUserName, msPassword, msApplicationName, false);
                        oFrmRelogin.ShowDialog();
                        if (oFrmRelogin.iLoginSucceeded == 1)
                            iReloginCount = 0;
                        else
                            iReloginCount++;
                        iReturn = oFrmRelogin.iLoginSucceeded;
                        iCacheRestrictedFileType = -1;
                    }
                    
                }
                else if (isLDAPAuthentication == true)
                {
                    iReturn = 1;
                }

                // Failed or cancelled prompt. The idle deadline is pushed forward only if it has
                // already passed. For example, at 10:00 a deadline of 9:58 becomes 10:03, while a
                // deadline of 10:05 is kept.
                if (iReturn != 1)
                {
                    LoginSuccessStatus = false;
                    if (System.DateTime.Now > mdNextIdleTime)
                         mdNextIdleTime = System.DateTime.Now.AddMinutes(3);
                    LogOut(ref sMsg);
                    sMsg = string.Empty;
                    miLoginSessionExpired = 1;
                    oToolsShared.miLoginSessionExpired = 1;
                    if(miMainWindowHandle > 0)
                    {
                        SendMessage(miMainWindowHandle, WM_CLOSE, 0, 0);
                    }
                    return -1;
                }
                LoginSuccessStatus = true;
                // The login ID is captured before LogOut, and this captured value is what
                // CheckMaintenanceProgress later receives.
                string sLoginId=SloginID;
                // The old session is logged out before Login opens the new one, whatever the
                // authentication mode.
                LogOut(ref sMsg);
                sMsg = string.Empty;
                
                if (isLDAPAuthentication == true)
                {
                    string[] strArray = new string[1];
                    DataSet ds = new DataSet();
                    // The "*," prefix follows the "tablename,SQL" format that
                    // ExecSQLOutOfTransDirectly parses, where "*" means fill a default table
                    // without schema. Single quotes in the login name are doubled for the N'...'
                    // literal.
                    strArray[0] = "*," + "SELECT PASSWORD FROM USER_MSTR WHERE LOGIN_NAME=N'" + (LoginName ?? string.Empty).Replace("'", "''") + "'";
                    iRetVal = this.GetData(msNative, strArray, ref ds, ref sMsg);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        msPassword = ds.Tables[0].Rows[0]["PASSWORD"].ToString();
                    // A server ID of zero or less falls back to MainServerID, so Login always
                    // receives a positive-looking ID when one is configured.
                    if (miServerID <= 0)
                    {
                        miServerID = MainServerID;
                    }
                    iRetVal = Login(LoginName, msPassword, miServerID.ToString(), ref sMsg);
                }
                else
                {
                    if (miServerID <= 0)
                    {
                        miServerID = MainServerID; 
                    }
                    // The encrypted password comes from whichever form was shown: the local modal
                    // form on the non-threaded path, or the shared form otherwise.
                    iRetVal = Login(LoginName, (oFrmRelogin != null ? oFrmRelogin : oFrmReloginShared).sEncryptedPassword, miServerID.ToString(), ref sMsg);
                }

                // Login failed. Its message is shown only when it is non-empty. Unlike the other
                // failure branches, LogOut is not called again here, because the old session was
                // already ended above.
                if (iRetVal != 1)
                {
                    miLoginSessionExpired = 1;
                    if (sMsg.Length > 0)
                        MessageBox.Show(sMsg, msApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (miMainWindowHandle > 0)
                    {
                        SendMessage(miMainWindowHandle, WM_CLOSE, 0, 0);
                    }
                    return -1;
                }
                sMsg = string.Empty;
                // A result other than 1 blocks the session. M_7001 supplies the text when the
                // check returned no message.
                if (CheckMaintenanceProgress(ref sMsg, false, sLoginId) != 1)
                {
                    if (sMsg.Trim().Length == 0)
                    {
                        sMsg = MsgManager.GetMessage("M_7001");
                    }
                    MessageBox.Show(sMsg, msApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (System.DateTime.Now > mdNextIdleTime)
                        mdNextIdleTime = System.DateTime.Now.AddMinutes(3);
                    LogOut(ref sMsg);
                    sMsg = string.Empty;
                    miLoginSessionExpired = 1;
                    if (miMainWindowHandle > 0)
                    {
                        SendMessage(miMainWindowHandle, WM_CLOSE, 0, 0);
                    }
                    return -1;
                }
                sMsg = string.Empty;
                // Here a result of 1 means an upgrade is running, which ends the session just like
                // a failed maintenance check.
                int iId = CurrentUpgradeId;
                if (CheckUpgradeIsInProgress(ref iId, ref sMsg) == 1)
                {
                    MessageBox.Show(sMsg, msApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LogOut(ref sMsg);
                    sMsg = string.Empty;
                    miLoginSessionExpired = 1;
                    if (miMainWindowHandle > 0)
                    {
                        SendMessage(miMainWindowHandle, WM_CLOSE, 0, 0);
                    }
                    return -1;
                }
                // The token produced by Login is handed back to the caller through rsToken.
                rsToken = sToken;
                // On the threaded path, the session fields are copied into oToolsShared so that
                // code holding that instance sees the new login.
                if (miRunningOnThread == 1)
                {
                    oToolsShared.sToken = sToken;
                    oToolsShared.sLogin_ID = sLogin_ID;
                    oToolsShared.iLogID = iLogID;
                    oToolsShared.SloginID = SloginID;
                }
                iRetVal = 1;
            }
            catch (System.Exception oEx)
            {
                iRetVal = -1;
                sMsg = oEx.Message;
            }
            return iRetVal;
        }

        public delegate void dlgRelogin();

        /// <summary>
        /// Shows the shared relogin form modally on the thread that owns its Owner. When called
        /// from another thread, it re-invokes itself through Invoke, and on that second pass
        /// InvokeRequired is false, so ShowDialog runs there. Any exception, including one from a
        /// form without an Owner, is swallowed, so Relogin then reads iLoginSucceeded from the form
        /// as it stands.
        /// </summary>
        public void DisplayReloginWindow()
        {
            try
            {
                if (oFrmReloginShared != null)
                {
                    if (oFrmReloginShared.Owner.InvokeRequired)
                    {
                        oFrmReloginShared.Owner.Invoke(new dlgRelogin(DisplayReloginWindow));
                    }
                    else
                    {
                        oFrmReloginShared.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs each statement of vsSQLs as a non-query on moCMD and returns 1, or -1 with rsErr.
        /// rsStatus[i] receives the row count of vsSQLs[i], or 0 when that entry was skipped. All
        /// statements run in one transaction: either the one already open on moCMD, or one begun
        /// here and committed or rolled back here.
        /// </summary>
        private Int32 ExecuteSQLDirectly(string[] vsSQLs, ref string[] rsStatus, ref string rsErr)
        {
            Int32 iRetVal = -1;
            int[] iStatus;
            Int32 iSqlCount;
            // Transaction ownership: 0 means an outer transaction was joined and is left alone; 1
            // means one was begun here and will be committed; 2 means one was begun here, a
            // statement failed, and it will be rolled back.
            int iTranState = 0;
            try
            {
                iSqlCount = vsSQLs.Length;
                iStatus = new int[iSqlCount];
                
                if (GetConnectionDirect(ref rsErr) == 1)
                {
                    // A transaction opened by DBTransactionDirect is reused and not committed
                    // here, so these statements become part of that caller's unit of work.
                    if (moCMD.Transaction == null)
                    {
                        moCMD.Transaction = moCMD.Connection.BeginTransaction();
                        iTranState = 1;
                    }
                    try
                    {
                        for (Int32 idx = 0; idx < iSqlCount; idx++)
                        {
                            // Null or whitespace-only entries are not executed and report 0, so
                            // status positions still line up with vsSQLs.
                            if (vsSQLs[idx] == null)
                            {
                                iStatus[idx] = 0; continue;
                            }
                            else if (vsSQLs[idx].ToString().Trim().Equals(""))
                            {
                                iStatus[idx] = 0; continue;
                            }
                            moCMD.CommandText = vsSQLs[idx];
                            iStatus[idx] = moCMD.ExecuteNonQuery();
                        }
                        iRetVal = 1;
                    }
                    catch (Exception oEx)
                    {
                        // When the transaction belongs to an outer caller, a failure only sets the
                        // error; rolling back stays the outer caller's job.
                        if (iTranState == 1) iTranState = 2;
                        rsErr = oEx.Message;
                        iRetVal = -1;
                    }
                    for (int ix = 0; ix < rsStatus.Length; ix++)
                        rsStatus[ix] = iStatus[ix].ToString();
                    // Commit happens even when the batch ran in a joined transaction? No: it runs
                    // only when this method began the transaction, and rollback only when this
                    // method began it and a statement failed.
                    if (iTranState == 1)
                        moCMD.Transaction.Commit();
                    else if (iTranState == 2 && moCMD.Transaction != null)
                        moCMD.Transaction.Rollback();

                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            try
            {
                // The connection is closed and moCMD dropped only when no transaction is attached,
                // so an outer transaction keeps its connection across calls.
                if (moCMD != null && moCMD.Connection.State == ConnectionState.Open && moCMD.Transaction == null)
                {
                    moCMD.Connection.Close();
                    moCMD = null;
                }
            }
            catch (Exception)
            {
            }

            return iRetVal;
        }
        /// <summary>
        /// Returns 1 when moCMD holds an open connection, reusing it or opening a new one from the
        /// cached connection string, and -1 otherwise with rsErr set. Callers store this result in
        /// miConnetionMode, so a failed probe routes later work to the web service.
        /// </summary>
        int GetConnectionDirect(ref string rsErr)
        {
            SqlConnection oConn = null;
            string sConnString = string.Empty;
            string sConnectionEnc = string.Empty;
            string sConnectionDec=string.Empty;
            string sLogID = string.Empty;
            int iRetVal = -1;
            try
            {
                // Web-service credentials are copied onto oTools when they are missing, because
                // GetConnectionString calls the service to fetch the connection string.
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                // Reuse keeps any transaction attached to moCMD, which DBTransactionDirect and the
                // batch methods rely on.
                if (moCMD != null && moCMD.Connection.State == ConnectionState.Open)
                {
                    iRetVal = 1; ;
                }
                else
                {
                    // The connection string is fetched only once per instance.
                    if (msConnectionString == string.Empty)
                    {
                        try
                        {
                            msConnectionString = this.GetConnectionString(ref rsErr);
                        }
                        catch(Exception oEx)
                        {
                            // A "not well-formed XML" reply from the service is retried once; any
                            // other exception leaves the string empty, and -1 is returned.
                            if (oEx.Message.ToString().Contains("Response is not well-formed XML."))
                            {
                                msConnectionString = this.GetConnectionString(ref rsErr);
                            }
                        }
                    }
                    // With no connection string, nothing is opened and the method returns -1 with
                    // whatever error GetConnectionString left.
                    if (msConnectionString != string.Empty)
                    {
                        oConn = new SqlConnection();
                        oConn.ConnectionString = msConnectionString;
                        try
                        {
                            oConn.Open();
                            moCMD = oConn.CreateCommand();
                            moCMD.Connection = oConn;
                            // The same WS_COMMAND_TIMEOUT applies to every statement run later
                            // through moCMD.
                            moCMD.CommandTimeout = WS_COMMAND_TIMEOUT;
                            iRetVal = 1; ;
                        }
                        catch (Exception oEx)
                        {
                            rsErr = oEx.Message;
                        }
                    }
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
            }

            return iRetVal;

        }
        /// <summary>
        /// Convenience overload that discards the error text, leaving only an empty string to
        /// signal failure.
        /// </summary>
        public string GetConnectionString()
        {
            string rsErr = string.Empty;
            return GetConnectionString(ref rsErr);
        }
        /// <summary>
        /// Fetches the encrypted connection string from the service and decrypts it. It returns an
        /// empty string whenever encryption, the fetch or decryption fails.
        /// </summary>
        string GetConnectionString(ref string rsErr)
        {
            Int32 iRetVal = -1;
            string sConnString = string.Empty;
            string sConnectionEnc = string.Empty;
            string sConnectionDec = string.Empty;
            string sKeyEnc = string.Empty;

            if (oTools.Credentials == null && oCredentials != null)
                oTools.Credentials = oCredentials;
            // The encrypted key is passed to GetPrivateDBLink by ref.
            if (Cryptography.Encrypt_String("<DB_LINK_PASSPHRASE>", ref sKeyEnc, ref rsErr) == 1)
            {
                // When the fetch fails, the service's reply in sKeyEnc is used as the error text
                // below.
                if (oTools.GetPrivateDBLink(ref sConnectionEnc, ref sKeyEnc) == 1)
                {
                    // Embedded NUL characters are removed from the decrypted text before it is
                    // used as a connection string.
                    if (Cryptography.Decrypt_String(sConnectionEnc, ref sConnectionDec, ref rsErr) == 1)
                        sConnString = sConnectionDec.Replace("\0", "");
                }
                else
                {
                    rsErr = sKeyEnc;
                }

            }

            return sConnString; 

        }
        /// <summary>
        /// Runs one "tablename,SQL" query into roDS outside any transaction and returns 1, or -1
        /// with rsErr. Mode 0 first probes a direct connection; mode 1 queries SQL Server directly;
        /// any other mode calls the web service with a fresh token.
        /// </summary>
        public Int32 ExecSQLOutOfTrans(string vsSQL, ref DataSet roDS, ref string rsErr)
        {
            Int32 iRetVal = -1;
            string sToken = "";
            try
            {

                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                // Mode 0 means not yet decided. The probe result, 1 or -1, is kept, so it is never
                // 0 again for this instance.
                if (miConnetionMode == 0)
                {
                    miConnetionMode = GetConnectionDirect(ref rsErr);
                }
                // Direct mode uses its own connection rather than moCMD, so the query does not see
                // or join an open transaction.
                if (miConnetionMode == 1)
                {
                    iRetVal = ExecSQLOutOfTransDirectly(vsSQL, ref roDS, ref rsErr);
                }
                else
                {
                    // A token failure skips the call and returns CreateToken's result and error.
                    iRetVal = CreateToken(ref sToken, ref rsErr);
                    if (iRetVal != 1)
                    {
                        goto ExecSQL;
                    }

                    iRetVal = oTools.ExecSQLOutOfTrans(vsSQL, ref roDS, ref rsErr);
                    if (iRetVal != 1)
                    {
                        // When IsReloginRequired returns 1 for the error text, the service call is
                        // repeated once; a second failure returns -1.
                        if (this.IsReloginRequired(rsErr) == 1)
                        {
                            iRetVal = oTools.ExecSQLOutOfTrans(vsSQL, ref roDS, ref rsErr);
                            if (iRetVal != 1)
                            {
                                iRetVal = -1;
                                goto ExecSQL;
                            }
                        }
                        else
                        {
                            iRetVal = -1;
                            goto ExecSQL;
                        }
                    }
                }
            }
            catch (System.Exception oEx)
            {

                try
                {
                    // A malformed-XML exception gets one retry with a new token.
                    if (oEx.Message.ToString().Contains("Response is not well-formed XML."))
                    {
                        iRetVal = CreateToken(ref sToken, ref rsErr);
                        if (iRetVal != 1)
                        {
                            goto ExecSQL;
                        }

                        iRetVal = oTools.ExecSQLOutOfTrans(vsSQL, ref roDS, ref rsErr);
                        // A successful retry returns 1 directly, skipping the lines below that
                        // overwrite rsErr.
                        if (iRetVal == 1)
                            goto ExecSQL;
                    }
                }
                catch (Exception oEx1)
                {
                    rsErr = oEx1.Message;
                    iRetVal = -1;
                    goto ExecSQL;
                }
                // A failed retry, or any other exception, reports the original exception's
                // message.
                rsErr = oEx.Message;
                iRetVal = -1;
                
            }
    // Common exit: every path leaves through this label with iRetVal already set.
    ExecSQL:
            
            try
            {
            }
            catch { }
            return iRetVal;
        }
        /// <summary>
        /// Opens a new SqlConnection for this one query, fills roDS, and closes the connection in
        /// finally. vsSQL is "tablename,SQL". For example, "USERS,SELECT * FROM X" fills table
        /// USERS with schema, while "*,SELECT ..." fills a table named TS_Table1.
        /// </summary>
        public Int32 ExecSQLOutOfTransDirectly(string vsSQL, ref DataSet roDS, ref string rsErr)
        {
            Int32 iRetVal = -1;
            Int32 iPosn;
            string sDataSetName=string.Empty;
            string sSqlScript = string.Empty;
            string sConnectionEnc=string.Empty;
            SqlCommand oCommandCon = null;
            SqlConnection oConn = null;
            SqlDataAdapter oAdap = new SqlDataAdapter();

            try
            {
                // The connection string is fetched lazily, as in GetConnectionDirect but without
                // the XML retry.
                if (msConnectionString == string.Empty)
                    msConnectionString = this.GetConnectionString(ref rsErr);

                if (msConnectionString != string.Empty)
                {
                    oConn = new SqlConnection();
                    oConn.ConnectionString = msConnectionString;
                    try
                    {
                        oConn.Open();
                        oCommandCon = oConn.CreateCommand();
                        oCommandCon.Connection = oConn;
                        oCommandCon.CommandTimeout = WS_COMMAND_TIMEOUT;
                    }
                    catch (Exception oEx)
                    {
                        rsErr = oEx.Message;
                        // Jumping out of the try still runs the finally block below first, so a
                        // half-opened connection is closed.
                        goto ReturnData;
                    }
                    
                    // Only the first comma splits the name from the SQL, so commas inside the SQL
                    // are kept. A comma at position 0, or no comma at all, is rejected with
                    // M_6332.
                    iPosn = vsSQL.IndexOf(",");
                    if (iPosn > 0)
                    {
                        sDataSetName = vsSQL.Substring(0, iPosn).ToString().Trim();
                        sSqlScript = vsSQL.Substring(iPosn + 1);

                        try
                        {
                            oCommandCon.CommandText = sSqlScript;
                            oAdap.SelectCommand = oCommandCon;
                            // A named table gets FillSchema with SchemaType.Source first, so keys
                            // and column constraints come from the database. A "*" table is filled
                            // without that schema step.
                            if (!sDataSetName.Equals("*"))
                            {
                                oAdap.FillSchema(roDS, SchemaType.Source, sDataSetName);
                                iRetVal = oAdap.Fill(roDS, sDataSetName);
                            }
                            else
                            {
                                sDataSetName = "TS_Table1";
                                iRetVal = oAdap.Fill(roDS, sDataSetName);
                            }
                            // Fill's row count is discarded; success always returns 1, even for
                            // zero rows.
                            iRetVal = 1;
                        }
                        catch (Exception oEx)
                        {
                            rsErr = oEx.Message;
                            iRetVal = -1;
                        }
                    }
                    else
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_6332");
                        iRetVal = -1;
                        
                    }
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            finally
            {
                // The connection opened here is always closed, whether the query succeeded, failed
                // or jumped out.
                if (oConn != null && oConn.State == ConnectionState.Open)
                    oConn.Close();
                if (oConn != null)
                    oConn = null;
            }
ReturnData:
          
            try
            {

            }
            catch { }
            return iRetVal;
        }
        /// <summary>
        /// Checks that a server answers by asking it for its date. It uses oTools, or the satellite
        /// server at vsURL when vsURL is not blank, and returns 1, or -1 with M_6348 prefixed to
        /// the reason.
        /// </summary>
        public Int32 TestConnection(string vsURL, ref string rsErr)
        {
            Int32 iRetVal =-1;
            string sMsg = "";
            string sDateTime = "";
            string sProxyServerIP = "";
            string sUserID = "";
            string sPassword = "";
            TalmeRex oTestTools = oTools;
            try
            {
                if (vsURL != null && vsURL.Trim().Length > 0)
                    oTestTools = GetSatelliteServer(vsURL);
                if (oTestTools.Credentials == null && oCredentials != null)
                    oTestTools.Credentials = oCredentials;
                
                // A proxy is set only when GetProxyDetails returns 1 with a non-blank address. The
                // true argument to WebProxy bypasses the proxy for local addresses.
                if (this.GetProxyDetails(ref sProxyServerIP, ref sUserID, ref sPassword, ref sMsg) == 1 && !sProxyServerIP.Trim().Equals(string.Empty))
                {
                    System.Net.NetworkCredential ProxyCredentials = new System.Net.NetworkCredential(sUserID,sPassword);
                    System.Net.WebProxy webproxy = new System.Net.WebProxy(sProxyServerIP, true);
                    webproxy.Credentials = ProxyCredentials;
                    oTestTools.Proxy = webproxy;
                }
                
                // GetDate is a full round trip, so success proves both reachability and
                // credentials.
                iRetVal = oTestTools.GetDate(ref sDateTime, ref sMsg);
                if (iRetVal != 1)
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6348") + sMsg;
                    iRetVal = -1;
                    goto RetVal;
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6348") + oEx.Message;
                iRetVal = -1;
                goto RetVal;
            }
            iRetVal = 1;
        RetVal:
            return iRetVal;
        }
        /// <summary>
        /// Begins ("B"), commits ("C") or rolls back ("R") a transaction that later calls join. It
        /// returns 1 on success, 2 when a begin finds a transaction already open, and -1 or below
        /// otherwise. Mode routing matches ExecSQLOutOfTrans: direct mode uses moCMD through
        /// DBTransactionDirect, and other modes call the service.
        /// </summary>
        public Int32 DBTransaction(string vsTransactionCode, ref string rsErr)
        {
            Int32 iRetVal = -1;
            string sToken = string.Empty;

            try
            {
                
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                // A blank login ID ends the application. Application.Exit only asks message loops
                // to stop, so this method still continues below.
                if (msLogin_ID.Trim().Length == 0)
                {
                    Application.Exit();
                }
                // A failed probe is logged with the operation code, and the work then goes to the
                // web service.
                if (miConnetionMode == 0)
                {
                    miConnetionMode = GetConnectionDirect(ref rsErr);
                    if(rsErr.Length>0)
                        this.PrintDiagResult("DB Transaction operation failed, due to connection failure: " + rsErr + ": Operation:" + vsTransactionCode);
                }
                if (miConnetionMode == 1)
                {
                    iRetVal = DBTransactionDirect(vsTransactionCode, ref rsErr);

                }
                else
                {
                    Int32 iRetVal1 = CreateToken(ref sToken, ref rsErr);
                    // Only one service-side transaction may be open. A second begin returns 2 with
                    // M_7129 and does not call the service.
                    if (vsTransactionCode == "B")
                    {
                        if (miTransaction == 1)
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_7129");
                            iRetVal = 2;
                            goto ExitFunction;
                        }
                        // A cookie container on the proxy keeps the cookies the service returns
                        // and sends them on the calls that follow the begin.
                        if (oTools.CookieContainer == null)
                        {
                            oTools.CookieContainer = new CookieContainer();
                        }
                    }
                    iRetVal = oTools.DBTransaction(sToken, vsTransactionCode, ref rsErr);
                    if (iRetVal < 1)
                        PrintDiagResult("DB Transaction operation failed: " + rsErr + ": Operation:" + vsTransactionCode);
                    // miTransaction is set only after a successful begin, so a failed begin leaves
                    // it unchanged.
                    if (vsTransactionCode == "B" && iRetVal == 1)
                    {
                        miTransaction = 1;
                    }
                    // Commit and rollback drop the cookies and clear miTransaction whatever the
                    // service returned, so the next begin starts fresh.
                    if (vsTransactionCode == "C" || vsTransactionCode == "R")
                    {
                        oTools.CookieContainer = null;
                        miTransaction = -1;
                        // A pending sTransactionMessage is shown only after a commit, never after
                        // a rollback.
                        if (!sTransactionMessage.Trim().Equals(string.Empty) && vsTransactionCode == "C")
                        {
                            System.Windows.Forms.MessageBox.Show(sTransactionMessage, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (System.Exception oEx)
            {

                try
                {
                    // A malformed-XML exception repeats the same begin, commit or rollback logic
                    // once, reusing the token obtained before the exception.
                    if (oEx.Message.ToString().Contains("Response is not well-formed XML."))
                    {
                        if (vsTransactionCode == "B")
                        {
                            if (miTransaction == 1)
                            {
                                rsErr = WMsg.MsgManager.GetMessage("M_7129");
                                iRetVal = 2;
                                goto ExitFunction;
                            }
                            if (oTools.CookieContainer == null)
                            {
                                oTools.CookieContainer = new CookieContainer();
                            }
                        }
                        iRetVal = oTools.DBTransaction(sToken, vsTransactionCode, ref rsErr);
                        if (vsTransactionCode == "B" && iRetVal == 1)
                        {
                            miTransaction = 1;
                        }
                        if (vsTransactionCode == "C" || vsTransactionCode == "R")
                        {
                            oTools.CookieContainer = null;
                            miTransaction = -1;
                            if (!sTransactionMessage.Trim().Equals(string.Empty) && vsTransactionCode == "C")
                            {
                                System.Windows.Forms.MessageBox.Show(sTransactionMessage, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                catch (Exception oEx1)
                {
                    rsErr = oEx1.Message;
                }
                
            }

        // Every exit path passes here, so sTransactionMessage never carries over to the next
        // transaction.
        ExitFunction:
            sTransactionMessage = string.Empty;
            return iRetVal;
        }
        /// <summary>
        /// Direct-mode counterpart of DBTransaction. It attaches a SqlTransaction to moCMD and
        /// detaches it again, returning 1, 2 for a begin while one is open, or -1 with rsErr.
        /// </summary>
        Int32 DBTransactionDirect(string vsTransactionCode, ref string rsErr)
        {
            Int32 iRetVal = -1;

            try
            {
                if (GetConnectionDirect(ref rsErr) == 1)
                {
                    if (vsTransactionCode == "B")
                    {
                        // Nested transactions are not supported; a begin while moCMD has a
                        // transaction returns 2 with M_7129.
                        if (moCMD.Transaction != null)
                        {
                            rsErr=WMsg.MsgManager.GetMessage("M_7129");
                            iRetVal = 2;
                            goto ExitFunction;
                        }
                        // The transaction stays attached to moCMD, so ExecuteSQLDirectly and
                        // BulkCopyDirectly join it and leave the connection open.
                        moCMD.Transaction = moCMD.Connection.BeginTransaction();
                        miTransaction = 1;
                        iRetVal = 1;
                    }
                    else if (vsTransactionCode == "C" || vsTransactionCode == "R")
                    {
                        // Commit and rollback need an attached transaction; otherwise M_6527 is
                        // set and -1 returned.
                        if (moCMD.Transaction != null)
                        {
                            if (vsTransactionCode == "C")
                            {
                                moCMD.Transaction.Commit();
                                if (!sTransactionMessage.Trim().Equals(string.Empty))
                                    System.Windows.Forms.MessageBox.Show(sTransactionMessage, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                                moCMD.Transaction.Rollback();
                            miTransaction = -1;
                            // After detaching, the connection stays open until the next direct
                            // batch, whose cleanup finds no transaction and closes it.
                            moCMD.Transaction = null;
                            iRetVal = 1;
                        }
                        else
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_6527");
                        }
                    }
                    else
                    {
                        // Any code other than "B", "C" or "R" is rejected with M_6343.
                        rsErr = WMsg.MsgManager.GetMessage("M_6343");
                    }
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                PrintDiagResult("DB Transaction operation failed: " + oEx.Message + ": Operation:" + vsTransactionCode);
            }
          ExitFunction:
            sTransactionMessage = string.Empty;
            return iRetVal;
        }

        /// <summary>
        /// Reads the size of the file at vPath from a file server into iFileSize. It returns 1, or
        /// -1 with M_5787 prefixed to the server's error.
        /// </summary>
        public Int32 GetFileSizes(string vPath, ref Int64 iFileSize, ref string rsErr)
        {
            string sAttr=string.Empty;
            string sLocation=string.Empty;
            TalmeRex oSrv = null;
            Int32 iRetVal = -1;
            try
            {
                // An empty ServerURL means the main service; otherwise the satellite server at
                // that URL is asked.
                if (string.IsNullOrEmpty(ServerURL))
                    oSrv = oTools;
                else
                    oSrv = GetSatelliteServer(ServerURL.ToString());

                if (oSrv.GetFileInfo(vPath, ref sAttr, ref sLocation, ref iFileSize, ref rsErr) == 1)
                {
                    iRetVal = 1;
                }
                else
                {
                    rsErr=WMsg.MsgManager.GetMessage("M_5787") + rsErr;
                    iRetVal = -1;
                    
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;

        }
        /// <summary>
        /// Pass-through to the service after making sure credentials are set. Exceptions become -1
        /// with their message.
        /// </summary>
        public Int32 SendExternalMails(DataSet oDsMail, ref string sErr)
        {
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                return oTools.SendExternalMails(oDsMail, ref sErr);
            }
            catch (Exception oEx)
            {
                sErr = oEx.Message;
                return -1;
            }
        }
        /// <summary>
        /// Pass-through to the service's thumbnail lookup, which returns a path through sFilePath.
        /// </summary>
        public Int32 GetThumbnails(DataSet oDsThumbNails, ref string sFilePath, ref string sErr)
        {
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                return oTools.GetThumbnails(oDsThumbNails, ref sFilePath, ref sErr);
            }
            catch (Exception oEx)
            {
                sErr = oEx.Message;
                return -1;
            }
        }
        /// <summary>
        /// Pass-through to the service's thumbnail generation, with the same credential and
        /// exception handling.
        /// </summary>
        public Int32 GenerateThumbnails(DataSet oDsFileInfo, ref string sFilePath, ref string sErr)
        {
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                return oTools.GenerateThumbnails(oDsFileInfo, ref sFilePath, ref sErr);
            }
            catch (Exception oEx)
            {
                sErr = oEx.Message;
                return -1;
            }
        }
        #region Bulk Copy
        /// <summary>
        /// Runs vsSQLs, then bulk-inserts the first table of oDsBulkCopy into
        /// sDestinationTableName, as one unit. It returns 1, or -1 with rsErr run through
        /// InterpretMessage on the direct path. Mode routing matches ExecSQLOutOfTrans.
        /// </summary>
        public Int32 BulkCopy(DataSet oDsBulkCopy, string[] vsSQLs,string[] rsStatus, string sDestinationTableName,ref string rsErr)
        {
            Int32 iRetVal = -1;
            int[] datSaveStatus=null;
            string sToken="";
            try
            {
                datSaveStatus = new int[vsSQLs.Length];
                if (rsStatus == null)
                    rsStatus = new string[vsSQLs.Length];
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                // A rowguid column gets a fresh GUID per row unless it is the last column, in
                // which case it is removed. For example, columns [ID, rowguid, Name] give index 1
                // and a count of 3 > 2, so each row is filled; columns [ID, Name, rowguid] give
                // index 2 and a count of 3, which is not > 3, so the column is dropped.
                if (oDsBulkCopy != null && oDsBulkCopy.Tables.Count > 0 && oDsBulkCopy.Tables[0].Columns.Contains("rowguid"))
                {
                    int iRowGuidIndex = oDsBulkCopy.Tables[0].Columns.IndexOf("rowguid");
                    if (oDsBulkCopy.Tables[0].Columns.Count > iRowGuidIndex + 1)
                    {
                    for (int I = 0; I < oDsBulkCopy.Tables[0].Rows.Count; I++)
                    {
                        Guid oRowGuid = Guid.NewGuid();
                        oDsBulkCopy.Tables[0].Rows[I]["rowguid"] = oRowGuid.ToString();
                    }
                    }
                    else 
                    {
                        oDsBulkCopy.Tables[0].Columns.Remove("rowguid");                        
                        oDsBulkCopy.Tables[0].AcceptChanges();                        
                    }
                    // AcceptChanges marks every row unchanged after the edits above.
                    oDsBulkCopy.AcceptChanges();
                }
                if (miConnetionMode == 0)
                {
                    miConnetionMode = GetConnectionDirect(ref rsErr);
                }
                if (miConnetionMode == 1)
                {
                   iRetVal= BulkCopyDirectly(vsSQLs, ref rsStatus,oDsBulkCopy, sDestinationTableName, ref rsErr);
                   if (iRetVal != 1)
                        {
                        // Direct errors are passed through InterpretMessage before being returned.
                        rsErr = InterpretMessage(rsErr);
                        goto ReturnData;
                        }
                   
                }
                else
                {
                    iRetVal = CreateToken(ref sToken, ref rsErr);
                    if (iRetVal != 1)
                    {
                        goto ReturnData;
                    }

                    // The service receives the token, the current miTransaction flag and the
                    // dataset, and returns per-statement counts in datSaveStatus.
                    iRetVal = oTools.BulkCopy(sToken, vsSQLs, miTransaction, ref datSaveStatus, oDsBulkCopy, sDestinationTableName, ref rsErr);
                    // Counts are copied only as far as both arrays reach, and not at all when the
                    // service returned no array.
                    for (int ix = 0; datSaveStatus != null && ix < rsStatus.Length && ix < datSaveStatus.Length; ix++)
                        rsStatus[ix] = datSaveStatus[ix].ToString();
                    if (iRetVal != 1)
                    {
                        goto ReturnData;
                    }
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = InterpretMessage(oEx.Message);
                iRetVal = -1;
                goto ReturnData;
            }
            iRetVal = 1;
        ReturnData:
            return iRetVal;
        }
        /// <summary>
        /// Direct path for BulkCopy. It runs vsSQLs and then a SqlBulkCopy of oDsBulkCopy.Tables[0]
        /// on moCMD's connection, inside the open transaction or one begun here. Transaction
        /// ownership and connection cleanup follow ExecuteSQLDirectly.
        /// </summary>
        Int32 BulkCopyDirectly(string[] vsSQLs, ref string[] rsStatus, DataSet oDsBulkCopy, string sDestinationTableName,ref string rsErr)
        {
            Int32 iRetVal = -1;
            int[] datSaveStatus;
            Int32 iSqlCount;
            int iTranState = 0;
            try
            {
                iSqlCount = vsSQLs.Length;
                datSaveStatus = new int[iSqlCount];

                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                if (GetConnectionDirect(ref rsErr) == 1)
                {
                    if (moCMD.Transaction == null)
                    {
                        moCMD.Transaction = moCMD.Connection.BeginTransaction();
                        iTranState = 1;
                    }
                    try
                    {
                        for (Int32 idx = 0; idx < iSqlCount; idx++)
                        {
                            if (vsSQLs[idx] == null)
                            {
                                datSaveStatus[idx] = 0; continue;
                            }
                            else if (vsSQLs[idx].ToString().Trim().Equals(""))
                            {
                                datSaveStatus[idx] = 0; continue;
                            }
                            moCMD.CommandText = vsSQLs[idx];
                            datSaveStatus[idx] = moCMD.ExecuteNonQuery();
                            // -1: a statement that counts no rows (TRUNCATE, DDL, SET NOCOUNT ON)
                            if (datSaveStatus[idx] < -1)
                            {
                                // The throw lands in the catch below, which marks a transaction
                                // begun here for rollback, so the rows are not inserted.
                                throw (new Exception("Error while executing statements prior to bulk copy. "));
                            }
                        }
                        // The bulk copy is enlisted in moCMD's transaction, so it commits or rolls
                        // back together with the statements above.
                        using (SqlBulkCopy sqlBC = new SqlBulkCopy(moCMD.Connection, SqlBulkCopyOptions.Default, moCMD.Transaction))
                        {
                            {
                                // Rows go to the server in batches of 500, and the whole copy may
                                // take up to 500 seconds.
                                sqlBC.BatchSize = 500;
                                sqlBC.BulkCopyTimeout = 500;
                                sqlBC.DestinationTableName = sDestinationTableName;
                                sqlBC.WriteToServer(oDsBulkCopy.Tables[0]);
                            }
                            sqlBC.Close();
                        }

                        iRetVal = 1;
                    }
                    catch (Exception oEx)
                    {
                        if (iTranState == 1) iTranState = 2;
                        rsErr = oEx.Message;
                        iRetVal = -1;
                    }
                    for (int ix = 0; ix < rsStatus.Length && ix < datSaveStatus.Length; ix++)
                        rsStatus[ix] = datSaveStatus[ix].ToString();
                    // A transaction begun here is committed only after both the statements and the
                    // bulk copy have succeeded.
                    if (iTranState == 1)
                        moCMD.Transaction.Commit();
                    else if (iTranState == 2 && moCMD.Transaction != null)
                        moCMD.Transaction.Rollback();
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            try
            {
                // The connection is closed only when no outer transaction is still attached.
                if (moCMD != null && moCMD.Connection.State == ConnectionState.Open && moCMD.Transaction == null)
                {
                    moCMD.Connection.Close();
                    moCMD = null;
                }
            }
            catch (Exception)
            {
            }

            return iRetVal;
        }

        #region Patch 0904 Runner
        /// <summary>
        /// DataTable variant of BulkCopy that uses the table's TableName as the destination. The
        /// rowguid handling and mode routing are the same as in the DataSet overload.
        /// </summary>
        public Int32 BulkCopy(DataTable oDtBulkCopy, string[] vsSQLs, string[] rsStatus,  ref string rsErr)
        {
            Int32 iRetVal = -1;
            int[] datSaveStatus = null;
            string sToken = "";
            try
            {
                datSaveStatus = new int[vsSQLs.Length];
                if (rsStatus == null)
                    rsStatus = new string[vsSQLs.Length];
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                // The same rowguid rule applies: fill with new GUIDs unless the column is last,
                // otherwise remove it.
                if (oDtBulkCopy != null && oDtBulkCopy.Columns.Contains("rowguid"))
                {
                    int iRowGuidIndex = oDtBulkCopy.Columns.IndexOf("rowguid");
                    if (oDtBulkCopy.Columns.Count > iRowGuidIndex + 1)
                    {
                        for (int I = 0; I < oDtBulkCopy.Rows.Count; I++)
                        {
                            Guid oRowGuid = Guid.NewGuid();
                            oDtBulkCopy.Rows[I]["rowguid"] = oRowGuid.ToString();
                        }
                    }
                    else
                    {
                        oDtBulkCopy.Columns.Remove("rowguid");
                        oDtBulkCopy.AcceptChanges();
                    }
                    // AcceptChanges marks the rows unchanged after the rowguid edits.
                    oDtBulkCopy.AcceptChanges();
                }
                if (miConnetionMode == 0)
                {
                    miConnetionMode = GetConnectionDirect(ref rsErr);
                }
                if (miConnetionMode == 1)
                {
                    // Direct mode runs the statements and the copy through the DataTable overload
                    // of BulkCopyDirectly.
                    iRetVal = BulkCopyDirectly(vsSQLs, ref rsStatus, oDtBulkCopy, ref rsErr);
                    if (iRetVal != 1)
                    {
                        rsErr = InterpretMessage(rsErr);
                        goto ReturnData;
                    }

                }
                else
                {
                    iRetVal = CreateToken(ref sToken, ref rsErr);
                    if (iRetVal != 1)
                    {
                        goto ReturnData;
                    }

                    // The table is wrapped in a new DataSet for the service. DataSet.Tables.Add
                    // throws when the table already belongs to another DataSet, and the catch
                    // below then reports that.
                    DataSet ds = new DataSet();
                    ds.Tables.Add(oDtBulkCopy);
                    // The destination sent to the service is oDtBulkCopy.TableName, so an empty
                    // TableName gives no usable destination.
                    iRetVal = oTools.BulkCopy(sToken, vsSQLs, miTransaction, ref datSaveStatus, ds, oDtBulkCopy.TableName, ref rsErr);
                    for (int ix = 0; datSaveStatus != null && ix < rsStatus.Length && ix < datSaveStatus.Length; ix++)
                        rsStatus[ix] = datSaveStatus[ix].ToString();
                    if (iRetVal != 1)
                    {
                        goto ReturnData;
                    }
                    
                }
            }
            catch (System.Exception oEx)
            {
                rsErr = InterpretMessage(oEx.Message);
                iRetVal = -1;
                goto ReturnData;
            }
            iRetVal = 1;
        ReturnData:
            return iRetVal;
        }
        /// <summary>
        /// DataTable form of BulkCopyDirectly, identical apart from copying oDtBulkCopy into its
        /// own TableName.
        /// </summary>
        Int32 BulkCopyDirectly(string[] vsSQLs, ref string[] rsStatus, DataTable oDtBulkCopy, ref string rsErr)
        {
            Int32 iRetVal = -1;
            int[] datSaveStatus;
            Int32 iSqlCount;
            int iTranState = 0;
            try
            {
                iSqlCount = vsSQLs.Length;
                datSaveStatus = new int[iSqlCount];

                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                if (GetConnectionDirect(ref rsErr) == 1)
                {
                    if (moCMD.Transaction == null)
                    {
                        moCMD.Transaction = moCMD.Connection.BeginTransaction();
                        iTranState = 1;
                    }
                    try
                    {
                        for (Int32 idx = 0; idx < iSqlCount; idx++)
                        {
                            if (vsSQLs[idx] == null)
                            {
                                datSaveStatus[idx] = 0; continue;
                            }
                            else if (vsSQLs[idx].ToString().Trim().Equals(""))
                            {
                                datSaveStatus[idx] = 0; continue;
                            }
                            moCMD.CommandText = vsSQLs[idx];
                            datSaveStatus[idx] = moCMD.ExecuteNonQuery();
                            // -1: a statement that counts no rows (TRUNCATE, DDL, SET NOCOUNT ON)
                            if (datSaveStatus[idx] < -1)
                            {
                                throw (new Exception("Error while executing statements prior to bulk copy. "));
                            }
                        }
                        using (SqlBulkCopy sqlBC = new SqlBulkCopy(moCMD.Connection, SqlBulkCopyOptions.Default, moCMD.Transaction))
                        {
                            {
                                sqlBC.BatchSize = 500;
                                sqlBC.BulkCopyTimeout = 500;
                                // The destination table is taken from the DataTable's TableName,
                                // which must name a table on the server.
                                sqlBC.DestinationTableName = oDtBulkCopy.TableName;
                                sqlBC.WriteToServer(oDtBulkCopy);
                            }
                            sqlBC.Close();
                        }

                        iRetVal = 1;
                    }
                    catch (Exception oEx)
                    {
                        if (iTranState == 1) iTranState = 2;
                        rsErr = oEx.Message;
                        iRetVal = -1;
                    }
                    for (int ix = 0; ix < rsStatus.Length && ix < datSaveStatus.Length; ix++)
                        rsStatus[ix] = datSaveStatus[ix].ToString();
                    // A transaction begun here is committed only when the statements and the bulk
                    // copy have all succeeded.
                    if (iTranState == 1)
                        moCMD.Transaction.Commit();
                    else if (iTranState == 2 && moCMD.Transaction != null)
                        moCMD.Transaction.Rollback();
                }
               
            }
            catch (System.Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            try
            {
                // As in the other direct methods, an attached outer transaction keeps the
                // connection open after this call.
                if (moCMD != null && moCMD.Connection.State == ConnectionState.Open && moCMD.Transaction == null)
                {
                    moCMD.Connection.Close();
                    moCMD = null;
                }
            }
            catch (Exception)
            {
            }

            return iRetVal;
        }
        #endregion

        #endregion

    }
}
