/*
 * Downloads files from a vault store on the default server or a satellite server, checks whether a
 * file may be copied to the log-on server, and wraps upload and download with file encryption.
 * Each public GetFile overload first gets a token and deletes any old local copy. It then resolves
 * the transport mode once, caches it in miFileTransportMode, and hands off to either a chunk loop
 * or an HTTP read of a temporary server copy. When a BackgroundWorker is given, progress and
 * cancellation go through it; otherwise the HTTP path can show the shared ofrmTransport form. Most
 * methods return 1 on success and -1 on failure, with the message in a ref string.
 */
using System;
using System.IO;
using System.Data;
using WMsg;

namespace Shared
{
    /// <summary>
    /// This calss containes helper functions to handle files.
    /// </summary>
    public partial class Tools
    {
        #region Member Variables

        /// <summary>
        /// Status form shared by both GetFile_WebRequest overloads. Each creates it on demand,
        /// shows it only for slow transfers, and closes and nulls it in its finally block, so the
        /// next download builds a fresh one.
        /// </summary>
        private frmTransportStatus ofrmTransport;

        #endregion

        /// <summary>
        /// Gets file from cabinet
        /// </summary>
        /// <param name="sValutPath">Path of the File in to be downloded</param>
        /// <param name="sLocalPath">Path where the file gets downloaded</param>
        /// <param name="ServerURL">Server URL / ID of the Server</param>
        /// <param name="rsErr"></param>
        /// <returns> 1 if no erro or -1 if error</returns>
        public int GetFile(string sValutPath, string sLocalPath, object ServerURL,ref string rsErr)
        {
            #region Variable Declarations

            // ret stays -1 unless the chosen transfer method reports 1, so any path that only sets
            // rsErr ends as a failure.
            int ret = -1;
            string lsToken = string.Empty;
            #endregion
            try
            {
                // The token is created first because GetTransportMode and both download calls need
                // it. If it fails, the token error is appended after a MsgManager message and
                // nothing on disk is touched.
                if (CreateToken(ref lsToken, ref rsErr) == 1)
                {
                    // An existing local file is removed before the download because the chunk path
                    // opens the target with FileMode.Append; without this, new bytes would be
                    // added after the old content. Read-only files get Normal attributes first,
                    // since File.Delete throws on them.
                    if (File.Exists(sLocalPath))
                    {
                        // The attribute flags become text such as "ReadOnly, Archive", which is
                        // then searched for the ReadOnly name.
                        if (File.GetAttributes(sLocalPath).ToString().Contains("ReadOnly"))
                        {
                            File.SetAttributes(sLocalPath, FileAttributes.Normal);
                            File.Delete(sLocalPath);
                        }
                        else
                            File.Delete(sLocalPath);
                    }

                    // miFileTransportMode is a class-level cache. A value of zero or below means
                    // the mode is not known yet, so the server is asked once and later downloads
                    // reuse the answer.
                    if (miFileTransportMode <= 0)
                        miFileTransportMode = GetTransportMode(lsToken, TransportModes.File);

                    // ChunkBased pulls the file through repeated service calls, while WebRequest
                    // and WebRequestPost both take the HTTP route through a temporary server copy.
                    // Any other mode leaves ret at -1 with a MsgManager message.
                    if (miFileTransportMode == (int)TransportModeFiles.ChunkBased)
                    {
                        if (GetFile_InChunks(lsToken, sValutPath, sLocalPath, ServerURL, ref rsErr) == 1) ret = 1;
                    }
                    else if (miFileTransportMode == (int)TransportModeFiles.WebRequest || miFileTransportMode == (int)TransportModeFiles.WebRequestPost)
                    {
                        if (GetFile_WebRequest(lsToken, sValutPath, sLocalPath, ServerURL, ref rsErr) == 1) ret = 1;
                    }
                    else
                    {
                        rsErr = MsgManager.GetMessage("M_6345");
                    }
                }
                else
                {
                    rsErr = MsgManager.GetMessage("M_5768") + rsErr;
                }
                
            }
            catch (System.Exception x)
            {
                // Exceptions from file deletion or from the transfer calls become -1, with the
                // exception text placed after a MsgManager message.
                rsErr = MsgManager.GetMessage("M_7340") + x.Message;

            }
            finally
            {

            }
            return ret;
        }
        /// <summary>
        /// Decides whether file iFile_ID may be copied to the log-on server. It returns 1 when the
        /// copy is allowed and -1 when the data fetch fails or throws. It returns 0 when the id is
        /// not positive, or when manual replication is blocked and the file is neither stored on
        /// nor already replicated to the log-on server. Example: block flag 1, file on server 5,
        /// LogOnServerID 3 and replica count 0 give 0; the same with a count of 2 gives 1.
        /// </summary>
        public int CanCopyFileToLocalServer(int iFile_ID, ref string sErr)
        {
            DataSet dsT = new DataSet();
            // Three queries are sent in one GetData call. The tables are read by position, so this
            // order must match Tables[0] (file location), Tables[1] (block flag) and Tables[2]
            // (replica count).
            string[] saSql = new string[3];

            int iRetValue = 0;
            string sServerURL = string.Empty;

            // Stays 0 unless a matching order row with the flag set is found, so by default the
            // blocking check below does not apply.
            int BLOCK_MANUAL_REPLICATION = 0;
            string sAdmUName = string.Empty;
            string sAdmPassword = string.Empty;
            string sVaultPath = string.Empty;
            string sAdmDomain = string.Empty;
            int iFileServerID = 0;
            bool bIsFileReplicated = false;
            try
            {
                sErr = string.Empty;
                // A file id of zero or below returns iRetValue, which is still 0 at this point,
                // not -1.
                if (!(iFile_ID > 0))
                {
                    sErr = MsgManager.GetMessage("M_5859");
                    return iRetValue;
                }

                saSql[0] = "*, SELECT FILE_INDEX.VAULT_PATH, FILE_INDEX.SERVER_ID, SERVER_MST.SERVER_URL, SERVER_MST.SERVER_DESC FROM FILE_INDEX" +
                      " INNER JOIN SERVER_MST ON FILE_INDEX.SERVER_ID = SERVER_MST.SERVER_ID WHERE FILE_INDEX.FILE_ID = " + iFile_ID.ToString();

                // Only rows with BLOCK_MANUAL_REPLICATION=1 are selected. They come from DOC_INFO
                // with its versions and associations, and from DOC_INFO_REV with its associations.
                // UNION ALL keeps duplicates, but only the first row is read, so a single hit is
                // enough.
                saSql[1] = "*,  SELECT ORDER_MASTER.BLOCK_MANUAL_REPLICATION FROM ORDER_MASTER  " +
                        " INNER JOIN DOC_INFO ON DOC_INFO.ORDER_ID=ORDER_MASTER.ORDER_ID " +
                        " LEFT JOIN DOC_INFO_VER ON DOC_INFO_VER.IDOC_ID=DOC_INFO.IDOC_ID " +
                        " LEFT JOIN DOC_INFO_ASSO ON DOC_INFO_ASSO.LINK_OBJECT_ID=DOC_INFO.IDOC_ID and  DOC_INFO_ASSO.LINK_OBJECT_INT_REV_NO=DOC_INFO.INT_REV_NO  " +
                        " WHERE   BLOCK_MANUAL_REPLICATION=1 and (DOC_INFO.FILE_ID= " + iFile_ID.ToString() + "  OR DOC_INFO_VER.FILE_ID= " + iFile_ID.ToString() + " or DOC_INFO_ASSO.FILE_ID=" + iFile_ID.ToString() + ") " +
                        " UNION ALL " +
                        " SELECT ORDER_MASTER.BLOCK_MANUAL_REPLICATION FROM ORDER_MASTER  " +
                        " INNER JOIN  DOC_INFO_REV ON  DOC_INFO_REV.ORDER_ID=ORDER_MASTER.ORDER_ID  " +
                        " LEFT JOIN DOC_INFO_ASSO ON DOC_INFO_ASSO.LINK_OBJECT_ID=DOC_INFO_REV.IDOC_ID and  DOC_INFO_ASSO.LINK_OBJECT_INT_REV_NO=DOC_INFO_REV.INT_REV_NO   " +
                        " WHERE  BLOCK_MANUAL_REPLICATION=1 and (DOC_INFO_REV.FILE_ID= " + iFile_ID.ToString() + " or DOC_INFO_ASSO.FILE_ID=" + iFile_ID.ToString() + ")";

                // Counts FILE_REPLICA rows for this file on the log-on server; any count above
                // zero marks the file as already replicated there.
                saSql[2] = "*,SELECT COUNT(*) REPLICATED FROM FILE_REPLICA WHERE FILE_ID=" + iFile_ID.ToString() + " AND SERVER_ID= " + LogOnServerID.ToString();

                iRetValue = GetData(Native, saSql, ref dsT, ref sErr);
                if (iRetValue != 1)
                {
                    sErr = MsgManager.GetMessage("M_5859") + sErr;
                    return -1;
                }

                // When the file row is missing, none of the checks below run and the method falls
                // through to return 1.
                if (dsT.Tables.Count > 1 && dsT.Tables[0].Rows.Count > 0)
                {
                    sServerURL = dsT.Tables[0].Rows[0]["SERVER_URL"].ToString();
                    // TryParse leaves iFileServerID at 0 if the column is not numeric.
                    int.TryParse(dsT.Tables[0].Rows[0]["SERVER_ID"].ToString(), out iFileServerID);

                    if (dsT.Tables[1].Rows.Count > 0)
                        int.TryParse(dsT.Tables[1].Rows[0]["BLOCK_MANUAL_REPLICATION"].ToString(), out BLOCK_MANUAL_REPLICATION);

                    if (dsT.Tables[2].Rows.Count > 0)
                    {
                        if (ConvertToInt(dsT.Tables[2].Rows[0]["REPLICATED"].ToString()) > 0)
                        {
                            bIsFileReplicated = true;
                        }
                    }
                    // Blocking applies only when the file lives on another server. A file stored
                    // on the log-on server, or one already replicated there, passes with 1.
                    if (BLOCK_MANUAL_REPLICATION == 1 && iFileServerID != LogOnServerID)
                    {
                        if (!bIsFileReplicated)
                        {
                            sErr = " Current Project Security setting does not allow you to replicate the file.";
                            return 0;
                        }
                    }
                }
                return 1;
            }
            catch (Exception exp)
            {
                // Unlike the data failure above, the exception text is returned without a
                // MsgManager prefix.
                sErr = exp.Message;
                return -1;
            }
        }      
        

