/*
 * Runs database reads and writes for the application through the oTools web proxy, and checks
 * queries and selected file types before they are used. Before each proxy call the stored
 * oCredentials are copied onto oTools.Credentials. These come from the encrypted config file or
 * from the authentication dialog that GetDate opens. GetData and ExecuteSQL first check the login
 * session (relogging when needed), then get a token, call the server and retry once when
 * IsReloginRequired says so. SQL arrays carry entries of the form "TABLE,SELECT ...", where "*"
 * asks for an automatic table name. Asynchronous loads hand their finished DataSet to the host
 * object matching the load kind.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Globalization;
using Shared.talmerex;
using WMsg;
using System.Windows.Forms;

namespace Shared
{
    //Encapsulations for all WRENCH commands..!!
    //MAIN API CLASS.. 
    public partial class Tools
    {
        #region Member Variables

        /// <summary>
        /// Cache state for the restricted file type list: -1 means the next call queries the
        /// database, and 1 means the list was written to the local XML cache and is read from
        /// there.
        /// </summary>
        private int iCacheRestrictedFileType = -1;
        /// <summary>
        /// When true, a failed server date request in GetDate opens the authentication dialog
        /// instead of returning -1 straight away.
        /// </summary>
        private bool bShowAuthenticationWindow;
        /// <summary>
        /// Filled by GetDate from the values the authentication dialog returns when the user
        /// confirms it.
        /// </summary>
        private string sIISAuthenticationDomain = "";
        private string sIISAuthenticationUserName = "";
        private string sIISAuthenticationPWD = "";
        /// <summary>
        /// Raised by GetData for the length of one call and lowered again in its finally block.
        /// </summary>
        private bool bRestrictDirectConnection;
        /// <summary>
        /// Data transport mode chosen by GetTransportMode and cached for later calls: 0 means not
        /// chosen yet, 1 means a plain DataSet call, 2 means a zipped byte array that
        /// UnzipToDataSet turns back into a DataSet.
        /// </summary>
        private int miDataTransportMode = 0;

        /// <summary>
        /// Host objects filled by the asynchronous loads (GetDataAsync) and the hyperlink events; set by the host application
        /// </summary>
        public IExplorer oExplorer { get; set; }
        /// <summary>
        /// Each of these properties is used only for its own AsyncDataLoad kind in
        /// oTools_GetDataCompleted. If one is unset when its load completes, the fill throws inside
        /// the handler and the exception is swallowed.
        /// </summary>
        public ITaskWorkSpace oTaskWKSpace { get; set; }
        public IPartWorkSpace oPartWKSpace { get; set; }
        public IBOMWorkSpace oBOMWKSpace { get; set; }
        public ICRWorkSpace oCRWKSpace { get; set; }
        public ICNWorkSpace oCNWKSpace { get; set; }

        #endregion

        #region FILE TYPES - RESTRICTED
        /// <summary>
        /// Marks each row of the caller's selection whose FILE_TYPE is in the restricted list by
        /// setting ERROR and ERROR_INDEX = -1. The selection's first table must be named FILE_TYPES
        /// and have FILE_TYPE, ERROR and ERROR_INDEX columns. Returns -1 when a single selected row
        /// is restricted, 1 when nothing matches or no restricted types exist, otherwise the result
        /// of the error grid. An empty selection with restricted types present also returns -1, and
        /// so does any exception.
        /// </summary>
        public int GetRestrictedFileTypes(DataSet oDsSelFileType, ref string rsErr, bool bfolder=false)
        {
            int iRetVal = -1;
            int iFoundIndex = -1;
            string[] lsSql = new string[1];
            DataSet oDs = new DataSet();
            string sPath = string.Empty;
            // Per-user cache file. It is written on the first successful database load and read
            // back on later calls while the cache flag is 1.
            sPath=(Application.LocalUserAppDataPath +"\\Cache\\RestrictedFileType.XML");
            try
            {
                // The database is queried only while the flag is -1. If the query returns no rows
                // the flag stays -1, so the next call queries again.
                if (iCacheRestrictedFileType == -1)
                {
                    // The text before the first comma is the table name. GetDataDirectly trims "
                    // *" to "*", which names the result table "TS_Table0" for this single
                    // statement.
                    lsSql[0] = " *,SELECT FILE_TYPE_ID,FILE_TYPE FROM WRENCH_FILE_TYPE_MASTER WHERE IS_RESTRICTED=1";
                    iRetVal = GetData(Native, lsSql, ref oDs, ref rsErr);
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        // The file is written and the flag set only when at least one restricted
                        // type came back, so an empty result is never cached.
                        oDs.WriteXml(sPath);
                        iCacheRestrictedFileType = 1;
                    }
                }
                else if (iCacheRestrictedFileType == 1)
                {
                    // If the cache file has been deleted, oDs stays empty. The check below then
                    // treats every type as allowed and returns 1.
                    if (File.Exists(sPath))
                    {
                        oDs.ReadXml(sPath);
                    }
                }
                // With no restricted types known, the selection is left unmarked and the result is
                // 1.
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    if (oDsSelFileType != null && oDsSelFileType.Tables.Count > 0 && oDsSelFileType.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] drrRows = null;
                        for (int i = 0; i < oDsSelFileType.Tables[0].Rows.Count; i++)
                        {
                            drrRows = null;
                            // The selected type goes through CompileSQL before being placed inside
                            // the quoted DataTable.Select filter.
                            drrRows = oDs.Tables[0].Select("FILE_TYPE = '" + CompileSQL(oDsSelFileType.Tables[0].Rows[i]["FILE_TYPE"].ToString()) + "'");
                            // With exactly one selected row, the user is also warned by a message
                            // box unless bfolder is set. iFoundIndex is set to -1 so the early
                            // return below yields -1.
                            if (drrRows != null && drrRows.Length != 0 && oDsSelFileType.Tables[0].Rows.Count == 1)
                            {
                                iFoundIndex = -1;
                                if (!bfolder)
                                {
                                    rsErr = MsgManager.GetMessage("M_17562") + CompileSQL(oDsSelFileType.Tables[0].Rows[i]["FILE_TYPE"].ToString()) + MsgManager.GetMessage("M_17563");
                                    MessageBox.Show(rsErr, msApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                oDsSelFileType.Tables[0].Rows[i]["ERROR"] = "Restricted File Type";
                                oDsSelFileType.Tables[0].Rows[i]["ERROR_INDEX"] = -1;
                                oDsSelFileType.Tables[0].AcceptChanges();
                            }
                            else if (drrRows != null && drrRows.Length != 0)
                            {
                                // With several selected rows, matches are only marked here and are
                                // reported together in the grid below.
                                oDsSelFileType.Tables[0].Rows[i]["ERROR"] = "Restricted File Type";
                                oDsSelFileType.Tables[0].Rows[i]["ERROR_INDEX"] = -1;
                                oDsSelFileType.Tables[0].AcceptChanges();
                            }
                        }
                        drrRows = null;
                        // Second pass over the marked rows. This reads the table by the name
                        // FILE_TYPES, while the loop above used Tables[0].
                        drrRows = oDsSelFileType.Tables["FILE_TYPES"].Select("ERROR_INDEX = -1");
                        if (drrRows != null && drrRows.Length != 0)
                        {
                            // A single selected row that is restricted was already reported by the
                            // message box, so -1 is returned without showing the grid.
                            if (drrRows != null && drrRows.Length == 1 && oDsSelFileType.Tables["FILE_TYPES"].Rows.Count == 1)
                                return iFoundIndex;
                            DataSet oDsTempData = new DataSet();
                            // Merge copies the marked rows into a new DataSet under the same table
                            // name FILE_TYPES. The renames and the column removal below therefore
                            // change only the copy shown in the grid, not the caller's selection.
                            oDsTempData.Merge(drrRows);
                            if (oDsTempData.Tables["FILE_TYPES"].Columns.Contains("FILE_TYPE"))
                                oDsTempData.Tables["FILE_TYPES"].Columns["FILE_TYPE"].ColumnName = "File Type";
                            if (oDsTempData.Tables["FILE_TYPES"].Columns.Contains("ERROR"))
                                oDsTempData.Tables["FILE_TYPES"].Columns["ERROR"].ColumnName = "Error";
                            if (oDsTempData.Tables["FILE_TYPES"].Columns.Contains("PATH"))
                                oDsTempData.Tables["FILE_TYPES"].Columns["PATH"].ColumnName = "Path";
                            if (oDsTempData.Tables["FILE_TYPES"].Columns.Contains("ERROR_INDEX"))
                                oDsTempData.Tables["FILE_TYPES"].Columns.Remove("ERROR_INDEX");
                            // The grid's return value becomes the method's result and tells the
                            // caller how the user answered.
                            iFoundIndex = oIShowObj.ShowDetailErrorGrid(oDsTempData, "Restricted File Types", MsgManager.GetMessage("M_17564"));
                        }
                        else
                            iFoundIndex = 1;
                    }
                }
                else
                    iFoundIndex = 1;
            }
            catch(Exception)
            {
                // Any failure, including a missing FILE_TYPES table or column, is reported as -1
                // with no error text.
                return -1;
            }
            return iFoundIndex;
        }
        #endregion

        #region OTHERS
        /// <summary>
        /// Loads saved IIS credentials from WrenchConfig.xml next to the executable, but only when
        /// the decrypted REMEMBER_ME value is "YES". Depending on the decrypted MODE, it sets
        /// oTools.Credentials, oCredentials and IISAuthenticationMode. Every failure is ignored, so
        /// the previous state is kept.
        /// </summary>
        void GetCached_IISAuthenticationDetails()
        {
            try
            {                
                int iRetval = 0;
                string sErr = string.Empty;
                string sRememberPWD = string.Empty;
                string sMode = string.Empty;
                string sRetval = string.Empty;
                int iAuthenticationMode = 0;
                string sIISAuthenticationUserName = string.Empty;
                string sIISAuthenticationPWD = string.Empty;
                string sIISAuthenticationDomain = string.Empty;

                // A missing config file leaves the credentials and mode untouched.
                string sFileName = Path.Combine(Application.StartupPath, "WrenchConfig.xml");
                if (File.Exists(sFileName))
                {
                    iRetval = Manager.ReadData("IIS_AUTHENTICATION", "REMEMBER_ME", ref sRememberPWD, sFileName, ref sErr);
                    iRetval = Cryptography.Decrypt_String(sRememberPWD, ref sRetval, ref sErr);                    
                    // The decrypted value is trimmed, upper-cased and stripped of NUL characters
                    // before the comparison, so "yes" with padding still counts.
                    sRememberPWD = sRetval.Trim().ToUpper().Replace("\0", "");
                    if (!sRememberPWD.Equals("YES"))
                    {
                        return;
                    }
                    
                    iRetval = Manager.ReadData("IIS_AUTHENTICATION", "MODE", ref sMode, sFileName, ref sErr);
                    iRetval = Cryptography.Decrypt_String(sMode, ref sRetval, ref sErr);                    
                    // A missing or empty MODE entry skips all three cases and leaves the current
                    // credentials as they are.
                    if (sMode.Trim().Length > 0)
                    {
                        sMode = sRetval.Trim().Replace("\0", "");
                        int.TryParse(sMode, out iAuthenticationMode);
                        if (iAuthenticationMode == 1)
                        {
                            iRetval = Manager.ReadData("IIS_AUTHENTICATION", "USER_NAME", ref sIISAuthenticationUserName, sFileName, ref sErr);
                            iRetval = Cryptography.Decrypt_String(sIISAuthenticationUserName, ref sRetval, ref sErr);                            
                            sIISAuthenticationUserName = sRetval.Trim().Replace("\0", "");

                            iRetval = Manager.ReadData("IIS_AUTHENTICATION", "PASSWORD", ref sIISAuthenticationPWD, sFileName, ref sErr);
                            iRetval = Cryptography.Decrypt_String(sIISAuthenticationPWD, ref sRetval, ref sErr);                            
                            sIISAuthenticationPWD = sRetval.Trim().Replace("\0", "");

                            iRetval = Manager.ReadData("IIS_AUTHENTICATION", "DOMAIN", ref sIISAuthenticationDomain, sFileName, ref sErr);
                            iRetval = Cryptography.Decrypt_String(sIISAuthenticationDomain, ref sRetval, ref sErr);                            
                            sIISAuthenticationDomain = sRetval.Trim().Replace("\0", "");

                            // Mode 1 builds explicit network credentials from the decrypted user
                            // name, password and domain, and assigns them to both the proxy and
                            // oCredentials.
                            oTools.Credentials = null;
                            oCredentials = new System.Net.NetworkCredential(sIISAuthenticationUserName.Trim(), sIISAuthenticationPWD.Trim(), sIISAuthenticationDomain.Trim());
                            oTools.Credentials = oCredentials;
                            IISAuthenticationMode = (int)Enumerators.IIS_AuthenticationMode.USER_CREDENTIALS;
                        }
                        else if (iAuthenticationMode == 2)
                        {
                            // Mode 2 uses the Windows credentials of the running process for both
                            // the proxy and later calls.
                            oTools.Credentials = null;
                            oTools.Credentials = System.Net.CredentialCache.DefaultCredentials;
                            oCredentials = System.Net.CredentialCache.DefaultCredentials;
                            IISAuthenticationMode = (int)Enumerators.IIS_AuthenticationMode.DEFAUT_AUTHENTICATION;
                        }
                        else if (iAuthenticationMode == 0)
                        {
                            // Mode 0 clears oCredentials so later calls send no explicit
                            // credentials. Mode values other than 0, 1 and 2 change nothing.
                            oTools.Credentials = null;
                            oCredentials = null;
                            IISAuthenticationMode = (int)Enumerators.IIS_AuthenticationMode.NOT_SET;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // No need to catch the exception.
            }
        }
        #endregion

        /// <summary>
        /// Returns the Server date and time of DbServer.
        /// </summary>
        /// <param name="rsDate">Date in string</param>
        /// <param name="rsErr">Long description of Error</param>
        /// <returns> 1 if Successful 
        ///          -1 if error occured.</returns>
        public int GetDate(ref string rsDate, ref string rsErr)
        {

            int iRetVal = -1;

            try
            {
                // A negative mode means credentials have not been loaded yet, so the cached ones
                // are tried before the first server call.
                if (IISAuthenticationMode < 0)
                {
                    GetCached_IISAuthenticationDetails();
                }
                
                try
                {
                    // A thrown call is treated like a failed one: iRetVal stays -1 and rsErr keeps
                    // whatever the proxy set.
                    iRetVal = oTools.GetDate(ref rsDate, ref rsErr);
                }
                catch (Exception)
                {
                
                }

                // On failure the dialog gets the proxy by reference and returns the chosen mode,
                // the credentials and the server date it obtained. OK counts as success even
                // though oTools.GetDate did not succeed here.
                if (iRetVal != 1 && bShowAuthenticationWindow)
                {
                    frmIISAuthenticationDetails frmIISAuService = new frmIISAuthenticationDetails(ref oTools);
                    frmIISAuService.ShowDialog();
                    if (frmIISAuService.DialogResult == DialogResult.OK)
                    {
                        IISAuthenticationMode = frmIISAuService.iIISAuthenticationMode;
                        sIISAuthenticationDomain = frmIISAuService.sIISAuthenticationDomain;
                        sIISAuthenticationUserName = frmIISAuService.sIISAuthenticationUser;
                        sIISAuthenticationPWD = frmIISAuService.sIISAuthenticationPwd;
                        iRetVal = 1;
                        rsDate = frmIISAuService.sDate;

                        // oCredentials is rebuilt from the dialog's mode so that the Credentials
                        // == null checks in the other calls copy the new values onto the proxy.
                        if (IISAuthenticationMode == (int)Enumerators.IIS_AuthenticationMode.NOT_SET)
                        {
                            oCredentials = null;
                        }
                        else if (IISAuthenticationMode == (int)Enumerators.IIS_AuthenticationMode.USER_CREDENTIALS)
                        {
                            oCredentials = null;
                            oCredentials = new System.Net.NetworkCredential(sIISAuthenticationUserName, sIISAuthenticationPWD, sIISAuthenticationDomain);
                        }
                        else if (IISAuthenticationMode == (int)Enumerators.IIS_AuthenticationMode.DEFAUT_AUTHENTICATION)
                        {
                            oCredentials = null;
                            oCredentials = System.Net.CredentialCache.DefaultCredentials;
                        }
                    }
                    else
                    {
                        // Cancelling the dialog ends the call with -1 and skips the date
                        // formatting.
                        iRetVal = -1;
                        return iRetVal;
                    }
                }

                try
                {
                    // The date is parsed with the current culture and rewritten in a fixed 24-hour
                    // form with en-US formatting; for example, a time 5 minutes past 2 PM becomes
                    // "14:05:00".
                    rsDate = Convert.ToDateTime(rsDate).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                }
                catch
                {
                    // If parsing fails, rsDate keeps the raw server text and the return value is
                    // not changed, so 1 can come back together with an error message.
                    rsErr = MsgManager.GetMessage("M_5993");
                }
            }
            catch (Exception vException)
            {
                rsErr = vException.Message;
                iRetVal = -1;
                return iRetVal;
            }

            return iRetVal;
        }

        /// <summary>
        /// Call back method for  GetDataAsync
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="vsSQL"></param>
        /// <param name="roDs"></param>
        /// <param name="rsErr"></param>
        public void GetDataAsync(string sToken, string[] vsSQL, ref DataSet roDs, ref string rsErr, Enumerators.AsyncDataLoad eAsync)
        {
            try
            {
                // Proxy credentials are restored from oCredentials only when the proxy has none.
                // This pattern repeats before every proxy call here.
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                // The cancellation is keyed by the load kind, so a pending request for the same
                // workspace is cancelled before the new one starts.
                oTools.CancelAsync((int)eAsync);
                // The handler is removed before it is added so that repeated calls keep a single
                // subscription. Without this, one completion would fill the workspace several
                // times.
                oTools.GetDataCompleted -= new GetDataCompletedEventHandler(oTools_GetDataCompleted);
                oTools.GetDataCompleted += new GetDataCompletedEventHandler(oTools_GetDataCompleted);
                // Only the request is started here. roDs and rsErr are passed by value to the
                // proxy, and the result comes back through oTools_GetDataCompleted.
                oTools.GetDataAsync(sToken, vsSQL, miTransaction, roDs, rsErr, (int)eAsync);

            }
            catch (Exception)
            {
            }
        }

        #region ASYNCHRONOUS FILL properties for Different EXTENDERS
        /// <summary>
        /// Routes a finished asynchronous load to the host object for its load kind, given by the
        /// userstate. Only loads with Result == 1 are delivered, so failed loads are dropped
        /// silently, and exceptions from the fill calls are swallowed.
        /// </summary>
        private void oTools_GetDataCompleted(Object sender, GetDataCompletedEventArgs e)
        {
            try
            {
                //Will get the values from the Server when it completes
                if (e.Result == 1 && e.userstate == (int)Enumerators.AsyncDataLoad.Explorer)
                {
                    oExplorer.FillExplorer(e.roDS);
                }
                //Fill Task WorkSpace..
                else if (e.Result == 1 && e.userstate == (int)Enumerators.AsyncDataLoad.TaskWorkspace)
                {
                    oTaskWKSpace.FillTaskWorkSpace(e.roDS);
                }
                //Fill Part WorkSpace.
                else if (e.Result == 1 && e.userstate == (int)Enumerators.AsyncDataLoad.PartWorkspace)
                {
                    oPartWKSpace.FillPartWorkSpace(e.roDS);
                }
                //Fill BOM WorkSpace.
                else if (e.Result == 1 && e.userstate == (int)Enumerators.AsyncDataLoad.BOMWorkspace)
                {
                    oBOMWKSpace.FillBOMWorkSpace(e.roDS);
                }
                else if (e.Result == 1 && e.userstate == (int)Enumerators.AsyncDataLoad.CRWorkspace)
                {
                    oCRWKSpace.FillCRWorkSpace(e.roDS);
                }
                else if (e.Result == 1 && e.userstate == (int)Enumerators.AsyncDataLoad.CNWorkspace)
                {
                    oCNWKSpace.FillCNWorkSpace(e.roDS);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// show Notification Prompt..
        /// </summary>
        /// <param name="sMessage">Message to display</param>
        /// <param name="oDsDetails">Details</param>
        public void ShowNotification(string sMessage, DataSet oDsDetails)
        {
            // Forwards to the explorer host with no null check, so it throws if oExplorer is
            // unset.
            oExplorer.ShowNotification(sMessage, oDsDetails);
        }
        /// <summary>
        /// Retrieve a database result set from the server
        ///   using the specified Select SQL statement..  
        /// This method automatically declares and opens a database connection.
        /// </summary>
        /// <param name="vsTargetDB">Not currently used.</param>
        /// <param name="vsSQL">The SQL SELECT statement to execute.</param>
        /// <param name="roDs">Returned dataset.</param>
        /// <param name="rsErr">Long description of Error.</param>
        /// <returns>1 - successfully executed. -1 - error occured.</returns>
        public int GetData(string vsTargetDB, string[] vsSQL, ref DataSet roDs, ref string rsErr)
        {
            int iRetVal = -1;
            int iRetVal1 = -1;  //For login connection status
            string sDump1 = vsTargetDB;
            string sToken = "";
            int iCounter = 1;
            bool createTab = false;

            try
            {
                try
                {
                    // Restores the proxy credentials before the session check and the data request
                    // use the proxy.
                    if (oTools.Credentials == null && oCredentials != null)
                        oTools.Credentials = oCredentials;
                    string sComputer = Environment.MachineName.ToString(); ;
                    //For login connection status
                    if (miTransaction != 1 && LoginName.Trim() != string.Empty && msLogin_ID != string.Empty && miRunningOnThread == 0)
                    {
                        // The session is checked only outside a transaction (miTransaction != 1),
                        // with a known login name and ID, and when miRunningOnThread is 0. A
                        // result of -1 triggers a relogin, 0 aborts, and any other value
                        // continues.
                        iRetVal1 = IS_SessionAlive();
                        //For First Login? Connection already exists. so Relogin manually..
                        if (iRetVal1 == -1)
                        {
                            if (LoginName.Trim().Length > 0)
                            {
                                // If the relogin fails, the method returns -1 without setting
                                // rsErr.
                                if (Relogin(ref sToken) != 1)
                                {
                                    return -1;
                                }
                            }
                        }
                        else if (iRetVal1 == 0)
                        {
                            // 0 means the login is active in another session, so the request is
                            // refused with that message.
                            rsErr = MsgManager.GetMessage("M_5529");
                            return -1;  //Relogged from other session.Abort..
                        }
                    }
                    miConnetionMode = (int)Enumerators.RunMode.THRU_WEB;
                    // The flag is raised for this call and lowered in the finally block. The test
                    // below needs it false for the direct path, so the request goes through the
                    // token and GetDataFromServer.
                    bRestrictDirectConnection = true;
                    if (miConnetionMode == 1 && !bRestrictDirectConnection)
                    {
                        iRetVal1 = GetDataDirectly(vsSQL, ref roDs, ref rsErr);
                        if (iRetVal1 == 1)
                            iRetVal = 1;
                    }
                    else
                    {
                        // Each request gets a fresh token. If that fails, the token error is
                        // appended to a standard prefix message.
                        if (CreateToken(ref sToken, ref rsErr) == 1)
                        {
                            if (GetDataFromServer(sToken, vsSQL, ref roDs, ref rsErr) == 1)
                                iRetVal = 1;
                            else
                            {
                                // When the failure text calls for a relogin, the same request is
                                // sent once more with the same token. Its result decides the
                                // return value.
                                if (IsReloginRequired(rsErr) == 1)
                                {
                                    if (GetDataFromServer(sToken, vsSQL, ref roDs, ref rsErr) == 1)
                                        iRetVal = 1;
                                }
                            }
                        }
                        else
                        {
                            rsErr = MsgManager.GetMessage("M_5767") + rsErr;
                        }
                    }
                }
                catch (Exception vEx)
                {
                    rsErr = MsgManager.GetMessage("M_7352") + vEx.Message;
                }
            }
            finally
            {
                // Runs on the early returns as well, so the flag never stays raised after the
                // call.
                bRestrictDirectConnection = false;
            }
            if (iRetVal != 1)
            {
                // Known SQL Server failure texts are mapped to user messages. A deadlock message
                // replaces the text, while transport and connection failures keep the original
                // text after the prefix.
                if (rsErr.Contains("deadlocked"))
                    rsErr = MsgManager.GetMessage("M_5174");
                else if (rsErr.Contains("A transport-level error has occurred when sending the request to the server")
                         || rsErr.Contains("An error has occurred while establishing a connection to the server"))
                    rsErr = MsgManager.GetMessage("M_6436") + rsErr;
            }
            return iRetVal;
        }

        /// <summary>method to can limit the query that used in the if the user is 
        /// </summary>
        /// <param name="sQueryString">sql query</param>
        /// <param name="sErr">if limited gives an error string</param>
        /// <returns>1 if can parse</returns>
        public int ValidateGetDataSQL(string sQueryString, ref string sErr)
        {
            // Returns 1 unless the normalised query contains an INSERT INTO, UPDATE x SET or
            // DELETE FROM word sequence. Returns -1 with sErr set when it does, or on an exception
            // such as a null query.
            int iRetVal = -1;
            string sTemp = string.Empty;
            bool bRetValue = true;
            string[] sArray = null;
            try
            {
                sTemp = sQueryString.TrimStart();
                sTemp = System.Text.RegularExpressions.Regex.Replace(sTemp, @"\s+", " ").ToUpper();
                // Fast path: a query whose text contains none of the three words anywhere returns
                // 1. Because this is a substring test, a column such as UPDATED_ON still goes
                // through the token scan below.
                if (!sTemp.Contains("INSERT") && !sTemp.Contains("UPDATE") && !sTemp.Contains("DELETE"))
                {
                    return 1;
                }
                // Runs of whitespace were collapsed to one space above, so tokens are single
                // words. ';' is a separator too, so "X;DELETE FROM T" still yields a DELETE token.
                sArray = sTemp.Split(' ', ';');
                // The loop stops two tokens short so that i + 2 stays in range. For example,
                // "DELETE FROM T" gives 3 tokens, only i = 0 is checked, and it matches DELETE
                // FROM.
                for (int i = 0; i < (sArray.Length - 2); i++)
                {
                    if ((sArray[i] == "INSERT" && sArray[i + 1] == "INTO") || (sArray[i] == "UPDATE" && sArray[i + 2] == "SET") || (sArray[i] == "DELETE" && sArray[i + 1] == "FROM"))
                    {
                        sErr = "Query for fetching data cannot contains 'INSERT'/'UPDATE'/'DELETE' statement.";
                        bRetValue = false;
                        break;
                    }
                }
                if (bRetValue)
                {
                    iRetVal = 1;
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
            return iRetVal;
        }

        /// <summary>method to can limit the query execution to unauthorised tables 
        /// </summary>
        /// <param name="sQueryString">sql query</param>
        /// <param name="sErr">if limited gives an error string</param>
        /// <returns>1 if can parse</returns>
        public int ValidateExecuteSQL(string sQueryString, ref string sErr)
        {
            // Collects the tables targeted by INSERT INTO, UPDATE ... SET and DELETE FROM, and
            // returns -1 with sErr set if any of them is in GetRestrictedTables. A query with no
            // such statement returns 1.
            int iRetVal = -1;
            string sTemp = string.Empty;
            string[] sArray = null;
            string[] sArrayDifference = null;
            System.Collections.Generic.List<String> lstQueryTables = null;
            System.Collections.Generic.List<String> iRestrictedTables = null;
            bool bRetValue = true;
            try
            {
                sTemp = sQueryString.TrimStart();
                sTemp = System.Text.RegularExpressions.Regex.Replace(sTemp, @"\s+", " ").ToUpper();
                // '(' is also a separator, so "INSERT INTO T(A)" yields the token "T" rather than
                // "T(A)". Upper-casing lets the tokens match the upper-case restricted names
                // exactly.
                sArray = sTemp.Split(' ', ';','(');
                lstQueryTables = new System.Collections.Generic.List<string>();
                for (int i = 0; i < (sArray.Length - 2); i++)
                {
                    if (sArray[i] == "INSERT" && sArray[i + 1] == "INTO")
                    {
                        // For INSERT INTO and DELETE FROM the table name is the token two places
                        // after the keyword.
                        lstQueryTables.Add(sArray[i + 2].ToString());
                    }

                    if (sArray[i] == "UPDATE" && sArray[i + 2] == "SET")
                    {
                        // For UPDATE the table name sits between UPDATE and SET.
                        lstQueryTables.Add(sArray[i + 1].ToString());
                    }

                    if (sArray[i] == "DELETE" && sArray[i + 1] == "FROM")
                    {
                        lstQueryTables.Add(sArray[i + 2].ToString());
                    }
                }
                if (lstQueryTables.Count > 0)
                {
                    // Duplicates are removed first because Except also returns distinct values.
                    // The length comparison below then changes only when a restricted name was
                    // removed.
                    lstQueryTables = lstQueryTables.Distinct().ToList();
                    iRestrictedTables = new System.Collections.Generic.List<string>();
                    iRestrictedTables = GetRestrictedTables();
                    // For example, query tables {DOC_INFO, MY_TABLE} leave {MY_TABLE} after
                    // Except. Length 1 differs from 2, so the query is refused.
                    sArrayDifference = lstQueryTables.ToArray().Except(iRestrictedTables.ToArray()).ToArray();
                    if (sArrayDifference.Length != lstQueryTables.ToArray().Length)
                    {
                        sErr = "Query for execution process contains some restricted table name(s).";
                        bRetValue = false;
                    }
                }
                if (bRetValue)
                {
                    iRetVal = 1;
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
            return iRetVal;
        }

        /// <summary>method to can limit the query execution to unauthorised tables 
        /// </summary>
        /// <returns>List returns all restricted tables</returns>
        public System.Collections.Generic.List<String> GetRestrictedTables()
        {
            // Builds a new list on every call. Matching in ValidateExecuteSQL is exact,
            // case-sensitive string equality against these upper-case names.
            System.Collections.Generic.List<String> iRestrictedTables = new System.Collections.Generic.List<string>();
            try
            {
                iRestrictedTables.Add("LOGIN_DETAILS");
                iRestrictedTables.Add("CUSTOM_OBJECT_CHAR_LOV_VALUES");
                iRestrictedTables.Add("CUSTOM_OBJECT_CHAR_LOV_VALUES_REV");
                iRestrictedTables.Add("CUSTOM_OBJECT_CHAR_DETAILS");
                iRestrictedTables.Add("CUSTOM_OBJECT_CHAR_DETAILS_REV");

                //DOC
                iRestrictedTables.Add("DOC_OPERATION_LOG");
                iRestrictedTables.Add("DOC_REF_DOC");
                iRestrictedTables.Add("FILE_REPLICA");
                iRestrictedTables.Add("FILE_REPLICATION_LOG");
                iRestrictedTables.Add("PDF_CONVERSION_REQUEST");
                iRestrictedTables.Add("DOC_INFO_REV");
                iRestrictedTables.Add("DOC_INFO");
                iRestrictedTables.Add("DOC_CORRESPONDENCE");
                iRestrictedTables.Add("DOC_LCS_HISTORY");
                iRestrictedTables.Add("DOC_INFO_ASSO");
                iRestrictedTables.Add("DOC_ANNOT_COMMENTS");
                iRestrictedTables.Add("FILE_INDEX");
                iRestrictedTables.Add("DOC_CORRESPONDENCE_DET");


                //CORRESPONDENCE_NOTIFICATION
                iRestrictedTables.Add("CORR_NOTIFICATION");
                iRestrictedTables.Add("CORR_NOTIFICATION_USERS");


                //DOC_INFO_LINKS
                iRestrictedTables.Add("DOC_INFO_LINKS");
                iRestrictedTables.Add("DOC_INFO_LINKS_VERSIONS");
                iRestrictedTables.Add("DOC_INFO_LINKS_PRESERV");

                // MAIL_BOX
                iRestrictedTables.Add("MAIL_BOX");
                iRestrictedTables.Add("MAIL_RECIPIENTS");
                iRestrictedTables.Add("MAIL_RECIPIENTS_EXTERNAL");
                iRestrictedTables.Add("MAIL_ATTACHMENTS");
                iRestrictedTables.Add("EXT_MAIL_LOG");

                //ORDER
                iRestrictedTables.Add("ORDER_OPERATION_LOG");
                iRestrictedTables.Add("ORDER_MASTER");
                iRestrictedTables.Add("ORDER_RESOURCES");
                iRestrictedTables.Add("ORDER_VIEW_RESOURCES");
                iRestrictedTables.Add("ORDER_REOPEN");
                iRestrictedTables.Add("ORDER_RES_DISCIPLINE");
                iRestrictedTables.Add("ORDER_MOM_BOARD");
                iRestrictedTables.Add("ORDER_LINE_ITEMS");
                iRestrictedTables.Add("ORDER_LINE_ITEMS_DOCUMENTS");
                iRestrictedTables.Add("ORDER_AREA");
                iRestrictedTables.Add("ORDER_AREA_RESOURCES");
                iRestrictedTables.Add("ORDER_RULE");
                iRestrictedTables.Add("ORDER_RULE_DTLS");
                iRestrictedTables.Add("ORDER_REPLICA_SERVER_CONFIG");
                iRestrictedTables.Add("ORDER_INT_STATUS_CODES");
                iRestrictedTables.Add("ORDER_REFERENCE");
                iRestrictedTables.Add("ORDER_APP_STATUS_CODES");
                iRestrictedTables.Add("ORDER_LCS");
                iRestrictedTables.Add("TSHT_APPROVAL_SETTINGS");
                iRestrictedTables.Add("ORDER_RULE_SET_MSTR");
                iRestrictedTables.Add("ORDER_RES_GROUP");
                iRestrictedTables.Add("ORDER_TRANSMITTAL_TYPES");
                iRestrictedTables.Add("ORDER_SYSTEM");
                iRestrictedTables.Add("ORDER_SYSTEM_RESOURCES");
                iRestrictedTables.Add("ORDER_SYSTEM_VENDORS");
                iRestrictedTables.Add("ORDER_DOCUMENTS");
                iRestrictedTables.Add("ORDER_CORRESPONDENCE");
                iRestrictedTables.Add("ORDER_DOC_TEMPLATES");
                iRestrictedTables.Add("ORDER_TYPE");
                iRestrictedTables.Add("TSHT_TIME_LOGS");

                //Correspondence
                iRestrictedTables.Add("TRANSMITTAL_MST");
                iRestrictedTables.Add("TRANS_TO_CC_DL_DET");
                iRestrictedTables.Add("TRANSMITTAL_ATTACHMENTS");
                iRestrictedTables.Add("DISTRIBUTION_OPTION_TRANSMITTAL");
                iRestrictedTables.Add("TRANSMITTAL_ATTACHMENT");
                iRestrictedTables.Add("TRANSMITTAL_OPERATION_LOG");
                iRestrictedTables.Add("TRANS_ACK_ATTACHMENT");
                iRestrictedTables.Add("TRANS_DOC_DET");
                
                //WBS
                iRestrictedTables.Add("WBS_TASK_RULE_SET");
                iRestrictedTables.Add("WBS_TASK_RULES");
                iRestrictedTables.Add("WBS_TASK_RULES_DTL");
                iRestrictedTables.Add("WBS_DETAILS");
                iRestrictedTables.Add("WBS_TASK_RESOURCE_DUR");
                iRestrictedTables.Add("WBS_OBJECTS");
                iRestrictedTables.Add("WBS_HEADER");
                iRestrictedTables.Add("WBS_USERS");
                iRestrictedTables.Add("WBS_NOTIFICATION_CONTENTS");
                iRestrictedTables.Add("WBS_OPERATION_LOG");
                iRestrictedTables.Add("WBS_HEADER_DEL");
                iRestrictedTables.Add("TASK_LINKED_WBS_DTL");
                iRestrictedTables.Add("WBS_TASK_USERS");
                iRestrictedTables.Add("TASK_CORRESPONDENCE");
                iRestrictedTables.Add("WBS_NOTIFICATION");


                //WORK FLOW                                      
                iRestrictedTables.Add("WF_RUN_STAGE_RES_LIST");
                iRestrictedTables.Add("WF_RUN_STAGE_CC_RES_LIST");
                iRestrictedTables.Add("TEMP_WF_SENT_TO_RES");
                iRestrictedTables.Add("WF_RUN");
                iRestrictedTables.Add("WF_RUN_STAGE_STATUS");
                iRestrictedTables.Add("WF_RUN_ROUTING_HISTORY");
                iRestrictedTables.Add("WF_RUN_HELD");
                iRestrictedTables.Add("TRANS_QUEUE");
                iRestrictedTables.Add("WF_CONFIG_ACTIVE_DETAILS");
                iRestrictedTables.Add("WF_CONFIG_ERR_LOG");
                iRestrictedTables.Add("OPERATION_LOG");
                iRestrictedTables.Add("WF_RUN_STAGE_RES_LIST_PRES");
                iRestrictedTables.Add("WF_RUN_STAGE_CC_RES_LIST_PRES");
                iRestrictedTables.Add("WF_RUN_STAGE_STATUS_PRES");
                iRestrictedTables.Add("WF_RUN_ROUTING_HISTORY_REV");

                //LogOff
                iRestrictedTables.Add("CACHE_DETAILS ");

                //Views
                iRestrictedTables.Add("VIEW_HEADER");
                iRestrictedTables.Add("VIEW_USERS");
                iRestrictedTables.Add("VIEW_OBJECT_USERS");
                iRestrictedTables.Add("VIEW_USER_VISIBILITY");
            }
            finally
            {
            }
            return iRestrictedTables;
        }

        //Hyperlink events..
        public void PlantDetails(string sPlantName)
        {
            // Hyperlink handler that forwards to the explorer host. It throws if oExplorer is
            // unset.
            oExplorer.PlantDetails(sPlantName);
        }

        //Open CR..
        public void OpenCR(int iObjId, int iObjectKey, string sObjNo)
        {
            // Forwards the object identifiers to the explorer host to open the item.
            oExplorer.OpenCR(iObjId, iObjectKey, sObjNo);
        }

        /// <summary>
        /// Get the requested data thru the network
        /// </summary>
        /// <param name="sToken"></param>
        /// <param name="vsSQL"></param>
        /// <param name="roDs"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        int GetDataFromServer(string sToken, string[] vsSQL, ref DataSet roDs, ref string rsErr)
        {
            // Sends the request over the proxy in the cached transport mode and fills roDs. It
            // returns 1 only when the proxy call succeeds and, in zipped mode, the unzip also
            // produces a DataSet.
            int iRetVal = -1;
            int iTemp = -1;
            byte[] baTempArray = null;
            int iUpdatedFlg = -1;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                //Determine the PreferMode if dynamic.. 
                if (miDataTransportMode == 0)
                {
                    // The mode is decided once, on the first request, and reused by every later
                    // call.
                    miDataTransportMode = GetTransportMode(sToken, Tools.TransportModes.Data);
                }

                iTemp = -1;
                if (miDataTransportMode == 1)
                {
                    // Mode 1 receives the DataSet directly. iUpdatedFlg is filled by the proxy but
                    // not used here.
                    iTemp = oTools.GetData(sToken, vsSQL, miTransaction, ref roDs, ref rsErr, ref iUpdatedFlg);
                }
                else if (miDataTransportMode == 2)
                {
                    // Mode 2 receives a compressed byte array. A null unzip result counts as
                    // failure, with rsErr set by UnzipToDataSet.
                    if (oTools.GetDataZipped(sToken, vsSQL, miTransaction, ref baTempArray, ref rsErr) == 1)
                    {
                        roDs = UnzipToDataSet(baTempArray, ref rsErr);
                        if (roDs != null)
                            iTemp = 1;
                    }

                }
                else
                {
                    // Any other mode value, such as 0 returned again by GetTransportMode, ends
                    // with an error message and -1.
                    rsErr = MsgManager.GetMessage("M_6540");
                }

                if (iTemp == 1)
                    iRetVal = 1;
            }
            catch (Exception ex)
            {
                try
                {

                    // Only this response error leads to a second attempt, made in the already
                    // cached mode. Every other exception just returns its message with -1.
                    if (ex.Message.ToString().Contains("Response is not well-formed XML."))
                    {
                        if (miDataTransportMode == 0)
                        {
                            miDataTransportMode = GetTransportMode(sToken, Tools.TransportModes.Data);
                        }

                        iTemp = -1;
                        if (miDataTransportMode == 1)
                        {
                            iTemp = oTools.GetData(sToken, vsSQL, miTransaction, ref roDs, ref rsErr, ref iUpdatedFlg);
                        }
                        else if (miDataTransportMode == 2)
                        {
                            if (oTools.GetDataZipped(sToken, vsSQL, miTransaction, ref baTempArray, ref rsErr) == 1)
                            {
                                roDs = UnzipToDataSet(baTempArray, ref rsErr);
                                if (roDs != null)
                                    iTemp = 1;
                            }

                        }
                        else
                        {
                            rsErr = MsgManager.GetMessage("M_6540");
                        }

                        if (iTemp == 1)
                            iRetVal = 1;
                    }
                    else
                    {
                        rsErr = ex.Message;
                    }
                }
                catch (Exception ex2)
                {
                    rsErr = ex2.Message;
                }
                
            }

            return iRetVal;
        }

        /// <summary>
        /// Main method to retrieve data WITHOUT the NETWORK
        /// </summary>
        /// <param name="vsSqls">SQL </param>
        /// <param name="roDS">returning the Dataset from DB</param>
        /// <param name="rsErr">Error string</param>
        /// <returns>returns 1  if sucessed</returns>
        int GetDataDirectly(string[] vsSqls, ref DataSet roDS, ref string rsErr)
        {

            // Runs each "TABLE,SELECT" entry through the moCMD command over a connection opened by
            // GetConnectionDirect, and adds one table per entry to a new roDS. It stops at the
            // first failing or badly formed entry and returns 1 only when none failed and at least
            // one ran.
            int iSqlCnt = 0, iErrCnt = 0, iSuccessCnt = 0;
            string sTableName = "";
            int iTablePos = -1;
            int iReturnStatus = -1;
            SqlDataAdapter oPrmDataAdapter = new SqlDataAdapter();
            int iRowsAffected = -1;

            try
            {
                iSqlCnt = vsSqls.Length;

                // If the connection cannot be opened, roDS is left as it was and -1 is returned.
                if (GetConnectionDirect(ref rsErr) == 1)
                {
                    roDS = new DataSet(); // New empty .. we will append tables.. 
                    #region Fetch Each and Adapt
                    for (int i = 0; i < iSqlCnt; i++)
                    {
                        // Null or blank entries are skipped and count neither as success nor as
                        // error. An array of only blank entries therefore returns -1.
                        if (vsSqls[i] == null || vsSqls[i].ToString().Trim().Equals(""))
                            continue; //Empty string.. Just Skip it.


                        // The split is at the first comma, and the position must be above 0. An
                        // entry with no comma or with a leading comma is rejected with M_6332.
                        iTablePos = vsSqls[i].IndexOf(",");
                        if (iTablePos > 0)
                        {
                            sTableName = vsSqls[i].Substring(0, iTablePos).ToString().Trim();
                            string sSql = vsSqls[i].Substring(iTablePos + 1);
                            try
                            {
                                // INCREASE COMMAND TIMEOUT FOR GETTING LOT OF DATA
                                if (sSql.ToUpper().IndexOf("WBS_SCHEDULING") > 0 || sSql.ToUpper().IndexOf("TRANSMITTAL_FRMTRANSMITTAL_RELEASE") > 0)
                                {
                                    // The long timeout applies only when one of these names
                                    // appears after the first character of the statement. It is
                                    // reset to WS_COMMAND_TIMEOUT after each statement, on both
                                    // success and failure.
                                    moCMD.CommandTimeout = 600;
                                }

                                moCMD.CommandText = sSql;
                                oPrmDataAdapter.SelectCommand = moCMD;


                                // For a named table, FillSchema runs first so the table also
                                // receives key and column constraints from the source before the
                                // rows are loaded.
                                if (!sTableName.Equals("*"))
                                {
                                    oPrmDataAdapter.FillSchema(roDS, SchemaType.Source, sTableName);
                                    iRowsAffected = oPrmDataAdapter.Fill(roDS, sTableName);
                                }
                                else // If no table name given in Select header..
                                {
                                    // "*" names the table after the entry's index, for example
                                    // "TS_Table2" for the third entry, so results from several
                                    // entries do not merge into one table.
                                    sTableName = "TS_Table" + i.ToString().Trim();
                                    iRowsAffected = oPrmDataAdapter.Fill(roDS, sTableName);
                                }

                                moCMD.CommandTimeout = WS_COMMAND_TIMEOUT;

                                iSuccessCnt += 1;
                            }
                            catch (Exception e)
                            {
                                iErrCnt++;
                                rsErr = e.Message;
                                moCMD.CommandTimeout = WS_COMMAND_TIMEOUT;
                                // The first failure ends the loop. Tables filled by earlier
                                // entries stay in roDS, but the result is -1.
                                break;
                            }
                        }
                        else
                        {
                            rsErr = MsgManager.GetMessage("M_6332");
                            iErrCnt++;
                            break;
                        }
                    }
                    #endregion
                }
                // Both the connection failure and the per-entry failures end up here with -1.
                if (iErrCnt == 0 && iSuccessCnt > 0)
                    iReturnStatus = 1;
            }

            catch (Exception ex)
            {
                rsErr = ex.Message;
            }

            try
            {
                // The connection is closed and the command released only when no transaction is
                // attached, so a transaction-bound command stays open for later statements.
                if (moCMD != null && moCMD.Connection.State == ConnectionState.Open && moCMD.Transaction == null)
                {
                    moCMD.Connection.Close();
                    moCMD = null;
                }
            }
            catch (Exception)
            {
            }
            return iReturnStatus;
        }
        /// <summary>
        /// Retrieve a database Dataset from the server
        ///   using the specified SQL statement.
        /// This method automatically declares and opens a database connection.
        /// </summary>
        /// <param name="vsTargetDB">Not use </param>
        /// <param name="vsSQL">SQL STring</param>
        /// <param name="rsStatus">Out status strings fro each each of the ExecSQLStrings passed</param>
        /// <param name="rsErr">Long description of Error</param>
        /// <returns>1 if Successful, -1 if error occured</returns>
        public int ExecuteSQL(string vsTargetDB, string[] vsSQLs, ref string[] rsStatus, ref string rsErr)
        {
            // Executes a batch of statements through the proxy in a single call and returns one
            // status string per statement in rsStatus. It returns 1 only when the batch succeeded,
            // possibly after one retry following a relogin.
            int iRetVal = -1;
            int i = 0;
            int iTemp = -1;
            int[] iStatusArray = null;
            int iFlag = 0;
            string sToken = "";
            int iSqlExecuted = 1;
            bool isExceptionOccured = false;
            string sex = string.Empty;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                // rsStatus is always replaced with a new array of the input's length. Entries stay
                // null on paths that do not fill them.
                iStatusArray = new int[vsSQLs.Length];
                rsStatus = null; rsStatus = new string[vsSQLs.Length];
                string sComputer = Environment.MachineName.ToString(); ;
                //For login connection status
                if (miTransaction != 1 && LoginName.Trim() != string.Empty && msLogin_ID != string.Empty && miRunningOnThread == 0)
                {
                    // This is the same session rule as in GetData. A failed relogin returns -1,
                    // and a session active elsewhere returns -1 with M_5529.
                    iTemp = IS_SessionAlive();
                    //For First Login? Connection already exists. so Relogin manually..
                    if (iTemp == -1)
                    {
                        if (LoginName.Trim().Length > 0)
                        {
                            if (Relogin(ref sToken) != 1)
                            {
                                return -1;
                            }
                        }
                    }
                    else if (iTemp == 0)
                    {
                        rsErr = MsgManager.GetMessage("M_5529");
                        return -1;  //Relogged from other session.Abort..
                    }
                }

                miConnetionMode = (int)Enumerators.RunMode.THRU_WEB;

                // In direct mode the statuses come from ExecuteSQLDirectly. A failure returns its
                // code with the interpreted message, and success falls through to return 1.
                if (miConnetionMode == 1) //for direct connection
                {
                    iTemp = ExecuteSQLDirectly(vsSQLs, ref rsStatus, ref rsErr);
                    if (iTemp != 1)
                    {
                        rsErr = InterpretMessage(rsErr);
                        return iTemp;
                    }
                }
                else
                {
                    // If token creation fails, its code is returned as is, without
                    // InterpretMessage.
                    iTemp = CreateToken(ref sToken, ref rsErr);
                    if (iTemp != 1)
                    {
                        return iTemp;
                    }
                    for (int cnt = 0; cnt < vsSQLs.Length; cnt++)
                    {
                        if (vsSQLs[cnt] != null && vsSQLs[cnt].Contains("\r"))
                        {
                            // Carriage returns are swapped for a marker string before sending.
                            // This rewrites the caller's own array entries, so the caller sees the
                            // marker afterwards.
                            vsSQLs[cnt] = vsSQLs[cnt].Replace("\r", "*_WRENCH_NEW_ROW_*");
                        }
                    }
                    // Statuses are copied even when the call fails, so the caller can see which
                    // statements the server reported on.
                    iTemp = oTools.ExecuteSQL(sToken, vsSQLs, miTransaction, ref iStatusArray, ref rsErr);
                    for (; i < rsStatus.Length; i++)
                    {
                        rsStatus[i] = iStatusArray[i].ToString();
                    }
                }

                // On failure the message is interpreted first, and the relogin check is then made
                // on that interpreted text.
                if (iTemp != 1)
                {
                    rsErr = InterpretMessage(rsErr);
                    if (IsReloginRequired(rsErr) == 1)
                    {
                        // The retry reuses the same token and array and refreshes every status. A
                        // second failure returns -1.
                        iTemp = oTools.ExecuteSQL(sToken, vsSQLs, miTransaction, ref iStatusArray, ref rsErr);
                        i = 0;
                        for (; i < rsStatus.Length; i++)
                        {
                            rsStatus[i] = iStatusArray[i].ToString();
                        }

                        if (iTemp != 1)
                        {
                            iTemp = -1;
                            return iTemp;
                        }
                    }
                    else
                    {
                        iTemp = -1;
                        return iTemp;
                    }
                }
            }
            catch (Exception vException)
            {
                rsErr = InterpretMessage(vException.Message);
                iTemp = -1;
                return iTemp;
            }
            // Reached only when the batch succeeded, either on the first try or on the retry.
            iRetVal = 1;
            return iRetVal;
        }

        public int ClearLicenceTable(ref string sErr)
        {
            // Asks the server to clear the licence table. It returns the proxy's code, or -1 with
            // the exception text.
            int iRetVal = 1;

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                iRetVal = oTools.ClearLICTable(ref sErr);
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                sErr = ex.Message;
            }

            return iRetVal;
        }

        public int ClrUsersFrm_LIC_Table(System.Data.DataTable oDtUsersStat , ref string sErr)
        {
            // Passes the caller's user status table to the server to remove those users from the
            // licence table. It returns the proxy's code, or -1 with the exception text.
            int iRetVal = 1;

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                iRetVal = oTools.ClrUsersFrm_LIC_Table(oDtUsersStat, ref sErr);
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                sErr = ex.Message;
            }

            return iRetVal;
        }

        public int CheckMaintenanceProgress(ref string rsErr, bool bFreshLogin, string sLogin)
        {
            // Returns -1 with M_7001 when SYS_CONFIG marks users as restricted and the caller is
            // not allowed in; otherwise it returns 1. Errors from the two lookups go into a local
            // sErr that is never reported, so a failed lookup simply allows the login.
            string sStatus = string.Empty;
            string sErr = string.Empty;
            DataSet oDsLicData = new DataSet();
            try
            {
                // Only a value that converts to 1 turns the restriction on. An empty or failed
                // lookup leaves it off.
                GetFieldValue("SELECT USERS_RESTRICTED FROM SYS_CONFIG", ref sStatus, ref sErr);
                if (ConvertToInt(sStatus) == 1)
                {
                    GetLicenseTable(ref oDsLicData, ref sErr);
                    if (oDsLicData != null && oDsLicData.Tables.Count > 0)
                    {
                        if (bFreshLogin)
                        {
                            // On a fresh login only the name "ADMIN", in any letter case, passes
                            // while the restriction is on.
                            if (sLogin.ToUpper() != "ADMIN")
                            {
                                rsErr = MsgManager.GetMessage("M_7001");
                                return -1;
                            }
                        }
                        else
                        {
                            int iLoginId = 0;
                            // Otherwise sLogin holds a numeric login ID. For example, "42" gives
                            // the filter "LOGIN_ID=42", and a non-numeric value filters on 0,
                            // which normally matches no row.
                            int.TryParse(sLogin, out iLoginId);
                            oDsLicData.Tables[0].DefaultView.RowFilter = "LOGIN_ID=" + iLoginId;
                            if (oDsLicData.Tables[0].DefaultView.ToTable().Rows.Count == 0)
                            {
                                rsErr = MsgManager.GetMessage("M_7001");
                                return -1;
                            }
                        }
                       
                    }
                }
               // Also reached when the licence data has no tables, so the restriction is not
               // enforced without licence data.
               return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }
    }
}
