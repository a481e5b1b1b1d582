/*
 * Exercises the TalmeRex web-service proxy directly against the server process that
 * TalmeRexServerFixture starts. The tests cover the clock call, a refused login, session end,
 * multi-query GetData, a rolled-back ExecuteSQL and the event-based GetDataAsync. Each test builds
 * its own proxy from the fixture's Url. Every test except the date check gets its own token
 * through LoginToken, so no two tests share a session. xUnit hands the same fixture instance to
 * every class in the TalmeRexServer collection and runs those classes one after another.
 */
using System;
using System.Data;
using System.Net;
using System.Threading;
using Shared.talmerex;
using Xunit;

namespace Shared.Tests
{
    /// <summary>The proxy against the server stand-in: session, data, transaction and asynchronous load.</summary>
    [Collection("TalmeRexServer")]
    public class TalmeRexProxyTests
    {
        private readonly TalmeRexServerFixture moServer;

        /// <summary>
        /// xUnit injects the single collection-wide fixture, so the server process is started once
        /// for all these tests.
        /// </summary>
        public TalmeRexProxyTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
        }

        /// <summary>
        /// The fixture's Login encrypts the password and builds the LOGIN row. Asserting 1 here
        /// makes a failed login fail the test at this point rather than later with an empty token.
        /// </summary>
        private string LoginToken()
        {
            string sToken = string.Empty, sErr = string.Empty;
            Assert.Equal(1, moServer.Login("ADMIN", "wrench", ref sToken, ref sErr));
            return sToken;
        }

        [Fact]
        public void GetDate_AnswersTheServerTime()
        {
            string sDate = string.Empty, sErr = string.Empty;

            Assert.Equal(1, new TalmeRex { Url = moServer.Url }.GetDate(ref sDate, ref sErr));
            // The server's answer is parsed with the fixed format and compared with local time,
            // with one minute of slack for the gap between the two readings.
            Assert.True(Math.Abs((DateTime.ParseExact(sDate, "yyyy/MM/dd HH:mm:ss", null) - DateTime.Now).TotalMinutes) < 1);
        }

        [Fact]
        public void Login_WrongPassword_IsRefused_AndLogOut_EndsTheSession()
        {
            string sToken = string.Empty, sErr = string.Empty;
            // A refusal comes back as -1 with the message in the by-ref error string, not as an
            // exception.
            Assert.Equal(-1, moServer.Login("ADMIN", "wrong", ref sToken, ref sErr));
            Assert.Equal("Invalid login name or password.", sErr);

            TalmeRex oProxy = new TalmeRex { Url = moServer.Url };
            sToken = LoginToken();
            // UpdateLastAccess succeeding before LogOut and failing after it shows that the server
            // invalidates the token itself.
            Assert.Equal(1, oProxy.UpdateLastAccess(sToken, ref sErr));
            Assert.Equal(1, oProxy.LogOut(sToken, ref sErr));
            Assert.Equal(-1, oProxy.UpdateLastAccess(sToken, ref sErr));
            Assert.Equal("YOUR SESSION IS EXPIRED", sErr);
        }

        [Fact]
        public void GetData_FillsNamedAndStarTables()
        {
            DataSet oDs = null;
            string sErr = string.Empty;
            // Seven is passed by reference and asserted unchanged afterwards, so GetData must
            // leave this argument alone.
            int iUserState = 7;

            // Each query string is "tablename,sql". For "*" the result lands in TS_Table0, the
            // name the first table gets, while "T" names its table T.
            Assert.Equal(1, new TalmeRex { Url = moServer.Url }.GetData(LoginToken(), new[] { "*,SELECT 1 AS X", "T,SELECT 2 AS Y" }, 0, ref oDs, ref sErr, ref iUserState));
            Assert.Equal(1, Convert.ToInt32(oDs.Tables["TS_Table0"].Rows[0]["X"]));
            Assert.Equal(2, Convert.ToInt32(oDs.Tables["T"].Rows[0]["Y"]));
            Assert.Equal(7, iUserState);
        }

        [Fact]
        public void ExecuteSQL_InRolledBackTransaction_LeavesNoRow()
        {
            string sToken = LoginToken(), sErr = string.Empty;
            int[] iStatus = new int[1];
            // Only this test sets a CookieContainer, so the three calls of the transaction send
            // back the same cookies.
            TalmeRex oProxy = new TalmeRex { Url = moServer.Url, CookieContainer = new CookieContainer() };

            Assert.Equal(1, oProxy.DBTransaction(sToken, "B", ref sErr));
            Assert.Equal(1, oProxy.ExecuteSQL(sToken, new[] { "INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (77, N'CR-77')" }, 1, ref iStatus, ref sErr));
            // iStatus holds one entry per statement sent, here a single 1 for the one INSERT.
            Assert.Equal(new[] { 1 }, iStatus);
            Assert.Equal(1, oProxy.DBTransaction(sToken, "R", ref sErr));

            // Query runs under the fixture's own login and a fresh proxy, so finding zero rows
            // shows the rollback removed the INSERT.
            Assert.Equal(0, moServer.Query("SELECT CR_ID FROM CR_MST WHERE CR_ID = 77").Rows.Count);
        }

        [Fact]
        public void GetDataAsync_RaisesCompletedWithTheUserstate()
        {
            TalmeRex oProxy = new TalmeRex { Url = moServer.Url };
            GetDataCompletedEventArgs oArgs = null;
            // The completed event fires on another thread, so the test blocks on this event and
            // bounds the wait at 30 seconds.
            ManualResetEvent oDone = new ManualResetEvent(false);
            oProxy.GetDataCompleted += (s, e) => { oArgs = e; oDone.Set(); };

            // Null and the empty string fill the slots that the synchronous call takes by
            // reference. The trailing 3 must come back in the event args as userstate.
            oProxy.GetDataAsync(LoginToken(), new[] { "*,SELECT 1 AS X" }, 0, null, string.Empty, 3);

            Assert.True(oDone.WaitOne(30000));
            Assert.Equal(1, oArgs.Result);
            Assert.Equal(3, oArgs.userstate);
            Assert.Equal(1, oArgs.roDS.Tables["TS_Table0"].Rows.Count);
        }
    }
}