        /// <summary>
        /// Checks the replication details of the file for the LogOnServer
        /// </summary>
        /// <param name="FileID"></param>
        /// <returns></returns>
        public int ValidateCopyFileToLocalServer(int FileID)
        {
            // Two queries: the server that holds the file according to FILE_INDEX, and a non-null
            // replica path for this file on iLogOnServerID.
            string[] saSql = new string[2];
            DataSet dsT = null;
            string Error = string.Empty;
            // There is no catch block. A GetData failure, a missing file row or a non-numeric
            // SERVER_ID reaches the caller as an exception rather than as a return code.
            try
            {
                saSql[0] = "*, SELECT SERVER_ID FROM FILE_INDEX WHERE FILE_ID = " + FileID.ToString();
                saSql[1] = "*, SELECT VAULT_PATH FROM FILE_REPLICA WHERE VAULT_PATH IS NOT NULL AND FILE_ID = " + FileID.ToString() + " AND SERVER_ID = " + iLogOnServerID.ToString();

                if (GetData(msNative, saSql, ref dsT, ref Error) < 1) throw new Exception(Error);
                // A null data set, no tables, no row or an empty SERVER_ID all count as missing
                // replication details.
                if (dsT == null || dsT.Tables.Count == 0 || dsT.Tables[0].Rows.Count == 0 || dsT.Tables[0].Rows[0]["SERVER_ID"].ToString().Equals(string.Empty))
                {
                    throw new Exception("Failed to get file replication details");
                }

                int iServerID = System.Convert.ToInt32(dsT.Tables[0].Rows[0]["SERVER_ID"].ToString().Trim());

                // A file stored on the log-on server needs no replica, so 1 is returned without
                // looking at the second table.
                if (iServerID == iLogOnServerID) return 1;
                // With no replica row, GetFileRepCacheDtls on oIShowObj is called, and only its
                // result of 0 becomes -1. Any other result, as well as an existing replica row,
                // gives 1.
                if (dsT.Tables.Count > 1 && dsT.Tables[1].Rows.Count == 0)
                {
                    int iRetVal = oIShowObj.GetFileRepCacheDtls(ref Error);
                    if (iRetVal == 0) return -1;
                }

                return 1;
            }
            finally
            {
                saSql = null;
                dsT = null;
            }            
        }
        /// <summary>
        /// Checks the replication details of the file for the LogOnServer
        /// </summary>
        /// <param name="FileID"></param>
        /// <returns></returns>
        public int ValidateCopyBinFileToLocalServer(int FileID)
        {
            // Runs the same two queries and makes the same decisions as
            // ValidateCopyFileToLocalServer, including throwing on missing details and calling
            // GetFileRepCacheDtls when no replica row exists.
            string[] saSql = new string[2];
            DataSet dsT = null;
            string Error = string.Empty;
            try
            {
                saSql[0] = "*, SELECT SERVER_ID FROM FILE_INDEX WHERE FILE_ID = " + FileID.ToString();
                saSql[1] = "*, SELECT VAULT_PATH FROM FILE_REPLICA WHERE VAULT_PATH IS NOT NULL AND FILE_ID = " + FileID.ToString() + " AND SERVER_ID = " + iLogOnServerID.ToString();

                if (GetData(msNative, saSql, ref dsT, ref Error) < 1) throw new Exception(Error);
                if (dsT == null || dsT.Tables.Count == 0 || dsT.Tables[0].Rows.Count == 0 || dsT.Tables[0].Rows[0]["SERVER_ID"].ToString().Equals(string.Empty))
                {
                    throw new Exception("Failed to get file replication details");
                }

                int iServerID = System.Convert.ToInt32(dsT.Tables[0].Rows[0]["SERVER_ID"].ToString().Trim());

                if (iServerID == iLogOnServerID) return 1;
                if (dsT.Tables.Count > 1 && dsT.Tables[1].Rows.Count == 0)
                {
                    int iRetVal = oIShowObj.GetFileRepCacheDtls(ref Error);
                    if (iRetVal == 0) return -1;
                }

                return 1;
            }
            finally
            {
                saSql = null;
                dsT = null;
            }
        }

