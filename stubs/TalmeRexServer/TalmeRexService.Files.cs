// Stands in for the Wrench server's file web methods (vault, transfer, replication, thumbnails) and for the
// plain HTTP transfer of its web site: GET/PUT /TEMP/<name> (IIS WebDAV folder) and POST /Upload.aspx.
// Every client path goes through Vault.MapPath; temporary transfer files live in <vault>/TEMP.
// Linux has no NTFS: ChangeFileAttributes sets what .NET sets here (read-only), and
// ApplyWindowsSecurityToDirectory answers 1 for a directory that exists.
// The thumbnail renderer is a plain stand-in: a zip with <FILE_ID>thumbnail.jpeg per row, the stored file
// itself when it is a JPEG, else a blank one.
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security.AccessControl;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace TalmeRexServer
{
    public partial interface IVelveLix
    {
        #region Files
        [OperationContract(Action = "http://VelveLix/IsFileExists")]
        bool IsFileExists(string vsToken, string FileName);

        [OperationContract(Action = "http://VelveLix/KillFile")]
        int KillFile(string vsToken, string vsPath, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/CloneFile")]
        int CloneFile(string vsToken, string vsSourcePath, string vsTargetPath, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/GetFileInfo")]
        int GetFileInfo(string vsPath, ref string sName, ref string sDir, ref long iFileSize, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/PutFileNew2")]
        int PutFileNew2(string vsToken, string vsPath, string vsTempPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/GetFileNew")]
        int GetFileNew(string vsToken, string vsPath, ref byte[] rbFile, ref int riPos, int viSize, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/GetTempFilePath")]
        int GetTempFilePath(string vsToken, int viDirection, string vsTargetFileName, ref string rsTempFilePath, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/CreateDirectory")]
        int CreateDirectory(string vsToken, string vsDirectoryName, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ApplyWindowsSecurityToDirectory")]
        int ApplyWindowsSecurityToDirectory(string vsToken, string directoryPath, string account, int winRight, AccessControlType controlType, ref string sErr);

        [OperationContract(Action = "http://VelveLix/RaiseReplicationRequest")]
        int RaiseReplicationRequest(string vsToken, int viFileID, int viserverId, string vLoginname, string sLoginID, bool bisForecReplicate, ref string rsErr);

        // The wire name has spaces: its request element comes XmlConvert-encoded, its result element is named as the proxy names it.
        [OperationContract(Name = "RaiseReplicationRequest_x0020_with_x0020_destination_x0020_path", Action = "http://VelveLix/RaiseReplicationRequest with destination path")]
        [return: XmlElement("RaiseReplicationRequest with destination pathResult")]
        int RaiseReplicationRequest_PDF(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, string sLoginID, bool bisForecReplicate, ref string rsErr);

        // The file rows carry the client's TN_TEMP_FILE_PATH column of type System.Drawing.Image, which a DataSet
        // cannot load here: the rows come as their XML, and only FILE_ID is read.
        [OperationContract(Action = "http://VelveLix/GetThumbnails")]
        int GetThumbnails([XmlElement("oDsThumbNails")] DataSetXml oDsThumbNails, ref string sFilePath, ref string sErr);

        [OperationContract(Action = "http://VelveLix/GenerateThumbnails")]
        int GenerateThumbnails([XmlElement("oDsFileInfo")] DataSetXml oDsFileInfo, ref string sFilePath, ref string sErr);
        #endregion
    }

    public partial interface IWrenchGlobal
    {
        [OperationContract(Action = "http://WrenchGlobal/ChangeFileAttributes")]
        int ChangeFileAttributes(string vsToken, string filePath, FileAttributes fileAttribute, ref string rsErr);
    }

    /// <summary>A DataSet parameter read as its XML (schema and diffgram), for rows whose column types a DataSet cannot load here.</summary>
    public class DataSetXml
    {
        [XmlAnyElement]
        public XmlElement[] Nodes;
    }

    public partial class TalmeRexService
    {
        /// <summary>A white 1×1 JPEG: the thumbnail of a stored file that is not a JPEG.</summary>
        private const string BLANK_JPEG = "/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAgGBgcGBQgHBwcJCQgKDBQNDAsLDBkSEw8UHRofHh0aHBwgJC4nICIsIxwcKDcpLDAxNDQ0Hyc5PTgyPC4zNDL/2wBDAQkJCQwLDBgNDRgyIRwhMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjL/wAARCAABAAEDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwD3+iiigD//2Q==";

        /// <summary>The folder of the transfer files, served as /TEMP/&lt;name&gt;.</summary>
        private static string TempDir(Vault voVault)
        {
            return Directory.CreateDirectory(Path.Combine(voVault.Root, "TEMP")).FullName;
        }

        /// <summary>Runs vRun: 1, or -1 with the exception's text.</summary>
        private static int Attempt(Action vRun, ref string rsErr)
        {
            try
            {
                vRun();
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        /// <summary>Attempt after the token check.</summary>
        private int FileCall(string vsToken, Action vRun, ref string rsErr)
        {
            return CheckToken(vsToken, ref rsErr) < 0 ? -1 : Attempt(vRun, ref rsErr);
        }

        #region Vault files

        public bool IsFileExists(string vsToken, string FileName)
        {
            string sErr = string.Empty;
            return CheckToken(vsToken, ref sErr) >= 0 && File.Exists(moVault.MapPath(FileName));
        }

        public int KillFile(string vsToken, string vsPath, ref string rsErr)
        {
            return FileCall(vsToken, () => File.Delete(moVault.MapPath(vsPath)), ref rsErr);
        }

        /// <summary>Copies a vault file, replacing the target.</summary>
        public int CloneFile(string vsToken, string vsSourcePath, string vsTargetPath, ref string rsErr)
        {
            return FileCall(vsToken, () => CopyFile(vsSourcePath, vsTargetPath), ref rsErr);
        }

        private void CopyFile(string vsSourcePath, string vsTargetPath)
        {
            string sTarget = moVault.MapPath(vsTargetPath);
            Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
            File.Copy(moVault.MapPath(vsSourcePath), sTarget, true);
        }

        /// <summary>No token: the file's name, its folder and its size.</summary>
        public int GetFileInfo(string vsPath, ref string sName, ref string sDir, ref long iFileSize, ref string rsErr)
        {
            FileInfo oFile = null;
            int iRetVal = Attempt(() =>
            {
                oFile = new FileInfo(moVault.MapPath(vsPath));
                if (!oFile.Exists)
                    throw new FileNotFoundException("File " + vsPath + " does not exist.");
            }, ref rsErr);
            if (iRetVal != 1)
                return iRetVal;
            sName = oFile.Name;
            sDir = oFile.DirectoryName;
            iFileSize = oFile.Length;
            return iRetVal;
        }

        /// <summary>Appends a chunk to the temp file; the last chunk, when the size is the client's, moves it onto vsPath.</summary>
        public int PutFileNew2(string vsToken, string vsPath, string vsTempPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, ref string rsErr)
        {
            return FileCall(vsToken, () =>
            {
                string sTemp = moVault.MapPath(vsTempPath);
                Directory.CreateDirectory(Path.GetDirectoryName(sTemp));
                using (FileStream oStream = new FileStream(sTemp, FileMode.Append))
                    oStream.Write(vbFile ?? new byte[0], 0, vbFile == null ? 0 : vbFile.Length);
                if (!IsLastAttempt)
                    return;
                if (new FileInfo(sTemp).Length != iFileSizeOnClient)
                    throw new IOException("The uploaded size " + new FileInfo(sTemp).Length + " differs from the client's " + iFileSizeOnClient + ".");
                string sTarget = moVault.MapPath(vsPath);
                Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
                File.Move(sTemp, sTarget, true);
            }, ref rsErr);
        }

        /// <summary>Up to viSize bytes from riPos; 1 on the last chunk, 0 while more follow.</summary>
        public int GetFileNew(string vsToken, string vsPath, ref byte[] rbFile, ref int riPos, int viSize, ref string rsErr)
        {
            byte[] bChunk = null;
            int iPos = riPos;
            bool bLast = false;
            int iRetVal = FileCall(vsToken, () =>
            {
                using (FileStream oStream = File.OpenRead(moVault.MapPath(vsPath)))
                {
                    oStream.Position = iPos;
                    bChunk = new byte[Math.Max(0, Math.Min(viSize, oStream.Length - iPos))];
                    iPos += oStream.Read(bChunk, 0, bChunk.Length);
                    bLast = iPos >= oStream.Length;
                }
            }, ref rsErr);
            if (iRetVal != 1)
                return iRetVal;
            rbFile = bChunk;
            riPos = iPos;
            return bLast ? 1 : 0;
        }

        /// <summary>A new file name in the TEMP folder (served over HTTP), ending in the target's name.</summary>
        public int GetTempFilePath(string vsToken, int viDirection, string vsTargetFileName, ref string rsTempFilePath, ref string rsErr)
        {
            if (CheckToken(vsToken, ref rsErr) < 0)
                return -1;
            rsTempFilePath = Path.Combine(TempDir(moVault), Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(vsTargetFileName) ? "" : "_" + vsTargetFileName));
            return 1;
        }

        public int CreateDirectory(string vsToken, string vsDirectoryName, ref string rsErr)
        {
            return FileCall(vsToken, () => Directory.CreateDirectory(moVault.MapPath(vsDirectoryName)), ref rsErr);
        }

        /// <summary>Sets what the file system here has: read-only (other attributes are ignored).</summary>
        public int ChangeFileAttributes(string vsToken, string filePath, FileAttributes fileAttribute, ref string rsErr)
        {
            return FileCall(vsToken, () => File.SetAttributes(moVault.MapPath(filePath), fileAttribute), ref rsErr);
        }

        /// <summary>No NTFS access rules here: 1 when the directory exists.</summary>
        public int ApplyWindowsSecurityToDirectory(string vsToken, string directoryPath, string account, int winRight, AccessControlType controlType, ref string sErr)
        {
            return FileCall(vsToken, () =>
            {
                if (!Directory.Exists(moVault.MapPath(directoryPath)))
                    throw new DirectoryNotFoundException("Directory " + directoryPath + " does not exist.");
            }, ref sErr);
        }

        #endregion

        #region Replication

        /// <summary>Copies the file to the target server's vault (SERVER_VAULT_PATH\name) and records FILE_REPLICA with STATUS 2.</summary>
        public int RaiseReplicationRequest(string vsToken, int viFileID, int viserverId, string vLoginname, string sLoginID, bool bisForecReplicate, ref string rsErr)
        {
            return Replicate(viFileID, viserverId, null, vLoginname, ref rsErr);
        }

        /// <summary>As RaiseReplicationRequest, to the given destination path.</summary>
        public int RaiseReplicationRequest_PDF(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, string sLoginID, bool bisForecReplicate, ref string rsErr)
        {
            return Replicate(viFileID, viserverId, sFileDestinationPath, vLoginname, ref rsErr);
        }

        /// <summary>The token is not checked: the library sends an empty one.</summary>
        private int Replicate(int viFileID, int viserverId, string vsDestination, string vsLoginName, ref string rsErr)
        {
            return Attempt(() =>
            {
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                {
                    oCmd.Parameters.AddWithValue("$file", viFileID);
                    oCmd.Parameters.AddWithValue("$server", viserverId);
                    oCmd.CommandText = "SELECT VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = $file";
                    string sSource = oCmd.ExecuteScalar() as string ?? throw new Exception("File " + viFileID + " is not in FILE_INDEX.");
                    oCmd.CommandText = "SELECT SERVER_VAULT_PATH FROM SERVER_MST WHERE SERVER_ID = $server";
                    string sVault = oCmd.ExecuteScalar() as string ?? throw new Exception("Server " + viserverId + " is not in SERVER_MST.");
                    string sTarget = vsDestination ?? sVault + "\\" + Path.GetFileName(moVault.MapPath(sSource));
                    CopyFile(sSource, sTarget);
                    oCmd.CommandText = "DELETE FROM FILE_REPLICA WHERE FILE_ID = $file AND SERVER_ID = $server; " +
                        "INSERT INTO FILE_REPLICA (FILE_ID, SERVER_ID, VAULT_PATH, PROCESSED_ON, REMARKS, STATUS) VALUES ($file, $server, $path, $now, $remarks, 2)";
                    oCmd.Parameters.AddWithValue("$path", sTarget);
                    oCmd.Parameters.AddWithValue("$now", Now());
                    oCmd.Parameters.AddWithValue("$remarks", "Replicated on request by " + vsLoginName);
                    oCmd.ExecuteNonQuery();
                }
            }, ref rsErr);
        }

        #endregion

        #region Thumbnails

        public int GetThumbnails(DataSetXml oDsThumbNails, ref string sFilePath, ref string sErr)
        {
            return ZipThumbnails(oDsThumbNails, ref sFilePath, ref sErr);
        }

        public int GenerateThumbnails(DataSetXml oDsFileInfo, ref string sFilePath, ref string sErr)
        {
            return ZipThumbnails(oDsFileInfo, ref sFilePath, ref sErr);
        }

        /// <summary>A zip in the TEMP folder with &lt;FILE_ID&gt;thumbnail.jpeg for each FILE_ID of the rows.</summary>
        private int ZipThumbnails(DataSetXml voDs, ref string rsFilePath, ref string rsErr)
        {
            string sZip = Path.Combine(TempDir(moVault), Guid.NewGuid().ToString("N") + "_thumbnails.zip");
            int iRetVal = Attempt(() =>
            {
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                using (ZipArchive oZip = ZipFile.Open(sZip, ZipArchiveMode.Create))
                {
                    oCmd.CommandText = "SELECT VAULT_PATH FROM FILE_INDEX WHERE FILE_ID = $file";
                    SqliteParameter oFile = oCmd.Parameters.Add("$file", SqliteType.Integer);
                    foreach (XmlElement oDiffgram in voDs.Nodes.Where(o => o.LocalName == "diffgram"))
                    foreach (XmlNode oFileId in oDiffgram.SelectNodes("*[local-name() != 'before' and local-name() != 'errors']//*[local-name() = 'FILE_ID']"))
                    {
                        oFile.Value = Convert.ToInt64(oFileId.InnerText);
                        string sStored = oCmd.ExecuteScalar() is string sPath ? moVault.MapPath(sPath) : null;
                        byte[] bImage = sStored != null && File.Exists(sStored) ? File.ReadAllBytes(sStored) : new byte[0];
                        if (bImage.Length < 3 || bImage[0] != 0xFF || bImage[1] != 0xD8 || bImage[2] != 0xFF)
                            bImage = Convert.FromBase64String(BLANK_JPEG);
                        using (Stream oEntry = oZip.CreateEntry(oFile.Value + "thumbnail.jpeg").Open())
                            oEntry.Write(bImage, 0, bImage.Length);
                    }
                }
            }, ref rsErr);
            if (iRetVal == 1)
                rsFilePath = sZip;
            return iRetVal;
        }

        #endregion

        #region HTTP transfer

        /// <summary>GET and PUT &lt;dir of the .asmx&gt;/TEMP/&lt;name&gt;; POST Upload.aspx saves each posted file into TEMP.</summary>
        public static void MapFileTransport(WebApplication voApp)
        {
            string sTemp = TempDir(voApp.Services.GetRequiredService<Vault>());
            voApp.MapGet("/TEMP/{name}", (string name) =>
                File.Exists(Path.Combine(sTemp, Path.GetFileName(name))) ? Results.File(Path.Combine(sTemp, Path.GetFileName(name))) : Results.NotFound());
            voApp.MapPut("/TEMP/{name}", async (string name, HttpRequest oRequest) =>
            {
                using (FileStream oFile = File.Create(Path.Combine(sTemp, Path.GetFileName(name))))
                    await oRequest.Body.CopyToAsync(oFile);
                return Results.StatusCode(StatusCodes.Status201Created);
            });
            voApp.MapPost("/Upload.aspx", async (HttpRequest oRequest) =>
            {
                foreach (IFormFile oPosted in (await oRequest.ReadFormAsync()).Files)
                    using (FileStream oFile = File.Create(Path.Combine(sTemp, Path.GetFileName(oPosted.FileName.Replace('\\', '/')))))
                        await oPosted.CopyToAsync(oFile);
                return Results.Ok();
            });
        }

        #endregion
    }
}
