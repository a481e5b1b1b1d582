/*
 * Exercises Tools helper methods that work without a server: date validation, version comparison
 * and collection, writing Version.xml, HTML tag conversion, the diagnostics file and flattening
 * free text. A second class joins the shared server fixture collection and covers helpers that
 * read server tables: file icons, loading WEI extensions, the version index and the MAPPING_MASTER
 * cache. The server tests seed their own rows and log in through the fixture. In finally blocks
 * they delete those rows and log out, so later tests in the collection see the tables as before.
 * WeiExtension1000 is the class a seeded WEI_REGISTER row points at, so the manager loads this
 * test assembly and calls its Init.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    /// <summary>J80: the extension class a WEI_REGISTER row names; this test assembly is the extension DLL.</summary>
    public class WeiExtension1000
    {
        /// <summary>
        /// Static so the test can read what Init received without holding the instance the manager
        /// called Init on.
        /// </summary>
        public static object oWrenchObject;

        /// <summary>
        /// Stores the passed object and returns 42, and the test checks both. The stored object
        /// proves the manager passed its own object through, and the 42 proves the result landed in
        /// iReturnValue.
        /// </summary>
        public int Init(object roWrenchObject)
        {
            oWrenchObject = roWrenchObject;
            return 42;
        }
    }

    // J91–J95: Tools helpers that need no server. Version.xml goes to Application.StartupPath (the test host's folder).
    public class HelperJobsTests
    {
        #region J91 ValidateDate

        [Fact]
        public void ValidateDateRewritesAValidDateAndRefusesOthers()
        {
            // Saves the thread culture so the finally block can restore it. The expected strings
            // assume invariant parsing and English month abbreviations, which another culture
            // could change.
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Tools oTools = new Tools();
                string sDate = "2024-03-05 10:00", sErr = "";
                // With the default format, a valid input returns 1 and is rewritten in place to
                // the yyyy/MM/dd HH:mm:ss pattern, gaining seconds.
                Assert.Equal(1, oTools.ValidateDate(ref sDate, "Due date", ref sErr));
                Assert.Equal("2024/03/05 10:00:00", sDate);
                // LocalDateTimeFormat changes the output pattern of later calls, so the same input
                // now comes back with an abbreviated month name and no seconds.
                oTools.LocalDateTimeFormat = "dd-MMM-yyyy HH:mm";
                sDate = "2024-03-05 10:00";
                Assert.Equal(1, oTools.ValidateDate(ref sDate, "Due date", ref sErr));
                Assert.Equal("05-Mar-2024 10:00", sDate);

                // A date that parses but is this early is refused with -1, and the caption is
                // substituted into the <<caption>> tag of M_9448.
                sDate = "1700-01-01";
                Assert.Equal(-1, oTools.ValidateDate(ref sDate, "Due date", ref sErr));
                Assert.Equal(MsgManager.GetMessage("M_9448").Replace("<<caption>>", "Due date"), sErr);

                // Text that is not a date at all gets a different message, M_9548, whose tag is
                // <<FieldName>> rather than <<caption>>.
                sDate = "abc";
                Assert.Equal(-1, oTools.ValidateDate(ref sDate, "Due date", ref sErr));
                Assert.Equal(MsgManager.GetMessage("M_9548").Replace("<<FieldName>>", "Due date"), sErr);
            }
            finally
            {
                // Restored even when an assertion throws, so later tests on this thread keep their
                // own culture.
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        #endregion

        #region J92 version checks

        [Fact]
        public void CompareVersionTellsOlderNewerAndEqualClients()
        {
            Tools oTools = new Tools();
            string sErr = "";
            // The first argument is compared with the second. Older gives -1 and equal gives 1,
            // and a lower trailing lettered part after the fourth field also counts as older.
            Assert.Equal(-1, oTools.CompareVersion("1.2.3.8", "1.2.3.9", ref sErr));
            Assert.Equal(1, oTools.CompareVersion("1.2.3.9", "1.2.3.9", ref sErr));
            Assert.Equal(-1, oTools.CompareVersion("1.2.3.9.A2", "1.2.3.9.A3", ref sErr));
            // A first version ahead of the second gives -2 and puts M_7390 into the error text.
            Assert.Equal(-2, oTools.CompareVersion("1.2.4.0", "1.2.3.9", ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_7390"), sErr);
            // A three-part version compared with a four-part one counts as older, not as an error.
            Assert.Equal(-1, oTools.CompareVersion("1.2.3", "1.2.3.9", ref sErr));
        }

        /// <summary>
        /// Builds a one-row table with the VERSION_INDEX columns, all typed as string, so a row can
        /// stand as either the client or the server record. Only the table name, component and
        /// version vary between calls.
        /// </summary>
        private static DataTable VersionTable(string sName, string sComponent, string sVersion)
        {
            DataTable oDt = new DataTable(sName);
            foreach (string sColumn in new[] { "FILE_TYPE", "FILE_VERSION", "VI_TARGET_PATH", "VI_COMPONENT", "VI_VAULT_PATH", "VI_REGISTER" })
                oDt.Columns.Add(sColumn, typeof(string));
            oDt.Rows.Add("2", sVersion, "", sComponent, @"V\bin", "0");
            return oDt;
        }

        [Fact]
        public void ComponentVersionsAreCollectedAndCheckedAgainstTheServers()
        {
            Tools oTools = new Tools();
            // The test assembly's own file is used because it exists on disk and carries a file
            // version for CollectVersion to read.
            string sPath = typeof(HelperJobsTests).Assembly.Location, sVersion = "", sErr = "";
            Assert.True(oTools.CollectVersion(sPath, ref sVersion, ref sErr));
            Assert.Equal(FileVersionInfo.GetVersionInfo(sPath).FileVersion, sVersion);

            // CheckVersionWithServer compares the file on disk with the row's FILE_VERSION. It
            // returns 1 when they match, and -1 with M_6368 when the row holds a different, here
            // lower, version.
            Assert.Equal(1, oTools.CheckVersionWithServer(sPath, VersionTable("S", "x", sVersion).Rows[0], ref sErr));
            Assert.Equal(-1, oTools.CheckVersionWithServer(sPath, VersionTable("S", "x", "0.0.0.1").Rows[0], ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6368"), sErr);
            Assert.Equal(-2, oTools.CheckVersion(sPath, VersionTable("C", "x", "9.0.0.0").Rows[0], VersionTable("S", "x", sVersion).Rows[0], ref sErr));

            DataSet oDsClient = new DataSet();
            // The component is the host executable's file name with an empty version, so
            // CreateLocalVersionOfFile must fill FILE_VERSION by reading that file.
            oDsClient.Tables.Add(VersionTable("VERSION_INDEX", Path.GetFileName(Application.ExecutablePath), ""));
            Assert.True(oTools.CreateLocalVersionOfFile(ref oDsClient, ""));
            Assert.Equal(FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion, oDsClient.Tables[0].Rows[0]["FILE_VERSION"]);

            // A path the test never creates. CollectVersion returns false, and the message joins
            // M_6223, the path and a fixed suffix.
            string sMissing = Path.Combine(Path.GetTempPath(), "missing1000.dll");
            Assert.False(oTools.CollectVersion(sMissing, ref sVersion, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6223") + sMissing + " is corrupted or version is not valid.", sErr);
        }

        [Fact]
        public void WriteXmlVersionMarksTheVersionRowsRequiredInVersionXml()
        {
            // The dataset holds a CLIENT table and a VERSION_INDEX table, and only VERSION_INDEX
            // is checked after the round trip through the file.
            DataSet oDs = new DataSet();
            oDs.Tables.Add(new DataTable("CLIENT"));
            oDs.Tables[0].Columns.Add("FILE_VERSION");
            oDs.Tables[0].Rows.Add("1.0.0.0");
            oDs.Tables.Add(VersionTable("VERSION_INDEX", "W1000.dll", "1.0.0.0"));
            string sFile = Path.Combine(Application.StartupPath, "Version.xml");
            DataSet oDsWritten = new DataSet();
            try
            {
                new Tools().WriteXmlVersion(oDs, "");
                // Read inside the try so the file is deleted even if reading fails. The assertions
                // then work on the in-memory copy.
                oDsWritten.ReadXml(sFile);
            }
            finally
            {
                File.Delete(sFile);
            }
            // Written VERSION_INDEX rows gain a REQUIRED column set to 1, and the vault path and
            // register columns are left out of the file.
            DataTable oDt = oDsWritten.Tables["VERSION_INDEX"];
            Assert.Equal(1, Convert.ToInt32(oDt.Rows[0]["REQUIRED"]));
            Assert.False(oDt.Columns.Contains("VI_VAULT_PATH"));
            Assert.False(oDt.Columns.Contains("VI_REGISTER"));
        }

        #endregion

        #region J93 ReplaceTags

        [Fact]
        public void ReplaceTagsTurnsEditorHtmlIntoTheStoredFormAndBack()
        {
            Tools oTools = new Tools();
            string sErr = "";
            // Storing direction (true): the paragraph wrapper becomes a leading <WRENCH></WRENCH>
            // and a trailing <BR>, and escaped angle brackets become literal. The two spaces
            // before DOC_NO shrink to one.
            Assert.Equal("<WRENCH></WRENCH>Hi << DOC_NO >><BR>", oTools.ReplaceTags("<P>Hi &lt;&lt;  DOC_NO &gt;&gt;</P>", true, ref sErr));
            // Editor direction (false) removes the marker and the <BR>, restores the paragraph and
            // re-escapes the brackets. The dropped space is not brought back.
            Assert.Equal("<P>Hi &lt;&lt; DOC_NO &gt;&gt;</P>", oTools.ReplaceTags("<WRENCH></WRENCH>Hi << DOC_NO >><BR>", false, ref sErr));
            // Empty input gives empty output and leaves the error text empty.
            Assert.Equal("", oTools.ReplaceTags("", true, ref sErr));
            Assert.Equal("", sErr);
        }

        #endregion

        #region J94 diagnostics file

        [Fact]
        public void PrintDiagResultAppendsOneTimedLine()
        {
            // A fresh directory for each run, so the single-entry check below counts only what
            // this test wrote.
            string sDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Diag" + Guid.NewGuid().ToString("N"))).FullName;
            string sFile = Path.Combine(sDir, "d.txt");
            Tools oTools = new Tools();
            try
            {
                // DiagStart is called before PrintDiagResult. The line written afterwards holds
                // the label plus three more tab-separated fields.
                oTools.DiagStart();
                oTools.PrintDiagResult("load", sFile);
                oTools.PrintDiagResult("save", Path.Combine(sDir, "no", "such", "d.txt"));   // unwritable: nothing, no exception

                // Blank lines are removed before counting, so only the written entry is asserted
                // on.
                string[] sLines = File.ReadAllLines(sFile).Where(l => l.Length > 0).ToArray();
                Assert.Single(sLines);
                Assert.StartsWith("load\t", sLines[0]);
                Assert.Equal(4, sLines[0].Split('\t').Length);
                // The failed write into a missing nested folder created no directories, so d.txt
                // is still the only entry.
                Assert.Single(Directory.GetFileSystemEntries(sDir));
            }
            finally
            {
                Directory.Delete(sDir, true);
            }
        }

        #endregion

        #region J95 flatten free text

        [Fact]
        public void CompileSpecialCharacterFlattensFreeText()
        {
            Tools oTools = new Tools();
            // The CRLF pair and the tab each become one space. The double quote becomes two single
            // quotes, and the typographic apostrophe becomes one plain single quote.
            Assert.Equal("a b ''c'", oTools.CompileSpecialCharacter("a\r\nb\t\"c’"));
            Assert.Equal("", oTools.CompileSpecialCharacter(""));
            // Null passes straight through as null rather than becoming empty.
            Assert.Null(oTools.CompileSpecialCharacter(null));
        }

        #endregion
    }

    // J79, J80, J92 (GetVersionIndex), J93 (MAPPING_MASTER cache): helpers that read the server, against the stand-in.
    [Collection("TalmeRexServer")]
    public class HelperServerJobsTests
    {
        /// <summary>
        /// Shared collection fixture that seeds and queries tables and hands out Tools objects,
        /// logged in or not.
        /// </summary>
        private readonly TalmeRexServerFixture moServer;

        public HelperServerJobsTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
        }

        #region J79 LoadFilesIcons

        [Fact]
        public void LoadFilesIconsListsEachFileTypeAndTheElevenObjectIcons()
        {
            // Blank bitmaps fill the image list handed to LoadFilesIcons so it has images to take
            // icons from.
            ImageList oImages = new ImageList();
            for (int i = 0; i < 37; i++)
                oImages.Images.Add(new Bitmap(16, 16));
            Tools oNotLoggedIn = moServer.NewTools();
            oNotLoggedIn.LoadFilesIcons(oImages);                              // no rows: returns at once
            // The early return leaves objAListIcon empty and oDsReadConfiguration null, so callers
            // cannot assume the datasets exist after the call.
            Assert.Empty(oNotLoggedIn.objAListIcon);
            Assert.Null(oNotLoggedIn.oDsReadConfiguration);

            // Two file types are seeded in lower case before logging in, and they appear
            // upper-cased in objAListIcon.
            moServer.Execute("INSERT INTO FILE_TYPE_MASTER (FILE_TYPE) VALUES (N'.w1000')", "INSERT INTO FILE_TYPE_MASTER (FILE_TYPE) VALUES (N'.w1001')");
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            try
            {
                // Counted from the table, so the expected size follows whatever rows it holds: one
                // entry per row plus eleven object icons, ending with .RECYCLEBIN.
                int iTypes = moServer.Query("SELECT FILE_TYPE FROM FILE_TYPE_MASTER").Rows.Count;
                oTools.LoadFilesIcons(oImages);

                Assert.Equal(iTypes + 11, oTools.objAListIcon.Count);
                Assert.Contains(".W1000", oTools.objAListIcon.Cast<string>());
                Assert.Equal(".RECYCLEBIN", oTools.objAListIcon[iTypes + 10]);
                // The position of a name in objAListIcon indexes the second dimension of
                // objIconArray and yields an Icon there, so the two stay aligned.
                Assert.IsType<Icon>(oTools.objIconArray[0, oTools.objAListIcon.IndexOf(".W1001"), 2]);
                // The same call also fills oDsReadConfiguration with one table and oDsReadExplorer
                // with three.
                Assert.Equal(1, oTools.oDsReadConfiguration.Tables.Count);
                Assert.Equal(3, oTools.oDsReadExplorer.Tables.Count);
            }
            finally
            {
                // Removes only the two seeded types and logs out, even when an assertion fails.
                moServer.Execute("DELETE FROM FILE_TYPE_MASTER WHERE FILE_TYPE IN (N'.w1000', N'.w1001')");
                oTools.LogOut(ref sErr);
            }
        }

        #endregion

        #region J80 CWEIManager

        [Fact]
        public void InitialiseLoadsTheRegisteredExtensionAndCallsItsInitMethod()
        {
            // The first row names this test assembly's file, the WeiExtension1000 class and Init.
            // The second names a DLL that does not exist, to reach the failure path.
            moServer.Execute(
                "INSERT INTO WEI_REGISTER (WEI_SRV_ASSY_NAME, WEI_SRV_CLASS_NAME, WEI_CLIENT_ASSY_NAME, WEI_CLIENT_CLASS_NAME, WEI_CLIENT_INIT_METHOD_NAME) " +
                "VALUES (N'Srv1000', N'Main1000', N'" + Path.GetFileName(typeof(WeiExtension1000).Assembly.Location) + "', N'WeiExtension1000', N'Init')",
                "INSERT INTO WEI_REGISTER (WEI_SRV_ASSY_NAME, WEI_SRV_CLASS_NAME, WEI_CLIENT_ASSY_NAME, WEI_CLIENT_CLASS_NAME, WEI_CLIENT_INIT_METHOD_NAME) " +
                "VALUES (N'Srv1001', N'Main1001', N'Ext1001.dll', N'ExtClass', N'Init')");
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            try
            {
                // The DLL named in the row is looked for in ApplicationPath, so it points at the
                // test assembly's folder.
                oTools.ApplicationPath = Path.GetDirectoryName(typeof(WeiExtension1000).Assembly.Location);
                CWEIManager oManager = new CWEIManager(ref oTools);
                object oWrench = oTools;

                // This overload is given only the server assembly and class names, so the client
                // assembly, class and method come from the matching WEI_REGISTER row.
                Assert.Equal(1, oManager.Initialise("Srv1000", "Main1000", ref oWrench, ref sErr));
                Assert.Equal(42, oManager.iReturnValue);
                Assert.Same(oTools, WeiExtension1000.oWrenchObject);

                // The longer overload takes the client names directly. A DLL absent from
                // ApplicationPath gives -1 and a numbered message line.
                Assert.Equal(-1, oManager.Initialise("Srv1001", "Main1001", "Ext1001.dll", "ExtClass", "Init", ref oWrench, ref sErr));
                Assert.Equal("\n1. The custom DLL -Ext1001.dll- is expected but not found.", sErr);
            }
            finally
            {
                moServer.Execute("DELETE FROM WEI_REGISTER WHERE WEI_SRV_ASSY_NAME IN (N'Srv1000', N'Srv1001')");
                oTools.LogOut(ref sErr);
            }
        }

        #endregion

        #region J92 GetVersionIndex

        [Fact]
        public void GetVersionIndexListsTheServersComponents()
        {
            string sErr = "";
            DataSet oDs = null;
            // Without a login, the call returns -1 and the error starts with M_5767.
            Assert.Equal(-1, moServer.NewTools().GetVersionIndex(ref oDs, ref sErr));   // before login
            Assert.StartsWith(MsgManager.GetMessage("M_5767"), sErr);

            moServer.Execute("INSERT INTO VERSION_INDEX (FILE_TYPE, FILE_VERSION, VI_TARGET_PATH, VI_COMPONENT, VI_VAULT_PATH, VI_REGISTER) " +
                "VALUES (N'2', N'1.0.0.0', N'', N'W1000.dll', N'V\\bin', 0)");
            Tools oTools = moServer.LoggedInTools();
            try
            {
                Assert.Equal(1, oTools.GetVersionIndex(ref oDs, ref sErr));
                // Single() also asserts that the seeded component appears exactly once in the
                // returned table.
                DataRow oRow = oDs.Tables[0].Select("VI_COMPONENT = 'W1000.dll'").Single();
                Assert.Equal("1.0.0.0", oRow["FILE_VERSION"]);
            }
            finally
            {
                moServer.Execute("DELETE FROM VERSION_INDEX WHERE VI_COMPONENT = N'W1000.dll'");
                oTools.LogOut(ref sErr);
            }
        }

        #endregion

        #region J93 ReplaceTags with the MAPPING_MASTER cache

        [Fact]
        public void ReplaceTagsMapsAFieldThroughTheMappingMasterCache()
        {
            // The cache folder under local app data is created up front, and the finally block
            // deletes MappingMaster.xml from it.
            string sCache = Path.Combine(Application.LocalUserAppDataPath, "Cache");
            Directory.CreateDirectory(sCache);
            // The stored display text has two spaces, which tells a mapped result apart from the
            // one-space input merely unescaped.
            moServer.Execute("INSERT INTO MAPPING_MASTER (OBJECT_TYPE, FIELD_NAME, FIELD_NAME_DISPLAY) VALUES (1000, N'DOC_NO', N'Doc  Number')");
            Tools oTools = moServer.LoggedInTools();
            string sErr = "", sHtml = "<P>&lt;&lt;Doc Number&gt;&gt;</P>";
            try
            {
                Assert.Equal("<WRENCH></WRENCH><<Doc Number>><BR>", oTools.ReplaceTags(sHtml, true, ref sErr, 1000));   // no cache yet
                // Fills the cache from MAPPING_MASTER. After this, a call with object type 1000
                // emits the stored two-space display text.
                oTools.GetMappingMaster(oTools);

                Assert.Equal("<WRENCH></WRENCH><<Doc  Number>><BR>", oTools.ReplaceTags(sHtml, true, ref sErr, 1000));
                // Without the object type argument, no mapping is applied even though the cache
                // exists.
                Assert.Equal("<WRENCH></WRENCH><<Doc Number>><BR>", oTools.ReplaceTags(sHtml, true, ref sErr));
            }
            finally
            {
                File.Delete(Path.Combine(sCache, "MappingMaster.xml"));
                moServer.Execute("DELETE FROM MAPPING_MASTER WHERE OBJECT_TYPE = 1000");
                oTools.LogOut(ref sErr);
            }
        }

        #endregion
    }
}
