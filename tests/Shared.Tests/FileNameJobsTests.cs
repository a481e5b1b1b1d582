/*
 * Checks Tools jobs that run without a server. One copies a file into the system temp folder and
 * returns the new path through the ref argument. Others replace or detect characters not allowed
 * in names, and build the file-transport DataSet and the DocTransportInfo list kept by
 * Update_FileOperationDataset.
 */
using System;
using System.Data;
using System.IO;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J52, J53, J57 (JOBS.md area C): file jobs of Tools that need no server.
    public class FileNameJobsTests
    {
        [Fact]
        public void CopyFileToSystemTempFolderPointsAtTheCopy()
        {
            // The GUID keeps files of different runs apart, and the src_ prefix keeps the source
            // apart from the copy's name.
            string sName = "Files8_" + Guid.NewGuid().ToString("N") + ".txt", sSource = Path.Combine(Path.GetTempPath(), "src_" + sName), sError = string.Empty;
            File.WriteAllText(sSource, "alpha");
            string sPath = sSource;
            try
            {
                Assert.Equal(1, new Tools().CopyFileToSystemTempFolder(ref sPath, sName, ref sError));
                // The ref path becomes the temp folder plus the given name. Path.GetTempPath ends
                // with a separator, so plain concatenation forms the path.
                Assert.Equal(Path.GetTempPath() + sName, sPath);
                Assert.Equal("alpha", File.ReadAllText(sPath));

                sPath = sSource + ".none";
                // A missing source answers -1 with a fixed English message.
                Assert.Equal(-1, new Tools().CopyFileToSystemTempFolder(ref sPath, sName + ".none", ref sError));
                Assert.Equal("Error while copying file to Temp Folder", sError);
            }
            finally
            {
                File.Delete(sSource);
                File.Delete(Path.GetTempPath() + sName);
            }
        }

        [Fact]
        public void IllegalCharactersAreReplacedAndFound()
        {
            Tools oTools = new Tools();
            string sError = string.Empty;
            // Each of /, : and ? becomes an underscore, while the dot before the extension stays.
            Assert.Equal("a_b_c_.txt", oTools.RemoveIllegalCharacters_In_FileNames("a/b:c?.txt"));
            Assert.Equal(-1, oTools.FindIllegalCharacters("my:view", ref sError));
            Assert.StartsWith("View name cannot contain any of the following characters", sError);
            Assert.Equal(1, oTools.FindIllegalCharacters("my view", ref sError));

            // Null input gives null from the replacer but -1 from the finder.
            Assert.Null(oTools.RemoveIllegalCharacters_In_FileNames(null));
            Assert.Equal(-1, oTools.FindIllegalCharacters(null, ref sError));
        }

        [Fact]
        public void CreateDSFileTransportAndTheTransferList()
        {
            Tools oTools = new Tools();
            DataSet oDs = null;
            oTools.CreateDSFileTransport(ref oDs, true);
            Assert.Equal(1, oDs.Tables.Count);
            DataTable oDt = oDs.Tables[0];
            Assert.Equal(26, oDt.Columns.Count);
            Assert.Equal(0, oDt.Columns["TO_BE_WATCHED"].DefaultValue);

            DataRow oRow = oDt.Rows.Add();
            oRow["IDOC_ID"] = 1;
            oRow["FILE_OPERATION_TYPE"] = 2;
            // Completed before any AddToList changes nothing, so DocTransportInfo stays null until
            // the first AddToList.
            oTools.Update_FileOperationDataset(Enumerators.DownloadStatus.Completed, oRow);
            Assert.Null(oTools.DocTransportInfo);
            oTools.Update_FileOperationDataset(Enumerators.DownloadStatus.AddToList, oRow);
            // The list entry holds three values: the row's IDOC_ID 1, its FILE_OPERATION_TYPE 2,
            // and a status of 0.
            Assert.Equal(new object[] { 1, 2, 0 }, oTools.DocTransportInfo.Tables[0].Rows[0].ItemArray);
            oTools.Update_FileOperationDataset(Enumerators.DownloadStatus.Completed, oRow);
            // Completed on a listed row sets its OPERATION_STATUS to 1.
            Assert.Equal(1, oTools.DocTransportInfo.Tables[0].Rows[0]["OPERATION_STATUS"]);
            // ClearList needs no row and empties the list but keeps its table.
            oTools.Update_FileOperationDataset(Enumerators.DownloadStatus.ClearList, null);
            Assert.Empty(oTools.DocTransportInfo.Tables[0].Rows);
        }
    }
}
