/*
 * Tests how Tools and Config read and apply settings kept on the server: system configuration,
 * integrations, custom characteristics, sharing defaults, file size and file type limits, password
 * policy, object security, genealogy transmittal, searches and outgoing mail. A test that needs
 * data inserts rows with ids near 700 or changes a configuration column. It then acts through a
 * Tools from moServer.LoggedInTools(), and a finally block deletes those rows or puts the column
 * back, because every class in the collection works on the same server and database. The
 * BeforeLogin tests use moServer.NewTools(), which has no token, to show what each call returns
 * then.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    // J30-J40: settings, policies and the server's search, mail, custom characteristic and security services (ids 700-799).
    [Collection("TalmeRexServer")]
    public class DataJobsSettingsTests : DataJobsTestBase
    {
        /// <summary>
        /// The fixture goes to the base class, which keeps it in moServer for every test here.
        /// </summary>
        public DataJobsSettingsTests(TalmeRexServerFixture voServer) : base(voServer)
        {
        }

        [Fact]
        public void J30_ConfigGetValue_ReadsSysConfig()
        {
            // Config reads its values through the Tools it is given, so it needs a logged-in Tools
            // for GetValue to find anything.
            Tools oTools = moServer.LoggedInTools();
            Config oConfig = new Config(ref oTools);
            string sValue = "", sErr = "";
            int iValue = 0;

            Assert.Equal(1, oConfig.GetValue(Config.DB_TYPE, ref sValue, ref sErr));
            Assert.Equal("SQL_SERVER", sValue);
            Assert.Equal(1, oConfig.GetValue("NATIVE_SERVER_ID", ref iValue, ref sErr));
            Assert.Equal(1, iValue);
            // An unknown key still returns 1, and the assertion passes because sValue still holds
            // SQL_SERVER from the first read, so a caller cannot tell a missing key by the return
            // code.
            Assert.Equal(1, oConfig.GetValue("NO_SUCH_COLUMN", ref sValue, ref sErr));
            Assert.Equal("SQL_SERVER", sValue);
        }

        [Fact]
        public void J30_ConfigGetValue_WithoutTheCache_GivesTheReason()
        {
            // A bare Tools has never read control data, so Config has nothing to look the key up
            // in.
            Tools oTools = new Tools();
            string sValue = "", sErr = "";

            Assert.Equal(-1, new Config(ref oTools).GetValue(Config.DB_TYPE, ref sValue, ref sErr));
            // The error text is message M_5673 with the requested key appended, here the DB_TYPE
            // constant.
            Assert.Equal(MsgManager.GetMessage("M_5673") + Config.DB_TYPE, sErr);
        }

        [Fact]
        public void J31_ControlData_OracleAndIntegrations()
        {
            Tools oTools = moServer.LoggedInTools();
            // DB_TYPE becomes ORACLE and one CONFIG_INTEGRATION row is added; the test expects
            // part, BOM and PDF viewer integration set to 1 and certification set to 0.
            moServer.Execute("UPDATE SYS_CONFIG SET DB_TYPE = N'ORACLE'", "INSERT INTO CONFIG_INTEGRATION VALUES (1, 1, 0, 0, 0, 0, 1, 0, N'')");
            try
            {
                // The changed rows only take effect once control data is read again; a Tools that
                // is already logged in keeps its earlier values until this call.
                oTools.ReadAndPopulateControlData();
                Assert.Equal(Enumerators.ControlData.DatabaseType.Oracle, oTools.DB_Type);
                Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { oTools.IntegratePart, oTools.IntegrateBOM, oTools.IntegratePDFViewer, oTools.IntegrateCertification });
            }
            finally
            {
                // SQL_SERVER is put back and CONFIG_INTEGRATION is emptied, so other tests read
                // the usual database type and no integrations.
                moServer.Execute("UPDATE SYS_CONFIG SET DB_TYPE = N'SQL_SERVER'", "DELETE FROM CONFIG_INTEGRATION");
            }
        }

        [Fact]
        public void J31_ControlData_BlankDbType_Throws()
        {
            Tools oTools = moServer.LoggedInTools();
            moServer.Execute("UPDATE SYS_CONFIG SET DB_TYPE = N''");
            try
            {
                // Assert.Throws requires the exact type, so a blank DB_TYPE must raise a plain
                // Exception carrying this text, not a subclass.
                Assert.Equal("Database type is not defined, please contact your administrator",
                    Assert.Throws<Exception>(() => oTools.ReadAndPopulateControlData()).Message);
            }
            finally
            {
                moServer.Execute("UPDATE SYS_CONFIG SET DB_TYPE = N'SQL_SERVER'");
            }
        }

        [Fact]
        public void J32_CustomLov_NumericCharacteristicAndDisplayStyle()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string sErr = "";
            // Sets up a numeric characteristic (DATA_TYPE '0') linked to field F700 with
            // MULTIPLE_LOV 0, and sets FORMAT_CUST_LOV to 2 so the display style can be read back.
            moServer.Execute("INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, DATA_TYPE, LOV_TYPE) VALUES (700, N'C700', N'0', 1)",
                "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (FIELD_NAME, CHAR_ID) VALUES (N'F700', 700)",
                "INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CHAR_ID, MULTIPLE_LOV) VALUES (700, 0)", "UPDATE SYS_CONFIG SET FORMAT_CUST_LOV = 2");
            try
            {
                Assert.Equal(1, oTools.GetCustomNumericValueWithoutMultipleLOV(ref oDs, ref sErr));
                // The returned table must hold exactly one row pairing characteristic 700 with
                // field F700, so the link table is joined in and the row is not repeated.
                Assert.Single(oDs.Tables[0].Select("CHAR_ID = 700 AND FIELD_NAME = 'F700'"));
                // This call gives back nothing the test uses; its result is stored in the
                // CustomLOVDisplayStyle property.
                oTools.GetCustomLovDisplayStyle(ref sErr);
                Assert.Equal(2, oTools.CustomLOVDisplayStyle);
            }
            finally
            {
                // FORMAT_CUST_LOV goes back to NULL, not to a number, so other tests see the
                // column unset.
                moServer.Execute("DELETE FROM CUSTOM_CHAR_MSTR WHERE CHAR_ID = 700", "DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID = 700",
                    "DELETE FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID = 700", "UPDATE SYS_CONFIG SET FORMAT_CUST_LOV = NULL");
            }
        }

        [Fact]
        public void J32_CustomLov_BeforeLogin_Fails()
        {
            Tools oTools = moServer.NewTools();
            DataSet oDs = null;
            string sErr = "";

            // Without a token both calls fail; the display style stays at -1 rather than taking a
            // value from the server.
            Assert.Equal(-1, oTools.GetCustomNumericValueWithoutMultipleLOV(ref oDs, ref sErr));
            oTools.GetCustomLovDisplayStyle(ref sErr);
            Assert.Equal(-1, oTools.CustomLOVDisplayStyle);
        }

        [Fact]
        public void J33_CustomObjectTableName()
        {
            // Object type 5 with the revision flag maps to the project revision table, and an
            // unknown type such as 99 gives an empty name instead of throwing.
            Assert.Equal("CUSTOM_PROJECT_CHAR_DETAILS_REV", new Tools().GetCustomObjectTableName(5, true));
            Assert.Equal("", new Tools().GetCustomObjectTableName(99));
        }

        [Fact]
        public void J33_SaveCustomChar_StoresTheObjectsValues()
        {
            DataSet oDs = new DataSet();
            // The error comes back in a one-element array and is read as sErr[0].
            string[] sErr = new string[1];
            DataTable oDt = oDs.Tables.Add("CHAR_VALUES");
            oDt.Columns.Add("CHAR_ID", typeof(int));
            oDt.Columns.Add("CHAR_VALUE", typeof(string));
            // One value, "red", for characteristic 700 in a CHAR_VALUES table with CHAR_ID and
            // CHAR_VALUE columns.
            oDt.Rows.Add(700, "red");
            try
            {
                // The arguments are object id 700, object type 5 and revision 1; the query below
                // finds the saved value under those three keys.
                Assert.Equal(1, moServer.LoggedInTools().SaveCustomChar(700, 5, 1, ref oDs, ref sErr));
                Assert.Equal("red", moServer.Query("SELECT CHAR_VALUE FROM CUSTOM_OBJECT_CHAR_DETAILS WHERE OBJECT_ID = 700 AND OBJECT_TYPE = 5 AND REV_NO = 1 AND CHAR_ID = 700").Rows[0][0]);
            }
            finally
            {
                moServer.Execute("DELETE FROM CUSTOM_OBJECT_CHAR_DETAILS WHERE OBJECT_ID = 700");
            }
        }

        [Fact]
        public void J33_SaveCustomChar_BeforeLogin_NeedsTheToken()
        {
            DataSet oDs = new DataSet();
            string[] sErr = new string[1];
            Assert.Equal(-1, moServer.NewTools().SaveCustomChar(700, 5, 1, ref oDs, ref sErr));
            Assert.Equal(NOT_LOGGED_IN, sErr[0]);
        }

        [Fact]
        public void J34_DefaultShareType_FromConfigDoc()
        {
            Tools oTools = moServer.LoggedInTools();
            // Comment sharing is 3 and markup sharing is 4, so the two lookups below can be told
            // apart.
            moServer.Execute("INSERT INTO CONFIG_DOC (COMMENT_SHARING_TYPE, MARKUP_SHARING_TYPE) VALUES (3, 4)");
            try
            {
                // A SUPPLIER request returns COMMENT_SHARING_TYPE (3), and a VIEWER request
                // returns MARKUP_SHARING_TYPE (4).
                Assert.Equal(3, oTools.GetDefaultCommentShareType((int)Enumerators.eShareType.SUPPLIER));
                Assert.Equal(4, oTools.GetDefaultCommentShareType((int)Enumerators.eShareType.VIEWER));
            }
            finally
            {
                moServer.Execute("DELETE FROM CONFIG_DOC");
            }
        }

        [Fact]
        public void J34_DefaultShareType_BeforeLogin_IsBusinessPartner()
        {
            // Without a token the server is not asked, and the method falls back to
            // BUSINESS_PARTNER.
            Assert.Equal((int)Enumerators.eShareType.BUSINESS_PARTNER, moServer.NewTools().GetDefaultCommentShareType((int)Enumerators.eShareType.SUPPLIER));
        }

        [Fact]
        public void J35_FileSizeLimit_IsTheSmallerOfOriginAndSystem()
        {
            string sErr = "";
            // User U700 has DISPLN_CODE D700, which matches the ORIGIN row allowing 10485760 bytes
            // (10 MB); the application-wide limit is 52428800 bytes (50 MB).
            moServer.Execute("INSERT INTO USER_MSTR (LOGIN_NAME, DISPLN_CODE, ORIGIN_CODE) VALUES (N'U700', N'D700', N'E')",
                "INSERT INTO ORIGIN (ORIGIN_CODE, ORIGIN_STR, MAXIMUM_ALLOWED_FILE_SIZE) VALUES (N'D700', N'E', 10485760)",
                "INSERT INTO APPLICATION_CONFIGURATION (MAXIMUM_ALLOWED_FILE_SIZE) VALUES (52428800)");
            try
            {
                Tools oTools = moServer.LoggedInTools();
                // LoginName and UserOriginCode must match the inserted rows, or the origin limit
                // is not found.
                oTools.LoginName = "U700";
                oTools.UserOriginCode = "E";
                // 20000000 bytes is under the 50 MB limit but over the 10 MB limit, so the -1
                // proves the smaller limit is the one applied.
                Assert.Equal(-1, oTools.CheckFileSizeExceedsAllowedSize(20000000, false, ref sErr));
                Assert.Equal(MsgManager.GetMessage("M_9554"), sErr);
            }
            finally
            {
                // The APPLICATION_CONFIGURATION row is deleted by its size value, the only value
                // it was given.
                moServer.Execute("DELETE FROM USER_MSTR WHERE LOGIN_NAME = N'U700'", "DELETE FROM ORIGIN WHERE ORIGIN_CODE = N'D700'",
                    "DELETE FROM APPLICATION_CONFIGURATION WHERE MAXIMUM_ALLOWED_FILE_SIZE = 52428800");
            }
        }

        [Fact]
        public void J35_FileSizeLimit_BeforeLogin_IsUnlimited()
        {
            Tools oTools = moServer.NewTools();
            string sErr = "";
            oTools.UserOriginCode = "E";
            // The same 20000000 bytes passes with 1 when there is no token, so no limit is applied
            // before login.
            Assert.Equal(1, oTools.CheckFileSizeExceedsAllowedSize(20000000, false, ref sErr));
        }

        [Fact]
        public void J36_ValidatePassword_AgainstThePolicyAndTheHistory()
        {
            Tools oTools = moServer.LoggedInTools();
            string sOld = "", sErr = "";
            // Recent passwords are stored encrypted, so the old one is encrypted with the same
            // routine before it is inserted; otherwise the history check could not match it.
            Cryptography.Encrypt_String("Previ0us!Pw", ref sOld, ref sErr);
            // Policy 700 requires upper case, lower case, a digit and a special character, must
            // differ from the last 3 passwords, must not contain the user or login name, allows 8
            // to 20 characters and expires after 90 days.
            moServer.Execute("INSERT INTO PASSWORD_POLICIES (PWD_ID, IS_UPPERCASE, IS_LOWERCASE, IS_NUMERIC, IS_SPECIALCHAR, DIFF_PREV_PASS_COUNT, " +
                "IS_CONTAIN_UNAME_LOGINAME, CHAR_LENGTH_FROM, CHAR_LENGTH_TO, PWD_EXPIRY_DAYS) VALUES (700, 1, 1, 1, 1, 3, 1, 8, 20, 90)",
                "INSERT INTO USER_RECENT_PASSWORD (SL_NO, PASSWORD, LOGIN_NAME) VALUES (1, N'" + sOld + "', N'jdoe')");
            try
            {
                // "Secur3!Pass" has 11 characters, upper and lower case letters, the digit 3 and
                // the special character "!", and contains neither name, so it passes.
                Assert.Equal(1, oTools.ValidatePassword("Secur3!Pass", "jdoe", "John Doe", true, ref sErr));
                // "password1" has no upper case letter and no special character, so it fails with
                // M_7107.
                Assert.Equal(0, oTools.ValidatePassword("password1", "jdoe", "John Doe", false, ref sErr));
                Assert.Equal(MsgManager.GetMessage("M_7107"), sErr);
                // This password meets every character rule but equals the stored old one; with the
                // history flag true it is refused.
                Assert.Equal(0, oTools.ValidatePassword("Previ0us!Pw", "jdoe", "John Doe", true, ref sErr));
                // This password meets every character rule but contains part of the display name
                // passed in, so the name rule refuses it.
                Assert.Equal(0, oTools.ValidatePassword("John!Secr3t", "jdoe", "John Doe", false, ref sErr));
            }
            finally
            {
                moServer.Execute("DELETE FROM PASSWORD_POLICIES WHERE PWD_ID = 700", "DELETE FROM USER_RECENT_PASSWORD WHERE LOGIN_NAME = N'jdoe'");
            }
        }

        [Fact]
        public void J36_ValidatePassword_WithoutPolicy_RefusesEveryPassword()
        {
            string sErr = "";
            // With no PASSWORD_POLICIES row, even the password accepted above gets 0.
            Assert.Equal(0, moServer.LoggedInTools().ValidatePassword("Secur3!Pass", "jdoe", "John Doe", false, ref sErr));
        }

        /// <summary>
        /// Builds a FILE_TYPES table with one row per extension: the path is "a" plus the
        /// extension, ERROR is empty and ERROR_INDEX is 0. With no arguments the table is empty.
        /// </summary>
        private static DataSet FileTypes(params string[] sTypes)
        {
            DataSet oDs = new DataSet();
            DataTable oDt = oDs.Tables.Add("FILE_TYPES");
            oDt.Columns.Add("FILE_TYPE", typeof(string));
            oDt.Columns.Add("PATH", typeof(string));
            oDt.Columns.Add("ERROR", typeof(string));
            oDt.Columns.Add("ERROR_INDEX", typeof(int));
            foreach (string sType in sTypes)
                oDt.Rows.Add(sType, "a" + sType, "", 0);
            return oDs;
        }

        // bfolder = true keeps the single-file MessageBox away; several files of which none is restricted
        // keep ShowDetailErrorGrid's dialog away (it opens only when a restricted one is among several).
        [Fact]
        public void J37_RestrictedFileTypes_MarkTheRestrictedFile()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDsOne = FileTypes(".exe"), oDsRestricted = null;
            string sErr = "";
            // CreateDirectory does nothing if the folder already exists, so the Cache folder is
            // always present when the file type checks run.
            Directory.CreateDirectory(Path.Combine(Application.LocalUserAppDataPath, "Cache"));
            // Only .exe is marked as restricted.
            moServer.Execute("INSERT INTO WRENCH_FILE_TYPE_MASTER (FILE_TYPE_ID, FILE_TYPE, IS_RESTRICTED) VALUES (700, N'.exe', 1)");
            try
            {
                Assert.Equal(-1, oTools.GetRestrictedFileTypes(oDsOne, ref sErr, true));
                // A single restricted file gets its row marked "Restricted File Type" with
                // ERROR_INDEX -1, and the call returns -1.
                Assert.Equal("Restricted File Type|-1", oDsOne.Tables[0].Rows[0]["ERROR"] + "|" + oDsOne.Tables[0].Rows[0]["ERROR_INDEX"]);
                Assert.Equal(1, oTools.GetRestrictedFileTypes(FileTypes(".txt", ".pdf"), ref sErr, true));
                // An empty list also returns -1, the same code as a restricted file.
                Assert.Equal(-1, oTools.GetRestrictedFileTypes(FileTypes(), ref sErr, true));
                // This overload loads the restricted types for a Document with no subtype into a
                // new DataSet, and the inserted .exe row must be in it.
                Assert.Equal(1, oTools.GetRestrictedFileTypes(ref oDsRestricted, 1, NucleusEnumerators.Document.Objects.Document,
                    NucleusEnumerators.Document.ObjectSubType.None, ref sErr));
                Assert.Single(oDsRestricted.Tables["FILE_TYPES"].Select("FILE_TYPE = '.exe'"));
            }
            finally
            {
                moServer.Execute("DELETE FROM WRENCH_FILE_TYPE_MASTER WHERE FILE_TYPE_ID = 700");
            }
        }

        [Fact]
        public void J38_SecurityDataSet_GenerateThenSave()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string[] sMsg = new string[1];
            try
            {
                Assert.True(oTools.GenerateSecDataSet(ref oDs, 700, 1, ref sMsg));
                // The generated set has two tables, and the second one, which has LOGIN_NAME and
                // CAN_VIEW, leaves out CAN_CONVERTTO_PDF.
                Assert.Equal(2, oDs.Tables.Count);
                Assert.False(oDs.Tables[1].Columns.Contains("CAN_CONVERTTO_PDF"));
                // Grants view rights to ADMIN, so the save below has a change to write.
                oDs.Tables[1].Select("LOGIN_NAME = 'ADMIN'")[0]["CAN_VIEW"] = 1;
                DataSet oDsGroups = new DataSet(), oDsUsers = new DataSet();
                // Copy is needed because a DataTable that already belongs to a DataSet cannot be
                // added to another one.
                oDsGroups.Tables.Add(oDs.Tables[0].Copy());
                oDsUsers.Tables.Add(oDs.Tables[1].Copy());

                // Groups and users go in separate DataSets, and the third argument is left empty.
                Assert.True(oTools.SaveSecurity(oDsGroups, oDsUsers, new DataSet(), ref sMsg));
                Assert.Equal(1, Convert.ToInt32(moServer.Query("SELECT CAN_VIEW FROM OBJECT_SECURITY WHERE OBJECT_TYPE = 700 AND LOGIN_NAME = N'ADMIN'").Rows[0][0]));
            }
            finally
            {
                moServer.Execute("DELETE FROM OBJECT_SECURITY WHERE OBJECT_TYPE = 700");
            }
        }

        [Fact]
        public void J38_TransmittalNeededForGenealogy()
        {
            int iNeeded = 0;
            string[] sErr = new string[1];
            // Adds genealogy 701 and turns on TRANSMITTAL_NEEDED, which is put back to NULL
            // afterwards.
            moServer.Execute("INSERT INTO GENEALOGY (GENO_KEY, GENEALOGY_STRING) VALUES (701, N'GEN-701')", "UPDATE SYS_CONFIG SET TRANSMITTAL_NEEDED = 1");
            try
            {
                // The call returns 1 for success, and the answer itself comes back in iNeeded, 1
                // here.
                Assert.Equal(1, moServer.LoggedInTools().CheckTransmittalNeededForGenealogy(701, ref iNeeded, ref sErr));
                Assert.Equal(1, iNeeded);
            }
            finally
            {
                moServer.Execute("DELETE FROM GENEALOGY WHERE GENO_KEY = 701", "UPDATE SYS_CONFIG SET TRANSMITTAL_NEEDED = NULL");
            }
        }

        [Fact]
        public void J38_SecurityAndGenealogy_BeforeLogin_NeedTheToken()
        {
            Tools oTools = moServer.NewTools();
            DataSet oDs = null;
            string[] sMsg = new string[1], sErr = new string[1];
            int iNeeded = 0;

            // Both calls refuse without a token and put the text in the first array slot.
            Assert.False(oTools.GenerateSecDataSet(ref oDs, 700, 1, ref sMsg));
            Assert.Equal(NOT_LOGGED_IN, sMsg[0]);
            Assert.Equal(-1, oTools.CheckTransmittalNeededForGenealogy(701, ref iNeeded, ref sErr));
            Assert.Equal(NOT_LOGGED_IN, sErr[0]);
        }

        [Fact]
        public void J39_ContentAndDesktopSearch_FindTheDocument()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDsContent = null, oDsDesktop = null;
            string sErr = "";
            // Writes a text file into the vault under folder 700, indexes it in FILE_INDEX and
            // links it to document 700 through DOC_INFO.
            Directory.CreateDirectory(Path.Combine(moServer.VaultDir, "700"));
            File.WriteAllText(Path.Combine(moServer.VaultDir, "700", "pump700.txt"), "The impeller700 of the pump.");
            moServer.Execute("INSERT INTO FILE_INDEX (FILE_ID, VAULT_PATH) VALUES (700, N'700\\pump700.txt')", "INSERT INTO DOC_INFO (IDOC_ID, DOC_NO, FILE_ID) VALUES (700, N'DOC-700', 700)");
            try
            {
                // The search term is upper case but the file text is lower case, so a hit on
                // document 700 shows the content search ignores case.
                Assert.Equal(1, oTools.ContentSearch("IMPELLER700", 0, 10, ref oDsContent, ref sErr));
                Assert.Equal(new object[] { 700 }, oDsContent.Tables[0].Select().Select(r => r["IDOC_ID"]).ToArray());
                Assert.Equal(1, oTools.DesktopSearch("pump700", 10, ref oDsDesktop, ref sErr));
                // The desktop search finds the file by part of its name and returns its path
                // relative to the vault.
                Assert.Equal(@"700\pump700.txt", oDsDesktop.Tables[0].Rows[0]["FILE_PATH"]);
            }
            finally
            {
                moServer.Execute("DELETE FROM FILE_INDEX WHERE FILE_ID = 700", "DELETE FROM DOC_INFO WHERE IDOC_ID = 700");
                // The recursive delete removes the written file together with its folder.
                Directory.Delete(Path.Combine(moServer.VaultDir, "700"), true);
            }
        }

        [Fact]
        public void J39_Search_RefusedByTheServer_Fails()
        {
            DataSet oDs = null;
            string sErr = "";
            Tools oTools = moServer.NewTools();

            // Both searches use a blank term, "" and " ", on a Tools without a token; both return
            // -1 with M_6492.
            Assert.Equal(-1, oTools.ContentSearch("", 0, 10, ref oDs, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6492"), sErr);
            Assert.Equal(-1, oTools.DesktopSearch(" ", 10, ref oDs, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6492"), sErr);
        }

        [Fact]
        public void J40_SendExternalMails_WritesTheOutbox()
        {
            DataSet oDs = new DataSet();
            string sErr = "";
            DataTable oDt = oDs.Tables.Add("MAIL");
            foreach (string sColumn in new[] { "MAIL_TO", "SUBJECT", "BODY" })
                oDt.Columns.Add(sColumn);
            // One mail in a MAIL table with MAIL_TO, SUBJECT and BODY columns, all strings by
            // default.
            oDt.Rows.Add("jdoe@example.com", "Mail 700", "Hello");

            // Sending works with a Tools that is not logged in.
            Assert.Equal(1, moServer.NewTools().SendExternalMails(oDs, ref sErr));
            // The outbox may hold files from other runs, so only the file carrying this subject
            // line is taken.
            string[] sMails = Directory.GetFiles(Path.Combine(moServer.DataDir, "outbox")).Where(s => File.ReadAllText(s).Contains("Subject: Mail 700")).ToArray();
            Assert.Single(sMails);
            Assert.Contains("To: jdoe@example.com", File.ReadAllText(sMails[0]));
            // The file is deleted so a later run again finds exactly one match.
            File.Delete(sMails[0]);
        }

        [Fact]
        public void J40_SendExternalMails_WithoutServer_GivesTheException()
        {
            string sErr = "";
            // A Tools with no server returns -1, and the error text is not empty.
            Assert.Equal(-1, new Tools().SendExternalMails(new DataSet(), ref sErr));
            Assert.NotEmpty(sErr);
        }
    }
}
