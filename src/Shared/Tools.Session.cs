/*
 * Session, display and validation helpers for the shared Tools class. The database-facing methods
 * send a one-element command array, whose text starts with "*, ", to GetData(Native, ...). Several
 * methods report back through an int result, where 1 means success, and a ref error string.
 * Thumbnail loading downloads one zipped archive per status group from ServerURL, unpacks it into
 * a LogID-named folder under the startup path, and stores 75x75 bitmaps in the caller's rows.
 * Password validation reads the policy row through GetPasswordPolicies before checking the
 * candidate. Proxy settings flow from an INI file through GetProxyDetails into the satellite
 * service proxy, and CreateToken needs the three server-token fields filled first.
 */
#region NameSpaces

using System;
using System.Data;
using System.Windows.Forms;
using WMsg;
using System.Management;
using System.Security.Principal;
using System.Web.Services;
using System.Net;
using System.IO;
using System.Drawing;

#endregion

namespace Shared
{
    #region Tools
    public partial class Tools
    {
        #region Member Variables

        /// <summary>
        /// Shared between threads: ShowProgressForm keeps looping while this is false and leaves
        /// the loop once another thread sets it true; volatile makes each pass read the current
        /// value instead of a cached one.
        /// </summary>
        private volatile bool bIsCompleteProcess;
        /// <summary>
        /// Only consulted by ShowProgressForm: the progress form is disposed, and
        /// ShowFileUploadPrgressBar cleared, only when this thread reference is set and still
        /// alive.
        /// </summary>
        private System.Threading.Thread oThread;
        /// <summary>
        /// Progress form instance kept across loop passes; ShowProgressForm creates a new one
        /// whenever the reuse condition fails and disposes it when the work is done.
        /// </summary>
        private frmProgressBar oProgressbar;
        /// <summary>
        /// The three token parts are joined by CreateToken as UserID|MACID|DateTime|time; while any
        /// of them is still empty, CreateToken fails with "Token is not yet received from server".
        /// </summary>
        internal string sServerToken_UserID = "";
        internal string sServerToken_MACID = "";
        internal string sServerToken_DateTime = "";

        #endregion

        #region Methods

        /// <summary> 
        ///Method to chek whether the loged user sessin is expired or not, PROCEDURE DBO.SPT_SESSION
        /// </summary> 
        private int SessionExpireCheck(ref string sErr)
        {
            // The check is the round trip itself: a trivial SELECT is sent through GetData, and
            // success of that call is taken as a live session.
            string[] sSql = null;
            System.Data.DataSet ods = null;
            int iRetVal = -1;
            try
            {
                sSql = new string[1];
                ods = new System.Data.DataSet();
                // Same "*, " command prefix used by every query sent to GetData in this file; the
                // dataset result is not inspected, only the return code.
                sSql[0] = "*, SELECT 1 AS CHECKSESSION";

                // Only a return of exactly 1 counts, unlike the server-detail methods below, which
                // accept any value of 1 or more; any other result, or an exception (logged and
                // swallowed), leaves -1.
                if (GetData(Native, sSql, ref ods, ref sErr) == 1)
                    iRetVal = 1;
            }
            catch (System.Exception e)
            { try { ErrorLog(e.ToString(), e.Message, string.Empty, "Tools", "Shared"); } catch { } }
            finally { sSql = null; ods = null; }
            return iRetVal;
        }

        #region completed on 17-07-2010 - for showing progress bar while proceeding with routing and uploading operations

