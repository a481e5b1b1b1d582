/*
 * Tests the jobs of Tools that involve a second server or the server's folders. These include
 * copying a file into another server's vault and recording the replica, the permission check for
 * replication, and a replication request that blocks until the copy is done. They also cover
 * thumbnail download, detecting the shared drive, and creating folders or setting attributes and
 * security in the vault. SeedServer and SeedFile add SERVER_MST and FILE_INDEX rows with ids from
 * 800 to 899, which Dispose in the other part of the class deletes again. Every file they place
 * lies under a folder named after msId, so tests sharing the fixture do not collide.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.AccessControl;
using System.Threading.Tasks;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    // J47–J50, J54–J56 (JOBS.md area C): a second server, replication, thumbnails, shared drive and server folders.
    // A second server is a SERVER_MST row whose SERVER_URL is the same stand-in and whose vault is another folder (V2\<id>).
    public partial class FileJobsTests
    {
        /// <summary>A SERVER_MST row on the stand-in with the vault folder V&lt;iServerId - 800&gt;\&lt;id&gt;; gives that folder.</summary>
        private string SeedServer(int iServerId)
        {
            // For server 802 this gives V2\<msId> and for 803 V3\<msId>. These folders differ from
            // the V\8 folder that VaultPath uses, and msId keeps them apart between tests.
            string sVault = "V" + (iServerId - 800) + @"\" + msId;
            // SERVER_URL is the fixture's own URL. A copy to this server therefore reaches the
            // same service, and only the vault folder differs.
            Seed("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH) VALUES (" + iServerId + ", N'Server " + iServerId + "', N'" + moServer.Url + "', N'" + sVault + "')");
            return sVault;
        }

        /// <summary>A FILE_INDEX row for a vault file of 300 bytes on the server; gives its client path.</summary>
        private string SeedFile(int iFileId, int iServerId)
        {
            // VaultFile writes 300 random bytes into the fixture's vault first, so the row added
            // next points at a file that exists. The same path is stored as FILE_INDEX.VAULT_PATH
            // and returned.
            string sVault = VaultFile(iFileId + ".dwg", 300);
            Seed("INSERT INTO FILE_INDEX (FILE_ID, VAULT_PATH, SERVER_ID) VALUES (" + iFileId + ", N'" + sVault + "', " + iServerId + ")");
            return sVault;
        }

        #region J47 Copy between servers, J48 Copy permission, J49 Replication request

        [Fact]
        public void CopyBetweenServersCopiesIntoTheTargetVaultAndMarksTheReplica()
        {
            // File 810 lives on server 1, the local server set by LoggedInTools, and 802 is the
            // target. The FILE_REPLICA row starts without STATUS or VAULT_PATH, and the copy has
            // to fill both in.
            string sSource = SeedFile(810, 1), sTargetVault = SeedServer(802), sErr = string.Empty;
            Seed("INSERT INTO FILE_REPLICA (FILE_ID, SERVER_ID) VALUES (810, 802)");

            // The test expects an answer of 2 for a finished copy, and STATUS is expected to hold
            // the same value below.
            Assert.Equal(2, LoggedInTools().CopyBetweenServers(810, 802, Path.Combine(msLocal, "810.dwg"), 0, ref sErr));
            // Stored maps both vault paths to disk, so equal bytes show that the target vault
            // received the source content.
            Assert.Equal(File.ReadAllBytes(Stored(sSource)), File.ReadAllBytes(Stored(sTargetVault + @"\810.dwg")));
            DataTable oDt = moServer.Query("SELECT STATUS, VAULT_PATH FROM FILE_REPLICA WHERE FILE_ID = 810 AND SERVER_ID = 802");
            Assert.Equal(2, Convert.ToInt32(oDt.Rows[0]["STATUS"]));
            Assert.Equal(sTargetVault + @"\810.dwg", oDt.Rows[0]["VAULT_PATH"]);
        }

        [Fact]
        public void CopyBetweenServersOfNoFileFailsAndToAnUnknownServerDoesNothing()
        {
            Tools oTools = LoggedInTools();
            string sErr = string.Empty;
            SeedFile(810, 1);
            // File id 0 has no FILE_INDEX row, so the call answers -1 with M_5859.
            Assert.Equal(-1, oTools.CopyBetweenServers(0, 802, Path.Combine(msLocal, "0.dwg"), 0, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_5859"), sErr);
            // Server 899 has no SERVER_MST row. The call still answers 1, not an error, and
            // nothing is written to the local path.
            Assert.Equal(1, oTools.CopyBetweenServers(810, 899, Path.Combine(msLocal, "810.dwg"), 0, ref sErr));
            Assert.False(File.Exists(Path.Combine(msLocal, "810.dwg")));
        }

        [Fact]
        public void CanCopyFileToLocalServerOnlyWithAReplicaWhenReplicationIsBlocked()
        {
            Tools oTools = LoggedInTools();
            string sErr = string.Empty;
            SeedServer(802);
            SeedFile(811, 802);
            // Order 801 blocks manual replication, and its document 801 points at file 811. That
            // file exists only on server 802, so the order's setting governs copying it to local
            // server 1.
            Seed("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO, BLOCK_MANUAL_REPLICATION) VALUES (801, N'P801', 1)",
                "INSERT INTO DOC_INFO (IDOC_ID, DOC_NO, FILE_ID, ORDER_ID, INT_REV_NO) VALUES (801, N'D801', 811, 801, 0)");

            // With the block on and no replica on server 1, the answer is 0 and the error holds
            // the project security text.
            Assert.Equal(0, oTools.CanCopyFileToLocalServer(811, ref sErr));
            Assert.Equal(" Current Project Security setting does not allow you to replicate the file.", sErr);
            // Once a FILE_REPLICA row for server 1 exists, the answer turns to 1 although the
            // block stays on.
            Seed("INSERT INTO FILE_REPLICA (FILE_ID, SERVER_ID) VALUES (811, 1)");
            Assert.Equal(1, oTools.CanCopyFileToLocalServer(811, ref sErr));

            // Unknown file id 0 also answers 0, but with M_5859 instead of the security text.
            Assert.Equal(0, oTools.CanCopyFileToLocalServer(0, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_5859"), sErr);
        }

        [Fact]
        public void RaiseReplicationRequestWaitsForTheServersCopy()
        {
            Tools oTools = LoggedInTools();
            string sSource = SeedFile(812, 1), sTargetVault = SeedServer(803), sErr = string.Empty;
            // The watch starts before the request, so the elapsed-time check covers the whole
            // call.
            Stopwatch oWatch = Stopwatch.StartNew();

            // The call runs on a pool thread because it blocks until the copy completes.
            // Missing.Value leaves the optional argument unset.
            Task<int> oRequest = Task.Run(() => oTools.RaiseReplicationRequest(812, 803, Missing.Value, false, ref sErr));
            // The 60-second limit turns a hang into a failure with this message instead of a stuck
            // run.
            Assert.True(oRequest.Wait(TimeSpan.FromSeconds(60)), "no answer: the Completed handler was attached too late");
            Assert.Equal(1, oRequest.Result);
            // At least 10 seconds must pass. This shows the method waited for the server's copy
            // instead of returning right after raising the request.
            Assert.True(oWatch.Elapsed >= TimeSpan.FromSeconds(10));
            Assert.Equal(File.ReadAllBytes(Stored(sSource)), File.ReadAllBytes(Stored(sTargetVault + @"\812.dwg")));
            Assert.Equal(2, Convert.ToInt32(moServer.Query("SELECT STATUS FROM FILE_REPLICA WHERE FILE_ID = 812 AND SERVER_ID = 803").Rows[0][0]));

            // Passing null where Missing.Value was passed makes the same request answer -1.
            Assert.Equal(-1, oTools.RaiseReplicationRequest(812, 803, null, false, ref sErr));
        }

        #endregion

        #region J50 Thumbnails

        [Fact]
        public void DownloadThumbnailsDrawsEachFilesImageAndAnswersOne()
        {
            Tools oTools = LoggedInTools();
            SeedFile(813, 1);
            SeedFile(814, 1);
            // The table holds the columns DownloadThumbnails reads. Row 813 has TN_STATUS 1 and
            // row 814 has 0, so both states are covered.
            DataTable oDt = new DataTable("FILES");
            oDt.Columns.Add("FILE_ID", typeof(int));
            oDt.Columns.Add("OBJECT", typeof(int));
            oDt.Columns.Add("TN_STATUS", typeof(int));
            oDt.Rows.Add(813, 0, 1);
            oDt.Rows.Add(814, 0, 0);
            string sErr = string.Empty;

            // The call adds a TN_TEMP_FILE_PATH column that holds an Image for each row, 75 × 75
            // pixels whatever the TN_STATUS.
            Assert.Equal(1, oTools.DownloadThumbnails(ref oDt, ref sErr));
            Assert.Equal(new Size(75, 75), ((Image)oDt.Rows[0]["TN_TEMP_FILE_PATH"]).Size);
            Assert.Equal(new Size(75, 75), ((Image)oDt.Rows[1]["TN_TEMP_FILE_PATH"]).Size);
            // The downloaded zips are removed from the temp ThumbNail folder, so the next call has
            // to fetch again.
            foreach (string sZip in Directory.GetFiles(Path.Combine(Path.GetTempPath(), "ThumbNail"), "*_thumbnails.zip"))
                File.Delete(sZip);
            // Clone copies the columns, including the added TN_TEMP_FILE_PATH, but no rows. That
            // column is removed so the table matches a fresh input.
            DataTable oDtAgain = oDt.Clone();
            oDtAgain.Columns.Remove("TN_TEMP_FILE_PATH");
            oDtAgain.Rows.Add(813, 0, 1);
            oTools.ServerURL = "http://127.0.0.1:1/TalmeRex.asmx";                           // the zip is fetched from a server that is down
            sErr = string.Empty;
            // The fetch fails against the closed port, giving -1 and a non-empty error.
            Assert.Equal(-1, oTools.DownloadThumbnails(ref oDtAgain, ref sErr));
            Assert.NotEqual("", sErr);

            // Without a TN_STATUS column the table is refused as holding no documents.
            oDt.Columns.Remove("TN_STATUS");
            Assert.Equal(-1, oTools.DownloadThumbnails(ref oDt, ref sErr));
            Assert.Equal("Selected object(s) is not a document type", sErr);
        }

        #endregion

        #region J54 Shared drive, J55 Directory, J56 Attributes and security

        [Fact]
        public void SharedDriveOfTheServerIsFoundWithoutCase()
        {
            Tools oTools = LoggedInTools();
            // Server 804 has only a lower-case shared-drive path, and file 815 is stored under it.
            // Setting ServerID to 804 selects this server's shared drive for the checks.
            Seed("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, WRENCH_DRIVE_SHARED_PATH) VALUES (804, N'Shared', N'\\\\srv\\wrench')",
                "INSERT INTO FILE_INDEX (FILE_ID, VAULT_PATH, SERVER_ID) VALUES (815, N'\\\\srv\\wrench\\a.dwg', 804)");
            oTools.ServerID = 804;

            // The upper-case path still matches, so the comparison ignores case.
            Assert.True(oTools.IsFilePathInSharedDrive(@"\\SRV\WRENCH\a.dwg"));
            Assert.False(oTools.IsFilePathInSharedDrive(@"C:\Work\a.dwg"));
            Assert.Equal(@"\\srv\wrench", oTools.GetSharedDrivePath());
            // File 815's VAULT_PATH starts with the shared path, so it counts as saved there.
            // Without a file id the answer is false.
            Assert.True(oTools.IsFileSavedToSharedDrive(fileID: 815));
            Assert.False(oTools.IsFileSavedToSharedDrive());
        }

        [Fact]
        public void CreateDirectoryInServerMakesTheFolder()
        {
            string sErr = string.Empty;
            // VaultPath("new") lies inside the test's own folder. Stored gives the place on disk
            // where the directory must now exist.
            Assert.Equal(1, LoggedInTools().CreateDirectoryInServer(VaultPath("new"), ref sErr));
            Assert.True(Directory.Exists(Stored(VaultPath("new"))));

            // NewTools has not logged in, so there is no token and the call answers -1.
            Assert.Equal(-1, moServer.NewTools().CreateDirectoryInServer(VaultPath("old"), ref sErr));
            Assert.Equal("Token is not yet received from server", sErr);
        }

        [Fact]
        public void ChangeFileAttributesSetsReadOnlyAndSecurityNeedsAnExistingDirectory()
        {
            Tools oTools = LoggedInTools();
            string sVault = VaultFile("a.dwg", 10), sErr = string.Empty;

            Assert.Equal(1, oTools.ChangeFileAttributes(sVault, System.IO.FileAttributes.ReadOnly, ref sErr));
            Assert.True(new FileInfo(Stored(sVault)).IsReadOnly);
            // VaultPath("") is the test's folder, which VaultFile created, so security can be
            // applied. A folder never created answers -1.
            Assert.Equal(1, oTools.ApplyWindowsSecurityToDirectory(VaultPath(""), 0, AccessControlType.Allow, ref sErr));
            Assert.Equal(-1, oTools.ApplyWindowsSecurityToDirectory(VaultPath("none"), 0, AccessControlType.Allow, ref sErr));

            Tools oNotLoggedIn = moServer.NewTools();
            // Without log-on, ChangeFileAttributes answers -1, while
            // ApplyWindowsSecurityToDirectory throws a plain Exception.
            Assert.Equal(-1, oNotLoggedIn.ChangeFileAttributes(sVault, System.IO.FileAttributes.Normal, ref sErr));
            Assert.Throws<Exception>(() => oNotLoggedIn.ApplyWindowsSecurityToDirectory(VaultPath(""), 0, AccessControlType.Allow, ref sErr));
        }

        #endregion
    }
}
