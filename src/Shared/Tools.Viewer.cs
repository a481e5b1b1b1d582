/*
 * Routes viewer, markup, print, cache-clearing and replication requests to one of two proxies: the
 * local server proxy oTools, or a satellite proxy from GetSatelliteServer. A string ServerURL
 * selects the satellite proxy and any other value selects oTools. Most wrappers follow the same
 * order: copy oCredentials onto oTools when it has none, obtain a token with CreateToken, raise
 * the proxy timeout for the call, restore it, and map the result to 1, 0 or -1 with the message in
 * rsErr. CopyBetweenServers moves one vault file between servers through a local staging file and
 * then records the outcome in FILE_REPLICA and FILE_REPLICATION_LOG. RaiseReplicationRequest hands
 * replication to a background thread and polls that helper's completion flag. ReplaceTags converts
 * metadata placeholders and paragraph markup between two HTML forms.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Globalization;
using DevExpress.XtraTreeList;
using System.DirectoryServices;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace Shared
{
    public partial class Tools : object
    {  
        /// <summary>
        /// Return codes of the server's viewer and replication calls: 1 OK, 0 Failed/Warning, -1 Error
        /// </summary>
        private enum eReturnCode : int
        {
            /// <summary>
            /// Callers compare against these through Convert.ToInt32, so the numeric values are the
            /// codes exchanged with the proxies. CopyBetweenServers also returns 2, a value outside
            /// this set, once replication has been recorded.
            /// </summary>
            Error = -1,
            Failure = 0,
            Success = 1,
        }

        /// <summary>
        /// Copies the file iFile_ID from the server that holds it to iTargetServerID, staging it at
        /// sDestinationFileName on this machine, then records the result. Returns 2 once the
        /// replica rows are updated. Returns -1 with sErr set when a precondition, query or update
        /// fails, or when a copy step fails with an error text. Returns the GetData result when
        /// SERVER_MST has no row for the target server.
        /// </summary>
        public int CopyBetweenServers(int iFile_ID, int iTargetServerID, string sDestinationFileName, int iFileEncrypted, ref string sErr)
        {
            int functionReturnValue = -1;
            string[] sSQLArr = new string[4];
            string[] arrContents = new string[1];
            int iServerId = 0;
            string sSourceFileName = "";
            string sTargetFilePath = "";
            // Both URLs stay Missing.Value, a non-string, unless the server rows hold a non-blank
            // SERVER_URL; the routing methods in this class send a non-string ServerURL to the
            // local server.
            object ServerURLSource = Missing.Value;
            object ServerURLTarget = Missing.Value;
            DataSet dsPath = null;
            // sLogMessage is appended to the REMARKS text and switches to the failure suffix as
            // soon as any copy step fails.
            string sLogMessage = ".Replication Success";
            // iReplicaStatus is written to FILE_REPLICA.STATUS. It ends as 2 when both copy steps
            // succeed and as 0 when either fails, so the starting 1 is overwritten on every path
            // that reaches the update.
            int iReplicaStatus = 1;
            // Step results start at -1, so a step that never ran, such as the put after a failed
            // get, counts as unsuccessful. Its error text stays empty, so it raises nothing in the
            // final checks.
            int iDecrypt = -1;
            int iEncrypt = -1;
            string sDeCryptErr = "";
            string sEnCryptErr = "";
            int iGetFile = -1;
            int iPutFile = -1;
            string sGetFileErr = "";
            string sPutFileErr = "";
            try
            {
                // The copy is refused up front when CanCopyFileToLocalServer reports anything
                // other than 1; its message becomes the thrown and returned error.
                functionReturnValue = CanCopyFileToLocalServer(iFile_ID, ref sErr);
                if (functionReturnValue != Convert.ToInt32(eReturnCode.Success))
                {
                    throw new Exception(sErr);
                }
                //Get the source and destination file details
                sSQLArr[0] = "*,SELECT SERVER_URL, SERVER_VAULT_PATH FROM SERVER_MST WHERE SERVER_ID = " + iTargetServerID.ToString();
                // The target-server query goes to index 0 and the source query to index 1. The
                // code below reads dsPath.Tables[0] and Tables[1] in that order, so the array
                // order must be kept.
                sSQLArr[1] = "*,SELECT VAULT_PATH, FI.SERVER_ID, SERVER_URL FROM FILE_INDEX FI " + " INNER JOIN SERVER_MST SM ON SM.SERVER_ID = FI.SERVER_ID WHERE FILE_ID = " + iFile_ID.ToString();
                // GetData fills dsPath with one table per query; a result other than 1 aborts
                // before any file is touched.
                functionReturnValue = GetData(Native, sSQLArr, ref dsPath, ref sErr);
                if (functionReturnValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(sErr);
                // When the target server row is missing, nothing is copied or recorded. The method
                // falls through and returns the value GetData left, which is 1.
                if (dsPath != null && dsPath.Tables.Count > 0 && dsPath.Tables[0].Rows.Count > 0)
                {
                    //Get the details from the duplicate server 
                    if (dsPath.Tables[1].Rows.Count > 0)
                    {
                        // The source path comes from the file's own FILE_INDEX row, joined to
                        // SERVER_MST so the owning server's URL arrives in the same row.
                        sSourceFileName = dsPath.Tables[1].Rows[0]["VAULT_PATH"].ToString();
                        if ((dsPath.Tables[1].Rows[0]["SERVER_URL"].ToString().Trim() != string.Empty))
                            ServerURLSource = dsPath.Tables[1].Rows[0]["SERVER_URL"].ToString();
                        iServerId = Convert.ToInt32(dsPath.Tables[1].Rows[0]["SERVER_ID"].ToString());

                        //Get the details from the Target Server
                        sTargetFilePath = dsPath.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString() + "\\" + Path.GetFileName(dsPath.Tables[1].Rows[0]["VAULT_PATH"].ToString());
                        // The target path built above keeps only the source file name and places
                        // it under the target's vault root. For example, SERVER_VAULT_PATH
                        // D:\Vault with VAULT_PATH C:\Store\a1.dat gives D:\Vault\a1.dat.
                        if ((dsPath.Tables[0].Rows[0]["SERVER_URL"].ToString().Trim() != string.Empty))
                            ServerURLTarget = dsPath.Tables[0].Rows[0]["SERVER_URL"].ToString();
                    }
                    // iFileEncrypted equal to 1 selects the decrypt-then-encrypt route; any other
                    // value copies the file as it is with GetFile and PutFile. Both routes use
                    // sDestinationFileName as the local staging file between the read and the
                    // write.
                    if (iFileEncrypted == Convert.ToInt32(eReturnCode.Success))
                    {
                        //'For cryptographic files
                        iDecrypt = FileDecrypt(sSourceFileName, sDestinationFileName, iFile_ID, ServerURLSource, ref sDeCryptErr);
                        // FileDecrypt reads from the source server into the staging file. On
                        // failure the encrypt step is skipped, so iEncrypt stays -1 with no error
                        // text.
                        if (iDecrypt != Convert.ToInt32(eReturnCode.Success))
                        {
                            iReplicaStatus = 0;
                            sLogMessage = ".Replication Failed";
                        }
                        else
                        {
                            // Status 2 is set after the first half succeeds and is kept only if
                            // the encrypt to the target also succeeds.
                            iReplicaStatus = 2;
                            // FileEncrypt writes the staged file to sTargetFilePath on the target
                            // server, addressed through ServerURLTarget.
                            iEncrypt = FileEncrypt(sDestinationFileName, sTargetFilePath, iFile_ID, ServerURLTarget, ref sEnCryptErr);
                            if (iEncrypt != Convert.ToInt32(eReturnCode.Success))
                            {
                                iReplicaStatus = 0;
                                sLogMessage = ".Replication Failed";
                            }
                            else
                            {
                                iReplicaStatus = 2;
                            }
                        }
                    }
                    else
                    {
                        //For non cryptographic files
                        iGetFile = GetFile(sSourceFileName, sDestinationFileName, ServerURLSource, ref sGetFileErr);
                        // GetFile copies from the source server into the staging file; a failure
                        // here skips PutFile entirely.
                        if (iGetFile != Convert.ToInt32(eReturnCode.Success))
                        {
                            iReplicaStatus = 0;
                            sLogMessage = ".Replication Failed";
                        }
                        else
                        {
                            iReplicaStatus = 2;
                            // PutFile sends the staged file to the target vault path; only its
                            // success leaves the status at 2.
                            iPutFile = PutFile(sDestinationFileName, sTargetFilePath, ServerURLTarget, ref sPutFileErr);
                            if (iPutFile != Convert.ToInt32(eReturnCode.Success))
                            {
                                iReplicaStatus = 0;
                                sLogMessage = ".Replication Failed";
                            }
                            else
                            {
                                iReplicaStatus = 2;
                            }
                        }
                    }

                    //Set the file_replica status
                    string sSystemDate = "";
                    // PROCESSED_ON uses the server's date. Only a result of -1 aborts here, so a 0
                    // result goes on to parse whatever sSystemDate holds.
                    functionReturnValue = GetDate(ref sSystemDate, ref sErr);
                    if (functionReturnValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(sErr);
                    }
                    // The date text is parsed with the current culture and rewritten in a fixed
                    // year/month/day 24-hour layout with en-US formatting. This keeps the SQL
                    // literal independent of the client's regional settings.
                    sSystemDate = (Convert.ToDateTime(sSystemDate)).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                    sSQLArr = new string[3];
                    // Only a successful copy rewrites VAULT_PATH to the target location. A failed
                    // copy records just the time, remarks and status 0, leaving the stored path as
                    // it was.
                    if (iReplicaStatus == 2)
                    {
                        // The target path and LoginName pass through CompileSQL before being
                        // placed inside N'' literals. The remarks read "Replicated On-Demand by",
                        // then the login, then the success or failure suffix.
                        sSQLArr[0] = "UPDATE FILE_REPLICA SET "+ 
                            " VAULT_PATH = N'" + CompileSQL(sTargetFilePath) + "'," +
                            " PROCESSED_ON= N'" + sSystemDate + "'," +
                            " REMARKS= N'Replicated On-Demand by "+CompileSQL(LoginName)+sLogMessage+"'," +
                            " STATUS=" + iReplicaStatus + " WHERE FILE_ID = " + iFile_ID.ToString() +
                            " AND  SERVER_ID = " + iTargetServerID.ToString();

                        
                    }
                    else
                    {
                        sSQLArr[0] = "UPDATE FILE_REPLICA SET " +
                            " PROCESSED_ON= N'" + sSystemDate + "'," +
                            " REMARKS= N'Replicated On-Demand by " + CompileSQL(LoginName) + sLogMessage + "'," +
                            " STATUS=" + iReplicaStatus + " WHERE FILE_ID = " + iFile_ID.ToString() +
                            " AND  SERVER_ID = " + iTargetServerID.ToString();
                    }
                    // Every FILE_REPLICATION_LOG row for this file gets the same processing time,
                    // whatever its server, because the WHERE clause filters only on FILE_ID.
                    sSQLArr[1] = "UPDATE FILE_REPLICATION_LOG SET  PROCESSED_ON= N'" +
                        sSystemDate + "' WHERE FILE_ID = " + iFile_ID.ToString();
                    // Both updates go to ExecuteSQL in one call; a result other than 1 makes the
                    // method return -1 with that message.
                    functionReturnValue = ExecuteSQL(Native, sSQLArr, ref arrContents, ref sErr);
                    if (functionReturnValue != Convert.ToInt32(eReturnCode.Success))
                        throw new Exception(sErr);
                    // 2 marks that replication was attempted and recorded. The checks below run in
                    // pipeline order, decrypt before encrypt and get before put, so the reported
                    // message comes from the first step that failed. Because the status row is
                    // already written, such a failure is both stored and returned as -1. A failed
                    // step with empty error text raises nothing, and the call still returns 2.
                    functionReturnValue = 2;

                    //If Replication Failed the Return Corresponding Error Message
                    if (iDecrypt != Convert.ToInt32(eReturnCode.Success) && sDeCryptErr.Length > 0)
                        throw new System.Exception(sDeCryptErr);
                    // An encrypt error can exist only when decryption succeeded, since a failed
                    // decrypt never runs FileEncrypt.
                    if (iEncrypt != Convert.ToInt32(eReturnCode.Success) && sEnCryptErr.Length>0)
                        throw new System.Exception(sEnCryptErr);
                    if (iGetFile != Convert.ToInt32(eReturnCode.Success) && sGetFileErr.Length > 0)
                        throw new System.Exception(sGetFileErr);
                    // A put error likewise appears only after a successful get.
                    if (iPutFile != Convert.ToInt32(eReturnCode.Success) && sPutFileErr.Length > 0)
                        throw new System.Exception(sPutFileErr);

                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, including those thrown from the step checks above: sErr
                // takes the message and the result becomes -1.
                sErr = ex.Message;
                functionReturnValue = Convert.ToInt32(eReturnCode.Error);
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Method to view document 
        /// </summary>
        /// <param name="iDocID">
        /// Document Id
        /// </param>
        /// <param name="iRevNo">
        /// Revision Number
        /// </param>
        /// <param name="iVerNo">
        /// Version Number
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// Mac ID
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// Cache File Path 
        /// </param>
        /// <param name="ServerURL">
        /// Server URL
        /// </param>
        /// <param name="oDsErr">
        /// Dataset_OUT
        /// </param>
        /// <param name="sUrl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref DataSet oDsErr, ref string sUrl, ref string rsErr)
        {
            // Opens a document revision and version through the viewer service: ensures
            // credentials, creates a token, then calls ViewDocuments on the proxy chosen by
            // ServerURL's type. A 0 from the server is returned as is, with its message in rsErr.
            // A -1 is rethrown so the catch sets rsErr and returns -1. Any other code, normally 1,
            // is returned unchanged.
            int m_iRetValue = -1;
            // oldTimeout starts at 100000 so the catch has a value to restore even when the
            // exception occurs before the proxy timeout is read.
            int oldTimeout = 100000;
            try
            {

                // Credentials are copied from oCredentials only when oTools has none, so
                // credentials already on the proxy are not replaced here.
                if (oTools.Credentials == null && oCredentials!=null)
                    oTools.Credentials = oCredentials;

                oldTimeout = oTools.Timeout;
                string sToken = string.Empty;
                // A token must be created before any viewer call. If CreateToken returns anything
                // but 1, its message is returned with -1 and no server is contacted.
                m_iRetValue = CreateToken(ref sToken, ref rsErr);
                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                // A string ServerURL means a satellite server at that URL; any other value, such
                // as Missing.Value, means the local server. A null ServerURL makes GetType throw,
                // which ends in the catch with -1.
                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling local server webservice
                    oldTimeout = oTools.Timeout;
                    // The timeout is raised to 200 * 1000 = 200000 only for this call and restored
                    // right after, so later calls on the shared proxy keep their own setting.
                    oTools.Timeout = (200 * 1000);
                    // SloginID, a class member, is sent with the caller's LoginName. The ref
                    // parameters bring back the server's MAC id, cache path, error dataset, URL
                    // and message.
                    m_iRetValue = oTools.ViewDocuments(iDocID, iRevNo, iVerNo, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref sUrl, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        // 0 is returned without throwing so the caller can treat rsErr as a
                        // warning rather than an error.
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    // The satellite proxy's own timeout is saved and restored around the call in
                    // the same way.
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.ViewDocuments(iDocID, iRevNo, iVerNo, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref sUrl, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                // Reaching this point means the result was neither 0 nor -1.
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
        /// <summary>
        /// Method to view markups
        /// </summary>
        /// <param name="viDocID">
        /// Document Id
        /// </param>
        /// <param name="viRevNo">
        /// Revision No
        /// </param>
        /// <param name="viMarkupID">
        /// Markup Id 
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// Mac ID 
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// Cache File Path
        /// </param>
        /// <param name="ServerURL">
        /// Server Url
        /// </param>
        /// <param name="oDsErr">
        /// Dataset_OUT
        /// </param>
        /// <param name="surl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int ViewMarkups(int viDocID, int viRevNo, int[] viMarkupID, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref DataSet oDsErr, ref string surl, ref string rsErr)
        {
            // Opens markups of a document revision, sending the markup ids as an array. It sends
            // -1 in the parameter where the other overload sends an associated version number.
            // Credentials, token, routing and result mapping are the same as in ViewDocuments.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                oldTimeout = oTools.Timeout;
                string sToken = string.Empty;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);
                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);
                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    // The third argument, -1, fills the associated-version slot of the service
                    // call; the overload below passes a real iAssoVerNo there.
                    m_iRetValue = oTools.ViewMarkups(viDocID, viRevNo,    - 1, viMarkupID,   LoginName, SloginID, iserveriD,  ref sMacID, ref sSerCacheFilePath,  ref oDsErr, ref surl, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    // The satellite call receives the same -1 and the same markup array.
                    m_iRetValue = oSatServer.ViewMarkups(viDocID, viRevNo,      - 1, viMarkupID, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath,     ref oDsErr, ref surl, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                return m_iRetValue;
            }

            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
        /// <summary>
        ///  Method to view markups based on assoication version number
        /// </summary>
        /// <param name="viDocID">
        /// Document Id
        /// </param>
        /// <param name="viRevNo">
        /// Document Revision No
        /// </param>
        /// <param name="iAssoVerNo">
        /// Associated version no
        /// </param>
        /// <param name="viMarkupID">
        /// Markup Id
        /// </param>
        /// <param name="LoginName">
        /// Login User Name 
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// Mac ID 
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// Cache File Path 
        /// </param>
        /// <param name="ServerURL">
        /// Server URL
        /// </param>
        /// <param name="oDsErr">
        /// Dataset_OUT
        /// </param>
        /// <param name="surl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int ViewMarkups(int viDocID, int viRevNo, int iAssoVerNo, int viMarkupID, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref DataSet oDsErr, ref string surl, ref string rsErr)
        {
            // Views one markup against a given associated version. The single id is wrapped in a
            // one-element array to match the service's array parameter; otherwise the steps follow
            // the array overload.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            // One slot is enough because only viMarkupID is sent.
            int[] viMarkupArr = new int[1];
            try
            {
                oldTimeout = oTools.Timeout;
                string sToken = string.Empty;

                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);

                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);
                // The id is placed in the array only after the token succeeds; on token failure
                // the method returns before the array is used.
                viMarkupArr[0] = viMarkupID;
                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    m_iRetValue = oTools.ViewMarkups(viDocID, viRevNo, iAssoVerNo, viMarkupArr, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref surl, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.ViewMarkups(viDocID, viRevNo, iAssoVerNo, viMarkupArr, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref surl, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
        /// <summary>
        /// Method to view associated file
        /// </summary>
        /// <param name="iAssociatedID">
        /// Associated Id
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// Mac ID
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// CacheFilePath- OUT
        /// </param>
        /// <param name="ServerURL">
        /// Server Url
        /// </param>
        /// <param name="sUrl">
        /// Destination URL-- OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error 
        /// </returns>
        /// <remarks></remarks>
        public int View_Associated(int iAssociatedID, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref string sUrl, ref string rsErr)
        {
            // Opens an associated file by its id. It passes -1 in the version slot that the
            // overload below fills with iAssoVerNo, and otherwise follows the token, routing and
            // result mapping of the view wrappers.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                string sToken = string.Empty;
                oldTimeout = oTools.Timeout;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);
                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    // In the service call sUrl comes before sSerCacheFilePath, the reverse of this
                    // method's own parameter order, so the ref pairs must stay matched by name.
                    m_iRetValue = oTools.View_Associated(iAssociatedID, - 1, LoginName, SloginID, iserveriD, ref sMacID, ref sUrl, ref sSerCacheFilePath, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    // The satellite call uses the same argument order, with sUrl before
                    // sSerCacheFilePath.
                    m_iRetValue = oSatServer.View_Associated(iAssociatedID,     - 1, LoginName, SloginID, iserveriD, ref sMacID, ref sUrl, ref sSerCacheFilePath,     ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }

        /// <summary>
        /// Method to view associated file based on version number
        /// </summary>
        /// <param name="iAssociatedID">
        /// Associated Id
        /// </param>
        /// <param name="iAssoVerNo">
        /// Associated version number
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// Mac ID
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// CacheFile Path -- OUT
        /// </param>
        /// <param name="ServerURL">
        /// Server URL
        /// </param>
        /// <param name="sUrl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error 
        /// </returns>
        /// <remarks></remarks>
        public int View_Associated(int iAssociatedID, int iAssoVerNo, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref string sUrl, ref string rsErr)
        {
            // Views a specific version of an associated file. It forwards iAssoVerNo and otherwise
            // follows the token, routing and result mapping of the overload above.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            try
            {
                string sToken = string.Empty;

                oldTimeout = oTools.Timeout;
                m_iRetValue = CreateToken(ref sToken, ref rsErr);
                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    // As in the overload above, sUrl precedes sSerCacheFilePath in the service
                    // call.
                    m_iRetValue = oTools.View_Associated(iAssociatedID, iAssoVerNo, LoginName, SloginID, iserveriD, ref sMacID, ref sUrl, ref sSerCacheFilePath, ref rsErr);
                    oTools.Timeout = (oldTimeout);
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.View_Associated(iAssociatedID, iAssoVerNo, LoginName, SloginID, iserveriD, ref sMacID, ref sUrl, ref sSerCacheFilePath, ref rsErr);
                    oSatServer.Timeout = (oldTimeout);
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }

        /// <summary>
        /// Method to create markups
        /// </summary>
        /// <param name="iDocID">
        /// Document Id
        /// </param>
        /// <param name="iRevNo">
        /// Document Revision No
        /// </param>
        /// <param name="iVerNo">
        /// Document Version No
        /// </param>
        /// <param name="LoginName">
        /// Login username
        /// </param>
        /// <param name="iserveriD">
        /// Server id
        /// </param>
        /// <param name="sMacID">
        /// Mac ID
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// Cache File  Path -- OUT
        /// </param>
        /// <param name="ServerURL">
        /// Server URL
        /// </param>
        /// <param name="oDsErr">
        /// Dataset_OUT
        /// </param>
        /// <param name="sUrl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int CreateMarkup(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref DataSet oDsErr, ref string sUrl, ref string rsErr)
        {
            // Starts markup creation for a document version through the chosen server. It differs
            // from the view wrappers at the end: any result other than 0 or -1 is returned as 1,
            // so callers see only 1, 0 or -1.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                string sToken = string.Empty;

                oldTimeout = oTools.Timeout;
                m_iRetValue = CreateToken(ref sToken, ref rsErr);
                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    m_iRetValue = oTools.CreateMarkup(iDocID, iRevNo, iVerNo, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref sUrl, ref rsErr);
                    oTools.Timeout = (oldTimeout);
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.CreateMarkup(iDocID, iRevNo, iVerNo, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref sUrl, ref rsErr);
                    oSatServer.Timeout = (oldTimeout);
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                // Every remaining code is turned into Success here instead of being passed
                // through.
                return System.Convert.ToInt32(eReturnCode.Success);
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
        /// <summary>
        /// Method to compare the documents
        /// <para>
        /// </para>
        /// </summary>
        /// <param name="OdsDocDetails">
        /// DataSet_IN
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// MAC ID
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// Cache File Path - OUT
        /// </param>
        /// <param name="ServerURL">
        /// Server Url
        /// </param>
        /// <param name="oDsErr">
        /// DataSet_OUT
        /// </param>
        /// <param name="sUrl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int CompareDocument(DataSet oDsDocDetails, string LoginName, int iserveriD, ref string sMacID, ref string[] sSerCacheFilePath, object ServerURL, ref DataSet oDsErr, ref string sUrl, ref string rsErr)
        {
            // Sends the documents described in oDsDocDetails for comparison, and the cache paths
            // come back as a string array rather than a single path. Credentials, token, routing
            // and result mapping match ViewDocuments.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                string sToken = string.Empty;
                oldTimeout = oTools.Timeout;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);

                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    m_iRetValue = oTools.CompareDocument(oDsDocDetails, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref sUrl, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.CompareDocument(oDsDocDetails, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref oDsErr, ref sUrl, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }

                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }

        /// <summary>
        /// Asks the local or satellite server to clear the viewer cache for sMacId and the login,
        /// passing isLogoff through. The request uses the proxy's Async method and is not awaited,
        /// so a return of 1 only means the request was issued. Server-side failures are not seen
        /// here, and rsErr is sent by value. The timeout is not changed because the call does not
        /// block.
        /// </summary>
        public int ClearCache_Viewer(string sMacId, int iserveriD, string Loginname, bool isLogoff, object ServerURL, ref string rsErr)
        {
            int m_iRetValue = -1;
            try
            {
                string sToken = string.Empty;

                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);

                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice 
                    oTools.ClearCache_ViewerAsync(sMacId, iserveriD, Loginname, SloginID, isLogoff, rsErr);
                    // Success is set without any reply from the server.
                    m_iRetValue = Convert.ToInt32(eReturnCode.Success);
                    return m_iRetValue;
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    // The satellite proxy receives the same fire-and-forget request.
                    oSatServer.ClearCache_ViewerAsync(sMacId, iserveriD, Loginname, SloginID, isLogoff, rsErr);
                    m_iRetValue = Convert.ToInt32(eReturnCode.Success);
                    return m_iRetValue;
                }
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
        /// <summary>
        /// Method to view document
        /// </summary>
        /// <param name="iFileId">
        /// File Id
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// MAC ID
        /// </param>
        /// <param name="sUrl">
        /// Destination URL-- OUT
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// Cache File Path --OUT
        /// </param>
        /// <param name="ServerURL">
        /// Server URL
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int ViewDocuments(int iFileId, string LoginName, int iserveriD, ref string sMacID, ref string sUrl, ref string sSerCacheFilePath, object ServerURL, ref string rsErr)
        {
            // Opens a file by its file id instead of by document, revision and version; the rest
            // matches the document overload. The service call takes sSerCacheFilePath before sUrl,
            // the reverse of this method's parameter order.
            int m_iRetValue = -1;
            int oldTimeout = 100000;

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                string sToken = string.Empty;
                oldTimeout = oTools.Timeout;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);
                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    m_iRetValue = oTools.ViewDocuments(iFileId, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref sUrl, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.ViewDocuments(iFileId, LoginName, SloginID, iserveriD, ref sMacID, ref sSerCacheFilePath, ref sUrl, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }

        /// <summary>
        /// Method to print document
        /// </summary>
        /// <param name="iDocID">
        /// Document Id
        /// </param>
        /// <param name="LoginName">
        /// Login Username
        /// </param>
        /// <param name="iserveriD">
        /// Server Id
        /// </param>
        /// <param name="sMacID">
        /// MAC ID
        /// </param>
        /// <param name="sSerCacheFilePath">
        /// CacheFilePath-OUT
        /// </param>
        /// <param name="ServerURL">
        /// Server Url
        /// </param>
        /// <param name="sUrl">
        /// Destination URL--OUT
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <returns>
        /// Return Values and Its Meaning:
        /// ==================
        ///  1—OK
        ///  0—Failed/Warning
        /// -1—Error   
        /// </returns>
        /// <remarks></remarks>
        public int PrintDocuments(int iDocID, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, object ServerURL, ref string sUrl, ref string rsErr)
        {

            // Prepares a document for printing through the proxy's PrintDocument call. Here the
            // server id comes before SloginID, unlike the view calls, where SloginID precedes it.
            // Results map as in ViewDocuments.
            int m_iRetValue = -1;
            int oldTimeout = 100000;
            try
            {
                string sToken = string.Empty;

                oldTimeout = oTools.Timeout;
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                m_iRetValue = CreateToken(ref sToken, ref rsErr);

                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling local server webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    m_iRetValue = oTools.PrintDocument(iDocID, LoginName, iserveriD, SloginID, ref sMacID, ref sSerCacheFilePath, ref sUrl, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.PrintDocument(iDocID, LoginName, iserveriD, SloginID, ref sMacID, ref sSerCacheFilePath, ref sUrl, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
        

        /// <summary>
        /// Requests replication of viFileID to viserverId and waits for it to finish. The work runs
        /// in cRaiseReplicate on a background thread, bound to the local or satellite proxy. The
        /// calling thread blocks in RaiseReplicationWait and then returns the helper's
        /// iReplicateStatus and sReplicationError.
        /// </summary>
        public int RaiseReplicationRequest(int viFileID, int viserverId, object ServerURL, bool bisForecReplicate, ref string rsErr)
        {
            int iRet = -1;
            string sErr = string.Empty;
            cRaiseReplicate oRaiseReplicationRequest = null;

            try
            {
                // The replication helper is built around the proxy that the ServerURL type
                // selects, handed over by ref.
                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    oRaiseReplicationRequest = new cRaiseReplicate(ref oTools);
                }
                else
                {
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oRaiseReplicationRequest = new cRaiseReplicate(ref oSatServer);
                }

                // The completion flag is cleared before the thread starts, so the wait below ends
                // only once the worker sets it again.
                if (oRaiseReplicationRequest != null)
                {
                    //Initialize flag
                    oRaiseReplicationRequest.bReplicationComplete = false;
                    //Start a thread for raise replication request
                    Thread oThread = new Thread(() =>
                    {
                        // The worker receives the class's LoginName and SloginID with ServerURL
                        // and the force flag. sErr is passed by value, so results come back only
                        // through the helper's fields.
                        oRaiseReplicationRequest.RaiseReplicationRequest(viFileID, viserverId, LoginName, SloginID, ServerURL, bisForecReplicate, true, sErr);
                    });
                    // As a background thread it does not keep the process alive if the application
                    // exits during replication.
                    oThread.IsBackground = true;
                    oThread.Start();

                    //Check back if replication completes
                    iRet = RaiseReplicationWait(ref oRaiseReplicationRequest, ref rsErr);
                    // A wait result below 1 is kept as the return value. Otherwise the status and
                    // error are read again from the helper, giving the same values the wait
                    // already returned.
                    if (iRet < Convert.ToInt32(eReturnCode.Success))
                    {
                    }
                    else
                    {
                        //Retreive last replication status
                        iRet = oRaiseReplicationRequest.iReplicateStatus;
                        rsErr = oRaiseReplicationRequest.sReplicationError;
                    }
                }
                else
                {
                    iRet = Convert.ToInt32(eReturnCode.Error);
                    rsErr = WMsg.MsgManager.GetMessage("M_7224");
                    return iRet;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here, such as a null ServerURL, return -1 with the exception message.
                rsErr = ex.Message;
                iRet = Convert.ToInt32(eReturnCode.Error);
                return iRet;
            }
            return iRet;
        }

       
        /// <summary>
        /// Functino to replace Html tags
        /// </summary>
        /// <param name="sStringToReplace">
        /// Tag to Replace
        /// </param>
        /// <param name="bToHTMLTag">
        /// Replace With No Tag
        /// </param>
        /// <param name="rsErr">
        /// Error Message
        /// </param>
        /// <param name="iObjectType">
        /// Type of Metatag
        /// </param>
        /// <returns>
        /// Returns Bsic Char String
        /// </returns>
        /// <remarks></remarks>
        public string ReplaceTags(string sStringToReplace, bool bToHTMLTag, ref string rsErr, int? iObjectType = null)
        {
            // retValue starts as the input, so an empty string comes back unchanged, and an
            // exception returns whatever had been converted so far.
            string retValue = sStringToReplace;
            try
            {
                // True converts editor HTML into the stored form. It drops the doctype, restores
                // escaped << >>, removes line breaks, maps paragraphs to WRENCH markers and BR,
                // and gives list tags the useBullets class. It then normalizes each << field >>
                // placeholder and reduces an empty body to an empty string. False performs the
                // reverse mapping.
                if (bToHTMLTag)
                {
                    //'Request sent to the server to return the Basic Character Type
                    //'Replacing tags in the file attributes
                    //'case the server returned the basic character type.  Replace with html
                    //'equivalent tags, so that the metadata will be refreshed on the client
                    //'
                    //'Metadata are of the form << METADATA_FIELD_NAME >>
                    //'Who create a Wrench Documents << DOC_CREATED_USERNAME >> on date << DOC_CREATED_DATE >>
                    //'Metadata could also be made upto TextBox, NumberBox etc. So those controlsml
                    //'should be replaced accordingly with relevant text or blank to refresh the metadata
                    if (retValue.Length > 0)
                    {
                        retValue = retValue.Replace("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">", "");
                        retValue = retValue.Replace("&lt;&lt;", "<<");
                        retValue = retValue.Replace("&gt;&gt;", ">>");
                        retValue = retValue.Replace("\n", "");
                        retValue = retValue.Replace("\r", "");
                        // Paragraph tags become marker pairs and line breaks so the false branch
                        // can restore them: <P>text</P> becomes <WRENCH></WRENCH>text<BR>.
                        retValue = retValue.Replace("<P>", "<WRENCH></WRENCH>");
                        retValue = retValue.Replace("</P>", "<BR>");
                        // Only list tags followed by a space are matched, because the search text
                        // includes the trailing space.
                        retValue = retValue.Replace("<UL> ", "<UL class=\"useBullets\">");
                        retValue = retValue.Replace("<OL> ", "<OL class=\"useBullets\">");

                        try
                        {
                            int iPos = 0;
                            int iStart = 0;
                            int iEnd = 0;
                            string sToken = string.Empty;
                            string sNewToken = string.Empty;
                            // The placeholder pass runs only when both delimiters occur somewhere
                            // in the text.
                            if (retValue.Contains("<<") && retValue.Contains(">>"))
                            {
                                // i bounds the loop by the text length and is moved to the end of
                                // each processed token. The actual search position is iPos, which
                                // resumes from the previous token's closing >>.
                                for (int i = 0; i < retValue.Length; i++)
                                {
                                    sToken = string.Empty;
                                    sNewToken = string.Empty;
                                    // When no further << is found, or no closing >> follows it,
                                    // the pass ends.
                                    iPos = retValue.IndexOf("<<", iPos);
                                    if (iPos >= 0)
                                    {
                                        iStart = iPos;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    iPos = retValue.IndexOf(">>", iPos);
                                    if (iPos >= 0)
                                    {
                                        iEnd = iPos;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    if (iStart < iEnd)
                                    {
                                        // sToken spans from << through >> inclusive, hence the
                                        // length iEnd + 2 - iStart.
                                        sToken = retValue.Substring(iStart, iEnd + 2 - iStart);
                                        sNewToken = sToken.Replace("\r", "");
                                        sNewToken = sNewToken.Replace("\n", "");
                                        DataSet oDsMapping = new DataSet();
                                        string sMappingFile = string.Empty;
                                        int replrequire = 1;
                                        // The field mapping table is read from MappingMaster.xml
                                        // in the Cache folder under the user's local application
                                        // data path, once for each placeholder. When the file is
                                        // absent the dataset stays empty and no mapping is
                                        // applied.
                                        sMappingFile = System.IO.Path.Combine(Application.LocalUserAppDataPath, "Cache", "MappingMaster.xml");
                                        if (File.Exists(sMappingFile))
                                        {
                                            oDsMapping.ReadXml(sMappingFile, System.Data.XmlReadMode.ReadSchema);
                                        }
                                        // Mapping is attempted only when iObjectType is given;
                                        // without it the token only has its repeated spaces
                                        // collapsed.
                                        if (iObjectType != null)
                                        {
                                            if (oDsMapping != null && oDsMapping.Tables.Count > 0 && oDsMapping.Tables[0].Columns.Count > 0)
                                            {
                                                // Splitting with null separators splits on
                                                // whitespace, so joining the parts drops every
                                                // space. For example, "<< DOC CREATED >>" gives
                                                // "<<DOCCREATED>>", and then "DOCCREATED" once the
                                                // delimiters are removed.
                                                string sFieldsNameStrip = String.Join("", sNewToken.Split((string[])null, StringSplitOptions.RemoveEmptyEntries));
                                                sFieldsNameStrip = sFieldsNameStrip.Replace("<<", "").Replace(">>", "");
                                                // Single quotes are doubled so the value is a valid
                                                // DataTable.Select string literal. A match needs
                                                // both the space-free name and the object type.
                                                if (oDsMapping.Tables[0].Select("FIELD_NAME_DISPLAY_NOSPACE='" + sFieldsNameStrip.Replace("'", "''") + "' and OBJECT_TYPE=" + iObjectType).Length > 0)
                                                {
                                                    DataRow[] oRows = oDsMapping.Tables[0].Select("FIELD_NAME_DISPLAY_NOSPACE='" +
                                                        sFieldsNameStrip.Replace("<<", "").Replace(">>", "").Replace("'", "''") + "' and OBJECT_TYPE=" + iObjectType);
                                                    // The inner text, surrounding spaces included, is
                                                    // replaced by FIELD_NAME_DISPLAY, so "<< DOC CREATED
                                                    // >>" becomes "<<" + display name + ">>".
                                                    // replrequire is cleared so the display name's own
                                                    // spacing is kept.
                                                    sNewToken = sNewToken.Replace(sNewToken.Replace("<<", "").Replace(">>", ""), oRows[0]["FIELD_NAME_DISPLAY"].ToString());
                                                    replrequire = 0;
                                                }
                                                else
                                                {
                                                    //                                                Checking weather the control have double spaces in between the words    
                                                    if (oDsMapping.Tables[0].Select("FIELD_NAME_DISPLAY='" + sNewToken.Replace("<<", "").Replace(">>", "").Replace(" ", "  ").Replace("'", "''") + "' and OBJECT_TYPE=" + iObjectType).Length > 0)
                                                    {
                                                        // A field whose display name contains double spaces
                                                        // is matched by doubling every single space in the
                                                        // token. On a match the token keeps those doubled
                                                        // spaces instead of being collapsed.
                                                        replrequire = 0;
                                                        sNewToken = sNewToken.Replace(" ", "  ");
                                                    }
                                                }
                                            }
                                        }
                                        // Otherwise runs of spaces are squeezed, each pass halving
                                        // them: four spaces become two, then one. The loop stops
                                        // when no double space remains and is bounded by the token
                                        // length.
                                        if (replrequire == 1)
                                        {
                                            for (int k = 0; k < sNewToken.Length; k++)
                                            {
                                                if (sNewToken.Contains("  "))
                                                    sNewToken = sNewToken.Replace("  ", " ");
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        // Every occurrence of the original token in the text is
                                        // replaced, not just the one found at iStart.
                                        retValue = retValue.Replace(sToken, sNewToken);
                                    }
                                    // The next search starts at this token's >>, measured in the
                                    // text as it was before the replacement.
                                    iPos = iEnd;
                                    i = iEnd;
                                }
                            }
                            // An empty body element makes the whole value empty unless a second
                            // <BODY> follows the first; the +6 skips past the six characters of
                            // "<BODY>".
                            if (retValue.Contains("<BODY></BODY>"))
                            {
                                iEnd = 0;
                                iEnd = retValue.IndexOf("<BODY>", 0);
                                if (iEnd >= 0)
                                {
                                    iEnd = retValue.IndexOf("<BODY>", iEnd + 6);
                                    if (iEnd < 0)
                                        retValue = "";
                                }
                            }
                            else if (retValue.Contains("<BODY>") && retValue.Contains("</BODY>"))
                            {
                                // Otherwise the body's inner text is taken between the first
                                // <BODY> and the first </BODY> after it.
                                iEnd = 0;
                                iEnd = retValue.IndexOf("<BODY>", 0);
                                iStart = iEnd + 6;
                                iEnd = retValue.IndexOf("</BODY>", iEnd);
                                if (iEnd > iStart)
                                {
                                    // Content that is only whitespace empties the whole value.
                                    sToken = retValue.Substring(iStart, iEnd - iStart).Trim();
                                    if (sToken.Length == 0)
                                        retValue = "";
                                    else
                                    {
                                        // Content made only of formatting, such as
                                        // "<WRENCH></WRENCH>&nbsp;<BR>", also counts as empty and
                                        // clears the whole value.
                                        sToken = sToken.Replace("<BR>", "").Replace("<P>", "").Replace("</P>", "").Replace("&nbsp;", "").Replace("<WRENCH>", "").Replace("</WRENCH>", "").Trim();
                                        if (sToken.Length == 0)
                                            retValue = "";

                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors in the placeholder and body pass are logged and swallowed.
                            // The tag replacements already made are still returned, without
                            // setting rsErr, and a failure inside the logging itself is ignored as
                            // well.
                            try
                            {
                                ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, "Shared", GetType().Namespace);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    //'Request sent to the server to return the File Type HTML
                    //'case the server returned File Type HTML.  Replace HTML
                    //'equivalent tags, so that the HTML tags will be retained
                    //'and displayed in the client.
                    if (retValue.Length > 0)
                    {
                        // Text without an <HTML> tag is treated as plain text, and its CRLF breaks
                        // become <BR> first. The last step then turns these into </P>, so "a\r\nb"
                        // ends up as "a</P>b".
                        if (!(retValue.Contains("<HTML>")))
                        {
                            retValue = retValue.Replace("\r\n", "<BR>");
                        }
                        retValue = retValue.Replace("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">", "");
                        // Placeholders are escaped to &lt;&lt; and &gt;&gt; so an HTML view shows
                        // them as text instead of parsing them as tags.
                        retValue = retValue.Replace("<<", "&lt;&lt;");
                        retValue = retValue.Replace(">>", "&gt;&gt;");
                        // These two replacements reverse the marker mapping of the true branch:
                        // <WRENCH></WRENCH> goes back to <P>, and each <BR> becomes </P>.
                        retValue = retValue.Replace("<WRENCH></WRENCH>", "<P>");
                        retValue = retValue.Replace("<BR>", "</P>");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the inner pass reach here; the partly converted text is
                // still returned.
                rsErr = ex.Message;
            }
            return retValue;
        }

        /// <summary>
        /// Blocks the caller until the helper's bReplicationComplete flag becomes true, checking
        /// every 10000 ms, then returns its iReplicateStatus and copies its sReplicationError into
        /// rsErr. The loop has no time limit, and a request that finishes just after a check is
        /// noticed up to ten seconds later.
        /// </summary>
        private int RaiseReplicationWait(ref cRaiseReplicate oRaiseReplicationRequest, ref string rsErr)
        {
            int iRet = -1;

            try
            {
                while (!(oRaiseReplicationRequest.bReplicationComplete))
                {
                    System.Threading.Thread.Sleep(10000);
                }
                //Retreive last replication status
                iRet = oRaiseReplicationRequest.iReplicateStatus;
                rsErr = oRaiseReplicationRequest.sReplicationError;
                return iRet;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                iRet = Convert.ToInt32(eReturnCode.Error);
                return iRet;
            }
            finally
            {
                //Do Nothing
            }
        }
        

        /// <summary>
        /// Saves markups for a document version, carrying the run and routing ids and vsJvueServer
        /// to the service; the saved markups come back in roDsMakups. It is the only wrapper here
        /// that passes the created token to the server, as the first argument, so CreateToken's
        /// output matters for this call.
        /// </summary>
        public int SaveMarkup(int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, object ServerURL, string vLoginname, ref DataSet roDsMakups, ref string rsErr)
        {
            int m_iRetValue = -1;
            int oldTimeout = 100000;

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                string sToken = string.Empty;
                oldTimeout = oTools.Timeout;

                m_iRetValue = CreateToken(ref sToken, ref rsErr);

                if (m_iRetValue != Convert.ToInt32(eReturnCode.Success))
                    throw new Exception(rsErr);

                if (!(ServerURL.GetType().Equals(typeof(System.String))))
                {
                    //Calling Local Server Webservice
                    oldTimeout = oTools.Timeout;
                    oTools.Timeout = (200 * 1000);
                    // The token and both login values go to the local proxy; the ref dataset and
                    // message carry the server's answer back.
                    m_iRetValue = oTools.SaveMarkup(sToken, iDocID, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, SloginID, ref roDsMakups, ref rsErr);
                    oTools.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                {
                    //Calling other webservice
                    Shared.talmerex.TalmeRex oSatServer = GetSatelliteServer(ServerURL.ToString());
                    oldTimeout = oSatServer.Timeout;
                    oSatServer.Timeout = (200 * 1000);
                    m_iRetValue = oSatServer.SaveMarkup(sToken, iDocID, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, SloginID, ref roDsMakups, ref rsErr);
                    oSatServer.Timeout = oldTimeout;
                    if (m_iRetValue == Convert.ToInt32(eReturnCode.Failure))
                    {
                        return m_iRetValue;
                    }
                    else if (m_iRetValue == Convert.ToInt32(eReturnCode.Error))
                    {
                        throw new Exception(rsErr);
                    }
                }
                // As in the view wrappers, codes other than 0 and -1 are passed through unchanged.
                return m_iRetValue;
            }
            catch (Exception ex)
            {
                oTools.Timeout = oldTimeout;
                rsErr = ex.Message;
                m_iRetValue = Convert.ToInt32(eReturnCode.Error);
                return m_iRetValue;
            }
        }
    }
}
