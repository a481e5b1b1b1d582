/*
 * Tests the viewer, markup, print, cache-clearing and PDF-queue calls of Tools against the shared
 * TalmeRexServerFixture. xUnit builds a new instance for every test, so the constructor runs
 * before each one: it writes vault files with known text, clears rows with ids 900–999 and inserts
 * the same rows again. Most tests make one or more calls with the logged-in client and expect 1.
 * They then check, through AssertCached, that both the returned cache path and the returned URL
 * give back the expected stored file. Most then repeat a call on a client that never logged in and
 * expect -1 with TOKEN_TEXT. The Collection attribute puts these tests in the fixture's
 * collection, so they share one server and do not run in parallel with the collection's other
 * tests.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J58–J66: viewer, markup and PDF requests through Tools against the server stand-in's renderer.
    // Rows of ids 900–999: documents 905 (revision 0, version 1) and 906, associated file 903.
    // A string ServerURL sends the call to that (satellite) server: J62 names the stand-in's own URL.
    [Collection("TalmeRexServer")]
    public class ViewerJobsTests
    {
        /// <summary>
        /// The exact error text a client without a login reports; each test compares sErr with it
        /// after the -1 result.
        /// </summary>
        private const string TOKEN_TEXT = "Token is not yet received from server";
        /// <summary>
        /// The fixture gives the vault folder, the server URL, SQL execution and queries, and a
        /// logged-in client.
        /// </summary>
        private readonly TalmeRexServerFixture moServer;
        private readonly Tools moTools;
        /// <summary>
        /// This client has the server URL set but no login step, so every call on it is expected to
        /// fail.
        /// </summary>
        private readonly Tools moNoLogin;

        public ViewerJobsTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
            // The V9 folder matches the V9\ prefix of the VAULT_PATH values inserted below.
            Directory.CreateDirectory(Path.Combine(moServer.VaultDir, "V9"));
            // Each file holds "content of " plus its own name, so a check can tell which stored
            // file a call delivered, for example a905v1.dwg rather than a905.dwg.
            foreach (string sName in new[] { "a905.dwg", "a905v1.dwg", "a906.dwg", "asso903.txt" })
                File.WriteAllText(Path.Combine(moServer.VaultDir, "V9", sName), "content of " + sName);
            // The deletes run before the inserts so rows left by earlier tests or runs cannot
            // cause duplicate keys. MARKUP and PDF_CONVERSION_REQUEST are cleared too, because J64
            // and J66 add rows there and then expect a count of exactly 1.
            moServer.Execute(
                "DELETE FROM FILE_INDEX WHERE FILE_ID BETWEEN 900 AND 999",
                "DELETE FROM DOC_INFO WHERE IDOC_ID BETWEEN 900 AND 999",
                "DELETE FROM DOC_INFO_VER WHERE IDOC_ID BETWEEN 900 AND 999",
                "DELETE FROM DOC_INFO_ASSO WHERE ASSO_ID BETWEEN 900 AND 999",
                "DELETE FROM MARKUP WHERE OBJECT_ID BETWEEN 900 AND 999",
                "DELETE FROM PDF_CONVERSION_REQUEST WHERE FILE_ID BETWEEN 900 AND 999",
                "INSERT INTO FILE_INDEX (FILE_ID, VAULT_PATH, SERVER_ID) VALUES (905, N'V9\\a905.dwg', 1), (915, N'V9\\a905v1.dwg', 1), (906, N'V9\\a906.dwg', 1), (903, N'V9\\asso903.txt', 1)",
                "INSERT INTO DOC_INFO (IDOC_ID, FILE_ID, INT_REV_NO) VALUES (905, 905, 0), (906, 906, 0)",
                "INSERT INTO DOC_INFO_VER (IDOC_ID, FILE_ID, INT_REV_NO, VER_NO) VALUES (905, 915, 0, 1)",
                "INSERT INTO DOC_INFO_ASSO (LINK_OBJECT_ID, LINK_OBJECT_INT_REV_NO, FILE_ID, ASSO_ID, ASSO_VER_NO) VALUES (905, 0, 903, 903, 0)");
            moTools = moServer.LoggedInTools();
            moNoLogin = new Tools();
            // Only the URL is set, with no login.
            moNoLogin.URL = moServer.Url;
        }

        /// <summary>The cached copy holds the stored file, and its URL serves it.</summary>
        private static void AssertCached(string sName, string sCachePath, string sUrl)
        {
            // The file is checked twice: once as read from disk at the cache path, and once as
            // served over HTTP at the URL.
            Assert.Equal("content of " + sName, File.ReadAllText(sCachePath));
            using (WebClient oWeb = new WebClient())
                Assert.Equal("content of " + sName, oWeb.DownloadString(sUrl));
        }

        [Fact]
        public void J58_ViewDocumentByVersionAndByFileId()
        {
            string sMac = "", sPath = "", sUrl = "", sErr = "";
            DataSet oDsErr = null;
            // Revision 0, version 1 of document 905 resolves through DOC_INFO_VER to file 915, so
            // the cache must hold a905v1.dwg.
            Assert.Equal(1, moTools.ViewDocuments(905, 0, 1, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            AssertCached("a905v1.dwg", sPath, sUrl);

            // This overload takes only the document id, and its ref order puts sUrl before sPath.
            // Document 906 maps to file 906 through DOC_INFO.
            Assert.Equal(1, moTools.ViewDocuments(906, "ADMIN", 1, ref sMac, ref sUrl, ref sPath, Missing.Value, ref sErr));
            AssertCached("a906.dwg", sPath, sUrl);

            Assert.Equal(-1, moNoLogin.ViewDocuments(905, 0, 1, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            Assert.Equal(TOKEN_TEXT, sErr);
        }

        [Fact]
        public void J59_ViewMarkupsOfARevision()
        {
            string sMac = "", sPath = "", sUrl = "", sErr = "";
            DataSet oDsErr = null;
            // Markup ids are passed as an array. With no version argument, revision 0 resolves to
            // the base file a905.dwg.
            Assert.Equal(1, moTools.ViewMarkups(905, 0, new[] { 1 }, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            AssertCached("a905.dwg", sPath, sUrl);

            // The overload with one more int argument resolves to file 915, so version 1's file is
            // returned.
            Assert.Equal(1, moTools.ViewMarkups(905, 0, 1, 1, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            AssertCached("a905v1.dwg", sPath, sUrl);

            // The login is valid here, so the -1 comes from passing null instead of Missing.Value
            // as the server argument.
            Assert.Equal(-1, moTools.ViewMarkups(905, 0, new[] { 1 }, "ADMIN", 1, ref sMac, ref sPath, null, ref oDsErr, ref sUrl, ref sErr));
        }

        [Fact]
        public void J60_ViewAnAssociatedFile()
        {
            string sMac = "", sPath = "", sUrl = "", sErr = "";
            // 903 is both the ASSO_ID and the FILE_ID of the associated row.
            Assert.Equal(1, moTools.View_Associated(903, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref sUrl, ref sErr));
            AssertCached("asso903.txt", sPath, sUrl);

            // The outputs are cleared so the second check cannot pass on values left by the first
            // call.
            sPath = sUrl = "";
            // The overload with a version passes 0, matching the row's ASSO_VER_NO of 0.
            Assert.Equal(1, moTools.View_Associated(903, 0, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref sUrl, ref sErr));
            AssertCached("asso903.txt", sPath, sUrl);

            Assert.Equal(-1, moNoLogin.View_Associated(903, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref sUrl, ref sErr));
            Assert.Equal(TOKEN_TEXT, sErr);
        }

        [Fact]
        public void J61_CompareTwoDocuments()
        {
            // There is one row per document to compare, with IDOC_ID and INT_REV_NO columns. The
            // order of the rows is the order of the returned paths.
            DataSet oDsDocs = new DataSet();
            DataTable oDt = oDsDocs.Tables.Add("DOC_INFO");
            oDt.Columns.Add("IDOC_ID", typeof(int));
            oDt.Columns.Add("INT_REV_NO", typeof(int));
            oDt.Rows.Add(905, 0);
            oDt.Rows.Add(906, 0);
            string sMac = "", sUrl = "", sErr = "";
            string[] sPaths = null;
            DataSet oDsErr = null;

            Assert.Equal(1, moTools.CompareDocument(oDsDocs, "ADMIN", 1, ref sMac, ref sPaths, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            // Two rows give two paths, but only one URL comes back, so only the first path is
            // checked against the URL. The second is checked by its content alone.
            Assert.Equal(2, sPaths.Length);
            AssertCached("a905.dwg", sPaths[0], sUrl);
            Assert.Equal("content of a906.dwg", File.ReadAllText(sPaths[1]));

            Assert.Equal(-1, moNoLogin.CompareDocument(oDsDocs, "ADMIN", 1, ref sMac, ref sPaths, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            Assert.Equal(TOKEN_TEXT, sErr);
        }

        [Fact]
        public void J62_PrintADocument()
        {
            string sMac = "", sPath = "", sUrl = "", sErr = "";
            // Missing.Value sends the print to the server this client logged in to.
            Assert.Equal(1, moTools.PrintDocuments(905, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref sUrl, ref sErr));
            AssertCached("a905.dwg", sPath, sUrl);
            sPath = sUrl = "";
            // Passing the fixture's own URL as a string takes the named-server path, yet it
            // reaches the same server, so the same file comes back.
            Assert.Equal(1, moTools.PrintDocuments(905, "ADMIN", 1, ref sMac, ref sPath, moServer.Url, ref sUrl, ref sErr));
            AssertCached("a905.dwg", sPath, sUrl);

            Assert.Equal(-1, moNoLogin.PrintDocuments(905, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref sUrl, ref sErr));
            Assert.Equal(TOKEN_TEXT, sErr);
        }

        [Fact]
        public void J63_CreateAMarkup()
        {
            string sMac = "", sPath = "", sUrl = "", sErr = "";
            DataSet oDsErr = null;
            Assert.Equal(1, moTools.CreateMarkup(905, 0, 1, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            AssertCached("a905v1.dwg", sPath, sUrl);

            Assert.Equal(-1, moNoLogin.CreateMarkup(905, 0, 1, "ADMIN", 1, ref sMac, ref sPath, Missing.Value, ref oDsErr, ref sUrl, ref sErr));
            Assert.Equal(TOKEN_TEXT, sErr);
        }

        /// <summary>
        /// Builds a one-row MARKUP table with the given name and fixed markup data. A fresh set is
        /// built for each call because SaveMarkup takes the DataSet by ref and may change it.
        /// </summary>
        private static DataSet Markups(string sName)
        {
            DataSet oDs = new DataSet();
            DataTable oDt = oDs.Tables.Add("MARKUP");
            oDt.Columns.Add("MARKUP_NAME", typeof(string));
            oDt.Columns.Add("MARKUP_DATA", typeof(string));
            oDt.Rows.Add(sName, "<line x1='0' x2='9'/>");
            return oDs;
        }

        [Fact]
        public void J64_SaveMarkupsOfADocumentAndOfAChangeRequest()
        {
            string sErr = "";
            DataSet oDs = Markups("m1");
            // Saves a markup for document 905, revision 0. The check below finds it in the
            // database through JVUE_SERVER 'jvue1'.
            Assert.Equal(1, moTools.SaveMarkup(905, 0, 1, 0, 0, 0, "jvue1", 1, Missing.Value, "ADMIN", ref oDs, ref sErr));
            Assert.Equal("m1", oDs.Tables["MARKUP"].Rows[0]["MARKUP_NAME"]);
            Assert.Equal(1, moServer.Query("SELECT MARKUP_ID FROM MARKUP WHERE OBJECT_ID = 905 AND JVUE_SERVER = 'jvue1'").Rows.Count);

            oDs = Markups("cr1");
            // This overload takes two extra leading arguments (907 and 3). The returned row
            // carries LINK_OBJECT_TYPE 3, and 907 has no DOC_INFO row.
            Assert.Equal(1, moTools.SaveMarkup(907, 3, 0, 1, 0, 0, 0, "jvue1", 1, Missing.Value, "ADMIN", ref oDs, ref sErr));
            Assert.Equal("cr1", oDs.Tables["MARKUP"].Rows[0]["MARKUP_NAME"]);
            // Convert.ToInt32 accepts whatever numeric type the returned column holds.
            Assert.Equal(3, Convert.ToInt32(oDs.Tables["MARKUP"].Rows[0]["LINK_OBJECT_TYPE"]));

            // As in J59, null in place of Missing.Value for the server argument gives -1.
            Assert.Equal(-1, moTools.SaveMarkup(905, 0, 1, 0, 0, 0, "jvue1", 1, null, "ADMIN", ref oDs, ref sErr));
        }

        [Fact]
        public void J65_ClearTheViewerCacheOfALogin()
        {
            string sMac = "", sPath = "", sUrl = "", sErr = "";
            // Viewing under login "U909" puts a cached file under that login, which the clear call
            // below targets.
            Assert.Equal(1, moTools.ViewDocuments(905, "U909", 1, ref sMac, ref sUrl, ref sPath, Missing.Value, ref sErr));
            Assert.True(File.Exists(sPath));

            Assert.Equal(1, moTools.ClearCache_Viewer("00-11", 1, "U909", true, Missing.Value, ref sErr));
            // The file may be removed after the call returns, so the loop polls every 100 ms for
            // up to 10 seconds before the check.
            for (DateTime dtEnd = DateTime.Now.AddSeconds(10); File.Exists(sPath) && DateTime.Now < dtEnd; )
                Thread.Sleep(100);
            Assert.False(File.Exists(sPath));

            Assert.Equal(-1, moNoLogin.ClearCache_Viewer("00-11", 1, "U909", true, Missing.Value, ref sErr));
            Assert.Equal(TOKEN_TEXT, sErr);
        }

        [Fact]
        public void J66_PDFRequestsAreQueued()
        {
            string sPdf = "", sErr = "";
            int iQueueId = 0;
            // The PDF path replaces the extension of the given vault path, so V9\a905.dwg gives
            // V9\a905.pdf. iQueueId receives the id of the queued row.
            Assert.Equal(1, moTools.CreatePDFOnDemand(@"V9\a905.dwg", 905, "ADMIN", ref sPdf, ref iQueueId, 1, ref sErr));
            Assert.Equal(@"V9\a905.pdf", sPdf);
            Assert.Equal(1, moServer.Query("SELECT QUEUE_ID FROM PDF_CONVERSION_REQUEST WHERE QUEUE_ID = " + iQueueId + " AND FILE_ID = 905").Rows.Count);

            // This call queues by file id alone.
            Assert.Equal(1, moTools.CreatePDFRequest(906, 1, ref sErr));
            Assert.Equal(1, moServer.Query("SELECT QUEUE_ID FROM PDF_CONVERSION_REQUEST WHERE FILE_ID = 906").Rows.Count);

            // File id 999 has no FILE_INDEX row after the constructor's delete, so the call fails
            // with that message.
            Assert.Equal(-1, moTools.CreatePDFRequest(999, 1, ref sErr));
            Assert.Equal("No stored file for file id 999.", sErr);
        }
    }
}
