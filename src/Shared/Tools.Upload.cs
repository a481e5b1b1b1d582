/*
 * Uploads a local file to a server through one of several transport modes, and separately looks up
 * the stored login, default server and decrypted password for the current Windows user by MAC
 * address or domain. PutFile checks that the file exists and gets a token from CreateToken. It
 * reads the transport mode once into miFileTransportMode and hands off to PutFile_InChunks for
 * mode 1 or PutFile_WebRequest for modes 2 and 3; each of these has an overload taking a
 * BackgroundWorker that gets progress reports and can cancel. The chunked path sends the file
 * piece by piece through PutFileNew2 into a temp name chosen by ConstructTempPath, while the
 * web-request path writes a server temp file, checks its size, clones it onto the target and
 * deletes it. A string ServerURL selects the server GetSatelliteServer returns, and anything else
 * selects oTools; the int-returning methods give 1 for success and -1 for failure with the reason
 * in a ref error string, and ValidateAuthentication can also give 0.
 */
using System;
using System.Web;
using System.Net;
using System.Data;
using System.Windows.Forms;
using Shared.talmerex;
using System.IO;
using System.Management;
using System.DirectoryServices;
using System.Web.Services.Protocols;
using System.Threading;
using System.ComponentModel;


namespace Shared
{
    /// <summary>
    /// This class is supposed to be a common and secured place to place all helper and utility calls that various other 
    /// classes in all (mostly WRENCH) applications  use. NOTE: to have Pub reference like "string Value = Pub.Native". Here "Pub" should be
    /// a global static object reference. But this will not work for Shared.dll as we can't have global variable references here.
    /// The only rule here is to have only those.    
    /// </summary>
    public partial class Tools
    {
        #region Member Variables

        /// <summary>
        /// Caches the transport mode for this Tools instance: 0 means not yet known, so the first
        /// PutFile call asks GetTransportMode and later calls reuse the answer. Any value of 0 or
        /// below is asked for again on the next call, while 1, 2 and 3 select an upload path.
        /// </summary>
        private int miFileTransportMode = 0;

        #endregion

