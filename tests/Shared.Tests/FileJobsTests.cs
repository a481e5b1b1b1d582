/*
 * Exercises the file transfer jobs of Tools against the shared server fixture. The jobs are
 * chunked and other-mode upload, download, clone, delete, size queries and an encrypt/decrypt
 * round trip. Each test instance has its own msId, a local temp folder msLocal and a vault folder
 * V\8\<msId>, so tests in the collection never touch each other's files. LoggedInTools makes a
 * Tools that treats server 1 as both log-on and local server. WithFileTransport switches the
 * server-wide transport mode around one action, and SoapSpy sits between a Tools and the fixture
 * to record the SOAP bodies it sends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    // J41–J46 (JOBS.md area C): upload, download, clone, kill, sizes and the encrypted round trip through Tools
    // against the server stand-in, whose vault is the fixture's VaultDir. Each test uses a folder V\8\<id> of its own;
    // rows a test adds (ids 800–899) go again in Dispose.
    [Collection("TalmeRexServer")]
    public partial class FileJobsTests : IDisposable
    {
        /// <summary>
        /// Shared by all tests in the collection, so its rows and vault files outlive a single
        /// test; hence the per-test msId and the cleanup in Dispose.
        /// </summary>
        private readonly TalmeRexServerFixture moServer;
        /// <summary>
        /// A new value for each test instance, written without dashes, keeps the folder names of
        /// different tests apart.
        /// </summary>
        private readonly string msId = Guid.NewGuid().ToString("N");
        private readonly string msLocal;

        public FileJobsTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
            // This creates Files8_<msId> under the system temp folder. FullName is the absolute
            // path that LoggedInTools also sets as ApplicationPath.
            msLocal = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Files8_" + msId)).FullName;
        }

        public void Dispose()
        {
            // Removes the local folder with its contents. Files under V\8\<msId> in the fixture's
            // vault are not touched here.
            Directory.Delete(msLocal, true);
            // The deletes run only when this test called Seed. They cover the id range 800 to 899
            // in every table the tests insert into.
            if (mbSeeded)
                moServer.Execute("DELETE FROM SERVER_MST WHERE SERVER_ID BETWEEN 800 AND 899", "DELETE FROM FILE_INDEX WHERE FILE_ID BETWEEN 800 AND 899",
                    "DELETE FROM FILE_REPLICA WHERE FILE_ID BETWEEN 800 AND 899", "DELETE FROM FILE_REPLICATION_LOG WHERE FILE_ID BETWEEN 800 AND 899",
                    "DELETE FROM ORDER_MASTER WHERE ORDER_ID BETWEEN 800 AND 899", "DELETE FROM DOC_INFO WHERE IDOC_ID BETWEEN 800 AND 899");
        }

        /// <summary>
        /// Set by Seed so that Dispose can skip the deletes for tests that added no rows.
        /// </summary>
        private bool mbSeeded;

        /// <summary>Adds rows with ids 800–899 (removed again in Dispose).</summary>
        private void Seed(params string[] vsInserts)
        {
            // Set before executing, so rows from a batch that fails partway are still removed in
            // Dispose.
            mbSeeded = true;
            moServer.Execute(vsInserts);
        }

        /// <summary>The client's vault path V\8\&lt;id&gt;\&lt;name&gt;.</summary>
        private string VaultPath(string sName)
        {
            // For example, VaultPath("a.dwg") gives V\8\<msId>\a.dwg, with the backslashes the
            // client uses.
            return @"V\8\" + msId + @"\" + sName;
        }

        /// <summary>Where the stand-in keeps a client's vault path.</summary>
        private string Stored(string sVaultPath)
        {
            // Backslashes become forward slashes before combining, so V\8\<id>\a.dwg maps to
            // <VaultDir>/V/8/<id>/a.dwg.
            return Path.Combine(moServer.VaultDir, sVaultPath.Replace('\\', '/'));
        }

        private string LocalFile(string sName, int iSize)
        {
            byte[] bData = new byte[iSize];
            // The size doubles as the Random seed. Two files of equal size get the same bytes, and
            // a size of 0 writes an empty file.
            new Random(iSize).NextBytes(bData);
            string sPath = Path.Combine(msLocal, sName);
            File.WriteAllBytes(sPath, bData);
            return sPath;
        }

        /// <summary>
        /// A logged-in Tools whose log-on and local server are server 1, the stand-in: GetFileUploadDetails then gives
        /// chunks of 100 × 1000 bytes without reading USER_MSTR.FILE_UPLOAD_MODE.
        /// </summary>
        private Tools LoggedInTools()
        {
            Tools oTools = moServer.LoggedInTools();
            // The URL and server ids are set on top of the fixture's logged-in Tools.
            // ApplicationPath points at the test's own temp folder.
            oTools.ServerURL = moServer.Url;
            oTools.LogOnServerID = 1;
            oTools.LocalServerID = 1;
            oTools.ApplicationPath = msLocal;
            return oTools;
        }

        /// <summary>Runs vRun with CONFIG_TRANSPORT.FILE_TRANSPORT = iMode (read by each new Tools), then sets it back to 1.</summary>
        private void WithFileTransport(int iMode, Action vRun)
        {
            moServer.Execute("UPDATE CONFIG_TRANSPORT SET FILE_TRANSPORT = " + iMode);
            try
            {
                vRun();
            }
            finally
            {
                // Runs even when an assertion in vRun fails, so later tests do not stay on mode 2
                // or 3.
                moServer.Execute("UPDATE CONFIG_TRANSPORT SET FILE_TRANSPORT = 1");
            }
        }

        #region J41 Upload

        // A caller that sets only URL and LoginName: the upload mode and chunk size come from the fresh seed.
        [Fact]
        public void PutFileInChunksSendsThreeChunksTheLastFlagged()
        {
            // The 250000-byte file has to span three PutFileNew2 calls for the assertion below.
            string sLocal = LocalFile("a.dwg", 250000), sErr = string.Empty;
            Tools oTools = moServer.LoggedInTools();
            using (SoapSpy oSpy = new SoapSpy(moServer.Url))
            {
                // Only URL is redirected to the spy. Every web call then passes through it and is
                // recorded before being forwarded to the fixture.
                oTools.URL = oSpy.Url;
                Assert.Equal(1, oTools.PutFile(sLocal, VaultPath("a.dwg"), Missing.Value, ref sErr));
                // Values reads IsLastAttempt from each PutFileNew2 body in call order; only the
                // final chunk carries true.
                Assert.Equal(new[] { "false", "false", "true" }, oSpy.Values("PutFileNew2", "IsLastAttempt"));
            }
            // The stored bytes must equal the local file, which shows the chunks were joined in
            // order.
            Assert.Equal(File.ReadAllBytes(sLocal), File.ReadAllBytes(Stored(VaultPath("a.dwg"))));
        }

        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void PutFileOverHttpPutAndIisPost(int iMode)
        {
            string sLocal = LocalFile("a.dwg", 250000), sErr = string.Empty;
            // The Tools is created inside the action, after the mode has changed, so it reads mode
            // 2 or 3.
            WithFileTransport(iMode, () => Assert.Equal(1, LoggedInTools().PutFile(sLocal, VaultPath("a.dwg"), Missing.Value, ref sErr)));
            Assert.Equal(File.ReadAllBytes(sLocal), File.ReadAllBytes(Stored(VaultPath("a.dwg"))));
        }

        [Fact]
        public void PutFileWithoutLocalFileFailsAndAnEmptyFileSendsNothing()
        {
            Tools oTools = LoggedInTools();
            string sErr = string.Empty;
            // A missing local file answers -1 with M_6956.
            Assert.Equal(-1, oTools.PutFile(Path.Combine(msLocal, "none.dwg"), VaultPath("none.dwg"), Missing.Value, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6956"), sErr);

            // A 0-byte file still answers 1, yet no file appears in the vault.
            Assert.Equal(1, oTools.PutFile(LocalFile("empty.dwg", 0), VaultPath("empty.dwg"), Missing.Value, ref sErr));
            Assert.False(File.Exists(Stored(VaultPath("empty.dwg"))));
        }

        #endregion

        #region J42 Download, J43 Clone, J44 Kill

        /// <summary>Puts a file of iSize bytes straight into the stand-in's vault; gives its client path.</summary>
        private string VaultFile(string sName, int iSize)
        {
            string sPath = VaultPath(sName);
            // The parent folder is created first because File.Copy does not create folders.
            Directory.CreateDirectory(Path.GetDirectoryName(Stored(sPath)));
            // The local source is named stored_<name>, so it does not clash with a path a download
            // writes to, such as msLocal\a.dwg.
            File.Copy(LocalFile("stored_" + sName, iSize), Stored(sPath));
            return sPath;
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void GetFileInChunksAndOverHttp(int iMode)
        {
            string sVault = VaultFile("a.dwg", 250000), sLocal = Path.Combine(msLocal, "a.dwg"), sErr = string.Empty;
            // Mode 1 is the chunked default that WithFileTransport restores, and mode 2 is the
            // HTTP transport. Both must give the same bytes.
            WithFileTransport(iMode, () => Assert.Equal(1, LoggedInTools().GetFile(sVault, sLocal, Missing.Value, ref sErr)));
            Assert.Equal(File.ReadAllBytes(Stored(sVault)), File.ReadAllBytes(sLocal));
        }

        [Fact]
        public void GetFileOfAMissingVaultPathFailsAfterDeletingTheLocalFile()
        {
            // The local file exists beforehand, so the test can show that GetFile deletes it when
            // the vault path is missing.
            string sLocal = LocalFile("a.dwg", 10), sErr = string.Empty;
            Assert.Equal(-1, LoggedInTools().GetFile(VaultPath("none.dwg"), sLocal, Missing.Value, ref sErr));
            Assert.Contains("none.dwg", sErr);
            Assert.False(File.Exists(sLocal));
        }

        [Fact]
        public void CloneFileThenKillFile()
        {
            Tools oTools = LoggedInTools();
            // The target lies in a subfolder 2 that does not exist yet, so CloneFile has to create
            // it.
            string sSource = VaultFile("a.dwg", 100), sTarget = VaultPath(@"2\a.dwg"), sErr = string.Empty;

            Assert.Equal(1, oTools.CloneFile(sSource, sTarget, Missing.Value, ref sErr));
            Assert.Equal(File.ReadAllBytes(Stored(sSource)), File.ReadAllBytes(Stored(sTarget)));

            Assert.Equal(1, oTools.KillFile(sTarget, Missing.Value, ref sErr));
            Assert.False(File.Exists(Stored(sTarget)));
            // Killing the clone leaves its source in place.
            Assert.True(File.Exists(Stored(sSource)));
        }

        [Fact]
        public void CloneFileOfAMissingSourceAndKillFileWithoutServerUrlFail()
        {
            Tools oTools = LoggedInTools();
            string sErr = string.Empty;
            Assert.Equal(-1, oTools.CloneFile(VaultPath("none.dwg"), VaultPath("b.dwg"), Missing.Value, ref sErr));
            Assert.Contains("none.dwg", sErr);
            // With null instead of Missing.Value, KillFile answers -1 and the vault file stays.
            Assert.Equal(-1, oTools.KillFile(VaultFile("a.dwg", 10), null, ref sErr));
            Assert.True(File.Exists(Stored(VaultPath("a.dwg"))));
        }

        #endregion

        #region J45 Sizes, J46 Encrypted round trip

        [Fact]
        public void GetFileSizesInTheVaultAndLocallyOfFilesThereAndMissing()
        {
            Tools oTools = LoggedInTools();
            long lVaultSize = 0;
            double dLocalSize = 0;
            string sErr = string.Empty;

            // GetFileSizes asks the vault and fills a long. GetFileSize reads a local file and
            // fills a double.
            Assert.Equal(1, oTools.GetFileSizes(VaultFile("a.dwg", 1234), ref lVaultSize, ref sErr));
            Assert.Equal(1234, lVaultSize);
            Assert.Equal(1, oTools.GetFileSize(LocalFile("b.dwg", 1234), ref dLocalSize, ref sErr));
            Assert.Equal(1234, dLocalSize);

            Assert.Equal(-1, oTools.GetFileSizes(VaultPath("none.dwg"), ref lVaultSize, ref sErr));
            // The vault error only has to start with M_5787, while the local error must equal
            // M_6949 exactly.
            Assert.StartsWith(MsgManager.GetMessage("M_5787"), sErr);
            Assert.Equal(-1, oTools.GetFileSize(Path.Combine(msLocal, "none.dwg"), ref dLocalSize, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6949"), sErr);
        }

        [Fact]
        public void FileEncryptThenFileDecryptGivesTheSameFile()
        {
            // The current TEMP value is kept so the finally block can restore it for the rest of
            // the process.
            string sTemp = Environment.GetEnvironmentVariable("TEMP"), sErr = string.Empty;
            string sPlain = LocalFile("a.txt", 5000), sBack = Path.Combine(msLocal, "b.txt");
            Tools oTools = LoggedInTools();
            // TEMP points at an empty folder under msLocal, so the test can see whether
            // FileEncrypt leaves a temporary copy behind.
            Environment.SetEnvironmentVariable("TEMP", Directory.CreateDirectory(Path.Combine(msLocal, "temp")).FullName);
            try
            {
                Assert.Equal(-1, moServer.NewTools().FileEncrypt(sPlain, VaultPath("a.enc"), 0, Missing.Value, ref sErr));   // upload refused: no temp copy stays
                Assert.Empty(Directory.GetFiles(Environment.GetEnvironmentVariable("TEMP")));
                Assert.Equal(1, oTools.FileEncrypt(sPlain, VaultPath("a.enc"), 0, Missing.Value, ref sErr));
                // The stored bytes differ from the plain file, so the content was changed before
                // upload.
                Assert.NotEqual(File.ReadAllBytes(sPlain), File.ReadAllBytes(Stored(VaultPath("a.enc"))));
                Assert.Equal(1, oTools.FileDecrypt(VaultPath("a.enc"), sBack, 0, Missing.Value, ref sErr));
                Assert.Equal(File.ReadAllBytes(sPlain), File.ReadAllBytes(sBack));
                // Decrypting into a folder that does not exist answers -1.
                Assert.Equal(-1, oTools.FileDecrypt(VaultPath("a.enc"), Path.Combine(msLocal, "none", "b.txt"), 0, Missing.Value, ref sErr));

                Assert.Equal(-1, oTools.FileEncrypt(Path.Combine(msLocal, "none.txt"), VaultPath("none.enc"), 0, Missing.Value, ref sErr));
                // A missing plain file gives M_6956, the same message PutFile gives, and nothing
                // reaches the vault.
                Assert.Equal(MsgManager.GetMessage("M_6956"), sErr);
                Assert.False(File.Exists(Stored(VaultPath("none.enc"))));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TEMP", sTemp);
            }
        }

        #endregion
    }

    /// <summary>
    /// Passes SOAP calls on to the stand-in and keeps each request body, so a test sees how often the library
    /// called a web method and with what. Url is the spy's own .asmx URL.
    /// </summary>
    internal sealed class SoapSpy : IDisposable
    {
        private readonly HttpListener moListener = new HttpListener();
        private readonly string msTarget;
        /// <summary>
        /// Request bodies in arrival order. The lock guards them because Serve adds on its own
        /// thread while Values reads on the test thread.
        /// </summary>
        private readonly List<string> moBodies = new List<string>();

        public string Url { get; private set; }

        public SoapSpy(string vsTarget)
        {
            msTarget = vsTarget;
            // Binding port 0 lets the system choose a free port. The port is read and released so
            // HttpListener can bind it.
            TcpListener oFree = new TcpListener(IPAddress.Loopback, 0);
            oFree.Start();
            int iPort = ((IPEndPoint)oFree.LocalEndpoint).Port;
            oFree.Stop();
            Url = "http://127.0.0.1:" + iPort + "/TalmeRex.asmx";
            // An HttpListener prefix must end with a slash. This one covers every path on the
            // port, so any request to Url is caught.
            moListener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
            moListener.Start();
            // A background thread cannot keep the test process alive if the spy is never disposed.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The values of one parameter in every call of a web method, in call order.</summary>
        public string[] Values(string vsMethod, string vsParameter)
        {
            List<string> oValues = new List<string>();
            lock (moBodies)
                foreach (string sBody in moBodies)
                    if (sBody.Contains("<" + vsMethod + " "))
                        oValues.Add(Regex.Match(sBody, "<" + vsParameter + ">(.*?)</" + vsParameter + ">").Groups[1].Value);
            return oValues.ToArray();
        }

        private void Serve()
        {
            while (moListener.IsListening)
            {
                HttpListenerContext oContext;
                try { oContext = moListener.GetContext(); }
                catch (Exception) { return; }
                // The whole body is read first so that it can be both recorded and forwarded
                // unchanged.
                string sBody = new StreamReader(oContext.Request.InputStream).ReadToEnd();
                lock (moBodies)
                    moBodies.Add(sBody);
                HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(msTarget);
                oRequest.Method = oContext.Request.HttpMethod;
                oRequest.ContentType = oContext.Request.ContentType;
                // The method, content type and SOAPAction header are copied, since the SOAP
                // endpoint selects the web method by SOAPAction.
                oRequest.Headers["SOAPAction"] = oContext.Request.Headers["SOAPAction"];
                using (StreamWriter oWriter = new StreamWriter(oRequest.GetRequestStream()))
                    oWriter.Write(sBody);
                HttpWebResponse oResponse;
                try { oResponse = (HttpWebResponse)oRequest.GetResponse(); }
                catch (WebException oEx) { oResponse = (HttpWebResponse)oEx.Response; }
                using (oResponse)
                {
                    oContext.Response.StatusCode = (int)oResponse.StatusCode;
                    oContext.Response.ContentType = oResponse.ContentType;
                    oResponse.GetResponseStream().CopyTo(oContext.Response.OutputStream);
                    // Closing the response sends it to the waiting client before the next request
                    // is accepted.
                    oContext.Response.Close();
                }
            }
        }

        public void Dispose()
        {
            // Closing makes the pending GetContext in Serve throw, which ends its thread.
            moListener.Close();
        }
    }
}