        /// <summary>
        /// method for showing form with search animation
        /// </summary>
        private void ShowProgressForm()
        {
            // Runs a loop with no wait between passes, refreshing and raising the form on each
            // one, until bIsCompleteProcess becomes true; any exception ends the loop silently.
            try
            {
                while (true)
                {
                    if (bIsCompleteProcess == false)
                    {
                        // The existing form is reused only when it exists, is not disposed and
                        // reports IsAccessible false; in every other case a new frmProgressBar is
                        // created, shown and brought to front.
                        if (oProgressbar != null && oProgressbar.IsDisposed == false && oProgressbar.IsAccessible == false)
                        {
                            oProgressbar.Refresh();
                            oProgressbar.BringToFront();
                        }
                        else
                        {
                            oProgressbar = new frmProgressBar();
                            oProgressbar.Show();
                            oProgressbar.Refresh();
                            oProgressbar.BringToFront();
                        }
                    }
                    else
                    {
                        // Disposal and the ShowFileUploadPrgressBar reset happen only while
                        // oThread is alive; if the thread is null or finished, the loop just exits
                        // and leaves the form and that flag as they are.
                        if ((oThread != null) && oThread.IsAlive)
                        {
                            if ((oProgressbar != null) && !oProgressbar.IsDisposed)
                            {
                                oProgressbar.Dispose();
                            }
                            ShowFileUploadPrgressBar = false;
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region completed on 15-04-2010 - for dynamically generating thumbnail images on opening the Checkin screen

        /// <summary>
        /// method to generate the thumbnail image for all the added files in the Checkin screen
        /// </summary>
        public int DownloadThumbnails(ref System.Data.DataTable oDtFileInfo, ref string sErr)
        {
            //dataset to hold the file info of attachments
            System.Data.DataSet Ds = new System.Data.DataSet();
            // Rows are split on TN_STATUS: rows equal to 1 are sent to GetThumbnails, all others
            // to GenerateThumbnails. Each call names one zip on the server, which is downloaded,
            // extracted, and its FILE_ID-named images loaded into the caller's rows.
            System.Data.DataSet dsLastRecord = new System.Data.DataSet();
            System.Data.DataSet dsDocs = new System.Data.DataSet();
            System.Data.DataSet dsDocsFolder = new System.Data.DataSet();
            System.Data.DataSet dsFiles = new System.Data.DataSet();
            System.Data.DataSet DsTemp = new System.Data.DataSet();


            System.Data.DataTable dtSource = new System.Data.DataTable();
            System.Data.DataTable dtFinal = new System.Data.DataTable();
            System.Data.DataTable dtFilesDisplay = new System.Data.DataTable();
            System.Data.DataTable dtDest = new System.Data.DataTable();
            System.Data.DataTable dtFolder = new System.Data.DataTable();
            System.Data.DataTable dtFile = new System.Data.DataTable();

            //declare a string with a file name
            string sOrg = string.Empty;
            string urlVal = string.Empty;
            string sFileToDisplay = string.Empty;
            string[] arrSQL = new string[1];
            string sFileName = string.Empty;
            string sLocalPath = string.Empty;

            byte[] FileData;
            byte[] buffer1;

            int iThumbRet = -1;
            int iRet = -1;
            int iOpenFile = -1;
            int iRetVal = -1;
            int iFileId = -1;

            string sTempPath = string.Empty;
            string sUnZiPath = string.Empty;

            System.Drawing.Bitmap myCopy;
            System.Drawing.Point f;

            System.IO.MemoryStream m;
            byte[] imgVal;
            System.Drawing.Image returnImage;

            System.Data.DataRow[] DrImage;
            System.Data.DataRow[] DrGeneticImage;

            System.Data.DataRow[] dr;
            System.Data.DataRow[] drGenetic;
            System.Data.DataRow[] seldr;

            try
            {
                // A null or empty table skips all the work and returns -1 with sErr left
                // unchanged, since iRet is set to 1 only at the end of this block.
                if ((oDtFileInfo != null) && (oDtFileInfo.Rows.Count > 0))
                {
                    // The added column is typed as Image and receives Bitmap objects below, not
                    // path strings; existing rows start with DBNull in it.
                    if (!oDtFileInfo.Columns.Contains("TN_TEMP_FILE_PATH"))
                    {
                        oDtFileInfo.Columns.Add("TN_TEMP_FILE_PATH", typeof(System.Drawing.Image));
                    }

                    // Commits the new column and any pending row state; each row is accepted again
                    // after its bitmap is set, so the table ends with no pending changes from this
                    // method.
                    oDtFileInfo.AcceptChanges();

                    // Without TN_STATUS the rows cannot be split, so the method fails with this
                    // message through the catch below and returns -1.
                    if (!(oDtFileInfo.Columns.Contains("TN_STATUS")))
                    { throw new System.Exception("Selected object(s) is not a document type"); }

                    // drExtension keeps references to the caller's rows, which later receive the
                    // images; Merge copies them into Ds, which is only used to choose the rows
                    // sent to the server.
                    DataRow[] drExtension = oDtFileInfo.Select("TN_STATUS=1");
                    if (drExtension.Length > 0) Ds.Merge(drExtension);

                    // The complementary group handled by the second block; both groups are
                    // selected from the same table before any image is assigned.
                    DataRow[] drLastRecord = oDtFileInfo.Select("TN_STATUS<>1");
                    if (drLastRecord.Length > 0) dsLastRecord.Merge(drLastRecord);

                    if ((Ds != null) && (Ds.Tables.Count > 0) && (Ds.Tables[0].Rows.Count > 0))
                    {
                        #region for generic

                        // Only rows with OBJECT=0 are requested; rows of any other OBJECT value
                        // never get a thumbnail.
                        seldr = Ds.Tables[0].Select("OBJECT=0");
                        if (seldr.Length > 0) dsDocsFolder.Merge(seldr);

                        // When no OBJECT=0 row has TN_STATUS 1, this whole block, including its
                        // final error check, is skipped without error.
                        if ((dsDocsFolder != null) && (dsDocsFolder.Tables.Count > 0) && (dsDocsFolder.Tables[0].Rows.Count > 0))
                        {
                            // On success GetThumbnails puts the server-side name of the zip into
                            // sFileName.
                            iThumbRet = GetThumbnails(dsDocsFolder, ref sFileName, ref sErr);
                            if (iThumbRet == 1)
                            {
                                urlVal = ServerURL.ToString();
                                // GetTempPath already ends with a separator, so this and the later
                                // path built without the extra backslash name the same ThumbNail
                                // folder; CreateDirectory does nothing when it exists.
                                sLocalPath = System.IO.Path.GetTempPath() + "\\" + "ThumbNail";
                                System.IO.Directory.CreateDirectory(sLocalPath);
                                // The local copy keeps the server file's own name, so a second
                                // download of the same name lands on the same path.
                                sLocalPath = sLocalPath + "\\" + System.IO.Path.GetFileName(sFileName);
                                iRetVal = GetFile(sFileName, sLocalPath, urlVal, ref sErr);
                                if (iRetVal == 1)
                                {
                                    sOrg = System.IO.Path.GetFileName(sFileName);
                                    // If the download reports success but no file is there,
                                    // extraction and the later folder cleanup are skipped, and the
                                    // loop only finds images already present in the LogID folder.
                                    if (System.IO.File.Exists(sLocalPath) == true)
                                    {
                                        sTempPath = Application.StartupPath;
                                        // Extraction folder named after LogID under the
                                        // application startup path; both blocks use the same
                                        // folder and each deletes it when done.
                                        sUnZiPath = sTempPath + "\\" + LogID.ToString();
                                        System.IO.Directory.CreateDirectory(sUnZiPath);

                                        // Any extraction failure aborts the method with
                                        // UnZipFolder's message; rows are left without images.
                                        iOpenFile = UnZipFolder(sLocalPath, sUnZiPath, ref sErr);
                                        if (iOpenFile != 1) throw new System.Exception(sErr);
                                    }

                                    DataRow oRowInfo = null;
                                    // Iterates the caller's original rows, not the merged copies,
                                    // so the bitmaps end up in oDtFileInfo itself.
                                    for (int itcount = 0; itcount < drExtension.Length; itcount++)
                                    {
                                        oRowInfo = drExtension[itcount];
                                        if (oRowInfo["OBJECT"].ToString() != "0") continue;
                                        // The extracted image is found by FILE_ID: FILE_ID 42
                                        // gives "42thumbnail.jpeg"; a non-numeric FILE_ID parses
                                        // to 0 and looks for "0thumbnail.jpeg".
                                        int.TryParse(oRowInfo["FILE_ID"].ToString(), out iFileId);
                                        sFileToDisplay = iFileId.ToString() + "thumbnail.jpeg";
                                        sOrg = sUnZiPath + "\\" + sFileToDisplay;

                                        // Rows whose image file is absent keep their current
                                        // TN_TEMP_FILE_PATH value, DBNull for a freshly added
                                        // column.
                                        if (System.IO.File.Exists(sOrg) == true)
                                        {
                                            FileData = System.IO.File.ReadAllBytes(sOrg);
                                            m = new System.IO.MemoryStream(FileData, 0, FileData.Length);
                                            m.Write(FileData, 0, FileData.Length);

                                            returnImage = System.Drawing.Image.FromStream(m, true);
                                            myCopy = new Bitmap(75, 75);
                                            // The image is centered on a 75x75 canvas by integer
                                            // division: a 50x30 image is drawn at (12,22), while a
                                            // 100-wide image gets x = -12 and is cropped evenly on
                                            // both sides.
                                            f = new Point((myCopy.Width - returnImage.Width) / 2, (myCopy.Height - returnImage.Height) / 2);

                                            using (System.Drawing.Graphics g1 = System.Drawing.Graphics.FromImage(myCopy))
                                            {
                                                g1.DrawImage(returnImage, f);
                                                // A fully transparent pen leaves the canvas pixels
                                                // as they were, so the border has no visible effect.
                                                System.Drawing.Pen mypen1 = new System.Drawing.Pen(System.Drawing.Color.Transparent, 1);
                                                g1.DrawRectangle(mypen1, new System.Drawing.Rectangle(0, 0, 75, 75));
                                            }

                                            if (myCopy != null)
                                            {
                                                // The Bitmap object itself is stored in the row and
                                                // the row accepted, so the caller sees it as
                                                // unchanged data.
                                                oRowInfo["TN_TEMP_FILE_PATH"] = myCopy;
                                                oRowInfo.AcceptChanges();
                                            }
                                        }
                                    }
                                    oRowInfo = null;
                                    // The LogID folder is removed only when extraction ran and
                                    // succeeded; a failed delete is ignored so that the images
                                    // already loaded are still reported.
                                    if (iOpenFile == 1)
                                    {
                                        try
                                        {
                                            if (System.IO.Directory.Exists(sUnZiPath))
                                                System.IO.Directory.Delete(sUnZiPath, true);
                                        }
                                        catch
                                        { }
                                    }
                                }
                            }
                            // Fails when either the request or the download failed; if
                            // GetThumbnails failed, iRetVal is still -1, so both failures end here
                            // with the sErr of the call that failed.
                            if (iThumbRet != 1 || iRetVal != 1) throw new System.Exception(sErr);
                        }
                        #endregion
                    }

                    // Second group: rows whose TN_STATUS is not 1, processed with the same
                    // download, extract and load steps but a different server call.
                    if ((dsLastRecord != null) && (dsLastRecord.Tables.Count > 0) && (dsLastRecord.Tables[0].Rows.Count > 0))
                    {
                        #region for object files

                        // A fresh dataset, so rows from any earlier use of dsDocs cannot be mixed
                        // in.
                        dsDocs = new DataSet();

                        seldr = dsLastRecord.Tables[0].Select("OBJECT=0");
                        if (seldr.Length > 0) dsDocs.Merge(seldr);

                        // Unlike the first block, having no OBJECT=0 row here is an error: if
                        // every row in this group has another OBJECT value, the method returns -1
                        // even though first-block images are already set.
                        if (!(dsDocs != null) || !(dsDocs.Tables.Count > 0) || !(dsDocs.Tables[0].Rows.Count > 0))
                        {
                            throw new System.Exception("There are no documents for showing.");
                        }

                        // GenerateThumbnails, not GetThumbnails, supplies the zip name for this
                        // group through sFileName.
                        iThumbRet = GenerateThumbnails(dsDocs, ref sFileName, ref sErr);
                        if (iThumbRet == 1)
                        {
                            urlVal = ServerURL.ToString();
                            sLocalPath = System.IO.Path.GetTempPath() + "ThumbNail";
                            if (System.IO.Directory.Exists(sLocalPath) == false)
                                System.IO.Directory.CreateDirectory(sLocalPath);
                            string sName = System.IO.Path.GetFileName(sFileName);
                            sLocalPath = sLocalPath + "\\" + sName;
                            iRetVal = GetFile(sFileName, sLocalPath, urlVal, ref sErr);

                            if (iRetVal == 1)
                            {
                                sOrg = System.IO.Path.GetFileName(sFileName);
                                if (System.IO.File.Exists(sLocalPath) == true)
                                {
                                    sTempPath = Application.StartupPath;
                                    // Same LogID folder as the first block; it was deleted at the
                                    // end of that block, so it is created again here.
                                    sUnZiPath = sTempPath + "\\" + LogID.ToString();
                                    System.IO.Directory.CreateDirectory(sUnZiPath);

                                    iOpenFile = UnZipFolder(sLocalPath, sUnZiPath, ref sErr);
                                    if (iOpenFile != 1) throw new System.Exception(sErr);
                                }



                                DataRow oRow1;
                                // Again writes into the caller's rows, via drLastRecord, skipping
                                // rows whose OBJECT is not 0.
                                for (int itcount = 0; itcount < drLastRecord.Length; itcount++)
                                {
                                    oRow1 = drLastRecord[itcount];
                                    if (oRow1["OBJECT"].ToString() != "0") continue;
                                    int.TryParse(oRow1["FILE_ID"].ToString(), out iFileId);
                                    sFileToDisplay = iFileId.ToString() + "thumbnail.jpeg";
                                    sOrg = sUnZiPath + "\\" + sFileToDisplay;

                                    if (System.IO.File.Exists(sOrg) == true)
                                    {
                                        FileData = System.IO.File.ReadAllBytes(sOrg);
                                        m = new System.IO.MemoryStream(FileData, 0, FileData.Length);
                                        m.Write(FileData, 0, FileData.Length);

                                        returnImage = System.Drawing.Image.FromStream(m, true);
                                        myCopy = new Bitmap(75, 75);
                                        f = new Point((myCopy.Width - returnImage.Width) / 2, (myCopy.Height - returnImage.Height) / 2);

                                        using (System.Drawing.Graphics g1 = System.Drawing.Graphics.FromImage(myCopy))
                                        {
                                            g1.DrawImage(returnImage, f);
                                            System.Drawing.Pen mypen1 = new System.Drawing.Pen(System.Drawing.Color.Transparent, 1);
                                            g1.DrawRectangle(mypen1, new System.Drawing.Rectangle(0, 0, 75, 75));
                                        }

                                        if (myCopy != null)
                                        {
                                            oRow1["TN_TEMP_FILE_PATH"] = myCopy;
                                            oRow1.AcceptChanges();
                                        }
                                    }
                                }
                                oRow1 = null;
                                // Same cleanup rule as the first block: delete only after a
                                // successful extraction and ignore delete failures.
                                if (iOpenFile == 1)
                                {
                                    try
                                    {
                                        if (System.IO.Directory.Exists(sUnZiPath))
                                            System.IO.Directory.Delete(sUnZiPath, true);
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                        // Failure of either step aborts with sErr; bitmaps assigned in earlier
                        // rows stay in the caller's table.
                        if (iThumbRet != 1 || iRetVal != 1) throw new System.Exception(sErr);

                        #endregion
                    }
                    // Reached only when every attempted step succeeded, or when both groups were
                    // skipped without error.
                    iRet = 1;
                }
            }
            catch (System.Exception oEx)
            { sErr = oEx.Message; }
            finally
            {
                Ds = null;
                dsLastRecord = null;
                dsDocs = null;
                dsDocsFolder = null;
                dsFiles = null;
                DsTemp = null;
                dtSource = null;
                dtFinal = null;
                dtFilesDisplay = null;
                dtDest = null;
                dtFolder = null;
                dtFile = null;

                sOrg = null;
                urlVal = null;
                sFileToDisplay = null;
                arrSQL = null;
                sFileName = null;
                sLocalPath = null;

                FileData = null;
                buffer1 = null;

                sTempPath = null;
                sUnZiPath = null;

                m = null;
                imgVal = null;
                returnImage = null;

                DrImage = null;
                DrGeneticImage = null;

                dr = null;
                drGenetic = null;
                seldr = null;
            }
            return iRet;

        }

        #endregion


        #region For Retrieving Logging Server Details

        /// <summary> 
        /// Method for retrieving Auth Server Details
        /// </summary> 
        /// <param name="ServerName">Server name needs to be assigned from the calling program</param>
        /// <param name="rsServerURL">Server URL needs to be assigned from the calling program</param>
        /// <param name="AlternateServerURL">Alternate Server URL needs to be assigned from the calling program</param>
        /// <param name="VaultPath">Server Vault Path needs to be assigned from the calling program</param>         
        public void GetLogOnServerDetails(ref string ServerName, ref string rsServerURL, ref string AlternateServerURL, ref string VaultPath)
        {
            string sErr = string.Empty;
            string[] sSql = new string[1];
            System.Data.DataSet ods = null;
            try
            {
                // LogOnServerID picks the row; SERVER_URL is selected but the URL handed back
                // below comes from the ServerURL property instead.
                sSql[0] = "*, SELECT SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH FROM SERVER_MST WHERE SERVER_ID = "
                    + LogOnServerID.ToString();

                // Any GetData result below 1 aborts; the catch logs the error and returns nothing
                // to the caller, so ref values assigned before the failure stay as they are.
                if (GetData(Native, sSql, ref ods, ref sErr) < 1) throw new System.Exception(sErr);

                // An empty result is treated as a configuration failure rather than leaving the
                // outputs blank.
                if ((ods == null) || (ods.Tables.Count == 0) || (ods.Tables[0].Rows.Count == 0))
                    throw new System.Exception("Failed to retrieve the system configuration details");
                rsServerURL = ServerURL;
                // The vault path is normalised to end with a backslash: "D:\Vault" becomes
                // "D:\Vault\", an empty value stays empty.
                VaultPath = ods.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString().Trim();
                if (!VaultPath.Equals(string.Empty))
                    if (!VaultPath[VaultPath.Length - 1].ToString().Equals(@"\"))
                        VaultPath = VaultPath + @"\";
                ServerName = ods.Tables[0].Rows[0]["SERVER_DESC"].ToString().Trim();
            }
            catch (System.Exception e)
            { sErr = e.Message; try { ErrorLog(e.ToString(), e.Message, string.Empty, "FileManager", "FileManager"); } catch { } }
            finally { sSql = null; }
        }

        /// <summary> 
        /// Method for retrieving Auth Server Details
        /// </summary> 
        /// <param name="ServerName">Server name needs to be assigned from the calling program</param>
        /// <param name="rsServerURL">Server URL needs to be assigned from the calling program</param>
        /// <param name="AlternateServerURL">Alternate Server URL needs to be assigned from the calling program</param>
        /// <param name="VaultPath">Server Vault Path needs to be assigned from the calling program</param>         
        public void GetViewerServerDetails(int iServerId, ref string ServerName, ref string rsServerURL, ref string AlternateServerURL, ref string VaultPath)
        {
            string sErr = string.Empty;
            string[] sSql = new string[1];
            System.Data.DataSet ods = null;
            try
            {
                // Same lookup as GetLogOnServerDetails but for the given server id, and the URL
                // comes from that row's SERVER_URL column.
                sSql[0] = "*, SELECT SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH FROM SERVER_MST WHERE SERVER_ID = " +
                    iServerId.ToString();

                // Failures are logged but not reported through a return value; callers can only
                // tell from the ref arguments.
                if (GetData(Native, sSql, ref ods, ref sErr) < 1) throw new System.Exception(sErr);

                if ((ods == null) || (ods.Tables.Count == 0) || (ods.Tables[0].Rows.Count == 0))
                    throw new System.Exception("Failed to retrieve the system configuration details");
                rsServerURL = ods.Tables[0].Rows[0]["SERVER_URL"].ToString().Trim();
                VaultPath = ods.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString().Trim();
                // Trailing backslash added the same way as for the logon server, so callers can
                // append file names directly.
                if (!VaultPath.Equals(string.Empty))
                    if (!VaultPath[VaultPath.Length - 1].ToString().Equals(@"\"))
                        VaultPath = VaultPath + @"\";
                ServerName = ods.Tables[0].Rows[0]["SERVER_DESC"].ToString().Trim();
            }
            catch (System.Exception e)
            { sErr = e.Message; try { ErrorLog(e.ToString(), e.Message, string.Empty, "FileManager", "FileManager"); } catch { } }
            finally { sSql = null; }
        }
        #endregion

        #region Common Methods

        /// <summary>
        /// Converts the specified value to integere format if its a numeric value, else returns zero
        /// </summary>
        public int ConvertToInt(string sVal)
        {
            int iVal = 0;
            try
            {
                // TryParse accepts surrounding whitespace and a sign: " 12 " gives 12 and "-5"
                // gives -5, while null, "", "12.5" and values beyond the int range such as
                // "3000000000" all give 0.
                if (int.TryParse(sVal, out iVal) == false)
                {
                    return 0;
                }
                return iVal;
            }
            catch (System.Exception) { return 0; }
        }
        #endregion

        #region For Password Policy validation completed On 29-10-2011

        /// <remarks>
        /// retrieves password policies
        /// </remarks>
        public int GetPasswordPolicies(ref System.Data.DataSet oDsGetPassPolicy, ref string sErr)
        {
            // The table is read in full into the caller's dataset; ValidatePassword uses only its
            // first row.
            string[] arrCommands = new string[1];
            try
            {
                //' 1 GET THE PASSWORD POLICIES
                arrCommands[0] = "*,  SELECT  PWD_ID,\r\n" +
                                        "IS_UPPERCASE,\r\n" +
                                        "IS_LOWERCASE,\r\n" +
                                        "IS_NUMERIC,\r\n" +
                                        "IS_SPECIALCHAR,\r\n" +
                                        "DIFF_PREV_PASS_COUNT,\r\n" +
                                        "IS_CONTAIN_UNAME_LOGINAME,\r\n" +
                                        "CHAR_LENGTH_FROM,\r\n" +
                                        "CHAR_LENGTH_TO,\r\n" +
                                        "PWD_EXPIRY_DAYS,\r\n" +
                                        "DISPLAY_POLICIES\r\n" +
                                "FROM PASSWORD_POLICIES";

                //' 2 EXECUTE THE COMMAND
                if (GetData(Native, arrCommands, ref oDsGetPassPolicy, ref sErr) < 1) throw new System.Exception(sErr);
                // Any GetData result of 1 or more counts as success, even when the table has no
                // rows.
                return 1;

            }
            catch (System.Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }


        /// <remarks>
        /// check whether the password has been entered according to password policies 
        /// </remarks>
        public int ValidatePassword(string sPassWord, string sLogin_name, string sUserName, bool bNeedToCheckHistory, ref string sErr)
        {
            // Returns 1 when the password passes, 0 with sErr set to message M_7107 for any policy
            // violation, and -1 on a query or parsing error; every violation yields the same
            // message key.
            try
            {
                //variables to store the entired password
                string sChar;
                string sSpecialChar;
                int iUpper = 0;
                int iIndex;
                int iLower = 0;
                int iNumeric = 0;
                int iSChar = 0;
                int iAsciiOfRChar;

                string[] arrCommands = null;
                int iRet1 = 0;
                int iRet2 = 0;
                int iRet3 = 0;
                int iRet4 = 0;
                int iRet5 = 0;
                Int64 iDiffFrmPrevPass = 0;

                iRet1 = 0;
                iRet2 = 0;
                iRet3 = 0;
                iRet4 = 0;
                iRet5 = 0;
                arrCommands = new string[2];

                System.Data.DataSet oDs = new System.Data.DataSet();
                string sEncryptedPassword = string.Empty;
                // Only these five characters count as special; other punctuation satisfies none of
                // the character-class checks.
                sSpecialChar = "@!$#%";
                string sConByLoginName = string.Empty;
                DataSet oDsGetPwdPolicy = new DataSet();

                int iIsUpperCase = 0;
                int iIsLowerCase = 0;
                int iIsNumeric = 0;
                int iIsSpecialChar = 0;
                int iIsConByLoginName = 0;
                int iDiffPrevPassCount = 0;
                int iCharLenFrom = 0;
                int iCharLenTo = 0;
                int iPwdExpiryDays = 0;

                #region "Retrieve Passoword Policy records"

                // The result of GetPasswordPolicies is not checked; with no policy row, every flag
                // stays 0 and both length bounds stay 0, so the length check rejects any non-empty
                // password (a length of 3 is greater than 0).
                GetPasswordPolicies(ref oDsGetPwdPolicy, ref sErr);

                if (oDsGetPwdPolicy != null && oDsGetPwdPolicy.Tables.Count > 0 && oDsGetPwdPolicy.Tables[0].Rows.Count > 0)
                {
                    // A flag is enabled only by the exact text "1"; an empty value keeps the
                    // default 0 and any other value sets 0.
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_UPPERCASE"].ToString() != "")
                    {
                        if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_UPPERCASE"].ToString() == "1")
                            iIsUpperCase = 1;
                        else
                            iIsUpperCase = 0;
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_LOWERCASE"].ToString() != "")
                    {
                        if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_LOWERCASE"].ToString() == "1")
                            iIsLowerCase = 1;
                        else
                            iIsLowerCase = 0;
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_NUMERIC"].ToString() != "")
                    {
                        if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_NUMERIC"].ToString() == "1")
                            iIsNumeric = 1;
                        else
                            iIsNumeric = 0;
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_SPECIALCHAR"].ToString() != "")
                    {
                        if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_SPECIALCHAR"].ToString() == "1")
                            iIsSpecialChar = 1;
                        else
                            iIsSpecialChar = 0;
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_CONTAIN_UNAME_LOGINAME"].ToString() != "")
                    {
                        if (oDsGetPwdPolicy.Tables[0].Rows[0]["IS_CONTAIN_UNAME_LOGINAME"].ToString() == "1")
                            iIsConByLoginName = 1;
                        else
                            iIsConByLoginName = 0;
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["DIFF_PREV_PASS_COUNT"].ToString() != "")
                    {
                        // Numeric policy values go through Convert.ToInt32, so a non-numeric value
                        // throws and the method returns -1 through the catch.
                        iDiffPrevPassCount = Convert.ToInt32(oDsGetPwdPolicy.Tables[0].Rows[0]["DIFF_PREV_PASS_COUNT"].ToString());
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["CHAR_LENGTH_FROM"].ToString() != "")
                    {
                        iCharLenFrom = Convert.ToInt32(oDsGetPwdPolicy.Tables[0].Rows[0]["CHAR_LENGTH_FROM"].ToString());
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["CHAR_LENGTH_TO"].ToString() != "")
                    {
                        iCharLenTo = Convert.ToInt32(oDsGetPwdPolicy.Tables[0].Rows[0]["CHAR_LENGTH_TO"].ToString());
                    }
                    if (oDsGetPwdPolicy.Tables[0].Rows[0]["PWD_EXPIRY_DAYS"].ToString() != "")
                    {
                        iPwdExpiryDays = Convert.ToInt32(oDsGetPwdPolicy.Tables[0].Rows[0]["PWD_EXPIRY_DAYS"].ToString());
                    }
                }
                #endregion

                #region "Checking for User name or Login name in Password"
                if (iIsConByLoginName == 1)
                {
                    // Case-insensitive match of the whole login name; a null login name throws and
                    // returns -1, and an empty one is contained in every string, so every password
                    // is rejected here.
                    if (sPassWord.ToUpper().Contains(sLogin_name.ToUpper()))
                    {
                        sErr = MsgManager.GetMessage("M_7107");
                        return 0;
                    }
                    //convert the string as array for spliting the strings which contins spaces
                    string[] saNameParts;
                    // Spaces become commas and empty parts are dropped, so commas in the name also
                    // split it; for "ab cd e" the parts are "ab", "cd" and "e", and
                    // single-character parts like "e" are ignored.
                    sConByLoginName = sLogin_name.Replace(" ", ",");
                    saNameParts = sConByLoginName.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (iIndex = 0; iIndex < saNameParts.Length; iIndex++)
                    {
                        if (saNameParts[iIndex].ToString().Length > 1)
                        {
                            if (sPassWord.ToUpper().Contains(saNameParts[iIndex].ToString().ToUpper()))
                            {
                                sErr = MsgManager.GetMessage("M_7107");
                                return 0;
                            }
                        }
                    }

                    // sUserName is a value parameter, so the rewrite does not reach the caller;
                    // each part longer than one character is again matched case-insensitively.
                    sUserName = sUserName.Replace(" ", ",");
                    saNameParts = sUserName.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (iIndex = 0; iIndex < saNameParts.Length; iIndex++)
                    {
                        if (saNameParts[iIndex].ToString().Length > 1)
                        {
                            if (sPassWord.ToUpper().Contains(saNameParts[iIndex].ToString().ToUpper()))
                            {
                                sErr = MsgManager.GetMessage("M_7107");
                                return 0;
                            }
                        }
                    }
                }
                #endregion

                // Both bounds are inclusive: with 8 and 14, passwords of 8 to 14 characters pass
                // and lengths 7 or 15 return 0.
                if (sPassWord.Length < iCharLenFrom || sPassWord.Length > iCharLenTo)
                {
                    sErr = MsgManager.GetMessage("M_7107");
                    return 0;
                }



                // Scans the password once, recording which character classes occur; each
                // classification uses ASCII code ranges only.
                for (iIndex = 0; iIndex < sPassWord.Length; iIndex++)
                {
                    sChar = sPassWord.Substring(iIndex, 1);
                    if (sChar != "")
                    {
                        // The one-character string is turned into its char, whose code is widened
                        // to int for the range tests.
                        iAsciiOfRChar = System.Convert.ToChar(sChar);

                        //Upper case check
                        if (iAsciiOfRChar >= 65 && iAsciiOfRChar <= 90)
                        {
                            iUpper = 1;
                        }

                        //Lower case check
                        if (iAsciiOfRChar >= 97 && iAsciiOfRChar <= 122)
                        {
                            iLower = 1;
                        }

                        //Numeric check
                        if (iAsciiOfRChar >= 48 && iAsciiOfRChar <= 57)
                        {
                            iNumeric = 1;
                        }

                        //Special check
                        if (sSpecialChar.Contains(sChar))
                        {
                            iSChar = 1;
                        }

                        // All four classes found, so no later character can change the outcome.
                        if (iUpper + iLower + iNumeric + iSChar >= 4)
                        {
                            break;
                        }
                    }
                }

                // Each required class missing from the password fails on its own; these checks run
                // only after the name and length checks passed.
                if (iIsUpperCase == 1 && iUpper == 0)
                {
                    sErr = MsgManager.GetMessage("M_7107");
                    return 0;
                }

                if (iIsLowerCase == 1 && iLower == 0)
                {
                    sErr = MsgManager.GetMessage("M_7107");
                    return 0;
                }

                if (iIsNumeric == 1 && iNumeric == 0)
                {
                    sErr = MsgManager.GetMessage("M_7107");
                    return 0;
                }

                if (iIsSpecialChar == 1 && iSChar == 0)
                {
                    sErr = MsgManager.GetMessage("M_7107");
                    return 0;
                }




                // History is checked against encrypted text, so reuse is detected only when
                // Encrypt_String gives the same output for the same input as when the history was
                // stored.
                if (bNeedToCheckHistory)
                {
                    iRet1 = Cryptography.Encrypt_String(sPassWord, ref sEncryptedPassword, ref sErr);

                    // Counts matches among the most recent iDiffPrevPassCount entries for this
                    // login, newest SL_NO first: with 3 only the last three are compared, and with
                    // 0 nothing is compared so the count is 0.
                    arrCommands[0] = "*,SELECT COUNT(PASSWORD)CNT FROM(" +
                                                        "SELECT TOP " + iDiffPrevPassCount + " SL_NO,PASSWORD,LOGIN_NAME " +
                                                        "FROM USER_RECENT_PASSWORD " +
                                                        "WHERE LOGIN_NAME=N'" + CompileSQL(sLogin_name) + "' ORDER BY SL_NO DESC" +
                                                        ")A " +
                                                        "WHERE  PASSWORD=N'" + CompileSQL(sEncryptedPassword) + "'";
                    // Both values are passed through CompileSQL before being placed inside the
                    // N'...' literals.
                    iRet1 = GetData(Native, arrCommands, ref oDs, ref sErr);
                    // Only an exact 1 continues; otherwise -1 is returned with GetData's error
                    // text.
                    if (iRet1 != 1)
                    {
                        return -1;
                    }


                    // Cleared so a successful history check returns an empty message; when history
                    // is not checked, sErr still holds whatever GetPasswordPolicies left in it.
                    sErr = string.Empty;
                    // A missing result row is treated as no reuse found.
                    if ((oDs == null) || (oDs.Tables.Count == 0) || (oDs.Tables[0].Rows.Count == 0))
                    {
                        return 1;
                    }

                    // A non-numeric CNT converts to 0 and so counts as no match.
                    if (ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) > 0)
                    {

                        sErr = MsgManager.GetMessage("M_7107");
                        return 0;
                    }
                    return 1;
                }
                else if (bNeedToCheckHistory == false)
                {
                    // Without the history check, passing the local checks is enough.
                    return 1;
                }
                else
                {
                    sErr = MsgManager.GetMessage("M_7107");
                    return 0;
                }
            }
            catch (System.Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }
        #endregion



        /// <summary>
        /// Walks the control tree depth-first: controls with children are recursed into and only
        /// leaf controls are recolored, so container controls keep their own ForeColor.
        /// </summary>
        public int changeColour(System.Windows.Forms.Control oform, DevExpress.XtraGrid.Views.Grid.GridView gridView, ref string rsErr)
        {

            int retVal = -1;
            try
            {
                System.Windows.Forms.Control c;
                for (int i = 0; i < oform.Controls.Count; i++)
                {
                    c = oform.Controls[i];

                    if (c.Controls.Count > 0)
                    {
                        // A failure deep in the tree is turned into an exception here, so it
                        // unwinds every level and the top call returns -1 with that message.
                        if (changeColour(c, gridView, ref rsErr) != 1) throw new System.Exception(rsErr);
                    }
                    else
                    {
                        // GetBrightness is the HSL lightness from 0 to 1 of the system caption
                        // colour; above 0.5 (for example 0.8) text becomes black, otherwise white,
                        // and the test is repeated for each leaf.
                        if (System.Drawing.SystemColors.GradientActiveCaption.GetBrightness() > 0.5)
                        {
                            // Types are matched by exact FullName, so a subclass of LinkLabel or
                            // ChartControl is not treated specially and only gets ForeColor.
                            if (c.GetType().FullName == "System.Windows.Forms.LinkLabel")
                            {
                                ((System.Windows.Forms.LinkLabel)c).LinkColor = Color.Black;
                            }
                            if (c.GetType().FullName == "DevExpress.XtraCharts.ChartControl")
                            {
                                // Only XY and radar diagrams are recolored; the radar branch sets
                                // axis labels only, as radar axes get no titles here, and other
                                // diagram types keep their colours.
                                if (((DevExpress.XtraCharts.ChartControl)(c)).Diagram.GetType().FullName == "DevExpress.XtraCharts.XYDiagram")
                                {
                                    DevExpress.XtraCharts.XYDiagram cc = (DevExpress.XtraCharts.XYDiagram)(((DevExpress.XtraCharts.ChartControl)(c)).Diagram);
                                    cc.AxisX.Label.TextColor = Color.Black;
                                    cc.AxisX.Title.TextColor = Color.Black;
                                    cc.AxisY.Label.TextColor = Color.Black;
                                    cc.AxisY.Title.TextColor = Color.Black;
                                }
                                else if (((DevExpress.XtraCharts.ChartControl)(c)).Diagram.GetType().FullName == "DevExpress.XtraCharts.RadarDiagram")
                                {
                                    DevExpress.XtraCharts.RadarDiagram cc = (DevExpress.XtraCharts.RadarDiagram)(((DevExpress.XtraCharts.ChartControl)(c)).Diagram);
                                    cc.AxisX.Label.TextColor = Color.Black;
                                    cc.AxisY.Label.TextColor = Color.Black;

                                }
                            }
                            // The grid appearance is set again for every leaf visited; a form with
                            // no leaf controls leaves the grid untouched.
                            if (gridView != null)
                            {
                                gridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
                                gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;


                            }
                            // Applied to every leaf, including the links and charts handled above.
                            c.ForeColor = Color.Black;
                        }
                        else
                        {
                            // In the dark branch the special cases form an else-if chain, and for
                            // a ListView it is the parent's ForeColor that is set, not the list's
                            // own.
                            if (c.GetType().FullName == "System.Windows.Forms.LinkLabel")
                            {
                                ((System.Windows.Forms.LinkLabel)c).LinkColor = Color.White;
                            }
                            else if (c.GetType().FullName == "System.Windows.Forms.ListView")
                            {
                                ((System.Windows.Forms.ListView)c).Parent.ForeColor = System.Drawing.Color.White;

                            }
                            else if (c.GetType().FullName == "DevExpress.XtraCharts.ChartControl")
                            {
                                if (((DevExpress.XtraCharts.ChartControl)(c)).Diagram.GetType().FullName == "DevExpress.XtraCharts.XYDiagram")
                                {
                                    DevExpress.XtraCharts.XYDiagram cc = (DevExpress.XtraCharts.XYDiagram)(((DevExpress.XtraCharts.ChartControl)(c)).Diagram);
                                    cc.AxisX.Label.TextColor = Color.White;
                                    cc.AxisX.Title.TextColor = Color.White;
                                    cc.AxisY.Label.TextColor = Color.White;
                                    cc.AxisY.Title.TextColor = Color.White;
                                }
                                else if (((DevExpress.XtraCharts.ChartControl)(c)).Diagram.GetType().FullName == "DevExpress.XtraCharts.RadarDiagram")
                                {
                                    DevExpress.XtraCharts.RadarDiagram cc = (DevExpress.XtraCharts.RadarDiagram)(((DevExpress.XtraCharts.ChartControl)(c)).Diagram);
                                    cc.AxisX.Label.TextColor = Color.White;
                                    cc.AxisY.Label.TextColor = Color.White;

                                }
                            }
                            // Every leaf, special or not, gets white text in the dark branch.
                            c.ForeColor = Color.White;
                            if (gridView != null)
                            {
                                gridView.Appearance.Row.ForeColor = System.Drawing.Color.White;
                                gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.White;
                            }
                        }
                    }
                }
                retVal = 1;
                return retVal;
            }
            catch (System.Exception Ex)
            {
                // Controls recolored before the failure keep their new colours; nothing is rolled
                // back.
                rsErr = Ex.Message;
                retVal = -1;
                return retVal;

            }


        }


        /// <summary>
        /// On server exception checks whether the message returned by the server is because of user log in or session expired
        /// if DLL name and Method name missing in server exception that is for createing session 
        /// </summary>
        /// <param name="ServerFailureMessage">message notified by server</param>
        /// <returns>1 signifies relogin successful & -1 failed to relogin</returns>
        private int IsReloginRequired(string ServerFailureMessage)
        {
            // Matches are case-insensitive; a message containing neither phrase returns -1 with no
            // dialog and no event.
            try
            {
                //if re login required messages notified from server then pass these credentials to server again for re login
                if ((ServerFailureMessage.ToUpper().Contains("YOUR SESSION IS EXPIRED")) || (ServerFailureMessage.ToUpper().Contains("YOU MAY HAVE LOGGED IN FROM ELSE WHERE")))
                {
                    // A relogin is attempted only for an expired session that does not also
                    // mention logging in elsewhere; it reuses the stored msLoginName, msPassword
                    // and LogOnServerID.
                    if ((!ServerFailureMessage.ToUpper().Contains("YOU MAY HAVE LOGGED IN FROM ELSE WHERE")) && (ServerFailureMessage.ToUpper().Contains("YOUR SESSION IS EXPIRED")))
                    {
                        string sErr = string.Empty;

                        //check whether the time limit for idle login exceeds, if yes update it to next 3 minutes
                        if (DateTime.Now > mdNextIdleTime) mdNextIdleTime = DateTime.Now.AddMinutes(3);

                        // Logout must succeed before the login is tried; 1 is returned only when
                        // both succeed.
                        if (LogOut(ref sErr) == 1)
                        {
                            if (Login(msLoginName, msPassword, LogOnServerID.ToString(), ref sErr) == 1)
                            {
                                return 1;
                            }
                        }
                    }
                    // Reached when the message mentions logging in elsewhere or when the logout or
                    // the login failed; the user is told, then FireSessionExpireEvent is raised
                    // and -1 returned.
                    ServerFailureMessage = "Your session is expired or you logged in some where else, WRENCH will exit now";
                    MessageBox.Show(ServerFailureMessage, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    //just fire the event to reset the current user as nobody ie, for Login screen now ie, for showing options
                    FireSessionExpireEvent();
                }
                return -1;
            }
            catch
            {
                // Any exception, including one from the dialog or the event, is reported as a
                // failed relogin.
                return -1;
            }
        }

        /// <summary>
        /// Method which returns a reference of the Satellite web service
        /// </summary>
        /// <param name="SatelliteServerURL">Satellite Server URL</param>
        /// <returns>reference of satellite server</returns>
        private Shared.talmerex.TalmeRex GetSatelliteServer(string SatelliteServerURL)
        {
            string sProxyURL = string.Empty;
            string sProxyUserName = string.Empty;
            string sProxyPassword = string.Empty;
            string sErr = string.Empty;

            // The service URL is set before the proxy lookup, so the object is usable even when
            // reading proxy settings fails.
            Shared.talmerex.TalmeRex objSatelliteServer = new Shared.talmerex.TalmeRex();
            objSatelliteServer.Url = SatelliteServerURL;

            try
            {
                GetProxyDetails(ref sProxyURL, ref sProxyUserName, ref sProxyPassword, ref sErr);

                // A proxy is attached only when the INI gives a non-blank PROXYURL; the user name
                // and password are used as read, even if empty.
                if (!sProxyURL.Trim().Equals(string.Empty))
                {
                    NetworkCredential oNet = new NetworkCredential(sProxyUserName, sProxyPassword);
                    // The second argument makes requests to local addresses bypass the proxy.
                    WebProxy proxyObject = new WebProxy(sProxyURL, true);
                    proxyObject.Credentials = oNet;
                    objSatelliteServer.Proxy = proxyObject;
                }
            }
            catch
            { }

            return objSatelliteServer;
        }

        /// <summary>
        /// Method to get the proxy settings
        /// </summary>
        /// <param name="rsProxyURL">Proxy URL</param>
        /// <param name="rsProxyUserName">Proxy Username</param>
        /// <param name="rsProxyPassword">Proxy Password</param>
        /// <param name="rsErr">Error message</param>
        private int GetProxyDetails(ref string rsProxyURL, ref string rsProxyUserName, ref string rsProxyPassword, ref string rsErr)
        {
            try
            {
                // The INI file is looked up in the application path; a missing file leaves all
                // three values as passed and still returns 1.
                string lsSysFile = msApplicationPath + @"\Wrench.ini";

                // Each key is read from the PROXY section; a missing key keeps the value the
                // caller passed in, since the lookup results are not checked.
                GetPrivateProfileString("PROXY", "PROXYURL", lsSysFile, ref rsProxyURL, ref rsErr);

                GetPrivateProfileString("PROXY", "PROXYUSER", lsSysFile, ref rsProxyUserName, ref rsErr);

                GetPrivateProfileString("PROXY", "PROXYPASSWORD", lsSysFile, ref rsProxyPassword, ref rsErr);
                
                return 1;
            }
            catch (System.Exception e)
            {
                rsErr = e.Message;
                return -1;
            }
        }

        /// <summary>
        /// Reads the value of a key in a section of an INI file ([SECTION] KEY=VALUE); the value stays as passed when the file or key is missing
        /// </summary>
        private int GetPrivateProfileString(string vsSection, string vsKey, string vsFileName, ref string rsValue, ref string rsErr)
        {
            // Set when a header naming vsSection is passed and cleared at the next header of
            // another name, so only keys between them are considered; a section repeated later is
            // searched again.
            bool bInSection = false;
            try
            {
                // A missing file returns -1 without touching rsValue or rsErr.
                if (!File.Exists(vsFileName))
                    return -1;
                foreach (string sLine in File.ReadAllLines(vsFileName))
                {
                    string sText = sLine.Trim();
                    // Section and key names are compared case-insensitively after trimming, so "[
                    // proxy ]" matches "PROXY".
                    if (sText.StartsWith("[") && sText.EndsWith("]"))
                        bInSection = sText.Substring(1, sText.Length - 2).Trim().Equals(vsSection, StringComparison.OrdinalIgnoreCase);
                    else if (bInSection && sText.IndexOf('=') > 0
                        && sText.Substring(0, sText.IndexOf('=')).Trim().Equals(vsKey, StringComparison.OrdinalIgnoreCase))
                    {
                        // Everything after the first '=' is the value, trimmed: "PROXYURL = a=b "
                        // gives "a=b"; the first matching key wins.
                        rsValue = sText.Substring(sText.IndexOf('=') + 1).Trim();
                        return 1;
                    }
                }
                // Key not found in the section: -1 with rsErr untouched; rsErr is set only when
                // reading the file throws.
                return -1;
            }
            catch (System.Exception e)
            {
                rsErr = e.Message;
                return -1;
            }
        }

        private string InterpretMessage(string vsMessage)
        {
            // Translates database error text into user messages; the checks run in order and the
            // first match wins, otherwise the text is returned unchanged.
            string lsMessage = vsMessage;

            try
            {
                // IndexOf > 0 needs the phrase after the first character, so text starting with
                // "PRIMARY" is not matched; "Violation of PRIMARY KEY constraint" is.
                if (lsMessage.ToUpper().IndexOf("PRIMARY") > 0)
                {
                    lsMessage = "\nSpecified value is already existing. Please enter a new value and try again.";
                }
                else if (lsMessage.ToUpper().IndexOf("UNIQUE") > 0)
                {
                    lsMessage = "\nSpecified value is already existing. Please enter a new value and try again.";
                }
                else if (lsMessage.ToUpper().IndexOf("TABLE REFERENCE") > 0)
                {
                    lsMessage = "\nData is used by other modules, cannot proceed";
                }
                else if (lsMessage.ToUpper().IndexOf("COLUMN REFERENCE") > 0)

                {

                    lsMessage = "\nData is used by other modules, cannot proceed";

                }

                else if (lsMessage.ToUpper().IndexOf("REFERENCE CONSTRAINT") > 0)

                {

                    lsMessage = "\nData is used by other modules, cannot proceed";

                }

                else if (lsMessage.ToUpper().IndexOf("QUOTATION MARK") > 0)

                {

                    lsMessage = "\nInvalid input, cannot proceed";

                }
                else if (lsMessage.Contains("deadlocked"))
                {
                    lsMessage = "System is busy. Please try after some time.";
                }
            }

            catch { }

            // vsMessage is a value parameter, so only the return value carries the translated text
            // to the caller.
            vsMessage = lsMessage;

            return vsMessage;
        }

        /// <summary>
        /// Method which creates Token
        /// </summary>
        /// <param name="rsToken">Created Token to be assigned by the caller</param>
        /// <param name="rsErr">Error Message to be assigned by the caller</param>
        /// <returns>Success - 1, Failure - (-1)</returns>
        private int CreateToken(ref string rsToken, ref string rsErr)
        {
            string sEncrToken = string.Empty;
            string sDecrToken = string.Empty;
            // UTC time of day as hours, minutes, seconds and hundredths: 14:05:09.47 gives
            // "14050947", which becomes the last token part; the date is not included.
            string sMillSec = DateTime.UtcNow.ToString("HHmmssff");

            try
            {
                // These checks run before rsToken is cleared, so a missing part leaves the
                // caller's previous token value in place.
                if (sServerToken_MACID.Equals(string.Empty)) throw new System.Exception("Token is not yet received from server");
                if (sServerToken_UserID.Equals(string.Empty)) throw new System.Exception("Token is not yet received from server");
                if (sServerToken_DateTime.Equals(string.Empty)) throw new System.Exception("Token is not yet received from server");

                rsToken = string.Empty;
                // Plain text is UserID|MACID|DateTime|HHmmssff, which is then encrypted as a
                // whole.
                sDecrToken = sServerToken_UserID + "|" + sServerToken_MACID + "|" + sServerToken_DateTime + "|" + sMillSec;

                // On an encryption failure rsToken has already been cleared, so the caller gets an
                // empty token and -1.
                if (Cryptography.Encrypt_String(sDecrToken, ref sEncrToken, ref rsErr) != 1)
                    throw new System.Exception("Unable to create token " + "\r\n" + rsErr);

                rsToken = sEncrToken;
                return 1;
            }
            catch (System.Exception e)
            {
                rsErr = e.Message;
                return -1;
            }
            finally
            {
                sEncrToken = null;
                sDecrToken = null;
                sMillSec = null;
            }
        }

        #endregion
    }
    #endregion
}
