/*
 * Drives the three Tools.Login overloads, LogOut and GetData against the shared server. It checks
 * the return codes and also the LOGIN_DETAILS rows the server keeps, so a login that returns 1
 * without recording a session fails. So does a logout that leaves its row behind. StoredPassword
 * encrypts a plain password the same way the fixture does, because these overloads receive the
 * password already encrypted. Refusal is checked with a wrong password and with the unreachable
 * server that SessionJobsTests.ServerDownTools supplies.
 */
using System;
using System.Data;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J1 (all three Login overloads), J16: log-in, log-out and GetData through Tools (oIShowObj) against the server stand-in.
    [Collection("TalmeRexServer")]
    public class ToolsSessionTests
    {
        private readonly TalmeRexServerFixture moServer;

        public ToolsSessionTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
        }

        /// <summary>
        /// Returns the Encrypt_String cipher text of sPlain; the error text is dropped.
        /// </summary>
        private static string StoredPassword(string sPlain)
        {
            string sCipher = string.Empty, sErr = string.Empty;
            Cryptography.Encrypt_String(sPlain, ref sCipher, ref sErr);
            return sCipher;
        }

        [Fact]
        public void LoginAsAdminThenLogOut()
        {
            Tools oTools = moServer.NewTools();
            string sErr = string.Empty;

            Assert.Equal(1, oTools.Login("ADMIN", StoredPassword("wrench"), "1", ref sErr));
            // After a successful login LogID is positive and SloginID is that same number as a
            // string.
            Assert.True(oTools.LogID > 0);
            Assert.Equal(oTools.LogID.ToString(), oTools.SloginID);
            Assert.Equal(1, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + oTools.LogID).Rows.Count);

            Assert.Equal(1, oTools.LogOut(ref sErr));
            // LogOut clears sLogin_ID to an empty string. The query below then finds no
            // LOGIN_DETAILS row for the id.
            Assert.Equal("", oTools.sLogin_ID);
            Assert.Equal(0, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + oTools.LogID).Rows.Count);
        }

        [Fact]
        public void LoginWithOneTimePasswordOverloads()
        {
            Tools oTools = moServer.NewTools();
            string sErr = string.Empty;

            // Password overload with a one-time code; the session id must again mirror LogID.
            Assert.Equal(1, oTools.Login("ADMIN", StoredPassword("wrench"), 1, "1", "123456", ref sErr));
            Assert.Equal(oTools.LogID.ToString(), oTools.SloginID);
            Assert.Equal(1, oTools.LogOut(ref sErr));

            Assert.Equal(1, oTools.Login("1", "123456", "ADMIN", "en-US", ref sErr));
            Assert.Equal(1, moServer.Query("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LOGIN_ID = " + oTools.SloginID).Rows.Count);
            Assert.Equal(1, oTools.LogOut(ref sErr));
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            string sErr = string.Empty;
            Assert.Equal(-1, moServer.NewTools().Login("ADMIN", StoredPassword("wrong"), "1", ref sErr));
            Assert.Equal("Invalid login name or password.", sErr);
        }

        [Fact]
        public void LoginWithTheServerDownIsRefused()
        {
            string sErr = string.Empty;
            // Every overload must return -1 rather than throw when the server cannot be reached.
            Tools oTools = SessionJobsTests.ServerDownTools();
            Assert.Equal(-1, oTools.Login("ADMIN", StoredPassword("wrench"), "1", ref sErr));
            Assert.Equal(-1, oTools.Login("ADMIN", StoredPassword("wrench"), 1, "1", "123456", ref sErr));
            Assert.Equal(-1, oTools.Login("1", "123456", "ADMIN", "en-US", ref sErr));
        }

        [Fact]
        public void GetDataAfterLoginFillsBothTables()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string sErr = string.Empty;

            // Same "name,sql" convention as the proxy test, here routed through Tools with its
            // Native value as the first argument.
            Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X", "T,SELECT 2 AS Y" }, ref oDs, ref sErr));
            Assert.Equal(1, Convert.ToInt32(oDs.Tables["TS_Table0"].Rows[0]["X"]));
            Assert.Equal(2, Convert.ToInt32(oDs.Tables["T"].Rows[0]["Y"]));
            // Logs out so the session row does not outlive the test; the result is not checked.
            oTools.LogOut(ref sErr);
        }
    }
}
