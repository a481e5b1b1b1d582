// Stands in for the Wrench viewer, markup and PDF servers behind TalmeRex (a renderer): each view call
// copies the stored file of the document, revision and version (or file id, or associated file) it names
// into a cache folder per login under the data folder (served over HTTP at <dir of the .asmx URL>/Cache/)
// and returns that path and its URL; SaveMarkup stores the markup rows it is given in MARKUP and returns
// them; ClearCache_Viewer deletes the login's cache files; the PDF calls queue a PDF_CONVERSION_REQUEST row.
using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;
using Microsoft.Data.Sqlite;

namespace TalmeRexServer
{
    public partial interface IVelveLix
    {
        #region Viewer and markup
        [OperationContract(Action = "http://VelveLix/ViewDocuments")]
        int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr);

        // A wire name with spaces: the request element arrives XmlConvert-encoded, so the operation is named
        // encoded; SoapCore would encode "<Name>Result" once more (_x005F_x0020_), so the result is named raw.
        [OperationContract(Name = "ViewDocuments_x0020_witf_x0020_fileid", Action = "http://VelveLix/ViewDocuments witf fileid")]
        [return: XmlElement("ViewDocuments witf fileidResult")]
        int ViewDocuments(int iFileId, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, ref string sUrl, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ViewMarkups")]
        int ViewMarkups(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/View_Associated")]
        int View_Associated(int iAssociatedID, int iAssoVer, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string surl, ref string scachedUrl, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/CompareDocument")]
        int CompareDocument([XmlElement("oDsDocDetails")] DataSet oDsDocDetails, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string[] scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/PrintDocument")]
        int PrintDocument(int iDocID, string LoginName, int iserveriD, string sLoginID, ref string sMacID, ref string scachedUrl, ref string surl, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/CreateMarkup")]
        int CreateMarkup(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/SaveMarkup")]
        int SaveMarkup(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, ref DataSet oDsMakups, ref string rsErr);

        [OperationContract(Name = "SaveMarkupForCR", Action = "http://VelveLix/SaveMarkupForCR")]
        int SaveMarkup(string vsToken, int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, ref DataSet oDsMakups, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ClearCache_Viewer")]
        int ClearCache_Viewer(string sMacId, int iserveriD, string Loginname, string sLoginID, bool isLogoff, ref string rsErr);
        #endregion

        #region PDF
        [OperationContract(Action = "http://VelveLix/CreatePDFRequest")]
        int CreatePDFRequest(int iFileID, int iRunMode, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/CreatePDFOnDemand")]
        int CreatePDFOnDemand(string vsPSFilePath, int viDocId, string vsUserName, ref string rsOutputPDFPath, ref int QueueId, int riProcessPrioritySequenceNumber, ref string rsErr);
        #endregion
    }

    public partial class TalmeRexService
    {
        /// <summary>The cache folder under the data folder, served at &lt;dir of the .asmx URL&gt;/Cache/ (Program.cs).</summary>
        public const string CACHE_FOLDER = "cache";

        /// <summary>Enumerators.ObjectType.Document: the link object type of a document's markups.</summary>
        private const int DOCUMENT_TYPE = 1;

        /// <summary>The stored file of a document's revision (DOC_INFO, else DOC_INFO_REV), or of its version when DOC_INFO_VER has it.</summary>
        private const string DOC_FILE_SQL = "SELECT FILE_ID, VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = COALESCE(" +
            "(SELECT FILE_ID FROM DOC_INFO_VER WHERE IDOC_ID = $a AND INT_REV_NO = $b AND VER_NO = $c), " +
            "(SELECT FILE_ID FROM DOC_INFO WHERE IDOC_ID = $a AND INT_REV_NO = $b), " +
            "(SELECT FILE_ID FROM DOC_INFO_REV WHERE IDOC_ID = $a AND INT_REV_NO = $b))";

        #region Viewer and markup

        private string CacheDir(string vsLoginName)
        {
            return Path.Combine(Path.GetDirectoryName(moVault.Root), CACHE_FOLDER, vsLoginName ?? string.Empty);
        }

        /// <summary>The FILE_ID and VAULT_PATH that vsSql finds from $a, $b, $c, or null.</summary>
        private string[] StoredFile(string vsSql, int a, int b, int c)
        {
            using (SqliteConnection oConn = moDb.Open())
            using (SqliteCommand oCmd = oConn.CreateCommand())
            {
                oCmd.CommandText = vsSql;
                oCmd.Parameters.AddWithValue("$a", a);
                oCmd.Parameters.AddWithValue("$b", b);
                oCmd.Parameters.AddWithValue("$c", c);
                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                    return oReader.Read() ? new[] { oReader.GetValue(0).ToString(), oReader.GetValue(1).ToString() } : null;
            }
        }

        /// <summary>
        /// Copies the stored file vsSql names into the login's cache folder: rsCachePath its path there,
        /// rsUrl the URL that serves it.
        /// </summary>
        private int Render(string vsSql, int a, int b, int c, string vsLoginName, ref string rsCachePath, ref string rsUrl, ref string rsErr)
        {
            try
            {
                string[] sFile = StoredFile(vsSql, a, b, c);
                if (sFile == null)
                {
                    rsErr = "No stored file for " + a.ToString() + ", " + b.ToString() + ", " + c.ToString() + ".";
                    return -1;
                }
                string sName = sFile[0] + "_" + Path.GetFileName(sFile[1].Replace('\\', '/'));
                Directory.CreateDirectory(CacheDir(vsLoginName));
                rsCachePath = Path.Combine(CacheDir(vsLoginName), sName);
                File.Copy(moVault.MapPath(sFile[1]), rsCachePath, true);
                rsUrl = moVault.ServiceUrl.Substring(0, moVault.ServiceUrl.LastIndexOf('/') + 1) + "Cache/" +
                    Uri.EscapeDataString(vsLoginName ?? string.Empty) + "/" + Uri.EscapeDataString(sName);
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        public int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr)
        {
            return Render(DOC_FILE_SQL, iDocID, iRevNo, iVerNo, LoginName, ref scachedUrl, ref surl, ref rsErr);
        }

        /// <summary>"ViewDocuments witf fileid": the FILE_INDEX file itself.</summary>
        public int ViewDocuments(int iFileId, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, ref string sUrl, ref string rsErr)
        {
            return Render("SELECT FILE_ID, VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = $a", iFileId, 0, 0, LoginName, ref sSerCacheFilePath, ref sUrl, ref rsErr);
        }

        /// <summary>The document's revision (its associated version viAssoVerNo when DOC_INFO_VER has it) with its markups.</summary>
        public int ViewMarkups(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr)
        {
            return Render(DOC_FILE_SQL, viDocID, viRevNo, viAssoVerNo, LoginName, ref scachedUrl, ref surl, ref rsErr);
        }

        /// <summary>The DOC_INFO_ASSO file of iAssociatedID: version iAssoVer, or its latest for -1.</summary>
        public int View_Associated(int iAssociatedID, int iAssoVer, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string surl, ref string scachedUrl, ref string rsErr)
        {
            return Render("SELECT FILE_ID, VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = (SELECT FILE_ID FROM DOC_INFO_ASSO " +
                "WHERE ASSO_ID = $a AND ($b < 0 OR ASSO_VER_NO = $b) ORDER BY ASSO_VER_NO DESC LIMIT 1)",
                iAssociatedID, iAssoVer, 0, LoginName, ref scachedUrl, ref surl, ref rsErr);
        }

        /// <summary>Each row of oDsDocDetails' first table (IDOC_ID, INT_REV_NO, VER_NO) into the cache; surl = the first one's URL.</summary>
        public int CompareDocument(DataSet oDsDocDetails, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string[] scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr)
        {
            try
            {
                DataTable oDt = oDsDocDetails.Tables[0];
                scachedUrl = new string[oDt.Rows.Count];
                for (int i = 0; i < oDt.Rows.Count; i++)
                {
                    string sUrl = string.Empty;
                    DataRow oRow = oDt.Rows[i];
                    if (Render(DOC_FILE_SQL, Convert.ToInt32(oRow["IDOC_ID"]), Convert.ToInt32(oRow["INT_REV_NO"]),
                        oDt.Columns.Contains("VER_NO") ? Convert.ToInt32(oRow["VER_NO"]) : -1, LoginName, ref scachedUrl[i], ref sUrl, ref rsErr) != 1)
                        return -1;
                    if (i == 0)
                        surl = sUrl;
                }
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        /// <summary>The document's current revision (DOC_INFO).</summary>
        public int PrintDocument(int iDocID, string LoginName, int iserveriD, string sLoginID, ref string sMacID, ref string scachedUrl, ref string surl, ref string rsErr)
        {
            return Render("SELECT FILE_ID, VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = (SELECT FILE_ID FROM DOC_INFO WHERE IDOC_ID = $a)",
                iDocID, 0, 0, LoginName, ref scachedUrl, ref surl, ref rsErr);
        }

        /// <summary>Opens the document's file for marking up: the same copy as ViewDocuments.</summary>
        public int CreateMarkup(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref DataSet oDsErr, ref string surl, ref string rsErr)
        {
            return Render(DOC_FILE_SQL, iDocID, iRevNo, iVerNo, LoginName, ref scachedUrl, ref surl, ref rsErr);
        }

        public int SaveMarkup(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, ref DataSet oDsMakups, ref string rsErr)
        {
            return SaveMarkup(vsToken, iDocID, DOCUMENT_TYPE, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, sLoginID, ref oDsMakups, ref rsErr);
        }

        /// <summary>
        /// "SaveMarkupForCR": stores each row of oDsMakups' first table (its MARKUP_NAME, MARKUP_DATA) as a MARKUP
        /// row of the object, revision and version; oDsMakups comes back as table MARKUP with the object's markups.
        /// </summary>
        public int SaveMarkup(string vsToken, int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, ref DataSet oDsMakups, ref string rsErr)
        {
            if (CheckToken(vsToken, ref rsErr) < 0)
                return -1;
            DataTable oDt = oDsMakups != null && oDsMakups.Tables.Count > 0 ? oDsMakups.Tables[0] : new DataTable();
            DataSet oDsSaved = new DataSet();
            string sKeys = "OBJECT_ID = " + iObjectID.ToString() + " AND LINK_OBJECT_TYPE = " + iLinkObjectType.ToString() +
                " AND INT_REV_NO = " + iRevisionNo.ToString() + " AND VER_NO = " + iVersionNo.ToString();
            int iRetVal = moDb.Run(null, 0, true, (oConn, oTran) =>
            {
                foreach (DataRow oRow in oDt.Rows)
                    Insert(oConn, oTran, "MARKUP (OBJECT_ID, LINK_OBJECT_TYPE, INT_REV_NO, VER_NO, RUN_ID, ROUTING_ID, ROUTING_SUB_ID, JVUE_SERVER, LOGIN_NAME, MARKUP_NAME, MARKUP_DATA)",
                        iObjectID, iLinkObjectType, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer ?? string.Empty, vLoginname ?? string.Empty,
                        oDt.Columns.Contains("MARKUP_NAME") ? oRow["MARKUP_NAME"] : DBNull.Value, oDt.Columns.Contains("MARKUP_DATA") ? oRow["MARKUP_DATA"] : DBNull.Value);
                moDb.Fill(oConn, oTran, "SELECT * FROM MARKUP WHERE " + sKeys + " ORDER BY MARKUP_ID", oDsSaved, "MARKUP");
            }, ref rsErr);
            if (iRetVal == 1)
                oDsMakups = oDsSaved;
            return iRetVal;
        }

        /// <summary>Deletes the login's cache folder (Loginname's, whatever the MAC id).</summary>
        public int ClearCache_Viewer(string sMacId, int iserveriD, string Loginname, string sLoginID, bool isLogoff, ref string rsErr)
        {
            try
            {
                if (!string.IsNullOrEmpty(Loginname) && Directory.Exists(CacheDir(Loginname)))
                    Directory.Delete(CacheDir(Loginname), true);
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        #endregion

        #region PDF

        /// <summary>Queues the PDF of the file: its output path is the vault path with ".pdf"; gives the queue id.</summary>
        private int QueuePDF(int iFileID, string vsSourcePath, string vsLoginName, int iRunMode, int iPriority, ref string rsOutputPDFPath, ref int riQueueId, ref string rsErr)
        {
            string sOutput = Path.ChangeExtension(vsSourcePath, ".pdf");
            int iQueueId = 0;
            int iRetVal = moDb.Run(null, 0, true, (oConn, oTran) =>
            {
                iQueueId = Convert.ToInt32(Insert(oConn, oTran, "PDF_CONVERSION_REQUEST (FILE_ID, SOURCE_PATH, OUTPUT_PATH, LOGIN_NAME, RUN_MODE, PRIORITY, REQUEST_DATE)",
                    iFileID, vsSourcePath, sOutput, vsLoginName ?? string.Empty, iRunMode, iPriority, Now()));
            }, ref rsErr);
            if (iRetVal == 1)
            {
                rsOutputPDFPath = sOutput;
                riQueueId = iQueueId;
            }
            return iRetVal;
        }

        /// <summary>Queues the PDF of FILE_INDEX's file; a file id FILE_INDEX lacks comes back as error text.</summary>
        public int CreatePDFRequest(int iFileID, int iRunMode, ref string rsErr)
        {
            string sOutput = string.Empty;
            int iQueueId = 0;
            try
            {
                string[] sFile = StoredFile("SELECT FILE_ID, VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = $a", iFileID, 0, 0);
                if (sFile == null)
                {
                    rsErr = "No stored file for file id " + iFileID.ToString() + ".";
                    return -1;
                }
                return QueuePDF(iFileID, sFile[1], null, iRunMode, 0, ref sOutput, ref iQueueId, ref rsErr);
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        /// <summary>Queues the PDF of a file in the vault (a file the vault lacks is refused).</summary>
        public int CreatePDFOnDemand(string vsPSFilePath, int viDocId, string vsUserName, ref string rsOutputPDFPath, ref int QueueId, int riProcessPrioritySequenceNumber, ref string rsErr)
        {
            if (!File.Exists(moVault.MapPath(vsPSFilePath)))
            {
                rsErr = "File not found: " + vsPSFilePath;
                return -1;
            }
            return QueuePDF(viDocId, vsPSFilePath, vsUserName, 1, riProcessPrioritySequenceNumber, ref rsOutputPDFPath, ref QueueId, ref rsErr);
        }

        #endregion
    }
}
