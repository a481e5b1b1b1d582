using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J23-J29: field values, object keys, next ids, SQL vetting, recent items, operation and error logs (ids 700-799).
    [Collection("TalmeRexServer")]
    public class DataJobsRecordsTests : DataJobsTestBase
    {
        /// <summary>
        /// The fixture goes to DataJobsTestBase; moServer, which every database test here uses, is
        /// not declared in this class.
        /// </summary>
        public DataJobsRecordsTests(TalmeRexServerFixture voServer) : base(voServer)
        {
        }

        [Fact]
        public void J23_GetFieldValue_ReadsTheFirstCell()
        {
            Tools oTools = moServer.LoggedInTools();
            string sValue = "", sErr = "";
            int iValue = 0;

            // The one-string overload takes a whole query and hands back its first cell as text;
            // the overload at the next assert builds the query from a column, a table and a where
            // clause and fills an int.
            Assert.Equal(Enumerators.ReturnCodes.Success, oTools.GetFieldValue("SELECT USERS_RESTRICTED FROM SYS_CONFIG", ref sValue, ref sErr));
            Assert.Equal("0", sValue);
            Assert.Equal(Enumerators.ReturnCodes.Success, oTools.GetFieldValue("SERVER_ID", "SERVER_MST", "SERVER_ID = 1", ref iValue, ref sErr));
            Assert.Equal(1, iValue);
        }

        [Fact]
        public void J23_GetFieldValue_EmptyQuery_IsEmpty()
        {
            string sValue = "x", sErr = "";
            // Passes on a Tools that never logged in, so the empty query is answered with Empty
            // without reaching the server; sValue starts as "x" only to have a value before the
            // call.
            Assert.Equal(Enumerators.ReturnCodes.Empty, new Tools().GetFieldValue("", ref sValue, ref sErr));
        }

        [Fact]
        public void J24_ObjectNumbers_GiveTheObjectKeys()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            // WBS 701 hangs off order 700 and BOM 705 off part 704, so both are found through
            // their parent's number; part 704 and document 706 share genealogy 700.
            moServer.Execute("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO) VALUES (700, N'ORD-700')", "INSERT INTO WBS_HEADER (WBS_ID, ORDER_ID) VALUES (701, 700)",
                "INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (702, N'CR-702')", "INSERT INTO DCN_MST (DCN_ID, DCN_REF_NO) VALUES (703, N'CN-703')",
                "INSERT INTO GENEALOGY (GENO_KEY, GEN_STR_DISP_STYLE_CODE, GENEALOGY_STRING) VALUES (700, N'G 700', N'GEN-700')",
                "INSERT INTO PART_MASTER (PART_ID, PART_NO, GENO_KEY) VALUES (704, N'PRT-704', 700)", "INSERT INTO BOM_HDR (BOM_ID, PARENT_PART_ID) VALUES (705, 704)",
                "INSERT INTO DOC_INFO (IDOC_ID, DOC_NO, GENO_KEY) VALUES (706, N'DWG-706', 700)", "INSERT INTO WS_FOLDER (WS_FOLDER_ID, WS_OBJECT_TYPE) VALUES (700, 3)");
            try
            {
                // Each case is an object number, an object type and the id expected: ORD-700 as
                // WBS gives the WBS 701, not the order 700, and PRT-704 as BOM gives the BOM 705.
                foreach (var oCase in new[] { Tuple.Create("ORD-700", Enumerators.ObjectType.ORD, 700), Tuple.Create("ORD-700", Enumerators.ObjectType.WBS, 701),
                    Tuple.Create("CR-702", Enumerators.ObjectType.CR, 702), Tuple.Create("CN-703", Enumerators.ObjectType.DCN, 703),
                    Tuple.Create("PRT-704", Enumerators.ObjectType.BOM, 705), Tuple.Create("DWG-706", Enumerators.ObjectType.DWG, 706),
                    Tuple.Create("PRT-704", Enumerators.ObjectType.PRT, 704) })
                {
                    int iId = 0;
                    oTools.GetObjectIDFromObjectNo(oCase.Item1, (int)oCase.Item2, ref iId, ref sErr);
                    Assert.Equal(oCase.Item3, iId);
                }
                int iGenoKey = 0;
                // The string passed has no space, yet the test expects the genealogy row whose
                // display code is 'G 700'.
                oTools.GetGenealogyInfo_FromGenoString("G700", ref iGenoKey, ref sErr);
                Assert.Equal(700, iGenoKey);
                Assert.True(oTools.isRootFolder(700, "3"));
            }
            finally
            {
                // Every seeded row is deleted even when an assertion fails, so ids 700-706 are
                // free for the next run.
                moServer.Execute("DELETE FROM ORDER_MASTER WHERE ORDER_ID = 700", "DELETE FROM WBS_HEADER WHERE WBS_ID = 701", "DELETE FROM CR_MST WHERE CR_ID = 702",
                    "DELETE FROM DCN_MST WHERE DCN_ID = 703", "DELETE FROM GENEALOGY WHERE GENO_KEY = 700", "DELETE FROM PART_MASTER WHERE PART_ID = 704",
                    "DELETE FROM BOM_HDR WHERE BOM_ID = 705", "DELETE FROM DOC_INFO WHERE IDOC_ID = 706", "DELETE FROM WS_FOLDER WHERE WS_FOLDER_ID = 700");
            }
        }

        [Fact]
        public void J24_UnknownObjectType_LeavesTheId()
        {
            int iId = 5;
            string sErr = "";
            // Object type 99 matches no case, so iId keeps the 5 it went in with.
            new Tools().GetObjectIDFromObjectNo("X", 99, ref iId, ref sErr);
            Assert.Equal(5, iId);
        }

        [Fact]
        public void J25_NextIds_ThroughTheProceduresAndTheOraclePath()
        {
            Tools oTools = moServer.LoggedInTools();
            // The next-id methods read ServerURL; J25_NoServerId_FailsWithNoId points it elsewhere
            // to reach the failing path.
            oTools.ServerURL = moServer.Url;
            int iId = 0;
            string sErr = "";
            moServer.Execute("INSERT INTO MASTER_MST (MASTER_ID, NEXT_ID) VALUES (700, 125)");
            try
            {
                Assert.Equal(1, oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iId, "MASTER_ID", "700", ref sErr));
                // The counter's digits are appended, not added: NEXT_ID 125 gives 10125 here and
                // 40 gives 1040 in the next test; the call also moves NEXT_ID on to 126.
                Assert.Equal(10125, iId);
                Assert.Equal(1, oTools.GetNextMasterID(700, ref iId, ref sErr));
                Assert.Equal(10126, iId);
                // The Oracle path reads the same counter, so it carries on at 127 and gives 10127.
                oTools.DB_Type = Enumerators.ControlData.DatabaseType.Oracle;
                Assert.Equal(1, oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iId, "MASTER_ID", "700", ref sErr));
                Assert.Equal(10127, iId);
                // Reserving a block of 3 returns the first id, 10128, and moves NEXT_ID from 128
                // to 131, which the next assert reads straight from the table.
                Assert.Equal(1, oTools.GetNextIDs("NEXT_ID", "MASTER_MST", 3, ref iId, ref sErr));
                Assert.Equal(10128, iId);
                Assert.Equal(131, Convert.ToInt32(moServer.Query("SELECT NEXT_ID FROM MASTER_MST WHERE MASTER_ID = 700").Rows[0][0]));
            }
            finally
            {
                moServer.Execute("DELETE FROM MASTER_MST WHERE MASTER_ID = 700");
            }
        }

        [Fact]
        public void J25_NextId_InsideAnOpenTransaction()
        {
            Tools oTools = moServer.LoggedInTools();
            oTools.ServerURL = moServer.Url;
            string[] sStatus = null;
            int iId = 0;
            string sErr = "";
            moServer.Execute("INSERT INTO MASTER_MST (MASTER_ID, NEXT_ID) VALUES (702, 40)");
            try
            {
                // "B" opens a transaction, "C" commits it and "R" rolls it back; the insert and
                // the next id run inside it.
                Assert.Equal(1, oTools.DBTransaction("B", ref sErr));
                Assert.Equal(1, oTools.ExecuteSQL(oTools.Native, new[] { "INSERT INTO CR_MST (CR_ID, CR_REF_NO) VALUES (703, N'CR-703')" }, ref sStatus, ref sErr));
                Assert.Equal(1, oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iId, "MASTER_ID", "702", ref sErr));
                // The counter 40 gives 1040 inside the transaction; after the commit, both the CR
                // row and NEXT_ID 41 are visible to the fixture's own connection.
                Assert.Equal(1040, iId);
                Assert.Equal(1, oTools.DBTransaction("C", ref sErr));
                Assert.Equal(1, moServer.Query("SELECT CR_ID FROM CR_MST WHERE CR_ID = 703").Rows.Count);
                Assert.Equal(41, Convert.ToInt32(moServer.Query("SELECT NEXT_ID FROM MASTER_MST WHERE MASTER_ID = 702").Rows[0][0]));
            }
            finally
            {
                // Rolls back in case an assertion failed before the commit left the transaction
                // open.
                oTools.DBTransaction("R", ref sErr);
                moServer.Execute("DELETE FROM MASTER_MST WHERE MASTER_ID = 702", "DELETE FROM CR_MST WHERE CR_ID = 703");
            }
        }

        [Fact]
        public void J25_NoServerId_FailsWithNoId()
        {
            Tools oTools = moServer.LoggedInTools();
            oTools.ServerURL = "http://elsewhere/TalmeRex.asmx";
            int iId = -1;
            string sErr = "";
            // With NATIVE_SERVER_ID null and ServerURL pointing elsewhere, neither GetNextMasterID
            // nor GenerateUniqueID has a server id to build on.
            moServer.Execute("INSERT INTO MASTER_MST (MASTER_ID, NEXT_ID) VALUES (701, 5)", "UPDATE SYS_CONFIG SET NATIVE_SERVER_ID = NULL");
            try
            {
                Assert.Equal(-1, oTools.GetNextMasterID(701, ref iId, ref sErr));
                Assert.Equal("Failed to generate new object id, configuration settings are missing.", sErr);
                Assert.Equal(-1, oTools.GenerateUniqueID(5));
            }
            finally
            {
                // Puts NATIVE_SERVER_ID back to 1, the value the other next-id tests rely on.
                moServer.Execute("DELETE FROM MASTER_MST WHERE MASTER_ID = 701", "UPDATE SYS_CONFIG SET NATIVE_SERVER_ID = 1");
            }
        }

        [Fact]
        public void J26_ValidateSQL_RefusesDmlOnRestrictedTablesAndInQueries()
        {
            Tools oTools = new Tools();
            string sErr = "";

            // DOC_INFO is refused for execution while USER_PREF is allowed; the data-reading check
            // refuses a DELETE even on USER_PREF and lets only the SELECT through.
            Assert.Equal(-1, oTools.ValidateExecuteSQL("DELETE FROM DOC_INFO WHERE IDOC_ID=1", ref sErr));
            Assert.Equal("Query for execution process contains some restricted table name(s).", sErr);
            Assert.Equal(1, oTools.ValidateExecuteSQL("DELETE FROM USER_PREF WHERE ID=1", ref sErr));
            Assert.Equal(-1, oTools.ValidateGetDataSQL("DELETE FROM USER_PREF WHERE ID=1", ref sErr));
            Assert.Equal(1, oTools.ValidateGetDataSQL("SELECT * FROM USER_PREF", ref sErr));

            // Refusal holds for UPDATE and for a DELETE without WHERE, and the read check is not
            // fooled by lowercase, by INSERT, or by a line break and doubled spaces between the
            // keywords.
            Assert.Equal(-1, oTools.ValidateExecuteSQL("UPDATE DOC_INFO SET TITLE = 'x' WHERE IDOC_ID=1", ref sErr));
            Assert.Equal(-1, oTools.ValidateExecuteSQL("DELETE FROM DOC_INFO", ref sErr));
            Assert.Equal(-1, oTools.ValidateGetDataSQL("delete from USER_PREF where ID=1", ref sErr));
            Assert.Equal(-1, oTools.ValidateGetDataSQL("INSERT INTO USER_PREF (ID) VALUES (1)", ref sErr));
            Assert.Equal(-1, oTools.ValidateGetDataSQL("DELETE\r\nFROM  USER_PREF", ref sErr));
        }

        [Fact]
        public void J26_ValidateExecuteSQL_Null_GivesTheException()
        {
            string sErr = "";
            // A null query gives -1 and a non-empty error text instead of an exception reaching
            // the test.
            Assert.Equal(-1, new Tools().ValidateExecuteSQL(null, ref sErr));
            Assert.NotEmpty(sErr);
        }

        [Fact]
        public void J27_RecentItems_SaveThenDelete()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            const string ROW = "SELECT OBJECT_ID, OBJECT_TYPE, ICON_TYPE, LOGIN_NAME, GROUP_TYPE FROM RESENT_LIST WHERE OBJECT_ID = 742";
            try
            {
                // The stored row puts ".PDF" in ICON_TYPE and 1 in both OBJECT_TYPE and
                // GROUP_TYPE; "x" lands in none of the columns read back.
                Assert.Equal(1, oTools.saveRecentItems(742, 1, 1, "x", ".PDF", "ADMIN", ref sErr));
                Assert.Equal(new object[] { 742, 1, ".PDF", "ADMIN", 1 }, moServer.Query(ROW).Rows.Cast<DataRow>().Single().ItemArray);
                Assert.Equal(1, oTools.DeleteRecentItems(742, 1, ref sErr));
                Assert.Equal(0, moServer.Query(ROW).Rows.Count);
            }
            finally
            {
                moServer.Execute("DELETE FROM RESENT_LIST WHERE OBJECT_ID = 742");
            }
        }

        [Fact]
        public void J27_LoadRecentItems_GivesTheLatestOfEachTypeUpToTheLimit()
        {
            Tools oTools = moServer.LoggedInTools();
            DataSet oDs = null;
            string sErr = "";
            // Two WBS items of order ORD-760 are seeded as type 2 and seven documents as type 1,
            // all for ADMIN.
            moServer.Execute("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO) VALUES (760, N'ORD-760')",
                "INSERT INTO WBS_HEADER (WBS_ID, ORDER_ID) VALUES (761, 760)", "INSERT INTO WBS_HEADER (WBS_ID, ORDER_ID) VALUES (762, 760)",
                "INSERT INTO RESENT_LIST (OBJECT_ID, OBJECT_TYPE, LAST_USED_DATE, LOGIN_NAME, GROUP_TYPE) VALUES (761, 2, '2026/01/01 10:00:03', 'ADMIN', 1)",
                "INSERT INTO RESENT_LIST (OBJECT_ID, OBJECT_TYPE, LAST_USED_DATE, LOGIN_NAME, GROUP_TYPE) VALUES (762, 2, '2026/01/01 10:00:19', 'ADMIN', 1)");
            // The seconds run from 10 for id 750 to 16 for id 756, so higher ids are the more
            // recent uses.
            for (int i = 750; i < 757; i++)
                moServer.Execute("INSERT INTO DOC_INFO (IDOC_ID, DOC_NO) VALUES (" + i + ", N'DWG-" + i + "')",
                    "INSERT INTO RESENT_LIST (OBJECT_ID, OBJECT_TYPE, LAST_USED_DATE, LOGIN_NAME, GROUP_TYPE) VALUES (" + i + ", 1, '2026/01/01 10:00:" + (i - 740) + "', 'ADMIN', 1)");
            try
            {
                Assert.Equal(1, oTools.LoadRecentItems(ref oDs, "ADMIN", ref sErr));
                DataRow[] oRows = oDs.Tables[0].Select("OBJECT_ID >= 750 AND OBJECT_ID < 770");
                // With the limit at 5, five of the seven documents come back but both WBS items
                // do, so the limit counts per object type.
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 2, 2 }, oRows.Select(r => (int)r["OBJECT_TYPE"]).OrderBy(i => i));
                // A WBS item is named by its order's number and a document by its DOC_NO.
                Assert.All(oRows, r => Assert.Equal((int)r["OBJECT_TYPE"] == 2 ? "ORD-760" : "DWG-" + r["OBJECT_ID"], r["OBJECT_NAME"]));

                // Lowering the limit to 3 cuts the documents to three while both WBS items still
                // fit.
                moServer.Execute("UPDATE SYS_CONFIG SET NUMBER_OF_RECENT_LIST_ITEMS = 3");
                using (SoapSpy oSpy = new SoapSpy(moServer.Url))
                {
                    oTools.URL = oSpy.Url; // SYS_CONFIG is cached per server URL: a new one reads the limit afresh
                    Assert.Equal(1, oTools.LoadRecentItems(ref oDs, "ADMIN", ref sErr));
                    Assert.Equal(new[] { 1, 1, 1, 2, 2 }, oDs.Tables[0].Select("OBJECT_ID >= 750 AND OBJECT_ID < 770").Select(r => (int)r["OBJECT_TYPE"]).OrderBy(i => i));
                }
            }
            finally
            {
                // Restores the limit to 5, the value the first half of the test expects, and
                // removes the seeded range 750-769.
                moServer.Execute("UPDATE SYS_CONFIG SET NUMBER_OF_RECENT_LIST_ITEMS = 5", "DELETE FROM RESENT_LIST WHERE OBJECT_ID BETWEEN 750 AND 769",
                    "DELETE FROM DOC_INFO WHERE IDOC_ID BETWEEN 750 AND 769", "DELETE FROM WBS_HEADER WHERE WBS_ID BETWEEN 750 AND 769", "DELETE FROM ORDER_MASTER WHERE ORDER_ID = 760");
            }
        }

        [Fact]
        public void J27_SaveRecentItems_BeforeLogin_NeedsTheToken()
        {
            string sErr = "";
            // A Tools from NewTools has no login token, so the save is refused with the base
            // class's NOT_LOGGED_IN text.
            Assert.Equal(-1, moServer.NewTools().saveRecentItems(742, 1, 1, "x", ".PDF", "ADMIN", ref sErr));
            Assert.Equal(NOT_LOGGED_IN, sErr);
        }

        /// <summary>
        /// Joins several columns with '|' so one assert checks a whole row, as in
        /// "9|2|8|4|a|ADMIN".
        /// </summary>
        private static string Cells(DataRow oRow, params string[] sColumns)
        {
            return string.Join("|", sColumns.Select(s => oRow[s].ToString()));
        }

        [Fact]
        public void J28_WriteLog_EachOverloadWritesItsOwnColumns()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            Enumerators.LogOperations eAdd = Enumerators.LogOperations.Add;
            Enumerators.Objects ePart = Enumerators.Objects.Part;
            DataTable oDt = new DataTable();
            foreach (string sColumn in new[] { "OPERATIONS", "OBJECTS", "OBJECT_ID", "COMMENTS", "RELATED_OBJECTS", "TRANS_STATUS" })
                oDt.Columns.Add(sColumn);
            // The single row for the DataTable overload: Add, Part, object 705, comment "f",
            // related objects "1,2" and transmittal status "3".
            oDt.Rows.Add((int)eAdd, (int)ePart, 705, "f", "1,2", "3");
            try
            {
                Assert.Equal(1, oTools.WriteLog(eAdd, ePart, 700, 1, 8, 4, "a", ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, ePart, 701, 1, 2, "b", ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, 702, 1, "c", 77, ePart, ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, ePart, 703, 1, 2, 88, "CAD", "d", ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, ePart, 704, 5, 6, 1, 2, "e", ref sErr));
                Assert.Equal(1, oTools.WriteLog(oDt, ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, ePart, 706, 1, 2, "g", "4", ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, ePart, 707, 1, 2, "h", 3, ref sErr));
                Assert.Equal(1, oTools.WriteLog(eAdd, Enumerators.Objects.Document, 708, 1, 2, "i", ref sErr));

                DataRow[] oRows = moServer.Query("SELECT * FROM OPERATION_LOG WHERE OBJECT_ID BETWEEN 700 AND 708 ORDER BY OBJECT_ID").Select();
                // Nine calls but eight rows: the Document call for id 708 adds no row in this
                // range, and rows 0-7 map in order to ids 700-707.
                Assert.Equal(8, oRows.Length);
                Assert.Equal("9|2|8|4|a|ADMIN", Cells(oRows[0], "OPERATION_TYPE", "OBJECT_TYPE", "GENO_KEY", "SUBMASTER_ID", "DESCRIPTION", "LOGIN_NAME"));
                Assert.Equal("2|b", Cells(oRows[1], "VERSION_NO", "DESCRIPTION"));
                // Here the int after the object id becomes OBJECT_TYPE 1, while 77 and the Part
                // enum (2) fill the related object columns.
                Assert.Equal("1|77|2", Cells(oRows[2], "OBJECT_TYPE", "RELATED_OBJ_ID", "RELATED_OBJ_TYPE"));
                Assert.Equal("88|CAD", Cells(oRows[3], "ASSOC_DOCID", "ASSOC_TYPE"));
                Assert.Equal("5|6|1|2", Cells(oRows[4], "ROUTING_ID", "ROUTING_SUB_ID", "REVISION_NO", "VERSION_NO"));
                Assert.Equal("1,2|3|f", Cells(oRows[5], "RELATED_OBJECTS", "TRANSMITTAL_STATUS", "DESCRIPTION"));
                Assert.Equal("4|g", Cells(oRows[6], "TRANSMITTAL_STATUS", "DESCRIPTION"));
                Assert.Equal("3|h", Cells(oRows[7], "WBS_REV_NO", "DESCRIPTION"));
            }
            finally
            {
                moServer.Execute("DELETE FROM OPERATION_LOG WHERE OBJECT_ID BETWEEN 700 AND 708");
            }
        }

        [Fact]
        public void J29_ErrorLog_WritesOnlyWhenLogging()
        {
            Tools oTools = new Tools();
            string sDir = Path.Combine(Application.StartupPath, "ErrorLog");
            // IsLoggERROR is still off, so this "quiet" entry must not reach any file.
            oTools.ErrorLog("quiet", "shown", "F", "Frm700", "Mod700");
            oTools.IsLoggERROR = true;
            oTools.ErrorLog("boom", "shown", "F", "Frm700", "Mod700");
            // The file name ends with the module, then the form, then "_ErrorLog.txt"; exactly one
            // such file should hold "boom" alone.
            string[] sFiles = Directory.GetFiles(sDir, "*_Mod700_Frm700_ErrorLog.txt");
            try
            {
                Assert.Single(sFiles);
                Assert.Contains("boom", File.ReadAllText(sFiles[0]));
                Assert.DoesNotContain("quiet", File.ReadAllText(sFiles[0]));
            }
            finally
            {
                // Deletes the files found and removes ErrorLog only if nothing else is left in it.
                Array.ForEach(sFiles, File.Delete);
                if (!Directory.EnumerateFileSystemEntries(sDir).Any())
                    Directory.Delete(sDir);
            }
        }
    }
}
