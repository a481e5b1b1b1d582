/*
 * Tests static helpers that need no server. These are the UIOperations load event,
 * SqlTools.MakeSql building statements from ROW_STATUS flags, and StatusCalc's bit-flag
 * arithmetic. DataSetTools is covered for sums, id renumbering and tree lookups, and
 * CDateTimeFormatter for date conversion. MyTab and IdTree build small tables for several tests,
 * and the culture-dependent tests set the thread culture themselves.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Shared;
using WMsg;
using Xunit;

namespace Shared.Tests
{
    // J74, J82, J83, J86, J87, J88, J89, J90: the helper classes that need no server.
    public class HelperClassTests
    {
        [Fact]
        public void UIOperationsLoadRaisesTheEventAndCopiesIsNewFormBack()
        {
            object oSender = null;
            // The handler records the sender and clears IsNewForm in the ref event args, which
            // Load has to copy back into bIsNew.
            UIOperations.EH_UIOperations oHandler = delegate (object sender, ref UIOperations.UIEventArgs e) { oSender = sender; e.IsNewForm = false; };
            bool bIsNew = true;
            UIOperations.Load("X", null, ref bIsNew);
            Assert.True(bIsNew);                         // no subscriber: nothing happens
            UIOperations.EO_UIOperations += oHandler;
            try
            {
                UIOperations.Load("X", null, ref bIsNew);
            }
            finally
            {
                // The event is static, so the handler is removed in finally to keep it from firing
                // in other tests.
                UIOperations.EO_UIOperations -= oHandler;
            }
            Assert.False(bIsNew);
            // The sender the handler receives is the Load operation type value.
            Assert.Equal(UIOperations.UIOperationTypes.Load, oSender);
        }

        private static DataTable MyTab()
        {
            DataTable oDt = new DataTable("MY_TAB");
            oDt.Columns.Add("ID", typeof(int));
            oDt.Columns.Add("NAME", typeof(string));
            oDt.Columns.Add("ROW_STATUS", typeof(string));
            return oDt;
        }

        [Fact]
        public void MakeSqlWritesOneStatementPerChangedRow()
        {
            DataTable oDt = MyTab();
            oDt.Rows.Add(1, "O'Brien", "U");
            oDt.Rows.Add(2, "same", "");
            // Statuses U, empty and D: only rows 1 and 3 yield statements, so iCount is 2 although
            // sSql has room for 3.
            oDt.Rows.Add(3, "gone", "D");
            string[] sSql = new string[3];
            int iCount = 0;
            string sErr = "";
            int iRet = SqlTools.MakeSql(oDt, "MY_TAB", ref sSql, ref iCount, new[] { "ID" }, new[] { "System.Int32" }, new[] { "" }, null, ref sErr);
            Assert.Equal(1, iRet);
            Assert.Equal(2, iCount);
            // The apostrophe is doubled and the text gets an N prefix. The key goes into the WHERE
            // clause and ROW_STATUS is not written.
            Assert.Equal("Update MY_TAB set NAME = N'O''Brien' where  ID = 1", sSql[0]);
            Assert.Equal("delete from MY_TAB where  ID = 3", sSql[1]);
        }

        [Fact]
        public void MakeSqlInsertsAKeyDeclaredDoubleWithItsValue()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("ID", typeof(string));
            oDt.Columns.Add("NAME", typeof(string));
            oDt.Columns.Add("ROW_STATUS", typeof(string));
            // Status A makes an insert. The key column holds strings but is declared
            // System.Double, so 1.5 is written unquoted.
            oDt.Rows.Add("1.5", "x|y", "A");
            string[] sSql = new string[1];
            int iCount = 0;
            string sErr = "";
            Assert.Equal(1, SqlTools.MakeSql(oDt, "T", ref sSql, ref iCount, new[] { "ID" }, new[] { "System.Double" }, new[] { "" }, null, ref sErr));
            // The | in x|y is dropped from the text value.
            Assert.Equal("Insert into T(ID, NAME) values (1.5, N'xy')", sSql[0]);
        }

        [Fact]
        public void MakeSqlWritesDecimalKeysLongsAndFlagsUnderADecimalComma()
        {
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            // German culture writes 1,5 for one and a half, so the expected dots show that numbers
            // are written without the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                DataTable oDt = new DataTable();
                oDt.Columns.Add("ID", typeof(decimal));
                oDt.Columns.Add("QTY", typeof(double));
                oDt.Columns.Add("BIG", typeof(long));
                oDt.Columns.Add("SMALL", typeof(short));
                oDt.Columns.Add("FLAG", typeof(bool));
                oDt.Columns.Add("ROW_STATUS", typeof(string));
                oDt.Rows.Add(1.5m, 2.25, 5L, (short)2, false, "U");
                oDt.Rows.Add(2.5m, 3.5, 6L, (short)3, true, "A");
                string[] sSql = new string[2];
                int iCount = 0;
                string sErr = "";
                Assert.Equal(1, SqlTools.MakeSql(oDt, "T", ref sSql, ref iCount, new[] { "ID" }, new[] { "System.Decimal" }, new[] { "" }, null, ref sErr));
                Assert.StartsWith("Update T set QTY = 2.25", sSql[0]);
                Assert.EndsWith(" where  ID = 1.5", sSql[0]);
                // The long and short go in as plain digits, and the bool true as 1.
                Assert.Equal("Insert into T(ID, QTY, BIG, SMALL, FLAG) values (2.5, 3.5, 6, 3, 1)", sSql[1]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        [Fact]
        public void MakeSqlRefusesKeyArraysOfDifferentLengths()
        {
            string[] sSql = new string[1];
            int iCount = 0;
            string sErr = "";
            // One key name with two key types: the length mismatch answers -1 with M_6367.
            Assert.Equal(-1, SqlTools.MakeSql(MyTab(), "MY_TAB", ref sSql, ref iCount, new[] { "ID" }, new[] { "System.Int32", "System.String" }, new[] { "" }, null, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6367"), sErr);
        }

        [Fact]
        public void StatusCalcSplitsAndCombinesBitFlags()
        {
            // 13 = 1 + 4 + 8, so those are the set bits listed.
            Assert.Equal(new[] { 1, 4, 8 }, StatusCalc.GetParts(13));
            // These are the values below 16 containing both bits of 5: 5, 7 (adds 2), 13 (adds 8)
            // and 15 (adds both).
            Assert.Equal(new[] { 5, 7, 13, 15 }, StatusCalc.GetPossibilities(5, 16));
            // From 0 to 8, every value except 5 and 7, the two that contain both bits of 5.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 6, 8 }, StatusCalc.GetNonPossibilities(5, 8));
            // For 4 the maximum is 7, the sum of all bits up to 4 (1 + 2 + 4).
            Assert.Equal(7, StatusCalc.GetMaximumPossibleValue(4));
            // Asking for the possibilities of 0 throws OverflowException instead of listing
            // values.
            Assert.Throws<OverflowException>(() => StatusCalc.GetPossibilities(0, 16));
        }

        [Fact]
        public void ExecuteExpressionsSumsAnIntegerColumnAndRefusesText()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("K", typeof(int));
            oDt.Columns.Add("S", typeof(string));
            foreach (int i in new[] { 1, 2, 3 })
                oDt.Rows.Add(i, i.ToString());
            Assert.Equal(6, DataSetTools.ExecuteExpressions(oDt, "K", DataSetTools.Expression.Sum, ""));
            // With the filter K > 1 only 2 + 3 are summed. The next line shows the filter does not
            // stay on the table.
            Assert.Equal(5, DataSetTools.ExecuteExpressions(oDt, "K", DataSetTools.Expression.Sum, "K > 1"));
            Assert.Equal(6, DataSetTools.ExecuteExpressions(oDt, "K", DataSetTools.Expression.Sum, ""));
            // Summing the string column throws a plain Exception even though its values are
            // digits.
            Exception oEx = Assert.Throws<Exception>(() => DataSetTools.ExecuteExpressions(oDt, "S", DataSetTools.Expression.Sum, ""));
            Assert.Equal("Given field is not an integer", oEx.Message);
        }

        private static DataTable IdTree()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("ID", typeof(int));
            oDt.Columns.Add("PID", typeof(int));
            // A chain 10 → 20 → 30 in which 10 has no parent.
            oDt.Rows.Add(10, DBNull.Value);
            oDt.Rows.Add(20, 10);
            oDt.Rows.Add(30, 20);
            return oDt;
        }

        [Fact]
        public void IdNormalizerRenumbersFromTheKey()
        {
            // IDs are renumbered from 100 in row order, and PID follows each parent's new id:
            // 10→100, 20→101, 30→102.
            DataTable oDt = DataSetTools.ID_Normalizer(IdTree(), 100, "ID", new[] { "PID" });
            Assert.Equal(new object[] { 100, DBNull.Value }, oDt.Rows[0].ItemArray);
            Assert.Equal(new object[] { 101, 100 }, oDt.Rows[1].ItemArray);
            Assert.Equal(new object[] { 102, 101 }, oDt.Rows[2].ItemArray);
            // A start key of 25 is not above the largest ID of 30, so it is refused.
            Exception oEx = Assert.Throws<Exception>(() => DataSetTools.ID_Normalizer(IdTree(), 25, "ID", new[] { "PID" }));
            Assert.Equal("Key should be always greater than the maximum of ID", oEx.Message);
        }

        [Fact]
        public void TreeNavigationFindsParentChildrenAndSiblings()
        {
            DataSetTools.TreeData oTree = new DataSetTools.TreeData { IDField = "ID", ParentIDField = "PID", SourceData = IdTree() };
            Assert.Equal(20, DataSetTools.Get_Parent(oTree, 30)["ID"]);
            // All descendants of 10 are 20 and 30, while Immediate gives only 20.
            Assert.Equal(2, DataSetTools.Get_Children(oTree, DataSetTools.Objective.All, 10).Rows.Count);
            Assert.Equal(1, DataSetTools.Get_Children(oTree, DataSetTools.Objective.Immediate, 10).Rows.Count);
            // The siblings of 20 include 20 itself as the only row.
            Assert.Equal(20, DataSetTools.Get_Siblings(oTree, 20).Rows[0]["ID"]);
            Exception oEx = Assert.Throws<Exception>(() => DataSetTools.Get_Parent(oTree, ""));
            Assert.Equal("Key value should be supplied", oEx.Message);
            // The root 10 gives null, and so does row 40, whose parent 99 does not exist.
            Assert.Null(DataSetTools.Get_Parent(oTree, 10));
            oTree.SourceData.Rows.Add(40, 99);
            Assert.Null(DataSetTools.Get_Parent(oTree, 40));
        }

        [Fact]
        public void CreateKeyforTreeGivesEachRowItsOwnKey()
        {
            DataTable oDt = new DataTable();
            foreach (string sName in new[] { "K1", "K2", "P1", "P2" })
                oDt.Columns.Add(sName, typeof(int));
            oDt.Rows.Add(1, 1, 1, 1);
            oDt.Rows.Add(0, 0, 1, 1);
            // Rows 2 and 3 are identical in all four columns, yet three distinct KEY_FIELD values
            // appear, so each row gets its own key.
            oDt.Rows.Add(0, 0, 1, 1);
            DataSetTools.CreateKeyforTree(oDt, "K1", "K2", "P1", "P2");
            Assert.Equal(3, DataSetTools.SelectDistinct(oDt, "KEY_FIELD").Rows.Count);
        }

        private static CDateTimeFormatter EnglishFormatter()
        {
            // The en-GB culture gives the day-first local format the formatter is built from.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            return new CDateTimeFormatter();
        }

        [Fact]
        public void FormatterConvertsALocalDateToTheServerFormat()
        {
            CDateTimeFormatter oFormatter = EnglishFormatter();
            string sDate = "", sErr = "";
            Assert.True(oFormatter.FormatLocalDateToServerDate(new DateTime(2024, 1, 5, 13, 45, 0), ref sDate, ref sErr));
            // The result is written year/month/day with 24-hour time, whatever the en-GB culture.
            Assert.Equal("2024/01/05 13:45", sDate);
            Assert.False(oFormatter.FormatServerDateToLocalDate("abc", ref sDate, ref sErr));
            Assert.NotEqual("", sErr);
        }

        [Fact]
        public void ForceFormatGuessesADayFirstDate()
        {
            CDateTimeFormatter oFormatter = EnglishFormatter();
            DateTime dtDate = DateTime.MinValue;
            string sErr = "";
            // The first field is above 12 and so can only be the day; the two-digit year is
            // widened to four digits.
            Assert.True(oFormatter.ForceFormat("15/06/85", ref dtDate, ref sErr));
            Assert.Equal(new DateTime(1985, 6, 15), dtDate.Date);
            // Text holding no date fails with M_6303.
            Assert.False(oFormatter.ForceFormat("no date here", ref dtDate, ref sErr));
            Assert.Equal(MsgManager.GetMessage("M_6303"), sErr);
        }
    }
}
