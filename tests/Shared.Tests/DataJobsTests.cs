/*
 * Provides the base class that every test class in the collection shares, then tests how Tools
 * reads and writes data on the server. The areas covered are GetData under the transport's
 * DATA_ZIP setting, asynchronous loads into a task workspace, ExecuteSQL status and errors,
 * selects outside a transaction, explicit transactions, bulk copy and the direct connection. Tests
 * change only rows with ids 700-799 or configuration values and restore them in finally blocks,
 * because the collection shares one server and database.
 */
using System;
using System.Data;
using System.Threading;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    /// <summary>The server stand-in and the token text of a Tools not logged in.</summary>
    public abstract class DataJobsTestBase
    {
        /// <summary>
        /// The exact text Tools reports when it is used before it has a token; tests compare error
        /// output with it.
        /// </summary>
        protected const string NOT_LOGGED_IN = "Token is not yet received from server";
        /// <summary>
        /// xUnit gives this single fixture instance to each test class in the collection.
        /// </summary>
        protected readonly TalmeRexServerFixture moServer;

        protected DataJobsTestBase(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
        }
    }

    // J16-J22: reading and writing data through Tools against the server stand-in (ids 700-799).
    [Collection("TalmeRexServer")]
    public class DataJobsTests : DataJobsTestBase
    {
        public DataJobsTests(TalmeRexServerFixture voServer) : base(voServer)
        {
        }

        /// <summary>GetData of a Tools logged in while CONFIG_TRANSPORT.DATA_ZIP is viDataZip (restored to 1).</summary>
        private int GetDataWithDataZip(int viDataZip, ref DataSet roDs, ref string rsErr)
        {
            // DATA_ZIP is changed before the Tools is created and logged in, and the finally puts
            // it back to 1 even if GetData throws.
            moServer.Execute("UPDATE CONFIG_TRANSPORT SET DATA_ZIP = " + viDataZip);
            try
            {
                Tools oTools = moServer.LoggedInTools();
                // Each query is written as "name,SQL". A name of "*" gets the default name
                // TS_Table0, while "T" names its table T.
                return oTools.GetData(oTools.Native, new[] { "*,SELECT 1 AS X", "T,SELECT 2 AS Y" }, ref roDs, ref rsErr);
            }
            finally
            {
                moServer.Execute("UPDATE CONFIG_TRANSPORT SET DATA_ZIP = 1");
            }
        }

        [Fact]
        public void J16_GetDataZipped_FillsBothTables()
        {
            DataSet oDs = null;
            string sErr = "";

            // With DATA_ZIP 2, the answer still unpacks into both named tables.
            Assert.Equal(1, GetDataWithDataZip(2, ref oDs, ref sErr));
            Assert.Equal(1, Convert.ToInt32(oDs.Tables["TS_Table0"].Rows[0]["X"]));
            Assert.Equal(2, Convert.ToInt32(oDs.Tables["T"].Rows[0]["Y"]));
        }

        [Fact]
        public void J16_UnknownDataZipOrGarbage_IsRefused()
        {
            DataSet oDs = null;
            string sErr = "";

            // An unknown DATA_ZIP value such as 3 is refused with M_6540.
            Assert.Equal(-1, GetDataWithDataZip(3, ref oDs, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6540"), sErr);
            // A short byte array that is not a valid packed DataSet gives null and M_5766, not an
            // exception.
            Assert.Null(new Tools().UnzipToDataSet(new byte[] { 0xFF, 0xFF, 0xFF }, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_5766"), sErr);
        }

        /// <summary>
        /// Records the delivered DataSet, counts deliveries and signals the event. Interlocked is
        /// used because the callback may run on another thread.
        /// </summary>
        private class TaskWorkSpace : ITaskWorkSpace
        {
            public readonly ManualResetEvent oFilled = new ManualResetEvent(false);
            public DataSet oDs;
            public int iCalls;

            public void FillTaskWorkSpace(DataSet roDs)
            {
                oDs = roDs;
                Interlocked.Increment(ref iCalls);
                oFilled.Set();
            }
        }

        [Fact]
        public void J17_GetDataAsync_FillsTheTaskWorkspaceOncePerCall()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            DataSet oDs = null;
            for (int i = 1; i <= 2; i++)
            {
                TaskWorkSpace oWorkSpace = new TaskWorkSpace();
                // Each pass gets a new workspace, so the count only covers that pass's call.
                oTools.oTaskWKSpace = oWorkSpace;

                oTools.GetDataAsync(oTools.Token, new[] { "*,SELECT " + i + " AS X" }, ref oDs, ref sErr, Enumerators.AsyncDataLoad.TaskWorkspace);

                // Waits up to 30 seconds for the delivery. The extra 500 ms lets a second delivery
                // arrive before the count must be exactly 1.
                Assert.True(oWorkSpace.oFilled.WaitOne(30000));
                Thread.Sleep(500);
                Assert.Equal(1, oWorkSpace.iCalls);
                // The second pass must return X = 2, so a repeated call on the same Tools gives
                // its own result and not the earlier one.
                Assert.Equal(i, Convert.ToInt32(oWorkSpace.oDs.Tables["TS_Table0"].Rows[0]["X"]));
            }
        }

        [Fact]
        public void J18_ExecuteSQL_GivesEachStatementsRowCount()
        {
            Tools oTools = moServer.LoggedInTools();
            string[] sStatus = null;
            string sErr = "";

            // Each statement gets its own status entry: the UPDATE reports "1" row affected, and a
            // null entry reports "0".
            Assert.Equal(1, oTools.ExecuteSQL(oTools.Native, new[] { "UPDATE SYS_CONFIG SET USERS_RESTRICTED=0", null }, ref sStatus, ref sErr));
            Assert.Equal(new[] { "1", "0" }, sStatus);
        }

        [Fact]
        public void J18_ExecuteSQL_KeepsCarriageReturns()
        {
            Tools oTools = moServer.LoggedInTools();
            string[] sStatus = null;
            string sErr = "";
            try
            {
                // "a" followed by CR LF is stored as is, so CHAR(13) is found at position 2.
                Assert.Equal(1, oTools.ExecuteSQL(oTools.Native, new[] { "INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (701, N'a\r\nb')" }, ref sStatus, ref sErr));
                Assert.Equal(2L, Convert.ToInt64(moServer.Query("SELECT INSTR(CR_REF_NO, CHAR(13)) AS P FROM CR_MST WHERE CR_ID = 701").Rows[0]["P"]));
            }
            finally
            {
                moServer.Execute("DELETE FROM CR_MST WHERE CR_ID = 701");
            }
        }

        [Fact]
        public void J18_ExecuteSQL_DuplicateKey_IsAlreadyExisting()
        {
            Tools oTools = moServer.LoggedInTools();
            string[] sStatus = null;
            string sErr = "";
            string sInsert = "INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (700, N'CR-700')";

            // The second insert hits the duplicate key. The batch returns -1 with this text, and
            // the first insert is not kept either, so the batch succeeds or fails as one unit.
            Assert.Equal(-1, oTools.ExecuteSQL(oTools.Native, new[] { sInsert, sInsert }, ref sStatus, ref sErr));
            Assert.Equal("\nSpecified value is already existing. Please enter a new value and try again.", sErr);
            Assert.Equal(0, moServer.Query("SELECT CR_ID FROM CR_MST WHERE CR_ID = 700").Rows.Count);
        }

        [Fact]
        public void J19_ExecSQLOutOfTrans_FillsTS_Table1()
        {
            DataSet oDs = new DataSet();
            string sErr = "";

            // Outside a transaction, the "*" table is named TS_Table1, not GetData's TS_Table0.
            Assert.Equal(1, moServer.LoggedInTools().ExecSQLOutOfTrans("*,SELECT 1 AS X", ref oDs, ref sErr));
            Assert.Equal(1, oDs.Tables["TS_Table1"].Rows.Count);
        }

        [Fact]
        public void J19_ExecSQLOutOfTrans_BeforeLogin_NeedsTheToken()
        {
            DataSet oDs = new DataSet();
            string sErr = "";

            Assert.Equal(-1, moServer.NewTools().ExecSQLOutOfTrans("*,SELECT 1 AS X", ref oDs, ref sErr));
            Assert.Equal(NOT_LOGGED_IN, sErr);
        }

        [Fact]
        public void J20_DBTransaction_RollsBackTheInsert()
        {
            Tools oTools = moServer.LoggedInTools();
            string[] sStatus = null;
            string sErr = "";
            try
            {
                // The first begin returns 1. A second begin while the transaction is open returns
                // 2 with M_7129 and does not start another.
                Assert.Equal(1, oTools.DBTransaction("B", ref sErr));
                Assert.Equal(2, oTools.DBTransaction("B", ref sErr));
                Assert.Equal(MsgManager.GetMessage("M_7129"), sErr);
                Assert.Equal(1, oTools.ExecuteSQL(oTools.Native, new[] { "INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (702, N'CR-702')" }, ref sStatus, ref sErr));
            }
            finally
            {
                // Rolling back in the finally block means a failed assertion never leaves the
                // transaction open for other tests.
                Assert.Equal(1, oTools.DBTransaction("R", ref sErr));
            }
            Assert.Equal(0, moServer.Query("SELECT CR_ID FROM CR_MST WHERE CR_ID = 702").Rows.Count);
        }

        /// <summary>
        /// Builds an ID/NAME table from a flat list of id and name pairs, so the argument count
        /// must be even.
        /// </summary>
        private static DataTable Rows(string sTableName, params object[] oRows)
        {
            DataTable oDt = new DataTable(sTableName);
            oDt.Columns.Add("ID", typeof(int));
            oDt.Columns.Add("NAME", typeof(string));
            for (int i = 0; i < oRows.Length; i += 2)
                oDt.Rows.Add(oRows[i], oRows[i + 1]);
            return oDt;
        }

        [Fact]
        public void J21_BulkCopy_DataSetAndDataTable_ReplaceTheRows()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = new DataSet();
            string sErr = "";
            oDs.Tables.Add(Rows("T", 703, "a", 704, "b"));
            // The old row 705 must be gone after the copy, which shows the DELETE statement runs
            // before the rows are loaded.
            moServer.Execute("INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (705, N'old')");
            try
            {
                string[] saStatus = new string[1], saDtStatus = new string[1];
                // The DataSet overload is given the target table name CR_MST. The DataTable
                // overload below takes its target from the table's own name, DCN_MST.
                Assert.Equal(1, oTools.BulkCopy(oDs, new[] { "DELETE FROM CR_MST WHERE CR_ID BETWEEN 700 AND 799" }, saStatus, "CR_MST", ref sErr));
                Assert.Equal(1, oTools.BulkCopy(Rows("DCN_MST", 703, "c"), new[] { "DELETE FROM DCN_MST WHERE DCN_ID BETWEEN 700 AND 799" }, saDtStatus, ref sErr));
                Assert.Equal(new[] { "1", "0" }, new[] { saStatus[0], saDtStatus[0] });

                DataTable oCr = moServer.Query("SELECT CR_ID, CR_REF_NO FROM CR_MST WHERE CR_ID BETWEEN 700 AND 799 ORDER BY CR_ID");
                // ID and NAME land in CR_ID and CR_REF_NO, and only the two copied rows remain in
                // the range.
                Assert.Equal(new object[] { 703, "a", 704, "b" }, new[] { oCr.Rows[0][0], oCr.Rows[0][1], oCr.Rows[1][0], oCr.Rows[1][1] });
                Assert.Equal(2, oCr.Rows.Count);
                Assert.Equal("c", moServer.Query("SELECT DCN_REF_NO FROM DCN_MST WHERE DCN_ID = 703").Rows[0][0]);
            }
            finally
            {
                moServer.Execute("DELETE FROM CR_MST WHERE CR_ID BETWEEN 700 AND 799", "DELETE FROM DCN_MST WHERE DCN_ID BETWEEN 700 AND 799");
            }
        }

        [Fact]
        public void J21_BulkCopy_DataTableOfAnotherDataSet_IsRefused()
        {
            string sErr = "";
            // Tables.Add puts the table inside a DataSet of its own, and BulkCopy refuses such a
            // table with -1.
            DataTable oDt = new DataSet().Tables.Add("DCN_MST");

            Assert.Equal(-1, moServer.LoggedInTools().BulkCopy(oDt, new string[0], null, ref sErr));
        }

        // J22 follows through the code: the direct SQL Server path needs SQL Server and the link the server
        // gives (GetPrivateDBLink); the stand-in answers -1, so there is no connection string.
        [Fact]
        public void J22_DirectConnection_HasNoConnectionStringHere()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = new DataSet();
            string sErr = "";

            Assert.Equal("", oTools.GetConnectionString());
            Assert.Equal(-1, oTools.ExecSQLOutOfTransDirectly("*,SELECT 1 AS X", ref oDs, ref sErr));
        }
    }
}