        /// <summary>
        /// Gets file from cabinet and reports the progress to the worker
        /// </summary>
        /// <param name="sValutPath"></param>
        /// <param name="sLocalPath"></param>
        /// <param name="ServerURL"></param>
        /// <param name="worker"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public int GetFile(string sValutPath, string sLocalPath, object ServerURL, System.ComponentModel.BackgroundWorker worker, ref string rsErr)
        {
            #region Variable Declarations

            // Mirrors the first GetFile but passes worker on to the transfer method, which reports
            // progress through it and can stop early on cancellation; a cancelled transfer also
            // comes back as -1.
            int ret = -1;
            string lsToken = string.Empty;
            #endregion
            try
            {
                if (CreateToken(ref lsToken, ref rsErr) == 1)
                {
                    // Same local cleanup as the other overload: the chunk path appends, so stale
                    // content must be removed first.
                    if (File.Exists(sLocalPath))
                    {
                        if (File.GetAttributes(sLocalPath).ToString().Contains("ReadOnly"))
                        {
                            File.SetAttributes(sLocalPath, FileAttributes.Normal);
                            File.Delete(sLocalPath);
                        }
                        else
                            File.Delete(sLocalPath);
                    }
                    // Shares the cached miFileTransportMode with the other overload, so whichever
                    // overload runs first resolves the mode for both.
                    if (miFileTransportMode <= 0)
                        miFileTransportMode  = GetTransportMode(lsToken, TransportModes.File);

                    if (miFileTransportMode == (int)TransportModeFiles.ChunkBased)
                    {
                        if (GetFile_InChunks(lsToken, sValutPath, sLocalPath, ServerURL, worker, ref rsErr) == 1) ret = 1;
                    }
                    else if (miFileTransportMode == (int)TransportModeFiles.WebRequest || miFileTransportMode == (int)TransportModeFiles.WebRequestPost)
                    {
                        if (GetFile_WebRequest(lsToken, sValutPath, sLocalPath, ServerURL, worker, ref rsErr) == 1) ret = 1;
                    }
                    else
                    {
                        rsErr = MsgManager.GetMessage("M_6345");
                    }
                }
                else
                {
                    rsErr = MsgManager.GetMessage("M_5768") + rsErr;
                }

            }
            catch (System.Exception x)
            {
                rsErr = MsgManager.GetMessage("M_7340") + x.Message;

            }
            finally
            {

            }
            return ret;
        }
        /// <summary>
        /// Downloads by asking loDownloadServer for one chunk at a time until GetFileNew returns 1,
        /// appending every returned buffer, including the last one, to sLocalPath. Returns 1 on
        /// completion, and -1 with rsErr set when a call returns -1 or anything throws.
        /// </summary>
        private int GetFile_InChunks(string vsToken, string sValutPath, string sLocalPath, object ServerURL, ref string rsErr)
        {
            #region Variable Declarations
            byte[] loData = new byte[1];
            int lnSentCount = 0;
            int lnRetVal = 2;
            // Overwritten below before the first request.
            int liChunkSize = 10000000; //10000 000 10 MB default
            Shared.talmerex.TalmeRex loDownloadServer = null;
            #endregion

            #region Body
            try
            {
              
                // ChunkSize is multiplied by 1000 to get bytes; for example, a ChunkSize of 512
                // asks for 512000 bytes per call.
                liChunkSize = GetFileUploadDetails().ChunkSize * 1000;

                // A ServerURL that is not a string selects the default oTools service; a string is
                // resolved through GetSatelliteServer.
                if (!ServerURL.GetType().Equals(typeof(string))) loDownloadServer = oTools;
                else loDownloadServer = GetSatelliteServer((string)ServerURL);

                // lnRetVal starts at 2 so the loop runs at least once. A result of 1 ends it, -1
                // throws, and any other value asks for the next chunk. lnSentCount and loData are
                // passed by ref on every call and are not reset between calls.
                while (!(lnRetVal == 1))
                {
                    lnRetVal = loDownloadServer.GetFileNew(vsToken, sValutPath, ref loData, ref lnSentCount, liChunkSize, ref rsErr);
                    if (lnRetVal == -1) throw new System.Exception(rsErr);
                    // The file is reopened in Append mode for each chunk, so bytes land after
                    // those already written and the file is closed between network calls.
                    using (FileStream fs = new FileStream(sLocalPath, FileMode.Append))
                    {
                        fs.Write(loData, 0, loData.Length);
                        fs.Close();
                    }
                }
                return 1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;
            }
            finally
            {
                #region Clean Up
              
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Same chunk loop as the other overload, with timing added. After each chunk it works out
        /// speed and remaining time, reports them through worker, and stops when cancellation is
        /// pending. Returns 1 only when the loop ends because GetFileNew returned 1.
        /// </summary>
        private int GetFile_InChunks(string vsToken, string sValutPath, string sLocalPath, object ServerURL, System.ComponentModel.BackgroundWorker worker, ref string rsErr)
        {
            #region Variable Declarations
            byte[] loData = new byte[1];
            int lnSentCount = 0;
            int lnRetVal = 2;
            int liChunkSize = 10000000; //10000 000 10 MB default
            Shared.talmerex.TalmeRex loDownloadServer = null;
            string sName = string.Empty;
            string sExt = string.Empty;
            int iSpeed = 0;
            
            int iPercentComplete = 0;         int iCanceled = 0;
            long lolocalFileLen = 0;
            Random generator = new Random();
            double iESP = 0;
            TimeSpan loESP = TimeSpan.Zero;
            double estimatedTime = 0;
            long xTransferedBytes = 0;
            DateTime start = DateTime.Now;
            DateTime now = default(DateTime);
            DateTime dtChunkStart = default(DateTime);
            string sRemTime = string.Empty;
            string Speed = string.Empty;
            string sServerDate = string.Empty;

            TimeSpan ts1 = TimeSpan.Zero;
            #endregion

            #region Body
            try
            {
                // Copies oCredentials into oTools when oTools has none, before the first call on
                // oTools.
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;

                // The server date call must succeed before anything is downloaded; a failure
                // throws and ends with -1. The clock for the remaining-time estimate restarts
                // after this call.
                if (oTools.GetDate(ref sServerDate, ref sErr) != 1) throw new System.Exception("Failed to get server date.");
                start = DateTime.Now;

                liChunkSize = GetFileUploadDetails().ChunkSize * 1000;
                if (!ServerURL.GetType().Equals(typeof(string))) loDownloadServer = oTools;
                else loDownloadServer = GetSatelliteServer((string)ServerURL);

                // The file length drives the percent and remaining-time figures. When GetFileInfo
                // fails, a length of 1024000 bytes is assumed and its error text is cleared, so it
                // is not reported later.
                if (loDownloadServer.GetFileInfo(sValutPath, ref sName, ref sExt, ref lolocalFileLen, ref rsErr) != 1)
                {
                    lolocalFileLen = 1024000;
                    rsErr = "";
                }
                // Integer division gives whole KB before the value becomes a double; 10485760
                // bytes gives 10240, which is shown below as 10 MB.
                double FileSize = lolocalFileLen / 1024;
                while (!(lnRetVal == 1))
                {
                    // Each chunk is timed on its own, so the speed shown is for the latest chunk,
                    // not an average.
                    dtChunkStart = DateTime.Now;
                    lnRetVal = loDownloadServer.GetFileNew(vsToken, sValutPath, ref loData, ref lnSentCount, liChunkSize, ref rsErr);
                    if (lnRetVal == -1) throw new System.Exception(rsErr);
                    using (FileStream fs = new FileStream(sLocalPath, FileMode.Append))
                    {
                        fs.Write(loData, 0, loData.Length);
                        fs.Close();
                    }
                    xTransferedBytes += loData.Length;
                    ts1 = DateTime.Now - dtChunkStart;
                    // Bytes become KB by integer division and are then divided by elapsed seconds;
                    // a zero-millisecond chunk counts as 1 ms to avoid dividing by zero. Example:
                    // 512000 bytes in 500 ms gives 512 / 0.5 = 1024, which is not above 1024 and
                    // so reads "1024 KB/s".
                    iSpeed = System.Convert.ToInt32(loData.Length / 1000 / ((ts1.TotalMilliseconds == 0 ? 1 : ts1.TotalMilliseconds) / 1000));
                    if (iSpeed > 1024)
                    {
                        // Integer division gives whole MB/s; 3000 KB/s shows as "2 MB/s".
                        Speed = (iSpeed / 1024) + " MB/s ";
                    }
                    else
                    {
                        Speed = iSpeed + " KB/s ";
                    }

                    // Without a worker the loop only downloads: there is no cancellation check and
                    // no progress output.
                    if (worker != null)
                    {
                        // Cancellation is checked after the chunk has already been written, so the
                        // partial file stays at sLocalPath and the method returns -1.
                        if (worker.CancellationPending)
                        {
                            iCanceled = 1;
                            rsErr = MsgManager.GetMessage("M_6606");   
                            break;
                        }
                        // Example: 2500000 of 10000000 bytes gives 25.
                        iPercentComplete = System.Convert.ToInt32((double)xTransferedBytes / (double)lolocalFileLen * 100);// Percent of bytes read

                        now = DateTime.Now;
                        // Only the seconds fields of the two times are compared, so the estimate
                        // is refreshed only when the second-of-minute differs from that of start;
                        // otherwise the previous sRemTime is reused.
                        if (now.Second - start.Second != 0)
                        {
                            // The two divisions by 100 cancel out, leaving remaining bytes over
                            // average bytes per second. Example: 4000000 bytes in 8 s gives 40000
                            // / 8 = 5000, and 6000000 remaining bytes give 60000 / 5000 = 12,
                            // shown as "12 Seconds".
                            loESP = now - start;
                            // bytes / s
                            iESP = xTransferedBytes / 100 / loESP.TotalSeconds;
                            // remaining Bytes
                            estimatedTime = (lolocalFileLen - xTransferedBytes) / 100 / iESP;


                            // Above 60 seconds the estimate is shown in whole minutes. Math.Round
                            // rounds halves to even, so 150 seconds, which is 2.5 minutes, shows
                            // as "2 Minutes".
                            if (estimatedTime > 60)
                            {
                                sRemTime = Math.Round((estimatedTime / 60), 0).ToString() + " Minutes";


                            }
                            else
                            {
                                sRemTime = Math.Round(estimatedTime, 0).ToString() + " Seconds";
                            }
                        }
                        // The message combines the latest remaining time, MB transferred and total
                        // MB to two decimals, the percent and the chunk speed. The percent is also
                        // passed as the worker's progress value.
                        worker.ReportProgress(iPercentComplete, sRemTime + " remaining: " + Math.Round(xTransferedBytes/1024.00/1024.00, 2).ToString() + " of " + Math.Round(FileSize/1024.00, 2).ToString() + " MB Total " + iPercentComplete.ToString() + " % (" + Speed + " )");
                    }
                }
                // A break on cancellation skips the normal loop exit, so iCanceled tells the two
                // endings apart.
                if (iCanceled == 0)
                    return 1;
                else
                    return -1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;
            }
            finally
            {
                #region Clean Up

                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Downloads over HTTP. The server clones the vault file into a temporary path under its
        /// TEMP folder, the client reads that copy with a WebRequest and writes it to sLocalPath,
        /// and the finally block deletes the server copy. The ofrmTransport form shows progress
        /// when the transfer is slow. Returns 1 only when the read loop finishes.
        /// </summary>
        private int GetFile_WebRequest(string vsToken, string sValutPath, string sLocalPath, object ServerURL, ref string rsErr)
        {
            #region Variable Declarations
            
            int ret = -1;
            // Default read buffer of 4096 bytes, replaced below when the upload details give a
            // positive ChunkSize.
            int iBuffer = 4096;
            int bytesReadCount = 0;
            long lolocalFileLen = 0;
            long bytesWritten = 0;
            string sWebUrl = string.Empty, sName = string.Empty, sExt = string.Empty, sAppServerLocalTempPath = string.Empty;
            string sServerDate = string.Empty;
            
            System.IO.Stream loRDStream = null;
            System.IO.Stream loLocalStream = null;
            System.Net.WebRequest loWebRequest = null;
            System.Net.WebResponse loWebResponse = null;
            Shared.talmerex.TalmeRex loDownloadServer = null;
            Byte[] readBytes = null;
            UploadDetails UploadD;
            bool IsShownTransportPopup = false;
            DateTime startburst = DateTime.Now;
            DateTime now;
            string ssErr = string.Empty;
            #endregion
            try
            {
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;

                // The wait cursor is set back to Default at the end of the finally block.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if (!ServerURL.GetType().Equals(typeof(string))) loDownloadServer = oTools;
                else loDownloadServer = GetSatelliteServer((string)ServerURL);

                // A failed server date call throws before any temporary file is requested, ending
                // with -1.
                if (oTools.GetDate(ref sServerDate, ref sErr) != 1) throw new System.Exception("Failed to get server date.");

                // Without a temporary path from the server nothing else runs, and ret stays -1
                // with rsErr from that call.
                if (loDownloadServer.GetTempFilePath(vsToken, 2, string.Empty, ref sAppServerLocalTempPath, ref rsErr) == 1)
                {
                    UploadD = GetFileUploadDetails();
                    if ( UploadD.ChunkSize > 0) iBuffer = UploadD.ChunkSize * 1000;
                    
                    // The URL of the temporary copy is built from the service Url: its last
                    // segment is cut off and "TEMP/" plus the temporary file's name is added. The
                    // copy must therefore be reachable under the service's TEMP folder.
                    sWebUrl = System.IO.Path.Combine(loDownloadServer.Url.Substring(0, loDownloadServer.Url.Length - Path.GetFileName(loDownloadServer.Url).Length), "TEMP/" + System.IO.Path.GetFileName(sAppServerLocalTempPath));

                    // The vault file is copied into the temporary path on the server before the
                    // HTTP read; if cloning fails, the error is prefixed with a MsgManager
                    // message.
                    if (loDownloadServer.CloneFile(vsToken, sValutPath, sAppServerLocalTempPath, ref rsErr) == 1)
                    {
                            // Same 1024000-byte fallback as the chunk path; here the length only
                            // feeds the popup threshold and the form's progress.
                            if (loDownloadServer.GetFileInfo(sValutPath, ref sName, ref sExt, ref lolocalFileLen, ref rsErr) != 1)
                            {
                                lolocalFileLen = 1024000;
                                rsErr = "";
                            }
                            loWebRequest = System.Net.WebRequest.Create(sWebUrl);
                        if (loWebRequest != null)
                        {
                            loWebResponse = loWebRequest.GetResponse();
                            if (loWebResponse != null)
                            {
                                loRDStream = loWebResponse.GetResponseStream();
                                // File.Create truncates any existing file, so this path does not
                                // depend on the deletion done earlier in GetFile.
                                loLocalStream = File.Create(sLocalPath);

                                readBytes = new byte[iBuffer];
                                
                                // The form is created once per download and reused for every
                                // update.
                                if (ofrmTransport == null) ofrmTransport = new frmTransportStatus();
                                ofrmTransport.TopMost = true;
                                ofrmTransport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                                // Read returns 0 at the end of the response stream, which ends the
                                // loop. Each pass writes exactly the count read, which may be less
                                // than the buffer size.
                                while ((bytesReadCount = loRDStream.Read(readBytes, 0, readBytes.Length)) > 0)
                                {
                                    loLocalStream.Write(readBytes, 0, bytesReadCount);
                                    bytesWritten += bytesReadCount;
                                    now = DateTime.Now;
                                    // The popup appears at most once, only after 2 seconds from
                                    // startburst, and only if no more than 25% has been written by
                                    // then. Example: for a 10 MB file, 1 MB after 2 s (10%) shows
                                    // it; 3 MB (30%) never does, since the fraction only grows.
                                    if ((now - startburst).TotalSeconds >= 2 && IsShownTransportPopup == false)
                                    {
                                        if ((float)bytesWritten / (float)lolocalFileLen <= 0.25)
                                        {
                                            ofrmTransport.Text = "Transferring Data.";
                                            ofrmTransport.Show();
                                            IsShownTransportPopup = true;
                                        }
                                    }

                                    // Once shown, the form is updated after every read with the
                                    // total length and the bytes written.
                                    if (IsShownTransportPopup == true)
                                    {                                        
                                        ofrmTransport.ShowTransportStatus(lolocalFileLen, bytesWritten);
                                    }
                                }
                                // ret becomes 1 only after the stream is fully read. An exception
                                // before this point leaves it at -1 with a MsgManager-prefixed
                                // message.
                                ret = 1;
                            }
                            else
                            {
                                rsErr = MsgManager.GetMessage("M_6018") + rsErr;
                            }
                        }
                        else
                        {
                            rsErr = MsgManager.GetMessage("M_5920") + rsErr;
                        }
                    }
                    else
                    {
                        rsErr = MsgManager.GetMessage("M_6102") + rsErr;
                    }
                }
            }
            catch (System.Exception x)
            {
                rsErr = MsgManager.GetMessage("M_7339") + x.Message;
            }
            finally
            {
                // Cleanup runs on every outcome. The server-side temporary copy is removed
                // whenever a temporary path was obtained, then the streams and the form are
                // closed. Any exception here is discarded, leaving ret and rsErr as they were.
                try
                {
                    if (sAppServerLocalTempPath != string.Empty)
                    {
                        // KillFile writes to its own error string, so a cleanup error does not
                        // overwrite rsErr.
                        loDownloadServer.KillFile(vsToken, sAppServerLocalTempPath, ref ssErr);
                    }
                    if (loLocalStream != null) loLocalStream.Close();
                    if (loWebResponse != null) loWebResponse.Close();
                    if (loRDStream != null) loRDStream.Close();
                    if (ofrmTransport != null) ofrmTransport.Close();
                }
                catch (System.Exception)
                {

                }
                loRDStream = null;
                loLocalStream = null;
                loWebRequest = null;
                loWebResponse = null;
                readBytes = null;
                // Clearing the shared field makes the next download create a new form instead of
                // reusing a closed one.
                ofrmTransport = null;
                
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            return ret;
        }
        /// <summary>
        /// Same temporary-copy HTTP download as the other GetFile_WebRequest, plus progress
        /// reporting. With a worker it reports speed, remaining time and percent through
        /// ReportProgress and stops on cancellation; with a null worker it falls back to the
        /// ofrmTransport popup. Returns 1 only when the stream is read to its end without
        /// cancellation.
        /// </summary>
        private int GetFile_WebRequest(string vsToken, string sValutPath, string sLocalPath, object ServerURL, System.ComponentModel.BackgroundWorker worker, ref string rsErr)
        {                
        #region Variable Declarations
            
               
            int ret = -1;
            int iBuffer = 4096;
            int bytesReadCount = 0;
            int iCanceled = 0;
            long lolocalFileLen = 0;
            long bytesWritten = 0;
            string sWebUrl = string.Empty, sName = string.Empty, sExt = string.Empty, sAppServerLocalTempPath = string.Empty;
            
            System.IO.Stream loRDStream = null;            
            System.IO.Stream loLocalStream = null;
            System.Net.WebRequest loWebRequest = null;
            System.Net.WebResponse loWebResponse = null;
            Shared.talmerex.TalmeRex loDownloadServer = null;
            Byte[] readBytes = null;
            UploadDetails UploadD;
            bool IsShownTransportPopup=false;
            DateTime startburst = System.DateTime.Now;
            DateTime now;
            int iSpeed;
            int iPercentComplete =0;
            Random generator = new Random();
            
            double iESP = 0;
            TimeSpan loESP = TimeSpan.Zero;

            TimeSpan ESP1 = TimeSpan.Zero;
            double estimatedTime = 0;
            
            DateTime start = DateTime.Now;
            string sRemTime = string.Empty;
            string Speed = string.Empty;
            string sErr = string.Empty;
            #endregion
            try
            {
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;
                
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if (!ServerURL.GetType().Equals(typeof(string))) loDownloadServer = oTools;
                else loDownloadServer = GetSatelliteServer((string)ServerURL);

                // A failed server date call throws before any temporary file is requested, ending
                // with -1.
                if (oTools.GetDate(ref sErr, ref this.sErr) != 1) throw new System.Exception("Failed to get server date.");

                // Both clocks start after the date call, so the estimates and the 2-second popup
                // delay exclude it.
                start = DateTime.Now;
                startburst = DateTime.Now;

                if (loDownloadServer.GetTempFilePath(vsToken, 2, string.Empty, ref sAppServerLocalTempPath, ref rsErr) == 1)
                {                    
                    UploadD = GetFileUploadDetails();
                    if (UploadD.ChunkSize > 0) iBuffer = UploadD.ChunkSize * 1000;

                    sWebUrl = System.IO.Path.Combine(loDownloadServer.Url.Substring(0, loDownloadServer.Url.Length - Path.GetFileName(loDownloadServer.Url).Length), "TEMP/" + System.IO.Path.GetFileName(sAppServerLocalTempPath));

                    if (loDownloadServer.CloneFile(vsToken, sValutPath, sAppServerLocalTempPath, ref rsErr) == 1)
                    {
                        if (loDownloadServer.GetFileInfo(sValutPath, ref sName, ref sExt, ref lolocalFileLen, ref rsErr) != 1)
                        {
                            lolocalFileLen = 1024000;
                            rsErr = "";
                        }
                        // Whole KB, as in the chunk version; shown below in MB.
                        double FileSize = lolocalFileLen / 1024;
                        // Get the response.
                        loWebRequest = System.Net.WebRequest.Create(sWebUrl);
                        if (loWebRequest != null)
                        {
                            loWebResponse = loWebRequest.GetResponse();
                            if (loWebResponse != null)
                            {
                                loRDStream = loWebResponse.GetResponseStream();
                                loLocalStream = File.Create(sLocalPath);

                                readBytes = new byte[iBuffer];
                                if (ofrmTransport == null) ofrmTransport = new frmTransportStatus();
                                ofrmTransport.TopMost = true;
                                ofrmTransport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                                while ((bytesReadCount = loRDStream.Read(readBytes, 0, readBytes.Length)) > 0)
                                {
                                    
                                    loLocalStream.Write(readBytes, 0, bytesReadCount);
                                    bytesWritten += bytesReadCount;
                                    // Speed here is the average since start, based on total bytes
                                    // written, whereas the chunk version times each chunk.
                                    // Example: 3000000 bytes after 2000 ms gives 3000 / 2 = 1500,
                                    // which is above 1024 and shows as "1 MB/s".
                                    ESP1 = DateTime.Now - start;
                                    iSpeed = System.Convert.ToInt32(bytesWritten / 1000 / ((ESP1.TotalMilliseconds == 0 ? 1 : ESP1.TotalMilliseconds) / 1000));
                                    if (iSpeed > 1024)
                                    {
                                        Speed = (iSpeed / 1024) + " MB/s ";
                                    }
                                    else
                                    {
                                        Speed = iSpeed + " KB/s ";
                                    }

                                        if (worker != null)
                                        {
                                            // Cancellation is seen only after the current buffer
                                            // is written. The partial local file is kept, and the
                                            // finally block still deletes the server copy.
                                            if (worker.CancellationPending)
                                            {
                                                iCanceled = 1;
                                                rsErr = MsgManager.GetMessage("M_6606");  
                                                break;
                                            }
                                            iPercentComplete = System.Convert.ToInt32((double)bytesWritten / (double)lolocalFileLen * 100);// Percent of bytes read

                                            now = DateTime.Now;
                                            // As in the chunk version, the estimate is refreshed
                                            // only when the second-of-minute differs from that of
                                            // start.
                                            if (now.Second - start.Second != 0)
                                            {                                            
                                                // bytesWritten / 100 is an integer division done
                                                // before the cast, and the divisions by 100 cancel,
                                                // so estimatedTime is remaining bytes over average
                                                // bytes per second. Example: 4000000 bytes in 8 s
                                                // gives 5000 per second, and 6000000 remaining bytes
                                                // give 12 seconds.
                                                ESP1 = now - start;
                                                // bytes / s                                                 
                                                iESP = (double)(bytesWritten / 100) / ESP1.TotalSeconds;
                                                // remaining Bytes
                                                estimatedTime = ((lolocalFileLen - bytesWritten) / 100) / iESP;

                                                // Minutes keep two decimals here; 150 seconds shows
                                                // as "2.5 Minutes".
                                                if (estimatedTime > 60)
                                                {
                                                    sRemTime = Math.Round((estimatedTime / 60), 2).ToString() + " Minutes";
                                                }
                                                else
                                                {
                                                    sRemTime = Math.Round(estimatedTime, 0).ToString() + " Seconds";
                                                }
                                            }
                                            worker.ReportProgress(iPercentComplete, sRemTime + " remaining: " + Math.Round(bytesWritten/1024.00/1024.00, 2).ToString() + " of " + Math.Round(FileSize/1024.00, 2).ToString() + " MB Total " + iPercentComplete.ToString() + " % (" + Speed + " )");
                                        }
                                        else
                                        {
                                            // With no worker, progress follows the popup rules of
                                            // the other overload: shown once after 2 seconds if no
                                            // more than 25% is done, then updated after every
                                            // read.
                                            now = DateTime.Now;
                                            if ((now - startburst).TotalSeconds >= 2 && IsShownTransportPopup == false)
                                            {
                                                if ((float)bytesWritten / (float)lolocalFileLen <= 0.25)
                                                {
                                                    ofrmTransport.Text = "Transferring Data.";
                                                    ofrmTransport.Show();
                                                    IsShownTransportPopup = true;
                                                }
                                            }

                                            if (IsShownTransportPopup == true)
                                            {
                                                ofrmTransport.ShowTransportStatus(lolocalFileLen, bytesWritten);
                                            }
                                        }
                                }
                                // A cancelled read ends as -1 even though the loop itself exited
                                // through a break.
                                if (iCanceled == 0)
                                    ret = 1;
                                else 
                                    ret = -1;
                            }
                            else
                            {
                                rsErr = MsgManager.GetMessage("M_6018") + rsErr;
                            }
                        }
                        else
                        {
                            rsErr = MsgManager.GetMessage("M_5920") + rsErr;
                        }
                    }
                    else
                    {
                        rsErr = MsgManager.GetMessage("M_6102") + rsErr;
                    }
                }
            }
            catch (System.Exception x)
            {
                rsErr = MsgManager.GetMessage("M_7339") + x.Message;
            }
            finally
            {
                // Same cleanup as the other overload; the KillFile error goes to the local sErr,
                // so rsErr keeps the download result.
                try
                {
                    if (sAppServerLocalTempPath != string.Empty)
                    {
                        loDownloadServer.KillFile(vsToken, sAppServerLocalTempPath, ref sErr);
                    }
                    if (loLocalStream != null) loLocalStream.Close();
                    if (loWebResponse != null) loWebResponse.Close();
                    if (loRDStream != null) loRDStream.Close();
                    if (ofrmTransport != null) ofrmTransport.Close();
                }
                catch (System.Exception)
                {

                }
                loRDStream = null;
                loLocalStream = null;
                loWebRequest = null;
                loWebResponse = null;
                readBytes = null;
                ofrmTransport = null;
                
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            return ret;
        }

        /// <summary>
        /// Pull the file into the cache and clone it 
        /// </summary>
        /// <param name="vsSourcePath"></param>
        /// <param name="vsTargetPath"></param>
        /// <param name="ServerURL"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public int CloneFile(string vsSourcePath, string vsTargetPath, object ServerURL, ref string rsErr)
        {
            try
            {
                // Copies oCredentials into oTools when oTools has none, before any call is made on
                // it.
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;

                string sToken = string.Empty;

                // A token is needed for the clone call; a token failure throws and returns -1 with
                // its message.
                if (CreateToken(ref sToken, ref rsErr) != 1) throw new System.Exception(rsErr);

                // A non-string ServerURL uses oTools, and a string picks the satellite server
                // through GetSatelliteServer. Only a negative result counts as failure, so a 0
                // from CloneFile still returns 1.
                if (!ServerURL.GetType().Equals(typeof(string)))
                {
                    if (oTools.CloneFile(sToken, vsSourcePath, vsTargetPath, ref rsErr) < 0)
                        throw new System.Exception(rsErr);
                }
                else
                {
                    Shared.talmerex.TalmeRex loDownloadServer = GetSatelliteServer((string)ServerURL);

                    if (loDownloadServer.CloneFile(sToken, vsSourcePath, vsTargetPath, ref rsErr) < 0)
                        throw new System.Exception(rsErr);
                }
                return 1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;
            }
        }
        /// <summary>
        /// Kill the file 
        /// </summary>
        /// <param name="vsPath"></param>
        /// <param name="ServerURL"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public int KillFile(string vsPath, object ServerURL, ref string rsErr)
        {
            try
            {
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;

                string sToken = string.Empty;

                // A token is required first; failure to get one ends with -1 and its message.
                if (CreateToken(ref sToken, ref rsErr) != 1) throw new System.Exception(rsErr);

                // Same server choice and result rule as CloneFile: negative results fail, and
                // anything else returns 1.
                if (!ServerURL.GetType().Equals(typeof(string)))
                {
                    if (oTools.KillFile(sToken, vsPath, ref rsErr) < 0)
                        throw new System.Exception(rsErr);
                }
                else
                {
                    Shared.talmerex.TalmeRex loDownloadServer = GetSatelliteServer((string)ServerURL);

                    if (loDownloadServer.KillFile(sToken, vsPath, ref rsErr) < 0)
                        throw new System.Exception(rsErr);
                }
                return 1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;
            }
        }

        /// <summary>
        /// Returns the encrypted file to the coorect path given.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="vsVaultPath"></param>
        /// <param name="fileID"></param>
        /// <param name="ServerURL"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public int FileEncrypt(string filePath, string vsVaultPath, int fileID, object ServerURL, ref string rsErr)
        {
            string sTempFolderLocation = string.Empty;
            // Both working files go into the folder named by the TEMP environment variable.
            sTempFolderLocation = Environment.GetEnvironmentVariable("TEMP");

            string sSourceFile = filePath;
            string sIntermediateFile = string.Empty;
            rsErr = string.Empty;

            try
            {
                //if file is readonly make it change norma it 
                if (File.Exists(sSourceFile))
                {
                    // Names are built from fileID and the source file name. For fileID 42 and
                    // report.pdf, the copy is 42Copy_report.pdf and the encrypted file below is
                    // 42_report.pdf.
                    sIntermediateFile = sTempFolderLocation + "\\" + fileID.ToString() + "Copy_" + Path.GetFileName(sSourceFile);
                    // A read-only source has its attributes set to Normal on the original file
                    // before copying, and the change is not undone afterwards.
                    if (File.GetAttributes(sSourceFile).ToString().Contains("ReadOnly"))
                    {
                        File.SetAttributes(sSourceFile, FileAttributes.Normal);
                        // File.Copy without overwrite throws if the intermediate copy already
                        // exists, which ends in -1 through the catch.
                        File.Copy(sSourceFile, sIntermediateFile);
                    }
                    else
                    {
                        File.Copy(sSourceFile, sIntermediateFile);
                    }
                }
                else
                    throw new System.Exception(MsgManager.GetMessage("M_6956"));

                if (File.Exists(sIntermediateFile))
                {
                    string sTempSourceEncrypted = string.Empty;
                    sTempSourceEncrypted = sTempFolderLocation + "\\" + fileID.ToString() + "_" + Path.GetFileName(sSourceFile);
                    // The copy, not the original, is encrypted into the second temporary file, and
                    // that file is what PutFile sends to vsVaultPath.
                    Cryptography.Encrypt_File(sIntermediateFile, sTempSourceEncrypted, ref rsErr);
                    
                    // Both temporary files are deleted whether the upload fails or succeeds; a
                    // failure returns -1 with rsErr from PutFile.
                    if (PutFile(sTempSourceEncrypted, vsVaultPath, ServerURL, ref rsErr) < 0)
                    {
                        File.Delete(sTempSourceEncrypted);
                        File.Delete(sIntermediateFile);
                        return -1;
                    }

                    File.Delete(sTempSourceEncrypted);
                    File.Delete(sIntermediateFile);
                }
                return 1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;
            }
        }

        /// <summary>
        /// Returns the encrypted file to the coorect path given.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="vsVaultPath"></param>
        /// <param name="fileID"></param>
        /// <param name="ServerURL"></param>
        /// <param name="worker"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public int FileEncrypt(string filePath, string vsVaultPath, int fileID, object ServerURL, System.ComponentModel.BackgroundWorker worker, ref string rsErr)
        {
            // Same steps and temporary file names as the other FileEncrypt; the only difference is
            // that worker is passed on to PutFile.
            string sTempFolderLocation = string.Empty;
            sTempFolderLocation = Environment.GetEnvironmentVariable("TEMP");

            string sSourceFile = filePath;
            string sIntermediateFile = string.Empty;
            rsErr = string.Empty;

            try
            {
                //if file is readonly make it change norma it 
                if (File.Exists(sSourceFile))
                {
                    sIntermediateFile = sTempFolderLocation + "\\" + fileID.ToString() + "Copy_" + Path.GetFileName(sSourceFile); 
                    if (File.GetAttributes(sSourceFile).ToString().Contains("ReadOnly"))
                    {
                        File.SetAttributes(sSourceFile, FileAttributes.Normal);
                        File.Copy(sSourceFile, sIntermediateFile);
                    }
                    else
                    {
                        File.Copy(sSourceFile, sIntermediateFile);
                    }
                }
                else
                    throw new System.Exception(MsgManager.GetMessage("M_6956"));

                if (File.Exists(sIntermediateFile))
                {
                    string sTempSourceEncrypted = string.Empty;
                    sTempSourceEncrypted = sTempFolderLocation + "\\" + fileID.ToString() + "_" + Path.GetFileName(sSourceFile);  
                    Cryptography.Encrypt_File(sIntermediateFile, sTempSourceEncrypted, ref rsErr);
                    
                    if (PutFile(sTempSourceEncrypted, vsVaultPath, ServerURL, worker, ref rsErr) < 0)
                    {
                        File.Delete(sTempSourceEncrypted);
                        File.Delete(sIntermediateFile);
                        return -1;
                    }

                    File.Delete(sTempSourceEncrypted);
                    File.Delete(sIntermediateFile);
                }
                return 1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;
            }
        }
        /// <summary>
        /// Downloads the encrypted file and decrypts it to the local path given.
        /// </summary>
        /// <param name="vsVaultPath"></param>
        /// <param name="sLocalPath"></param>
        /// <param name="fileID"></param>
        /// <param name="ServerURL"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public int FileDecrypt(string vsVaultPath, string sLocalPath, int fileID, object ServerURL, ref string rsErr)
        {
            try
            {
                // The replication rule is checked only for a positive fileID. Any result other
                // than 1, including 0 for a blocked copy, returns -1 with the message left by
                // CanCopyFileToLocalServer.
                if (fileID > 0)
                {
                    int iRetVal = CanCopyFileToLocalServer(fileID, ref rsErr);
                    if (iRetVal != 1)
                    {
                        return -1;
                    }
                }
                string sTempFolderLocation = Environment.GetEnvironmentVariable("TEMP");
                // The downloaded encrypted file is named from fileID and the target's file name
                // with no separator; fileID 42 and report.pdf give 42report.pdf in TEMP.
                string sSourceEncrypted = sTempFolderLocation + "\\" + fileID.ToString() + Path.GetFileName(sLocalPath);
                // GetFile deletes any earlier file at that temporary path before downloading, so a
                // leftover from an earlier call is replaced rather than appended to.
                if (GetFile(vsVaultPath, sSourceEncrypted, ServerURL, ref rsErr) < 0)
                {
                    return -1;
                }

                // Decryption writes to sLocalPath. If the downloaded file is absent, the method
                // still returns 1 without decrypting.
                if (File.Exists(sSourceEncrypted))
                {
                    // A decrypt result other than 1 returns -1, with rsErr as set by Decrypt_File.
                    if (Cryptography.Decrypt_File(sSourceEncrypted, sLocalPath, ref rsErr) != 1) return -1;
                }
                
                return 1;
            }
            catch (System.Exception x)
            {
                rsErr = x.Message;
                return -1;

            }
        }
    }
}