        /// <summary>
        /// Returns the MAC address of this machine's first working network adapter (e.g. 00:1A:2B:3C:4D:5E), "" if there is none
        /// </summary>
        public string GetMAC_ID()
        {
            // Any exception while listing adapters is swallowed, so callers get an empty string,
            // the same result as on a machine with no qualifying adapter.
            try
            {
                // Adapters are checked in the order GetAllNetworkInterfaces returns them and the
                // first qualifying one wins, so on a machine with several adapters the result
                // follows that order.
                foreach (System.Net.NetworkInformation.NetworkInterface oNic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback and down adapters are skipped here; an adapter that is up but
                    // reports an empty physical address is passed over by the length check below.
                    if (oNic.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback
                        || oNic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Down)
                        continue;
                    byte[] baMac = oNic.GetPhysicalAddress().GetAddressBytes();
                    // BitConverter.ToString joins the bytes as upper-case hex pairs separated by
                    // dashes, which are swapped for colons, so six bytes give a 17-character
                    // string.
                    if (baMac.Length > 0)
                        return BitConverter.ToString(baMac).Replace("-", ":");
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// This function is used to get users default server id as well as encrypted password of correspoding user/
        /// </summary>
        /// <param name="sLoginName">stores user login name</param>
        /// <param name="sServerID">Gets current server id of the corresponding current user</param>
        /// <param name="sPassWord">Gets password of the given login name</param>
        /// <param name="sErr">returns error that has occured while execution</param>
        /// <returns> Success:1, Not found:0, Failure:-1 </returns>
        public int ValidateAuthentication(ref string sLoginName, ref string sServerID, ref string sPassWord, ref string sErr)
        {
            // Starts at -1 so every early return and any exception report failure; only the two
            // count checks set 0, and only reaching the end of the try block sets 1.
            int iRetVal = -1;
            string sDomain = string.Empty;
            string sWindowsUser = string.Empty;
            string sMacID = string.Empty;
            string sPwd = string.Empty;
            string sDecryptPwd = string.Empty;
            string sQryErr = string.Empty;
            string[] sQry;
            int iPos;
            DataSet dsQry = new DataSet();
            try
            {
                if (LDAPAuthentication)
                {
                    iPos = sLoginName.IndexOf('\\');
                    sWindowsUser = sLoginName.Substring(iPos + 1);
                    sDomain = sLoginName.Substring(0, iPos);
                }
                else if (!LDAPAuthentication)
                {
                    // Without LDAP the incoming login name plays no part in the lookup; the
                    // account the process runs under is used instead.
                    sWindowsUser = System.Environment.UserName;
                    sDomain = System.Environment.UserDomainName;
                }
                // The MAC address is matched against DOMAIN_MACID in the first query, while the
                // second query matches the domain name against that same column, so a stored row
                // may hold either value.
                sMacID = GetMAC_ID();
                int iRet = -1;
                sQry = new string[3];
                // Joins the user's authentication row to the user master and to the server master
                // for the default server; each value built into the text goes through
                // EscapeSqlLiteral, so a quote in a user name stays inside its N'...' literal.
                sQry[0] = "*,SELECT UM.LOGIN_NAME,isnull(DEFAULT_SERVER_ID,1)as DEFAULT_SERVER_ID,SERVER_DESC,PASSWORD " +
                    "FROM USER_MSTR UM INNER JOIN " +
                    "USER_AUTHENTICATION_DETAILS UA ON UM.LOGIN_NAME=UA.LOGIN_NAME INNER JOIN " +
                    "SERVER_MST SM ON SM.SERVER_ID=UM.DEFAULT_SERVER_ID " +
                    "WHERE UA.WINDOWS_USER_NAME=N'" + EscapeSqlLiteral(sWindowsUser) + "' AND UA.DOMAIN_MACID=N'" + EscapeSqlLiteral(sMacID) + "'";
                sQry[1] = "*,SELECT UM.LOGIN_NAME,isnull(DEFAULT_SERVER_ID,1)as DEFAULT_SERVER_ID,SERVER_DESC,PASSWORD " +
                    "FROM USER_MSTR UM INNER JOIN " +
                    "USER_AUTHENTICATION_DETAILS UA ON UM.LOGIN_NAME=UA.LOGIN_NAME INNER JOIN " +
                    "SERVER_MST SM ON SM.SERVER_ID=UM.DEFAULT_SERVER_ID " +
                    "WHERE UA. WINDOWS_USER_NAME=N'" + EscapeSqlLiteral(sWindowsUser) + "' AND UA.DOMAIN_MACID=N'" + EscapeSqlLiteral(sDomain) + "'";
                // Counts authentication rows for the Windows user whatever the MAC or domain; it
                // is read only when neither of the first two queries returned a row.
                sQry[2] = "*,SELECT COUNT(*)AS COUNT FROM  USER_AUTHENTICATION_DETAILS WHERE WINDOWS_USER_NAME=N'" + EscapeSqlLiteral(sWindowsUser) + "'";
                // All three statements go to GetData in one call and come back as tables 0, 1 and
                // 2 of dsQry in that order; -1 means the query failed, which is shown to the user
                // and copied to sErr before returning -1.
                iRet = GetData(Native, sQry, ref dsQry, ref sQryErr);
                if (iRet == -1)
                {
                    MessageBox.Show(sQryErr, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sErr = sQryErr;
                    return iRetVal;
                }
                // Table 0 (MAC match) takes priority over table 1 (domain match); the first
                // non-empty one supplies the login name, default server id and stored password,
                // and only it overwrites the ref parameters.
                if ((dsQry != null) && (dsQry.Tables.Count > 0))
                {
                    if ((dsQry.Tables[0].Rows.Count > 0))
                    {
                        // If LOGIN_NAME or DEFAULT_SERVER_ID is null in the chosen row, nothing is
                        // copied, sPwd stays empty, decryption is skipped and the method still
                        // returns 1 with the ref parameters unchanged.
                        if ((dsQry.Tables[0].Rows[0]["LOGIN_NAME"] != System.DBNull.Value) && (dsQry.Tables[0].Rows[0]["DEFAULT_SERVER_ID"] != System.DBNull.Value))
                        {
                            sPwd = dsQry.Tables[0].Rows[0]["PASSWORD"].ToString();
                            sLoginName = dsQry.Tables[0].Rows[0]["LOGIN_NAME"].ToString().Trim();
                            sServerID = dsQry.Tables[0].Rows[0]["DEFAULT_SERVER_ID"].ToString().Trim();
                        }
                    }
                    else if ((dsQry.Tables.Count > 1) && (dsQry.Tables[1].Rows.Count > 0))
                    {
                        if ((dsQry.Tables[1].Rows[0]["LOGIN_NAME"] != System.DBNull.Value) && (dsQry.Tables[1].Rows[0]["DEFAULT_SERVER_ID"] != System.DBNull.Value))
                        {
                            sPwd = dsQry.Tables[1].Rows[0]["PASSWORD"].ToString();
                            sLoginName = dsQry.Tables[1].Rows[0]["LOGIN_NAME"].ToString().Trim();
                            sServerID = dsQry.Tables[1].Rows[0]["DEFAULT_SERVER_ID"].ToString().Trim();
                        }
                    }
                    else if ((dsQry.Tables.Count > 2) && (dsQry.Tables[2].Rows.Count > 0))
                    {
                        // Whether the count is zero or not, the result is 0, meaning neither the
                        // machine nor the domain matched; the ref parameters are left untouched.
                        if ((Convert.ToInt32(dsQry.Tables[2].Rows[0]["COUNT"]) == 0))
                        {
                            iRetVal = 0;
                            return iRetVal;
                        }
                        else if ((Convert.ToInt32(dsQry.Tables[2].Rows[0]["COUNT"]) > 0))
                        {
                            iRetVal = 0;
                            return iRetVal;
                        }
                    }
                    // Only a non-empty stored password is decrypted; otherwise sPassWord keeps the
                    // value it came in with.
                    if (sPwd != string.Empty)
                    {
                        // Decrypt_String writes the plain text into sDecryptPwd by reference; on
                        // -1 its error is shown, copied to sErr and -1 returned, with sLoginName
                        // and sServerID by then already overwritten from the row.
                        iRet = Cryptography.Decrypt_String(sPwd, ref sDecryptPwd, ref sQryErr);
                        if (iRet == -1)
                        {
                            MessageBox.Show(sQryErr, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            sErr = sQryErr;
                            return iRetVal;
                        }
                        sPassWord = sDecryptPwd;
                    }
                }
                // Reached whenever no earlier return happened, including when dsQry held no tables
                // or the count table was empty, so 1 alone does not show that a password was
                // found.
                iRetVal = 1;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are shown with a title from message M_7943 and logged
                // through ErrorLog; sErr is not set here, so callers only see -1. A failure inside
                // ErrorLog is swallowed so it cannot replace the original error.
                MessageBox.Show(ex.Message, WMsg.MsgManager.GetMessage("M_7943"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.ErrorLog(ex.ToString(), ex.Message, "", "Tools.cs", "Shared");
                }
                catch
                {
                }
            }
            return iRetVal;
        }

        /// <summary>
        /// Doubles each single quote so the value cannot close the surrounding N'...' literal
        /// early, for example it's becomes it''s; null is returned as null, which string
        /// concatenation then treats as empty.
        /// </summary>
        private static string EscapeSqlLiteral(string sValue)
        {
            return (sValue == null) ? sValue : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Uploads the local file to the target path on the server using the configured transport mode.
        /// </summary>
        /// <param name="vsLocalPath">path of the local file</param>
        /// <param name="vsTargetPath">path of the file on the server</param>
        /// <param name="ServerURL">satellite server url, or any other object to use the default server</param>
        /// <param name="rsErr">returns error that has occured while execution</param>
        /// <returns>Success:1,Failed:-1</returns>
        public int PutFile(string vsLocalPath, string vsTargetPath, object ServerURL, ref string rsErr)
        {
            // Stays -1 unless the chosen upload helper returns 1; a missing file, failed token,
            // unknown mode or exception each leave -1 with a message in rsErr.
            int iRetVal = -1;
            string sToken = string.Empty;
            try
            {
                // A missing local file gives message M_6956 without any server call.
                if (File.Exists(vsLocalPath))
                {
                    // The token is needed by every server call below, so nothing is sent unless
                    // CreateToken succeeds; on failure rsErr holds whatever CreateToken wrote.
                    if (CreateToken(ref sToken, ref rsErr) == 1)
                    {
                        // bIsCompleteProcess is cleared for the upload and ShowProgressBar raised
                        // unless NoNeedToShowProgress is set; the finally block resets both.
                        bIsCompleteProcess = false;
                        if (!NoNeedToShowProgress)
                            ShowProgressBar = true;
                        // The mode is fetched with this call's token, asking about
                        // TransportModes.File, and then kept for later calls on this instance.
                        if (miFileTransportMode <= 0)
                            miFileTransportMode = GetTransportMode(sToken, TransportModes.File);
                        // Mode 1 sends the file in chunks through server calls; modes 2 and 3 are
                        // passed on unchanged, and PutFile_WebRequest matches them against
                        // TransportModes.IIS and TransportModes.HTTP; any other value gives
                        // M_6345.
                        if (miFileTransportMode == 1)
                        {
                            if (PutFile_InChunks(sToken, vsLocalPath, vsTargetPath, ServerURL, ref rsErr) == 1)
                                iRetVal = 1;
                        }
                        else if (miFileTransportMode == 2 || miFileTransportMode == 3)
                        {
                            if (PutFile_WebRequest(sToken, vsLocalPath, vsTargetPath, ServerURL, miFileTransportMode, ref rsErr) == 1)
                                iRetVal = 1;
                        }
                        else
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_6345");
                        }
                    }
                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6956");
                }

            }
            catch (Exception excp)
            {
                // An exception escaping the helpers becomes M_7324 followed by the exception text.
                rsErr = WMsg.MsgManager.GetMessage("M_7324") + excp.Message;
            }
            finally
            {
                // Runs after success and failure alike; while bIsShowProgressBar is set, the
                // progress bar and bIsCompleteProcess are left as they are.
                if (!bIsShowProgressBar)
                {
                    if (ShowProgressBar == true)
                        ShowProgressBar = false;
                    bIsCompleteProcess = true;
                }
            }
            return iRetVal;
        }
        /// <summary>
        /// Same checks and mode choice as the overload above, for use on a BackgroundWorker thread:
        /// the worker is passed to the helpers for progress and cancellation, and neither the
        /// progress-bar properties nor bIsCompleteProcess are touched.
        /// </summary>
        public int PutFile(string vsLocalPath, string vsTargetPath, object ServerURL, System.ComponentModel.BackgroundWorker worker, ref string rsErr)
        {
            int iRetVal = -1;
            string sToken = string.Empty;
            try
            {
                if (File.Exists(vsLocalPath))
                {
                    if (CreateToken(ref sToken, ref rsErr) == 1)
                    {
                        // Shares the cached miFileTransportMode with the other overload, so
                        // whichever overload runs first fixes the mode for both.
                        if (miFileTransportMode <= 0)
                            miFileTransportMode = GetTransportMode(sToken, TransportModes.File);
                        if (miFileTransportMode == 1)
                        {
                            if (PutFile_InChunks(sToken, vsLocalPath, vsTargetPath, ServerURL, worker, ref rsErr) == 1)
                                iRetVal = 1;
                        }
                        else if (miFileTransportMode == 2 || miFileTransportMode == 3)
                        {
                            if (PutFile_WebRequest(sToken, vsLocalPath, vsTargetPath, ServerURL, miFileTransportMode, worker, ref rsErr) == 1)
                                iRetVal = 1;
                        }
                        else
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_6345");
                        }
                    }
                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6956");
                }

            }
            catch (Exception excp)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_7324") + excp.Message;
            }
            return iRetVal;
        }

        /// <summary>
        /// Sends the file in pieces of ChunkSize * 1000 bytes through PutFileNew2 to the temp name
        /// from ConstructTempPath, with bCompleted set on the last piece; a response that is not
        /// well-formed XML restarts the whole upload once from byte 0.
        /// </summary>
        private int PutFile_InChunks(string vsToken, string vsLocalPath, string vsTargetPath, object ServerURL, ref string rsErr)
        {
            int iRetVal = -1;
            int iMaxLength = 20000000;
            int iFileLen = 0;
            int iBytesRead = 1;
            int iBufSize = 0;
            int iReadOffSet = 0;
            bool bCompleted;
            string sTempFile = string.Empty;
            string sMetaData = string.Empty;
            FileStream oStreamFile = null;
            UploadDetails oUploadDetails;
            Shared.talmerex.TalmeRex oSrv = null;
            byte[] bFileBytes = null;
            try
            {
                oUploadDetails = GetFileUploadDetails();
                // The 20000000 default is always overwritten here, so piece length comes from the
                // upload details; a ChunkSize of 64, for example, gives 64000-byte pieces.
                iMaxLength = oUploadDetails.ChunkSize * 1000;
                // A string ServerURL selects the server GetSatelliteServer returns for it;
                // anything else selects oTools. A null ServerURL throws at GetType and ends in the
                // catch block.
                if (!ServerURL.GetType().Equals(typeof(string)))
                    oSrv = oTools;
                else
                    oSrv = GetSatelliteServer((string)ServerURL);
                // ConstructTempPath picks a T_n_ temp name beside the target and may delete an old
                // file of that name; if it fails, iRetVal stays -1 with its message in rsErr.
                if (ConstructTempPath(vsToken, vsTargetPath, ref sTempFile, ref oSrv, ref rsErr) == 1)
                {
                    // The using block closes the file on normal exit and on exception, so the
                    // retry in the catch block can reopen it.
                    using (oStreamFile = System.IO.File.OpenRead(vsLocalPath))
                    {
                        // The length is cast to int, so every offset and size in this loop is an
                        // int.
                        iFileLen = (int)oStreamFile.Length;

                        while (iBytesRead > 0)
                        {
                            iBufSize = ((iFileLen - iReadOffSet) > iMaxLength ? (iMaxLength) : (iFileLen - iReadOffSet));
                            // A piece is a full iMaxLength unless that would run past the end, in
                            // which case it is the remainder. With 2,000,000-byte pieces and a
                            // 5,000,000-byte file the pieces are 2,000,000, 2,000,000 and
                            // 1,000,000; a fourth pass then asks for 0 bytes, reads 0 and ends the
                            // loop.
                            if (!((iReadOffSet + iMaxLength) > iFileLen))
                                iBufSize = (iMaxLength);
                            else
                                iBufSize = (iFileLen - iReadOffSet);
                            
                            bFileBytes = null;
                            bFileBytes = new byte[iBufSize];
                            // bCompleted marks the last piece: a short remainder, or a full piece
                            // ending exactly at the file end. For a 4,000,000-byte file with
                            // 2,000,000-byte pieces the second piece is flagged, since 4,000,000 -
                            // (2,000,000 + 2,000,000) is 0.
                            if ((iBufSize < iMaxLength) || ((iFileLen - (iReadOffSet + iMaxLength)) == 0))
                                bCompleted = true;
                            else
                                bCompleted = false;
                            // A zero read ends the loop and the empty trailing pass sends nothing;
                            // an empty file therefore sends no piece at all yet still returns 1.
                            iBytesRead = oStreamFile.Read(bFileBytes, 0, iBufSize);
                            if (iBytesRead != 0)
                            {
                                // PutFileNew2 gets the token, final target, temp name, piece,
                                // last-piece flag and total length; a -1 result becomes an
                                // exception carrying rsErr so it reaches the catch block.
                                if (oSrv.PutFileNew2(vsToken, vsTargetPath, sTempFile, bFileBytes, bCompleted, iFileLen, ref rsErr) == -1)
                                   throw new Exception(rsErr);
                            }
                            // The offset advances by what was actually read, and the next pass
                            // sizes its piece from it.
                            iReadOffSet += iBytesRead;
                        }
                        bFileBytes = null;
                        oStreamFile.Close();
                        // 1 is set only after every piece, including the flagged last one, was
                        // accepted.
                        iRetVal = 1;
                    }
                }
            }
            catch (Exception excp)
            {
                // This failure triggers one full retry: offsets are reset, the upload details and
                // server are fetched again, and ConstructTempPath runs again, deleting an existing
                // temp file of the first name or moving to the next T_n_ name, before the file is
                // re-sent from byte 0.
                if (excp.Message.ToString().Contains("Response is not well-formed XML."))
                {
                    // actually we need to try the attempt once more to get rid of response xml error.
                    // so repeat an attempt
                    try
                    {
                        iBytesRead = 1;
                        iReadOffSet = 0;
                        oUploadDetails = GetFileUploadDetails();
                        iMaxLength = (oUploadDetails.ChunkSize) * 1000;
                        if (!ServerURL.GetType().Equals(typeof(string)))
                            oSrv = oTools;
                        else
                            oSrv = GetSatelliteServer((string)ServerURL);
                        if (ConstructTempPath(vsToken, vsTargetPath, ref sTempFile, ref oSrv, ref rsErr) == 1)
                        {
                            using (oStreamFile = System.IO.File.OpenRead(vsLocalPath))
                            {
                                iFileLen = (int)oStreamFile.Length;

                                while (iBytesRead > 0)
                                {
                                    iBufSize = ((iFileLen - iReadOffSet) > iMaxLength ? (iMaxLength) : (iFileLen - iReadOffSet));
                                    if (!((iReadOffSet + iMaxLength) > iFileLen))
                                        iBufSize = (iMaxLength);
                                    else
                                        iBufSize = (iFileLen - iReadOffSet);

                                    bFileBytes = null;
                                    bFileBytes = new byte[iBufSize];
                                    if ((iBufSize < iMaxLength) || ((iFileLen - (iReadOffSet + iMaxLength)) == 0))
                                        bCompleted = true;
                                    else
                                        bCompleted = false;
                                    iBytesRead = oStreamFile.Read(bFileBytes, 0, iBufSize);
                                    if (iBytesRead != 0)
                                    {
                                        if (oSrv.PutFileNew2(vsToken, vsTargetPath, sTempFile, bFileBytes, bCompleted, iFileLen, ref rsErr) == -1)
                                            throw new Exception(rsErr);
                                    }
                                    iReadOffSet += iBytesRead;
                                }
                                bFileBytes = null;
                                oStreamFile.Close();
                                iRetVal = 1;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the retry, a second XML error included, ends with M_7361
                        // and the retry's message; there is no third attempt.
                        rsErr = WMsg.MsgManager.GetMessage("M_7361") + ex.Message;
                    }
                }
                else if (excp.Message.ToString().Contains("Arithmetic"))
                {
                    // Messages containing "Arithmetic", as .NET overflow errors carry, get M_7369
                    // with a note advising against files over 1 GB.
                    rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                }
                else
                {
                    // All other failures, including a piece rejected by PutFileNew2, give M_7361
                    // followed by the error text.
                    rsErr = WMsg.MsgManager.GetMessage("M_7361") + excp.Message;
                }
            }
            // Clears references only; the file stream was already closed by the using block.
            oStreamFile = null;
            bFileBytes = null;
            return iRetVal;
        }

        /// <summary>
        /// Worker overload of the chunked upload: same piece sizes, last-piece flag and single
        /// retry, plus a cancellation check and a progress report after each piece with percent,
        /// time left, megabytes sent and speed.
        /// </summary>
        private int PutFile_InChunks(string vsToken, string vsLocalPath, string vsTargetPath, object ServerURL, BackgroundWorker worker, ref string rsErr)
        {
            int iRetVal = -1;
            int iMaxLength = 20000000;
            int iFileLen = 0;
            int iBytesRead = 1;
            int iBufSize = 0;
            int iReadOffSet = 0;
            int cancelationPending = 0;
            double iRemSecs = 0;

            long lngReadOffSet = 0;
            int currentPercent = 0;
            TimeSpan dtDiff = TimeSpan.Zero;
            bool bCompleted;
            string sTempFile = string.Empty;
            string sMetaData = string.Empty;
            FileStream oStreamFile = null;
            UploadDetails oUploadDetails;
            Shared.talmerex.TalmeRex oSrv = null;
            byte[] bFileBytes = null;

            DateTime dtStart = DateTime.Now;
            double iAvgPerSec = 0;
            int transportSpeed = 0;
            DateTime dtChunkStart;
            string humanReadableSpeed = string.Empty;
            string sCurrTime = string.Empty;
            TimeSpan dtChunkDiff = TimeSpan.Zero;

            try
            {
                oUploadDetails = GetFileUploadDetails();
                iMaxLength = (oUploadDetails.ChunkSize) * 1000;

                if (!ServerURL.GetType().Equals(typeof(string)))
                    oSrv = oTools;
                else
                    oSrv = GetSatelliteServer((string)ServerURL);
                if (ConstructTempPath(vsToken, vsTargetPath, ref sTempFile, ref oSrv, ref rsErr) == 1)
                {
                    using (oStreamFile = System.IO.File.OpenRead(vsLocalPath))
                    {
                        iFileLen = (int)oStreamFile.Length;
                        // File size in whole kilobytes, since iFileLen / 1024 is integer division
                        // before the conversion; it is only used for the MB total in the progress
                        // text.
                        double llngFileSize = iFileLen / 1024;
                        while (iBytesRead > 0)
                        {
                            // Same piece sizing and last-piece rule as the overload without a
                            // worker.
                            iBufSize = ((iFileLen - iReadOffSet) > iMaxLength ? (iMaxLength) : (iFileLen - iReadOffSet));
                            if (!((iReadOffSet + iMaxLength) > iFileLen))
                                iBufSize = (iMaxLength);
                            else
                                iBufSize = (iFileLen - iReadOffSet);

                            bFileBytes = null;
                            bFileBytes = new byte[iBufSize];
                            if ((iBufSize < iMaxLength) || ((iFileLen - (iReadOffSet + iMaxLength)) == 0))
                                bCompleted = true;
                            else
                                bCompleted = false;
                            // The piece timer covers both the local read and the PutFileNew2 call,
                            // so speed reflects the whole round trip for one piece.
                            dtChunkStart = System.DateTime.Now;
                            iBytesRead = oStreamFile.Read(bFileBytes, 0, iBufSize);
                            if (iBytesRead != 0)
                            {
                                if (oSrv.PutFileNew2(vsToken, vsTargetPath, sTempFile, bFileBytes, bCompleted, iFileLen, ref rsErr) == -1)
                                    throw new Exception(rsErr);
                            }

                            iReadOffSet += iBytesRead;

                            
                            lngReadOffSet += iBytesRead;
                            dtChunkDiff = System.DateTime.Now - dtChunkStart;
                            // Speed in KB/s is the piece's kilobytes, by integer division, over
                            // its seconds, with 0 ms replaced by 1 ms to avoid dividing by zero. A
                            // 2,000,000-byte piece taking 500 ms gives 2000 / 0.5 = 4000 KB/s;
                            // above 1024 it shows as 4000 / 1024 = 3 MB/s, rounded down by integer
                            // division.
                            transportSpeed = Convert.ToInt32(((iBytesRead/1000) / (((dtChunkDiff.TotalMilliseconds == 0)?1:dtChunkDiff.TotalMilliseconds) / 1000)));
                            if (transportSpeed > 1024)
                            {
                                humanReadableSpeed = (transportSpeed / 1024).ToString() + " MB/s ";
                            }
                            else
                            {
                                humanReadableSpeed = transportSpeed.ToString() + " KB/s ";
                            }
                            // All reporting and cancellation are skipped when worker is null, so
                            // the loop also runs without one.
                            if (worker != null)
                            {
                                // Cancellation is seen only between pieces, after the current
                                // piece was sent; breaking out leaves iRetVal at -1 with M_6606,
                                // and nothing here removes the pieces already written on the
                                // server.
                                if (worker.CancellationPending)
                                {
                                    cancelationPending = 1;
                                    rsErr = WMsg.MsgManager.GetMessage("M_6606");
                                    break;
                                }
                                // Percent of bytes sent, rounded by Convert.ToInt32: 2,000,000 of
                                // 5,000,000 gives 40.
                                currentPercent = Convert.ToInt32(((double)lngReadOffSet / (double)iFileLen) * 100);
                                DateTime currTime = System.DateTime.Now;
                                // Time left is recalculated only when the seconds field of the
                                // clock differs from that of dtStart; otherwise the previous text,
                                // empty at first, is reused.
                                if ((currTime.Second - dtStart.Second) != 0)
                                {
                                    dtDiff = currTime - dtStart;

                                    // Both sides are divided by 100, which cancels, so iRemSecs is
                                    // bytes left over bytes per second. After 4 seconds with
                                    // 2,000,000 of 5,000,000 bytes sent, iAvgPerSec is 20000 / 4 =
                                    // 5000 and iRemSecs is 30000 / 5000 = 6, shown as "6 Seconds";
                                    // 150 would show as "2.5 Minutes".
                                    iAvgPerSec = (double)(lngReadOffSet / 100) / (double)dtDiff.Seconds;
                                    iRemSecs = (double)((iFileLen - lngReadOffSet) / 100) / iAvgPerSec;
                                    if (iRemSecs > 60)
                                    {
                                        /* Minutes */
                                        sCurrTime = (Math.Round((iRemSecs / 60), 2)).ToString() + " Minutes";
                                    }
                                    else
                                    {
                                        /* Seconds */
                                        sCurrTime = (Math.Round(iRemSecs, 0)).ToString() + " Seconds";
                                    }
                                }
                                // With the numbers above the text reads "6 Seconds remaining: 1.91
                                // of 4.77 MB Total 40 % (3 MB/s  )", since 2,000,000 bytes is 1.91
                                // MB and 4882 KB is 4.77 MB.
                                worker.ReportProgress(currentPercent, sCurrTime + " remaining: " + (Math.Round(lngReadOffSet / 1024.0 / 1024.0, 2)).ToString() + " of " + (Math.Round(llngFileSize / 1024.0, 2)).ToString() + " MB " + "Total " + currentPercent.ToString() + " %" + " (" + humanReadableSpeed + " )");
                            }
                        }
                        bFileBytes = null;
                        oStreamFile.Close();
                        // A cancelled upload still closes the file and returns -1, with rsErr
                        // holding M_6606.
                        if (cancelationPending == 0)
                            iRetVal = 1;
                        else
                            iRetVal = -1;
                    }
                }
            }
            catch (Exception excp)
            {
                // The retry re-sends from byte 0 with no progress reports or cancellation checks,
                // so the worker sees no updates until it ends.
                if (excp.Message.ToString().Contains("Response is not well-formed XML."))
                {
                    // actually we need to try the attempt once more to get rid of response xml error.
                    // retry
                    try
                    {
                        iBytesRead = 1;
                        iReadOffSet = 0;
                        oUploadDetails = GetFileUploadDetails();
                        iMaxLength = (oUploadDetails.ChunkSize) * 1000;
                        if (!ServerURL.GetType().Equals(typeof(string)))
                            oSrv = oTools;
                        else
                            oSrv = GetSatelliteServer((string)ServerURL);
                        if (ConstructTempPath(vsToken, vsTargetPath, ref sTempFile, ref oSrv, ref rsErr) == 1)
                        {
                            using (oStreamFile = File.OpenRead(vsLocalPath))
                            {
                                iFileLen = (int)oStreamFile.Length;
                                while (iBytesRead > 0)
                                {
                                    iBufSize = ((iFileLen - iReadOffSet) > iMaxLength ? (iMaxLength) : (iFileLen - iReadOffSet));
                                    if (!((iReadOffSet + iMaxLength) > iFileLen))
                                        iBufSize = (iMaxLength);
                                    else
                                        iBufSize = (iFileLen - iReadOffSet);

                                    bFileBytes = null;
                                    bFileBytes = new byte[iBufSize];
                                    if ((iBufSize < iMaxLength) || ((iFileLen - (iReadOffSet + iMaxLength)) == 0))
                                        bCompleted = true;
                                    else
                                        bCompleted = false;
                                    iBytesRead = oStreamFile.Read(bFileBytes, 0, iBufSize);
                                    if (iBytesRead != 0)
                                    {
                                        if (oSrv.PutFileNew2(vsToken, vsTargetPath, sTempFile, bFileBytes, bCompleted, iFileLen, ref rsErr) == -1)
                                            throw new Exception(rsErr);
                                    }
                                    iReadOffSet += iBytesRead;
                                }
                                bFileBytes = null;
                                oStreamFile.Close();
                                iRetVal = 1;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed retry ends with M_7361 and its message, as in the overload
                        // without a worker.
                        rsErr = WMsg.MsgManager.GetMessage("M_7361") + ex.Message;
                    }
                }
                else if (excp.Message.ToString().Contains("Arithmetic"))
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_7361") + excp.Message;
                }
            }
            oStreamFile = null;
            bFileBytes = null;
            return iRetVal;
        }

        /// <summary>
        /// Uploads into a server temp file in one of two ways, then checks that the server copy's
        /// size equals the local length, clones it onto the target and deletes the temp file. The
        /// HTTP way PUTs the raw file bytes to a TEMP URL beside the service; the IIS way stages a
        /// local copy and hands it to UploadFile with Upload.aspx.
        /// </summary>
        private int PutFile_WebRequest(string vsToken, string vsLocalPath, string vsTargetPath, object ServerURL, int iTrnsMode, ref string rsErr)
        {
            int iRetVal = -1;
            int iBytesRead = 0;
            long lngFileSize = 0;
            long lngReadOffSet = 0;
            string sTempFile = string.Empty;
            string sURL = string.Empty;
            string boundary;
            string sFileName = string.Empty;
            string sDir = string.Empty;
            long dwFileSize = 0;
            double dFileSizeBytes = 0;
            string sMessage = string.Empty;
            int iMaxLength = 4096;
            byte[] bFileBytes = null;
            Shared.talmerex.TalmeRex oSrv = null;
            System.Uri oUrl = null;
            System.Net.HttpWebRequest oRq = null;
            System.IO.FileStream oStreamFile = null;
            Stream oStreamReq = null;
            WebResponse oResponse = null;
            StreamReader oLoReader = null;
            Stream loResponseStream = null;

            try
            {
                if (!ServerURL.GetType().Equals(typeof(string)))
                    oSrv = oTools;
                else
                    oSrv = GetSatelliteServer((string)ServerURL);
                // GetTempFilePath is asked for a temp name of the HTTP kind for the target's file
                // name in both modes; a failure gives M_6029 followed by the server's message.
                if (oSrv.GetTempFilePath(vsToken, (int)TransportModes.HTTP, Path.GetFileName(vsTargetPath), ref sTempFile, ref rsErr) == 1)
                {
                    UploadDetails oUploadDetails = GetFileUploadDetails();
                    // Unlike the chunked path, a ChunkSize of 0 or less keeps the 4096-byte
                    // buffer; here the size only sets how much is read and written per pass, not
                    // how many server calls are made.
                    if (oUploadDetails.ChunkSize > 0)
                        iMaxLength = (oUploadDetails.ChunkSize) * 1000;
                    // Cuts the file name off the end of the service Url and appends TEMP/ and the
                    // temp file's name, so a Url ending in /app/Service.asmx leads to /app/TEMP/
                    // followed by that name.
                    sURL = System.IO.Path.Combine(oSrv.Url.Substring(0, (oSrv.Url.Length - System.IO.Path.GetFileName(oSrv.Url).Length)), "TEMP/" + System.IO.Path.GetFileName(sTempFile));
                    
                    oUrl = new System.Uri(sURL);
                    // The boundary only goes into the Content-Type header; the body written below
                    // is the file's raw bytes.
                    boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                    // Opened for both modes so the length can be compared with the server copy
                    // later; the finally block closes it when the IIS branch or an error leaves it
                    // open.
                    oStreamFile = File.OpenRead(vsLocalPath);
                    lngFileSize = oStreamFile.Length;

                    // The IIS branch posts to Upload.aspx beside the service and stages a copy
                    // under ApplicationPath\WRENCH TEMP named after the server temp file.
                    if (iTrnsMode == (int)TransportModes.IIS)
                    {
                        String baseURL = string.Empty;
                        String sCopyPath = string.Empty;
                        baseURL = oSrv.Url.Substring(0, (oSrv.Url.Length - System.IO.Path.GetFileName(oSrv.Url).Length));
                        baseURL += "Upload.aspx";
                        sCopyPath = ApplicationPath + @"\WRENCH TEMP\" + System.IO.Path.GetFileName(sTempFile);
                        if (!Directory.Exists(ApplicationPath + @"\WRENCH TEMP"))
                        {
                            Directory.CreateDirectory(ApplicationPath + @"\WRENCH TEMP");
                        }
                        // File.Copy without the overwrite flag throws if a file of that name is
                        // already in WRENCH TEMP, which ends in the catch block; the staged copy
                        // is not deleted in this method.
                        System.IO.File.Copy(vsLocalPath, sCopyPath);
                        UploadFile uploadFile = new UploadFile();
                        // Success here is judged only by the server-side size check below, not by
                        // anything UploadFile reports.
                        uploadFile.UploadFile(baseURL, sCopyPath);
                        uploadFile = null;
                    }
                    else if (iTrnsMode == (int)TransportModes.HTTP)
                    {
                        // With AllowWriteStreamBuffering off and ContentLength set to the file
                        // length, bytes go out as written and exactly that many must be written
                        // before GetResponse; fewer raises the "You must write ContentLength
                        // bytes" error handled in the catch block.
                        oRq = (HttpWebRequest)System.Net.WebRequest.Create(oUrl);
                        oRq.ContentType = "multipart/form-data; boundary=" + boundary;
                        oRq.Method = "PUT";
                        oRq.AllowWriteStreamBuffering = false;
                        oRq.ContentLength = lngFileSize;
                        oRq.KeepAlive = false;
                        //hangs during Upload after 4 minutes
                        oRq.Timeout = 14400000;
                        // The 14400000 ms timeout set above is four hours; the request stream
                        // opened here receives the file in buffer-sized writes until a read
                        // returns 0.
                        oStreamReq = oRq.GetRequestStream();
                        bFileBytes = new byte[iMaxLength];
                        while ((iBytesRead = oStreamFile.Read(bFileBytes, 0, bFileBytes.Length)) != 0)
                        {
                            oStreamReq.Write(bFileBytes, 0, iBytesRead);
                            lngReadOffSet += iBytesRead;
                        }
                        // GetResponse is called only after every byte is written, and the response
                        // text is read into rsErr before the server-side checks below.
                        oResponse = oRq.GetResponse();
                        loResponseStream = oResponse.GetResponseStream();
                        oLoReader = new StreamReader(loResponseStream);

                        rsErr = oLoReader.ReadToEnd();
                        //if having response err, it will be set rsErr but iRetVal not set to -1
                        oLoReader.Close();
                        loResponseStream.Close();

                        oStreamReq.Flush();
                        oStreamReq.Close();

                        oStreamFile.Close();
                        oRq = null;
                    }

                    // Runs for both modes: GetFileInfo reports the server temp file's size in
                    // dwFileSize, and only a size equal to the local length read earlier lets
                    // CloneFile copy it onto vsTargetPath. A mismatch gives M_5569, a failed
                    // lookup M_5787 and a failed clone M_5903, each with -1.
                    if (oSrv.GetFileInfo(sTempFile, ref sFileName, ref sDir, ref dwFileSize, ref rsErr) == 1)
                    {
                        if (dwFileSize == lngFileSize)
                        {
                            if (oSrv.CloneFile(vsToken, sTempFile, vsTargetPath, ref rsErr) == 1)
                            {
                                iRetVal = 1;
                                // iRetVal is already 1, and KillFile's return value does not
                                // change it.
                                oSrv.KillFile(vsToken, sTempFile, ref rsErr);
                            }
                            else
                            {
                                rsErr = WMsg.MsgManager.GetMessage("M_5903") + rsErr;
                            }
                        }
                        else
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_5569");
                        }
                    }
                    else
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_5787") + rsErr;
                    }
                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6029") + rsErr;
                }
            }
            catch (Exception excp)
            {
                // Logging failures are swallowed so the message handling below still runs.
                try
                {
                    this.ErrorLog(excp.ToString(), excp.Message, "", "Tools", "Shared");
                }
                catch
                {
                }
                // A connection closed by the remote host gives M_7369 with the 1 GB note, and too
                // few bytes for ContentLength gives M_7370 advising another transport mode.
                if (excp.Message.ToString().Contains("Unable to write data to the transport connection: An existing connection was forcibly closed by the remote host."))
                    rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                else if (excp.Message.ToString().Contains("You must write ContentLength bytes to the request stream before calling [Begin]GetResponse"))
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_7370") + "\nPlease change the transport mode to any other from the available list.";
                }
                else
                {
                    // Other failures give M_7325 and the exception text, replaced by M_7369 with
                    // the size note when the local file is over 1 GB.
                    rsErr = WMsg.MsgManager.GetMessage("M_7325") + excp.Message;
                    try
                    {
                        if (GetFileSize(vsLocalPath, ref dFileSizeBytes, ref sMessage) == 1)
                        {
                            // 1024.0 * 1024.0 * 1024.0 is 1,073,741,824 bytes.
                            if (dFileSizeBytes > ((1024.0 * 1024.0) * 1024.0))  //1GB as Bytes
                                rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                        }
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                // Runs after success and failure alike: any non-empty rsErr is replaced by the 1
                // GB message when the local file is larger than that, and the file and request
                // streams are closed if still open, with every error swallowed.
                try
                {
                    try
                    {
                        if (rsErr.Length > 0)
                        {
                            if (GetFileSize(vsLocalPath, ref dFileSizeBytes, ref sMessage) == 1)
                                if (dFileSizeBytes > ((1024.0 * 1024.0) * 1024.0))
                                {//1GB as Bytes
                                    rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                                }
                        }
                    }
                    catch
                    {
                    }
                    if (oStreamFile != null) oStreamFile.Close();
                    if (oStreamReq != null) oStreamReq.Close();
                }
                catch (System.Exception)
                {
                }
                // Only references are cleared here; the response object is not closed.
                oStreamFile = null;
                oStreamReq = null;
                bFileBytes = null;
                oUrl = null;
                oRq = null;
                oResponse = null;
                oLoReader = null;
                loResponseStream = null;
            }
            return iRetVal;
        }

        /// <summary>
        /// Worker overload of PutFile_WebRequest: same temp file, upload and size check, with the
        /// server date read first, a cancellation check on worker after the IIS upload, and
        /// per-buffer cancellation checks and progress reports while the HTTP body is written.
        /// </summary>
        private int PutFile_WebRequest(string vsToken, string vsLocalPath, string vsTargetPath, object ServerURL, int iTrnsMode, BackgroundWorker worker, ref string rsErr)
        {
            int iRetVal = -1;
            int iBytesRead = 0;
            long lngFileSize = 0;
            string sTempFile = string.Empty;
            string sURL = string.Empty;
            string boundary;
            string sFileName = string.Empty;
            string sDir = string.Empty;
            long dwFileSize = 0;
            double dFileSizeBytes = 0;
            double iAvgPerSec = 0;
            double iRemSecs = 0;
            long lngReadOffSet = 0;
            int currentPercent = 0;
            int transportSpeed = 0;
            int cancelationPending = 0;
            TimeSpan dtDiff = TimeSpan.Zero;
            DateTime ssStart = DateTime.Now;
            DateTime currTime;
            string sMessage = string.Empty;
            int iMaxLength = 4096;
            byte[] bFileBytes = null;
            Shared.talmerex.TalmeRex objWrench = null;
            System.Uri oUrl = null;
            System.Net.HttpWebRequest oRq = null;
            System.IO.FileStream oStreamFile = null;
            Stream oStreamReq = null;
            WebResponse oResponse = null;
            StreamReader oLoReader = null;
            Stream loResponseStream = null;

            DateTime dtSpeedStart = DateTime.Now;
            TimeSpan dtElapsed = TimeSpan.Zero;
            string sCurrTime = string.Empty;

            string humanReadableSpeed = string.Empty;
            string sServerDate = string.Empty;

            try
            {
                // The server date from oTools is required before anything else; if GetDate does
                // not return 1, the exception "Failed to get server date." ends in the catch block
                // as M_7325 plus that text.
                if (oTools.GetDate(ref sServerDate, ref sMessage) != 1)
                    throw new Exception("Failed to get server date.");
                // The date text is parsed with Convert.ToDateTime under the current culture and
                // used as the start time for the progress figures.
                ssStart = Convert.ToDateTime(sServerDate);
                UploadDetails oUploadDetails;
                // Same server choice as the other overload: a string ServerURL selects
                // GetSatelliteServer's server, anything else oTools.
                if (!ServerURL.GetType().Equals(typeof(string)))
                    objWrench = oTools;
                else
                    objWrench = GetSatelliteServer((string)ServerURL);
                if (objWrench.GetTempFilePath(vsToken, (int)TransportModes.HTTP, Path.GetFileName(vsTargetPath), ref sTempFile, ref rsErr) == 1)
                {
                    oUploadDetails = GetFileUploadDetails();
                    if (oUploadDetails.ChunkSize > 0)
                        iMaxLength = (oUploadDetails.ChunkSize) * 1000;
                    sURL = System.IO.Path.Combine(objWrench.Url.Substring(0, (objWrench.Url.Length - System.IO.Path.GetFileName(objWrench.Url).Length)), "TEMP/" + System.IO.Path.GetFileName(sTempFile));
                    
                    oUrl = new System.Uri(sURL);
                    boundary = "----------" + DateTime.Now.Ticks.ToString("x");
                    oStreamFile = File.OpenRead(vsLocalPath);
                    lngFileSize = oStreamFile.Length;

                    if (iTrnsMode == (int)TransportModes.IIS)
                    {
                        String baseURL = string.Empty;
                        String sCopyPath = string.Empty;
                        baseURL = objWrench.Url.Substring(0, (objWrench.Url.Length - System.IO.Path.GetFileName(objWrench.Url).Length));
                        baseURL += "Upload.aspx";
                        sCopyPath = ApplicationPath + @"\WRENCH TEMP\" + System.IO.Path.GetFileName(sTempFile);
                        if (!Directory.Exists(ApplicationPath + @"\WRENCH TEMP"))
                        {
                            Directory.CreateDirectory(ApplicationPath + @"\WRENCH TEMP");
                        }
                        System.IO.File.Copy(vsLocalPath, sCopyPath);
                        UploadFile uploadFile = new UploadFile();
                        uploadFile.UploadFile(baseURL, sCopyPath);
                        uploadFile = null;
                        // In IIS mode cancellation is checked once, after UploadFile has returned,
                        // so the file has already been sent; returning here skips the size check,
                        // clone and temp deletion, though the finally block still runs.
                        if (worker.CancellationPending == true)
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_6606");
                            return iRetVal;
                        }
                    }
                    else if (iTrnsMode == (int)TransportModes.HTTP)
                    {
                        oRq = (HttpWebRequest)System.Net.WebRequest.Create(oUrl);
                        oRq.ContentType = "multipart/form-data; boundary=" + boundary;
                        oRq.Method = "PUT";
                        oRq.AllowWriteStreamBuffering = false;
                        oRq.ContentLength = lngFileSize;
                        oRq.KeepAlive = false;
                        //hangs during Upload after 4 minutes
                        oRq.Timeout = 14400000;
                        oStreamReq = oRq.GetRequestStream();
                        bFileBytes = new byte[iMaxLength];
                        // File size in whole kilobytes by integer division, used only for the MB
                        // total in the progress text.
                        double llngFileSize = lngFileSize / 1024;
                        dtSpeedStart = Convert.ToDateTime(sServerDate);
                        while ((iBytesRead = oStreamFile.Read(bFileBytes, 0, bFileBytes.Length)) != 0)
                        {
                            oStreamReq.Write(bFileBytes, 0, iBytesRead);
                            lngReadOffSet += iBytesRead;
                            dtElapsed = System.DateTime.Now - dtSpeedStart;
                            transportSpeed = Convert.ToInt32(((iBytesRead/1000) / (((dtElapsed.TotalMilliseconds == 0)?1:dtElapsed.TotalMilliseconds) / 1000)));
                            if (transportSpeed > 1024)
                            {
                                humanReadableSpeed = (transportSpeed / 1024).ToString() + " MB/s ";
                            }
                            else
                            {
                                humanReadableSpeed = transportSpeed.ToString() + " KB/s ";
                            }
                            // Reporting runs once per buffer, so with the 4096-byte default a
                            // progress report is raised for every 4096 bytes written.
                            if (worker != null)
                            {
                                // Cancellation is checked after each buffer is written and sets
                                // M_6606 before leaving the write loop.
                                if (worker.CancellationPending)
                                {
                                    cancelationPending = 1;
                                    rsErr = WMsg.MsgManager.GetMessage("M_6606");
                                    break;
                                }
                                // Percent is bytes written over file length, rounded, as in the
                                // chunked overload.
                                currentPercent = Convert.ToInt32(((double)lngReadOffSet / (double)lngFileSize) * 100);
                                currTime = Convert.ToDateTime(sServerDate);
                                if ((currTime.Second - ssStart.Second) != 0)
                                {
                                    dtDiff = currTime - ssStart;

                                    iAvgPerSec = (double)(lngReadOffSet / 100) / (double)dtDiff.Seconds;
                                    iRemSecs = (double)((lngFileSize - lngReadOffSet) / 100) / iAvgPerSec;
                                    if (iRemSecs > 60)
                                    {
                                        /* Minutes */
                                        sCurrTime = (Math.Round((iRemSecs / 60), 2)).ToString() + " Minutes";
                                    }
                                    else
                                    {
                                        /* Seconds */
                                        sCurrTime = (Math.Round(iRemSecs, 0)).ToString() + " Seconds";
                                    }
                                }
                                worker.ReportProgress(currentPercent, sCurrTime + " remaining: " + (Math.Round(lngReadOffSet / 1024.0 / 1024.0, 2)).ToString() + " of " + (Math.Round(llngFileSize / 1024.0, 2)).ToString() + " MB " + "Total " + currentPercent.ToString() + " %" + " (" + humanReadableSpeed + " )");
                            }
                        }
                        oResponse = oRq.GetResponse();
                        loResponseStream = oResponse.GetResponseStream();
                        oLoReader = new StreamReader(loResponseStream);

                        rsErr = oLoReader.ReadToEnd();
                        //if having response err, it will be set rsErr but iRetVal not set to -1
                        oLoReader.Close();
                        loResponseStream.Close();

                        oStreamReq.Flush();
                        oStreamReq.Close();

                        oStreamFile.Close();
                        oRq = null;
                    }

                    // Same verification as the overload without a worker: the sizes must match
                    // before CloneFile, and the temp file is deleted after a successful clone.
                    if (objWrench.GetFileInfo(sTempFile, ref sFileName, ref sDir, ref dwFileSize, ref rsErr) == 1)
                    {
                        if (dwFileSize == lngFileSize)
                        {
                            if (objWrench.CloneFile(vsToken, sTempFile, vsTargetPath, ref rsErr) == 1)
                            {
                                iRetVal = 1;
                                objWrench.KillFile(vsToken, sTempFile, ref rsErr);
                            }
                            else
                            {
                                rsErr = WMsg.MsgManager.GetMessage("M_5903") + rsErr;
                            }
                        }
                        else
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_5569");
                        }
                    }
                    else
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_5787") + rsErr;
                    }
                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6029") + rsErr;
                }
            }
            catch (Exception excp)
            {
                try
                {
                    this.ErrorLog(excp.ToString(), excp.Message, "", "Tools", "Shared");
                }
                catch
                {
                }

                // Unlike the overload without a worker, there is no separate branch for the
                // ContentLength error, so it falls into M_7325 with the exception text.
                if (excp.Message.ToString().Contains("Unable to write data to the transport connection: An existing connection was forcibly closed by the remote host."))
                    rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_7325") + excp.Message;
                    try
                    {
                        if (GetFileSize(vsLocalPath, ref dFileSizeBytes, ref sMessage) == 1)
                            if (dFileSizeBytes > ((1024.0 * 1024.0) * 1024.0)) rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                try
                {
                    try
                    {
                        // Runs after success and failure alike, replacing any non-empty rsErr with
                        // the 1 GB message for files over 1,073,741,824 bytes, then closing the
                        // streams with errors swallowed.
                        if (rsErr.Length > 0)
                        {
                            if (GetFileSize(vsLocalPath, ref dFileSizeBytes, ref sMessage) == 1)
                                if (dFileSizeBytes > ((1024.0 * 1024.0) * 1024.0))//1GB as Bytes
                                {
                                    rsErr = WMsg.MsgManager.GetMessage("M_7369") + "\nEven though the maximum file upload size is based on the network speed, we don't recommend uploading files more than 1 GB size.";
                                }
                        }
                    }
                    catch
                    {
                    }
                    if (oStreamFile != null)
                        oStreamFile.Close();
                    if (oStreamReq != null)
                        oStreamReq.Close();
                }
                catch (System.Exception)
                {
                }
                oStreamFile = null;
                oStreamReq = null;
                bFileBytes = null;
                oUrl = null;
                oRq = null;
                oResponse = null;
                oLoReader = null;
                loResponseStream = null;

            }
            return iRetVal;
        }

        /// <summary>
        /// Picks a temp name beside the target of the form T_n_ plus the file name, trying n from 0
        /// to 10: the first name that does not exist on the server, or that exists and KillFile
        /// deletes, is returned in rsTempFileName with 1. For a target Docs\report.pdf the first
        /// candidate is Docs\T_0_report.pdf.
        /// </summary>
        public int ConstructTempPath(string vsToken, string vsTargetPath, ref string rsTempFileName, ref Shared.talmerex.TalmeRex oSrv, ref string rsErr)
        {
            int iRetVal = -1;

            try
            {
                //Handle inability to kill existing temp files by changing the temp file name
                for (int i = 0; i <= 10; i++)
                {
                    rsTempFileName = Path.GetDirectoryName(vsTargetPath) + "\\T_" + i.ToString() + "_" + Path.GetFileName(vsTargetPath);
                    // A name that exists but cannot be deleted moves on to the next n; if all 11
                    // names fail, the method returns -1 with rsTempFileName left at the T_10_ name
                    // and rsErr from the last KillFile.
                    if (oSrv.IsFileExists(vsToken, rsTempFileName))
                    {
                        if (oSrv.KillFile(vsToken, rsTempFileName, ref rsErr) == 1)
                        {
                            iRetVal = 1;
                            break;
                        }
                    }
                    else
                    {
                        iRetVal = 1;
                        break;
                    }
                }
            }
            catch (Exception excp)
            {
                // Exceptions from the server calls give M_5917 with the exception text, and the
                // result stays -1.
                rsErr = WMsg.MsgManager.GetMessage("M_5917") + excp.Message;
            }

            return (iRetVal);

        }

    }
}
