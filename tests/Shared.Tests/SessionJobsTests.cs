/*
 * Drives the session methods of Tools against the shared server fixture. It covers re-login, the
 * idle check made during GetData, token refusal, server list and details, server date and zone,
 * connection tests with and without a proxy, Windows sign-on, directory lookup, licence checks,
 * and the maintenance and upgrade gates. Tests seed rows with moServer.Execute, read results with
 * moServer.Query, and mostly remove their rows and log out in finally blocks. ServerDownTools
 * supplies a Tools aimed at a closed local port for the connection-failure paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    // Session jobs J2–J15 (JOBS.md area A) through Tools against the server stand-in; J1 is in ToolsSessionTests.
    [Collection("TalmeRexServer")]
    public class SessionJobsTests
    {
        /// <summary>
        /// Text that follows M_5767 when a call is made before the server has issued a token, so
        /// tests match it at the end of the error.
        /// </summary>
        private const string TOKEN_TEXT = "Token is not yet received from server";
        private readonly TalmeRexServerFixture moServer;

        public SessionJobsTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
        }

        /// <summary>
        /// Encrypts through Cryptography.Encrypt_String so seeded passwords and licence fields are
        /// in the encrypted form the code reads. Any error text is dropped.
        /// </summary>
        private static string Encrypt(string sPlain)
        {
            string sCipher = string.Empty, sErr = string.Empty;
            Cryptography.Encrypt_String(sPlain, ref sCipher, ref sErr);
            return sCipher;
        }

        /// <summary>A Tools pointed at a port where no server listens (the stand-in stopped).</summary>
        internal static Tools ServerDownTools()
        {
            // Port 0 lets the system pick a free port. Stopping the listener at once leaves a
            // known port with nothing listening, so calls to it fail to connect.
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            return new Tools { URL = "http://127.0.0.1:" + iPort + "/TalmeRex.asmx" };
        }

        /// <summary>
        /// Returns this login's LAST_ACCESS_TIME as text, used to see whether GetData's idle check
        /// updated it.
        /// </summary>
        private string LastAccess(Tools oTools)
        {
            return moServer.Query("SELECT LAST_ACCESS_TIME FROM LOGIN_DETAILS WHERE LOGIN_ID = " + oTools.SloginID).Rows[0][0].ToString();
        }

        #region J2 Re-login

        [Fact]
        public void J2_Relogin_Ldap_LogsInAgainAndHandsBackTheNewToken()
        {
            Tools oTools = moServer.LoggedInTools();
            string sOldLoginId = oTools.SloginID, sToken = string.Empty, sErr = string.Empty;
            oTools.LDAPAuthentication = true;
            oTools.Password = Encrypt("wrench");

            // Relogin returns 1 and replaces SloginID. It removes the old LOGIN_DETAILS row and
            // returns an encrypted token whose plain text begins with the new login id before a
            // '|'.
            Assert.Equal(1, oTools.Relogin(ref sToken));
            Assert.NotEqual(sOldLoginId, oTools.SloginID);
            Assert.Equal(0, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + sOldLoginId).Rows.Count);
            string sPlain = string.Empty;
            Assert.Equal(1, Cryptography.Decrypt_String(sToken, ref sPlain, ref sErr));
            Assert.Equal(oTools.SloginID, sPlain.Split('|')[0]);
            oTools.LogOut(ref sErr);
        }

        [Fact]
        public void J2_Relogin_OnThreadWithoutSharedForm_FailsThenFailsAtOnce()
        {
            Tools oTools = moServer.LoggedInTools();
            string sToken = string.Empty, sErr = string.Empty;
            // With RunningOnThread set, both calls return -1, showing that the failure repeats
            // instead of recovering on a second try.
            oTools.RunningOnThread = 1;

            Assert.Equal(-1, oTools.Relogin(ref sToken));
            Assert.Equal(-1, oTools.Relogin(ref sToken));
            oTools.LogOut(ref sErr);
        }

        #endregion

        #region J3 Idle check

        [Fact]
        public void J3_IdleCheck_NoCallWhileAheadThenKeepsTheSessionAlive()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string sErr = string.Empty, sLoginId = oTools.SloginID;
            // A fixed past access time lets the test tell whether GetData touched the row.
            moServer.Execute("UPDATE LOGIN_DETAILS SET LAST_ACCESS_TIME = N'2024/12/10 13:32:00' WHERE LOGIN_ID = " + sLoginId);
            // NextIdleTime is ten minutes ahead, so the idle check must not run, and neither
            // NextIdleTime nor the row changes.
            DateTime dtIdle = oTools.NextIdleTime = DateTime.Now.AddMinutes(10);

            Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X" }, ref oDs, ref sErr));
            Assert.Equal(dtIdle, oTools.NextIdleTime);
            Assert.Equal("2024/12/10 13:32:00", LastAccess(oTools));

            // Once NextIdleTime is past, GetData refreshes LAST_ACCESS_TIME and moves NextIdleTime
            // more than 19 minutes ahead, keeping the same login id. For example, a call at 10:00
            // leaves it after 10:19.
            oTools.NextIdleTime = DateTime.Now.AddMinutes(-1);
            Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X" }, ref oDs, ref sErr));
            Assert.True(oTools.NextIdleTime > DateTime.Now.AddMinutes(19));
            Assert.NotEqual("2024/12/10 13:32:00", LastAccess(oTools));
            Assert.Equal(sLoginId, oTools.SloginID);
            oTools.LogOut(ref sErr);
        }

        [Fact]
        public void J3_ExpiredSession_LogsInAgainAndRetries()
        {
            Tools oTools = moServer.NewTools();
            DataSet oDs = null;
            string sErr = string.Empty, sPassword = string.Empty;
            Cryptography.Encrypt_String("pw", ref sPassword, ref sErr);
            // A dedicated user lets its session be deleted without disturbing the fixture's other
            // logins.
            moServer.Execute("INSERT INTO USER_MSTR (LOGIN_NAME, PASSWORD) VALUES (N'U603', N'" + sPassword + "')");
            try
            {
                Assert.Equal(1, oTools.Login("U603", sPassword, "1", ref sErr));
                oTools.LoginName = "U603";
                oTools.Password = sPassword;
                // An hour ahead keeps the idle check from running, so the new login seen below
                // comes from the failing call itself.
                oTools.NextIdleTime = DateTime.Now.AddHours(1);
                string sLoginId = oTools.SloginID;
                Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X" }, ref oDs, ref sErr));
                moServer.Execute("DELETE FROM LOGIN_DETAILS WHERE LOGIN_ID = " + sLoginId);

                // With the login row gone, GetData still returns 1 and the query result as
                // TS_Table0, under a new login id, using the LoginName and Password set above.
                Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X" }, ref oDs, ref sErr));
                Assert.Equal(1, oDs.Tables["TS_Table0"].Rows.Count);
                Assert.NotEqual(sLoginId, oTools.SloginID);
                oTools.LogOut(ref sErr);
            }
            finally
            {
                moServer.Execute("DELETE FROM USER_MSTR WHERE LOGIN_NAME = N'U603'");
            }
        }

        [Fact]
        public void J3_NoLoginName_SkipsTheIdleCheck()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string sErr = string.Empty;
            // An empty LoginName skips the idle check even though NextIdleTime is already past, so
            // NextIdleTime keeps its value.
            oTools.LoginName = "";
            DateTime dtIdle = oTools.NextIdleTime = DateTime.Now.AddMinutes(-1);

            Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X" }, ref oDs, ref sErr));
            Assert.Equal(dtIdle, oTools.NextIdleTime);
            oTools.LogOut(ref sErr);
        }

        #endregion

        #region J4 Token per call

        [Fact]
        public void J4_NoServerToken_GetDataIsRefusedWithTheTokenText()
        {
            DataSet oDs = null;
            string sErr = string.Empty;

            // A Tools that never logged in has no token, so GetData returns -1 with M_5767
            // followed by the token text.
            Assert.Equal(-1, moServer.NewTools().GetData(null, new[] { "*,SELECT 1 AS X" }, ref oDs, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_5767") + TOKEN_TEXT, sErr);
        }

        #endregion

        #region J5 Server list and details

        [Fact]
        public void J5_ServerListAndLogOnServerDetails()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string sErr = string.Empty, sName = string.Empty, sUrl = string.Empty, sAlternate = string.Empty, sVault = string.Empty;
            // GetLogOnServerDetails reports ServerURL as the URL, while the server list row for id
            // 1 holds the fixture's own URL.
            oTools.ServerURL = "http://wrench-logon/TalmeRex.asmx";
            oTools.LogOnServerID = 1;

            Assert.Equal(1, oTools.GetServerList(ref oDs, ref sErr));
            Assert.Equal(moServer.Url, oDs.Tables["SERVER_MST"].Select("SERVER_ID = 1")[0]["SERVER_URL"]);

            // The vault path comes back with a backslash appended, and the alternate URL is empty
            // for this server.
            oTools.GetLogOnServerDetails(ref sName, ref sUrl, ref sAlternate, ref sVault);
            Assert.Equal("TalmeRex stand-in", sName);
            Assert.Equal(moServer.VaultDir + @"\", sVault);
            Assert.Equal("http://wrench-logon/TalmeRex.asmx", sUrl);
            Assert.Equal("", sAlternate);

            moServer.Execute("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH) VALUES (698, N'Viewer', N'http://wrench-viewer/TalmeRex.asmx', N'V698')");
            try
            {
                // Any server id can be looked up, here a seeded row. Name and URL come back as
                // stored, and the vault path gets a backslash appended.
                oTools.GetViewerServerDetails(698, ref sName, ref sUrl, ref sAlternate, ref sVault);
                Assert.Equal(new[] { "Viewer", "http://wrench-viewer/TalmeRex.asmx", @"V698\" }, new[] { sName, sUrl, sVault });
            }
            finally
            {
                moServer.Execute("DELETE FROM SERVER_MST WHERE SERVER_ID = 698");
            }

            string sMachine = string.Empty, sPluginPath = string.Empty;
            // The machine name equals this host's because the fixture runs locally, and the plugin
            // folder returned must exist.
            Assert.Equal(1, oTools.GetServerMachineName(ref sMachine, ref sPluginPath, ref sErr));
            Assert.Equal(Environment.MachineName, sMachine);
            Assert.True(Directory.Exists(sPluginPath));
            oTools.LogOut(ref sErr);
        }

        [Fact]
        public void J5_UnknownServerId_LeavesTheOutputs()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = string.Empty, sName = "n", sUrl = "u", sAlternate = "a", sVault = "v";
            oTools.LogOnServerID = 699;

            // No SERVER_MST row has id 699, so all four outputs keep the values passed in and
            // callers should preset them.
            oTools.GetLogOnServerDetails(ref sName, ref sUrl, ref sAlternate, ref sVault);
            Assert.Equal(new[] { "n", "u", "a", "v" }, new[] { sName, sUrl, sAlternate, sVault });
            oTools.LogOut(ref sErr);
        }

        #endregion

        #region J6 Server date and time zone

        [Fact]
        public void J6_ServerDateAndTimeZone()
        {
            Tools oTools = moServer.NewTools();
            string sDate = string.Empty, sErr = string.Empty, sTime = string.Empty, sZone = string.Empty;

            // Needs no login. The server time comes back as yyyy/MM/dd HH:mm:ss, and any value
            // within a minute of the local clock is accepted.
            Assert.Equal(1, oTools.GetDate(ref sDate, ref sErr));
            Assert.True(Math.Abs((DateTime.ParseExact(sDate, "yyyy/MM/dd HH:mm:ss", null) - DateTime.Now).TotalMinutes) < 1);

            // The time-zone call returns the time in the same format and a non-empty zone name.
            Assert.Equal(1, oTools.GetServerTimeZone(ref sTime, ref sZone, ref sErr));
            Assert.True(Math.Abs((DateTime.ParseExact(sTime, "yyyy/MM/dd HH:mm:ss", null) - DateTime.Now).TotalMinutes) < 1);
            Assert.NotEqual("", sZone);
        }

        [Fact]
        public void J6_ServerDown_GetDateAnswersMinusOne()
        {
            string sDate = string.Empty, sErr = string.Empty;

            // When the connection fails, the date stays empty and the error is exactly M_5993.
            Assert.Equal(-1, ServerDownTools().GetDate(ref sDate, ref sErr));
            Assert.Equal("", sDate);
            Assert.Equal(MsgManager.GetMessage("M_5993"), sErr);
        }

        #endregion

        #region J7 Test connection

        [Fact]
        public void J7_TestConnection_WithAndWithoutAProxyInWrenchIni()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "J7_" + Guid.NewGuid().ToString("N"));
            string sErr = string.Empty;
            Directory.CreateDirectory(sDir);
            try
            {
                Tools oTools = moServer.NewTools();
                // ApplicationPath points at an empty temp folder, so the first call runs with no
                // Wrench.ini present.
                oTools.ApplicationPath = sDir;
                Assert.Equal(1, oTools.TestConnection(null, ref sErr));

                File.WriteAllText(Path.Combine(sDir, "Wrench.ini"), "[PROXY]\r\nPROXYURL=http://127.0.0.1:3128\r\nPROXYUSER=proxyuser\r\nPROXYPASSWORD=secret\r\n");
                // With a [PROXY] section in Wrench.ini the call still returns 1 against the
                // fixture.
                Assert.Equal(1, oTools.TestConnection(null, ref sErr));

                Tools oDown = ServerDownTools();
                oDown.ApplicationPath = sDir;
                // With no URL argument, the Tools' own URL is tested. The closed port gives -1 and
                // an error starting with M_6348.
                Assert.Equal(-1, oDown.TestConnection(null, ref sErr));
                Assert.StartsWith(MsgManager.GetMessage("M_6348"), sErr);

                // the address given is the one tested
                Assert.Equal(1, oDown.TestConnection(moServer.Url, ref sErr));
                Assert.Equal(-1, oTools.TestConnection(oDown.URL, ref sErr));
            }
            finally
            {
                Directory.Delete(sDir, true);
            }
        }

        #endregion

        #region J8, J9 Windows sign-on

        [Fact]
        public void J8_ValidateAuthentication_FindsTheWindowsUsersLogin()
        {
            Tools oTools = moServer.LoggedInTools();
            string sLogin = string.Empty, sServer = string.Empty, sPassword = string.Empty, sErr = string.Empty;
            try
            {
                // Before any row links this Windows user and machine, the result is 0 and all
                // three outputs stay empty.
                Assert.Equal(0, oTools.ValidateAuthentication(ref sLogin, ref sServer, ref sPassword, ref sErr));
                Assert.Equal(new[] { "", "", "" }, new[] { sLogin, sServer, sPassword });

                // The link row keys on the current Windows user name and this machine's GetMAC_ID
                // value. The user row holds an encrypted password and default server 1.
                moServer.Execute("INSERT INTO USER_MSTR (LOGIN_NAME, PASSWORD, DEFAULT_SERVER_ID) VALUES (N'JDOE', N'" + Encrypt("pw") + "', 1)",
                    "INSERT INTO USER_AUTHENTICATION_DETAILS (LOGIN_NAME, WINDOWS_USER_NAME, DOMAIN_MACID) VALUES (N'JDOE', N'" + Environment.UserName + "', N'" + oTools.GetMAC_ID() + "')");
                // A match returns 1 with the login name, the default server id as text and the
                // decrypted password.
                Assert.Equal(1, oTools.ValidateAuthentication(ref sLogin, ref sServer, ref sPassword, ref sErr));
                Assert.Equal(new[] { "JDOE", "1", "pw" }, new[] { sLogin, sServer, sPassword });
            }
            finally
            {
                moServer.Execute("DELETE FROM USER_AUTHENTICATION_DETAILS WHERE LOGIN_NAME = N'JDOE'", "DELETE FROM USER_MSTR WHERE LOGIN_NAME = N'JDOE'");
                oTools.LogOut(ref sErr);
            }
        }

        [Fact]
        public void J9_WindowsLogin_SendsDomainUserAndPassword()
        {
            Tools oTools = moServer.NewTools();
            string sErr = string.Empty;
            moServer.Execute("INSERT INTO USER_AUTHENTICATION_DETAILS (LOGIN_NAME, WINDOWS_USER_NAME, DOMAIN_MACID) VALUES (N'JDOE', N'jdoe', N'CORP')");
            try
            {
                Assert.Equal(1, oTools.WindowsLogin("jdoe@CORP", "pw", ref sErr));
                Assert.Equal(1, oTools.WindowsLogin(@"CORP\jdoe", "pw", ref sErr));
                Assert.Equal(-1, oTools.WindowsLogin("jdoe", "pw", ref sErr));
                Assert.Equal(-1, oTools.WindowsLogin("", "pw", ref sErr));

                // no name: this Windows user; a name without a domain: in this user's domain
                moServer.Execute("INSERT INTO USER_AUTHENTICATION_DETAILS (LOGIN_NAME, WINDOWS_USER_NAME, DOMAIN_MACID) VALUES (N'JDOE', N'" + Environment.UserName + "', N'" + Environment.UserDomainName + "')");
                Assert.Equal(1, oTools.WindowsLogin("", "pw", ref sErr));
                Assert.Equal(1, oTools.WindowsLogin(Environment.UserName, "pw", ref sErr));
            }
            finally
            {
                moServer.Execute("DELETE FROM USER_AUTHENTICATION_DETAILS WHERE LOGIN_NAME = N'JDOE'");
            }
        }

        #endregion

        #region J10 Active Directory

        [Fact]
        public void J10_GetUserInformations_WithoutADomain_LeavesEverything()
        {
            string sUser = "u", sDomain = "d", sErr = "e";
            List<string> lstGroups = null;

            // Without a domain to query, no ref argument is touched and the group list stays null.
            moServer.NewTools().GetUserInformations(ref sUser, ref sDomain, ref lstGroups, ref sErr);
            Assert.Equal(new[] { "u", "d", "e" }, new[] { sUser, sDomain, sErr });
            Assert.Null(lstGroups);
        }

        #endregion

        #region J11, J12 Licences (refused here)

        [Fact]
        public void J11_LicenceIsExpiredAndDemo()
        {
            Tools oTools = moServer.NewTools();
            bool bExpired = false, bDemo = false;
            string sErr = string.Empty;

            // Both checks return 1 against the fixture, which reports the licence as expired and
            // as a demo.
            Assert.Equal(1, oTools.IsLicenseExpired(ref bExpired, ref sErr));
            Assert.True(bExpired);
            Assert.Equal(1, oTools.IsDemoLicence(ref bDemo, ref sErr));
            Assert.True(bDemo);
        }

        [Fact]
        public void J11_ServerDown_NoLicenceAnswer()
        {
            Tools oTools = ServerDownTools();
            bool bExpired = true, bDemo = true;
            string sErr = string.Empty;

            // On connection failure, both return -1 and set their flags to false, so callers must
            // check the return before trusting the flag.
            Assert.Equal(-1, oTools.IsLicenseExpired(ref bExpired, ref sErr));
            Assert.False(bExpired);
            Assert.Equal(-1, oTools.IsDemoLicence(ref bDemo, ref sErr));
            Assert.False(bDemo);
        }

        [Fact]
        public void J12_PdfServerLicence_NoRowThenUnknownMode()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = string.Empty;
            try
            {
                // With no PDF_CONFIG row, the check returns -1.
                Assert.Equal(-1, oTools.CheckPDFGenerationLicense(ref sErr));

                // A row whose decrypted mode is 9, not one the check accepts, gives 0 and the
                // not-found message.
                moServer.Execute("INSERT INTO PDF_CONFIG (PDF_SERVER_LICENSE_MODE, LICENSE_EXPIRY_DATE) VALUES (N'" + Encrypt("9") + "', N'" + Encrypt("2099/12/31") + "')");
                Assert.Equal(0, oTools.CheckPDFGenerationLicense(ref sErr));
                Assert.Equal("PDF server License not found.", sErr);
            }
            finally
            {
                moServer.Execute("DELETE FROM PDF_CONFIG");
                oTools.LogOut(ref sErr);
            }
        }

        #endregion

        #region J13 Live-login table

        [Fact]
        public void J13_LicenceTable_ListsAndClearsLogins()
        {
            Tools oTools = moServer.LoggedInTools();
            // A second LoggedInTools call yields a separate login row, which is then made idle to
            // be cleared.
            string sIdleId = moServer.LoggedInTools().SloginID;
            DataSet oDs = null;
            string sErr = string.Empty;
            moServer.Execute("UPDATE LOGIN_DETAILS SET LAST_ACCESS_TIME = N'2024/12/10 13:32:00' WHERE LOGIN_ID = " + sIdleId);

            // The live-login list includes this Tools' own row.
            Assert.Equal(1, oTools.GetLicenseTable(ref oDs, ref sErr));
            Assert.Single(oDs.Tables[0].Select("LOGIN_ID = " + oTools.SloginID));

            // ClearLicenceTable removes the login with the past access time and keeps the active
            // one.
            Assert.Equal(1, oTools.ClearLicenceTable(ref sErr));
            Assert.Equal(0, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + sIdleId).Rows.Count);
            Assert.Equal(1, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + oTools.SloginID).Rows.Count);

            // The filtered view keeps only this Tools' row, so ClrUsersFrm_LIC_Table deletes its
            // own login, and no LogOut follows.
            oDs.Tables[0].DefaultView.RowFilter = "LOGIN_ID = " + oTools.SloginID;
            Assert.Equal(1, oTools.ClrUsersFrm_LIC_Table(oDs.Tables[0].DefaultView.ToTable("USERS"), ref sErr));
            Assert.Equal(0, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + oTools.SloginID).Rows.Count);
        }

        [Fact]
        public void J13_BeforeLogin_LicenceTableIsRefused()
        {
            DataSet oDs = null;
            string sErr = string.Empty;

            // Before login, the licence table is refused and the error ends with the token text.
            Assert.Equal(-1, moServer.NewTools().GetLicenseTable(ref oDs, ref sErr));
            Assert.EndsWith(TOKEN_TEXT, sErr);
        }

        #endregion

        #region J14, J15 Gates

        [Fact]
        public void J14_UsersRestricted_OnlyAdminOrALiveLoginPasses()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = string.Empty;
            // USERS_RESTRICTED is a global flag, reset in finally so other tests in the collection
            // run unrestricted.
            moServer.Execute("UPDATE SYS_CONFIG SET USERS_RESTRICTED = 1");
            try
            {
                // With true, the string is treated as a login name, and admin passes while another
                // name gets -1 and M_7001. With false, it is a login id, and a live one passes. A
                // Tools without a login returns 1.
                Assert.Equal(-1, oTools.CheckMaintenanceProgress(ref sErr, true, "jdoe"));
                Assert.Equal(MsgManager.GetMessage("M_7001"), sErr);
                Assert.Equal(1, oTools.CheckMaintenanceProgress(ref sErr, true, "admin"));
                Assert.Equal(1, oTools.CheckMaintenanceProgress(ref sErr, false, oTools.SloginID));
                Assert.Equal(1, moServer.NewTools().CheckMaintenanceProgress(ref sErr, true, "jdoe"));
            }
            finally
            {
                moServer.Execute("UPDATE SYS_CONFIG SET USERS_RESTRICTED = 0");
                oTools.LogOut(ref sErr);
            }
        }

        [Fact]
        public void J15_UpgradeGate_OlderClientStoppedThenIdTaken()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = string.Empty;
            int iId = 605;
            // An upgrade row with id 607 and status 1 stays in progress for the whole test.
            moServer.Execute("INSERT INTO UPGRADE_LOG (UPGRADE_ID, UPGRADE_STATUS) VALUES (607, 1)");
            try
            {
                // Passing 605, lower than 607, returns 1 with M_7450. Passing -1 returns 0 and
                // fills in 607.
                Assert.Equal(1, oTools.CheckUpgradeIsInProgress(ref iId, ref sErr));
                Assert.Equal(MsgManager.GetMessage("M_7450"), sErr);

                iId = -1;
                Assert.Equal(0, oTools.CheckUpgradeIsInProgress(ref iId, ref sErr));
                Assert.Equal(607, iId);

                // Without a login, the check returns -1.
                Assert.Equal(-1, moServer.NewTools().CheckUpgradeIsInProgress(ref iId, ref sErr));
            }
            finally
            {
                moServer.Execute("DELETE FROM UPGRADE_LOG WHERE UPGRADE_ID = 607");
                oTools.LogOut(ref sErr);
            }
        }

        #endregion
    }
}
