// Stands in for the Wrench server's SQL Server database: a SQLite file (<data>/wrench.db) that runs
// the library's SQL Server statements one by one after a small adaptation (N'…', TOP n, ISNULL,
// GETDATE(), LEN, CHAR(n), IF EXISTS(…) stmt ELSE stmt, SELECT … INTO #name, #name, CROSS APPLY (…)
// alias, the procedures GET_NEXT_ID, GET_MASTER_NEXT_ID, GET_VERSION_INDEX), and keeps one open
// transaction per cookie session (DBTransaction "B"/"C"/"R").
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace TalmeRexServer
{
    /// <summary>
    /// Runs the SQL Server text on SQLite, which allows one write transaction on the file at a
    /// time. So while a session's transaction from "B" is open, other sessions' writes wait or fail
    /// until "C" or "R". SQL Server would lock only the rows each transaction touches.
    /// </summary>
    public class WrenchDb
    {
        #region Connection and sessions

        /// <summary>A transaction begun by DBTransaction "B", kept for the cookie session until "C" or "R".</summary>
        private class DbSession
        {
            public SqliteConnection oConn;
            public SqliteTransaction oTran;
        }

        private readonly string msConnectionString;
        private readonly ConcurrentDictionary<string, DbSession> moSessions = new ConcurrentDictionary<string, DbSession>();

        public WrenchDb(string vsDbPath)
        {
            msConnectionString = new SqliteConnectionStringBuilder { DataSource = vsDbPath }.ToString();
        }

        public SqliteConnection Open()
        {
            SqliteConnection oConn = new SqliteConnection(msConnectionString);
            oConn.Open();
            return oConn;
        }

        /// <summary>The session's open transaction, or null.</summary>
        private DbSession GetSession(string vsSessionId)
        {
            DbSession oSession = null;
            if (!string.IsNullOrEmpty(vsSessionId))
                moSessions.TryGetValue(vsSessionId, out oSession);
            return oSession;
        }

        /// <summary>"B" begins, "C" commits, "R" rolls back the session's transaction (DBTransactionDirect).</summary>
        public int Transaction(string vsSessionId, string vsTransactionCode, ref string rsErr)
        {
            int iRetVal = -1;
            try
            {
                DbSession oSession = GetSession(vsSessionId);
                if (vsTransactionCode == "B")
                {
                    if (oSession != null)
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_7129");
                        return 2;
                    }
                    oSession = new DbSession();
                    oSession.oConn = Open();
                    oSession.oTran = oSession.oConn.BeginTransaction();
                    moSessions[vsSessionId] = oSession;
                    iRetVal = 1;
                }
                else if (vsTransactionCode == "C" || vsTransactionCode == "R")
                {
                    if (oSession != null && moSessions.TryRemove(vsSessionId, out oSession))
                    {
                        lock (oSession)
                        {
                            try
                            {
                                if (vsTransactionCode == "C")
                                    oSession.oTran.Commit();
                                else
                                    oSession.oTran.Rollback();
                            }
                            finally
                            {
                                oSession.oConn.Dispose();
                            }
                        }
                        iRetVal = 1;
                    }
                    else
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_6527");
                    }
                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6343");
                }
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;
        }

        #endregion

        #region Running items

        /// <summary>
        /// Runs vRun on the session's transaction when iOnTran is 1 and the session has one; else on a
        /// connection of its own, inside a transaction of its own when bOwnTran (committed when vRun ends,
        /// rolled back when it throws). 1 = ok, -1 = error (text in rsErr).
        /// </summary>
        public int Run(string vsSessionId, int iOnTran, bool bOwnTran, Action<SqliteConnection, SqliteTransaction> vRun, ref string rsErr)
        {
            try
            {
                DbSession oSession = iOnTran == 1 ? GetSession(vsSessionId) : null;
                if (oSession != null)
                {
                    lock (oSession)
                        vRun(oSession.oConn, oSession.oTran);
                    return 1;
                }
                using (SqliteConnection oConn = Open())
                using (SqliteTransaction oTran = bOwnTran ? oConn.BeginTransaction() : null)
                {
                    vRun(oConn, oTran);
                    if (oTran != null)
                        oTran.Commit();
                }
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        /// <summary>Runs one DML item, statement by statement, and gives the rows they changed (ExecuteNonQuery); 0 for a skipped IF branch.</summary>
        public int ExecuteNonQuery(SqliteConnection oConn, SqliteTransaction oTran, string vsSql)
        {
            int iRows = -1;
            foreach (string sStatement in Statements(vsSql))
            {
                using (SqliteCommand oCmd = Prepare(oConn, oTran, sStatement))
                {
                    int iChanged = oCmd == null ? 0 : oCmd.ExecuteNonQuery();
                    if (iChanged >= 0)
                        iRows = Math.Max(iRows, 0) + iChanged;
                }
            }
            return iRows;
        }

        /// <summary>
        /// Fills the query's result sets into roDS as vsTableName, vsTableName1, … (as a data adapter's Fill does);
        /// an existing table of that name gets the rows appended.
        /// </summary>
        public void Fill(SqliteConnection oConn, SqliteTransaction oTran, string vsSql, DataSet roDS, string vsTableName)
        {
            int iResult = 0;
            foreach (string sStatement in Statements(vsSql))
            using (SqliteCommand oCmd = Prepare(oConn, oTran, sStatement))
            {
                if (oCmd == null)
                    continue;
                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    do
                    {
                        if (oReader.FieldCount == 0)
                            continue;
                        List<object[]> lRows = new List<object[]>();
                        while (oReader.Read())
                        {
                            object[] oValues = new object[oReader.FieldCount];
                            oReader.GetValues(oValues);
                            lRows.Add(oValues);
                        }
                        string sName = iResult == 0 ? vsTableName : vsTableName + iResult.ToString();
                        bool bNew = !roDS.Tables.Contains(sName);
                        DataTable oDt = bNew ? roDS.Tables.Add(sName) : roDS.Tables[sName];
                        string[] sColumns = new string[oReader.FieldCount];
                        for (int i = 0; i < oReader.FieldCount; i++)
                        {
                            sColumns[i] = oReader.GetName(i);
                            for (int k = 1; bNew && oDt.Columns.Contains(sColumns[i]); k++)
                                sColumns[i] = oReader.GetName(i) + k.ToString();
                            if (!oDt.Columns.Contains(sColumns[i]))
                                oDt.Columns.Add(sColumns[i], ColumnType(lRows, i, oReader.GetDataTypeName(i)));
                        }
                        foreach (object[] oValues in lRows)
                        {
                            DataRow oRow = oDt.NewRow();
                            for (int i = 0; i < oValues.Length; i++)
                                oRow[sColumns[i]] = oValues[i];
                            oDt.Rows.Add(oRow);
                        }
                        oDt.AcceptChanges();
                        iResult++;
                    }
                    while (oReader.NextResult());
                }
            }
        }

        /// <summary>
        /// SQL Server's column type for SQLite's values: whole numbers give Int32 (Int64 when one does not
        /// fit), reals Double, blobs Byte[], text String; mixed values String; no values: the declared
        /// INTEGER or REAL, else String.
        /// </summary>
        private static Type ColumnType(List<object[]> vlRows, int iCol, string vsDeclared)
        {
            Type oType = null;
            bool bFitsInt = true;
            foreach (object[] oValues in vlRows)
            {
                object oValue = oValues[iCol];
                if (oValue == DBNull.Value)
                    continue;
                Type oValueType = oValue.GetType();
                if (oValue is long)
                    bFitsInt = bFitsInt && (long)oValue >= int.MinValue && (long)oValue <= int.MaxValue;
                if (oType == null || oType == oValueType)
                    oType = oValueType;
                else if ((oType == typeof(long) || oType == typeof(double)) && (oValueType == typeof(long) || oValueType == typeof(double)))
                    oType = typeof(double);
                else
                    oType = typeof(string);
            }
            if (oType == null)
            {
                string sDeclared = (vsDeclared ?? string.Empty).ToUpperInvariant();
                if (sDeclared.Contains("INT"))
                    oType = typeof(long);
                else if (sDeclared.Contains("REAL") || sDeclared.Contains("FLOA") || sDeclared.Contains("DOUB"))
                    oType = typeof(double);
                else
                    oType = typeof(string);
            }
            // Types come from the values read, not from the table's declared column types. A SQL
            // Server bigint column holding small numbers such as 5 becomes Int32 here, where
            // SqlDataAdapter gives Int64. A column whose rows mix 5 and 'x' becomes String here,
            // where SQL Server keeps the column's single declared type.
            if (oType == typeof(long) && bFitsInt)
                oType = typeof(int);
            return oType;
        }

        #endregion

        #region SQL Server to SQLite

        private const char LITERAL_MARK = '\u0001';
        private static readonly Regex moIfExists = new Regex(@"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex moProcedure = new Regex(@"^\s*(GET_NEXT_ID|GET_MASTER_NEXT_ID|GET_VERSION_INDEX)\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex moNPrefix = new Regex(@"(?<![\w\u0001])N(?=\u0001)", RegexOptions.IgnoreCase);
        private static readonly Regex moTop = new Regex(@"\bTOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        private static readonly Regex moIsNull = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex moGetDate = new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex moLen = new Regex(@"\bLEN\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex moCaseEndElse = new Regex(@"\b(CASE|END|ELSE)\b", RegexOptions.IgnoreCase);
        private static readonly Regex moSelectInto = new Regex(@"^(\s*)SELECT\b(.*?)\bINTO\s+(#\w+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex moTempTable = new Regex(@"(?<![""\w])#\w+");
        private static readonly Regex moCrossApply = new Regex(@"\bCROSS\s+APPLY\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex moFrom = new Regex(@"\bFROM\b", RegexOptions.IgnoreCase);
        private static readonly Regex moAlias = new Regex(@"\G\s*(?:AS\s+)?(\w+)", RegexOptions.IgnoreCase);

        /// <summary>The item's statements, split at each ';' outside brackets and literals; an IF EXISTS item stays whole.</summary>
        private static List<string> Statements(string vsSql)
        {
            List<string> lLiterals = new List<string>();
            string sMasked = Mask(vsSql, lLiterals);
            List<string> lStatements = new List<string>();
            if (moIfExists.IsMatch(sMasked))
            {
                lStatements.Add(vsSql);
                return lStatements;
            }
            int iStart = 0;
            for (int i = 0; i <= sMasked.Length; i++)
            {
                if (i < sMasked.Length && (sMasked[i] != ';' || Depth(sMasked, i) != 0))
                    continue;
                if (sMasked.Substring(iStart, i - iStart).Trim().Length > 0)
                    lStatements.Add(Unmask(sMasked.Substring(iStart, i - iStart), lLiterals));
                iStart = i + 1;
            }
            return lStatements;
        }

        /// <summary>
        /// The command for one item: IF EXISTS(…) is decided here (null when the chosen branch is empty),
        /// a procedure call becomes its statement, the rest is adapted.
        /// </summary>
        private SqliteCommand Prepare(SqliteConnection oConn, SqliteTransaction oTran, string vsSql)
        {
            List<string> lLiterals = new List<string>();
            string sMasked = Mask(vsSql, lLiterals);
            Match oIf = moIfExists.Match(sMasked);
            if (oIf.Success)
            {
                int iOpen = oIf.Index + oIf.Length - 1;
                int iClose = FindClose(sMasked, iOpen);
                string sRest = sMasked.Substring(iClose + 1);
                int iElse = FindElse(sRest);
                bool bExists;
                using (SqliteCommand oCmd = NewCommand(oConn, oTran, "SELECT EXISTS(" + Adapt(sMasked.Substring(iOpen + 1, iClose - iOpen - 1), lLiterals) + ")"))
                    bExists = Convert.ToInt64(oCmd.ExecuteScalar()) == 1;
                if (oIf.Groups[1].Success)
                    bExists = !bExists;
                string sBranch = bExists ? (iElse < 0 ? sRest : sRest.Substring(0, iElse)) : (iElse < 0 ? string.Empty : sRest.Substring(iElse + 4));
                sBranch = Unmask(sBranch, lLiterals);
                return sBranch.Trim().Length == 0 ? null : Prepare(oConn, oTran, sBranch);
            }
            Match oProc = moProcedure.Match(sMasked);
            if (oProc.Success)
                return NewCommand(oConn, oTran, Procedure(oProc.Groups[1].Value.ToUpperInvariant(), Unmask(oProc.Groups[2].Value, lLiterals)));
            Match oApply = moCrossApply.Match(sMasked);
            if (oApply.Success)
                return NewCommand(oConn, oTran, CrossApply(oConn, oTran, sMasked, oApply, lLiterals));
            return NewCommand(oConn, oTran, Adapt(sMasked, lLiterals));
        }

        /// <summary>
        /// left L CROSS APPLY (sub) R: runs sub once for each row of the left side, with L's columns as values (so its
        /// TOP n counts per row), into the temporary tables "#apply_right" and, the left row once for each of its rows,
        /// "#apply_left"; the statement then joins the two row by row and drops them at its end.
        /// </summary>
        private string CrossApply(SqliteConnection oConn, SqliteTransaction oTran, string vsMasked, Match voApply, List<string> vlLiterals)
        {
            int iClose = FindClose(vsMasked, voApply.Index + voApply.Length - 1);
            Match oAlias = moAlias.Match(vsMasked, iClose + 1);
            string sHead = vsMasked.Substring(0, voApply.Index);
            Match oFrom = null;
            foreach (Match oWord in moFrom.Matches(sHead))
                if (Depth(sHead, oWord.Index) == 0)
                    oFrom = oWord;
            string sLeft = sHead.Substring(oFrom.Index + oFrom.Length).Trim();
            string sLeftAlias = Regex.Match(sLeft, @"\w+$").Value;
            List<string> lOuter = new List<string>();
            string sSub = Regex.Replace(vsMasked.Substring(voApply.Index + voApply.Length, iClose - voApply.Index - voApply.Length),
                @"(?<![\w.])" + sLeftAlias + @"\.(\w+)", m => { if (!lOuter.Contains(m.Groups[1].Value)) lOuter.Add(m.Groups[1].Value); return "$outer_" + m.Groups[1].Value; }, RegexOptions.IgnoreCase);
            sSub = "SELECT * FROM (" + Adapt(sSub, vlLiterals) + ")";
            sLeft = "SELECT " + sLeftAlias + ".* FROM " + Adapt(sLeft, vlLiterals);

            List<object[]> lLeftRows = new List<object[]>();
            List<string> lLeftColumns = new List<string>();
            using (SqliteCommand oCmd = NewCommand(oConn, oTran, sLeft))
            using (SqliteDataReader oReader = oCmd.ExecuteReader())
            {
                for (int i = 0; i < oReader.FieldCount; i++)
                    lLeftColumns.Add(oReader.GetName(i).ToUpperInvariant());
                while (oReader.Read())
                {
                    object[] oValues = new object[oReader.FieldCount];
                    oReader.GetValues(oValues);
                    lLeftRows.Add(oValues);
                }
            }
            using (SqliteCommand oCmd = NewCommand(oConn, oTran, "DROP TABLE IF EXISTS temp.\"#apply_left\"; DROP TABLE IF EXISTS temp.\"#apply_right\"; " +
                "CREATE TEMP TABLE \"#apply_left\" AS " + sLeft + " LIMIT 0; CREATE TEMP TABLE \"#apply_right\" AS " + sSub + " LIMIT 0"))
            {
                foreach (string sColumn in lOuter)
                    oCmd.Parameters.AddWithValue("$outer_" + sColumn, DBNull.Value);
                oCmd.ExecuteNonQuery();
            }
            foreach (object[] oLeftRow in lLeftRows)
            {
                int iRows;
                using (SqliteCommand oCmd = NewCommand(oConn, oTran, "INSERT INTO \"#apply_right\" " + sSub))
                {
                    foreach (string sColumn in lOuter)
                    {
                        int iColumn = lLeftColumns.IndexOf(sColumn.ToUpperInvariant());
                        if (iColumn < 0)
                            throw new Exception("The multi-part identifier \"" + sLeftAlias + "." + sColumn + "\" could not be bound.");
                        oCmd.Parameters.AddWithValue("$outer_" + sColumn, oLeftRow[iColumn]);
                    }
                    iRows = oCmd.ExecuteNonQuery();
                }
                string[] sNames = new string[oLeftRow.Length];
                using (SqliteCommand oCmd = NewCommand(oConn, oTran, string.Empty))
                {
                    for (int i = 0; i < oLeftRow.Length; i++)
                        oCmd.Parameters.AddWithValue(sNames[i] = "$p" + i.ToString(), oLeftRow[i]);
                    oCmd.CommandText = "INSERT INTO \"#apply_left\" VALUES (" + string.Join(", ", sNames) + ")";
                    for (int k = 0; k < iRows; k++)
                        oCmd.ExecuteNonQuery();
                }
            }
            string sRight = oAlias.Groups[1].Value;
            return Adapt(sHead.Substring(0, oFrom.Index + oFrom.Length) + " \"#apply_left\" " + sLeftAlias + " JOIN \"#apply_right\" " + sRight +
                " ON " + sRight + ".rowid = " + sLeftAlias + ".rowid" + vsMasked.Substring(oAlias.Index + oAlias.Length), vlLiterals) +
                "; DROP TABLE temp.\"#apply_left\"; DROP TABLE temp.\"#apply_right\"";
        }

        private static SqliteCommand NewCommand(SqliteConnection oConn, SqliteTransaction oTran, string vsSql)
        {
            SqliteCommand oCmd = oConn.CreateCommand();
            oCmd.Transaction = oTran;
            oCmd.CommandText = vsSql;
            return oCmd;
        }

        /// <summary>
        /// The stand-in's procedures, called bare with unquoted arguments:
        /// GET_NEXT_ID Field, Table[, FilterColumn|NULL, FilterCondition|NULL] and GET_MASTER_NEXT_ID id
        /// give the current value (first cell, NEXT_ID) and count it up by one; GET_VERSION_INDEX lists VERSION_INDEX.
        /// </summary>
        private static string Procedure(string vsName, string vsArgs)
        {
            string[] sArgs = vsArgs.Split(',');
            for (int i = 0; i < sArgs.Length; i++)
                sArgs[i] = sArgs[i].Trim();
            if (vsName == "GET_VERSION_INDEX")
                return "SELECT FILE_TYPE, FILE_VERSION, VI_TARGET_PATH, VI_COMPONENT, VI_VAULT_PATH, VI_REGISTER FROM VERSION_INDEX";
            if (vsName == "GET_MASTER_NEXT_ID")
                return "UPDATE MASTER_MST SET NEXT_ID = NEXT_ID + 1 WHERE MASTER_ID = '" + sArgs[0].Replace("'", "''") + "' RETURNING NEXT_ID - 1 AS NEXT_ID";
            if (sArgs.Length < 2)
                throw new ArgumentException("GET_NEXT_ID needs a field and a table.");
            string sSql = "UPDATE " + sArgs[1] + " SET " + sArgs[0] + " = " + sArgs[0] + " + 1";
            if (sArgs.Length > 3 && !sArgs[2].Equals("NULL", StringComparison.OrdinalIgnoreCase))
                sSql += " WHERE " + sArgs[2] + " = '" + sArgs[3].Trim('\'').Replace("'", "''") + "'";
            return sSql + " RETURNING " + sArgs[0] + " - 1 AS NEXT_ID";
        }

        /// <summary>Replaces each '…' literal by a mark holding its index, so the rewrites below see code only.</summary>
        private static string Mask(string vsSql, List<string> rlLiterals)
        {
            StringBuilder oSb = new StringBuilder();
            int i = 0;
            while (i < vsSql.Length)
            {
                if (vsSql[i] != '\'')
                {
                    oSb.Append(vsSql[i++]);
                    continue;
                }
                int iEnd = i + 1;
                while (iEnd < vsSql.Length && !(vsSql[iEnd] == '\'' && (iEnd + 1 >= vsSql.Length || vsSql[iEnd + 1] != '\'')))
                    iEnd += vsSql[iEnd] == '\'' ? 2 : 1;
                iEnd = Math.Min(iEnd, vsSql.Length - 1);
                oSb.Append(LITERAL_MARK).Append(rlLiterals.Count).Append(LITERAL_MARK);
                rlLiterals.Add(vsSql.Substring(i, iEnd - i + 1));
                i = iEnd + 1;
            }
            return oSb.ToString();
        }

        private static string Unmask(string vsMasked, List<string> vlLiterals)
        {
            return Regex.Replace(vsMasked, LITERAL_MARK + @"(\d+)" + LITERAL_MARK, m => vlLiterals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>N'…' → '…', SELECT … INTO #t → CREATE TEMP TABLE "#t" AS SELECT …, #t → "#t", TOP n → LIMIT n, ISNULL → IFNULL, GETDATE() → local time text, LEN(x) → LENGTH(RTRIM(x)).</summary>
        private static string Adapt(string vsMasked, List<string> vlLiterals)
        {
            // CHAR(n) is left for SQLite's char(), which gives the Unicode character of any code
            // point. SQL Server's CHAR gives NULL outside 0 through 255.
            string sSql = moNPrefix.Replace(vsMasked, string.Empty);
            sSql = moSelectInto.Replace(sSql, "$1CREATE TEMP TABLE $3 AS SELECT$2");
            sSql = moTempTable.Replace(sSql, "\"$0\"");
            // SQL Server's ISNULL gives the type of its first argument and so cuts a longer
            // replacement to that length. ISNULL(a varchar(2) column, 'abcd') gives 'ab' there.
            // SQLite's IFNULL gives 'abcd' whole.
            sSql = moIsNull.Replace(sSql, "IFNULL(");
            // SQL Server's GETDATE() gives a datetime value with fractions of a second. This gives
            // text such as 2020/01/31 13:05:09, to the whole second in the server's local time.
            // Comparisons and date functions on it therefore work on text.
            sSql = moGetDate.Replace(sSql, "strftime('%Y/%m/%d %H:%M:%S', 'now', 'localtime')");
            Match oMatch;
            while ((oMatch = LastMatch(moLen, sSql)) != null)
            {
                int iClose = FindClose(sSql, oMatch.Index + oMatch.Length - 1);
                sSql = sSql.Substring(0, oMatch.Index) + "LENGTH(RTRIM(" + sSql.Substring(oMatch.Index + oMatch.Length, iClose - oMatch.Index - oMatch.Length) + ")" + sSql.Substring(iClose);
            }
            while ((oMatch = LastMatch(moTop, sSql)) != null)
            {
                int iStart = oMatch.Index + oMatch.Length;
                int iEnd = ScopeEnd(sSql, iStart);
                sSql = sSql.Substring(0, oMatch.Index) + sSql.Substring(iStart, iEnd - iStart) + " LIMIT " + oMatch.Groups[1].Value + sSql.Substring(iEnd);
            }
            // CHAR(n) needs nothing: SQLite's char() gives the character of that code.
            return Unmask(sSql, vlLiterals);
        }

        /// <summary>How many brackets are open at iIndex.</summary>
        private static int Depth(string vsText, int iIndex)
        {
            int iDepth = 0;
            for (int i = 0; i < iIndex; i++)
                iDepth += vsText[i] == '(' ? 1 : vsText[i] == ')' ? -1 : 0;
            return iDepth;
        }

        private static Match LastMatch(Regex voRegex, string vsText)
        {
            MatchCollection oMatches = voRegex.Matches(vsText);
            return oMatches.Count == 0 ? null : oMatches[oMatches.Count - 1];
        }

        /// <summary>Index of the ')' that closes the '(' at iOpen (or the text's end).</summary>
        private static int FindClose(string vsText, int iOpen)
        {
            int iDepth = 0;
            for (int i = iOpen; i < vsText.Length; i++)
            {
                if (vsText[i] == '(') iDepth++;
                else if (vsText[i] == ')' && --iDepth == 0) return i;
            }
            return vsText.Length;
        }

        /// <summary>Where the SELECT around iStart ends: its closing ')', a ';' or the text's end.</summary>
        private static int ScopeEnd(string vsText, int iStart)
        {
            int iDepth = 0;
            for (int i = iStart; i < vsText.Length; i++)
            {
                if (vsText[i] == '(') iDepth++;
                else if (vsText[i] == ')' && --iDepth < 0) return i;
                else if (vsText[i] == ';' && iDepth == 0) return i;
            }
            return vsText.Length;
        }

        /// <summary>Index of the IF's ELSE: the first ELSE outside brackets and CASE … END, or -1.</summary>
        private static int FindElse(string vsText)
        {
            int iCase = 0;
            foreach (Match oWord in moCaseEndElse.Matches(vsText))
            {
                if (Depth(vsText, oWord.Index) != 0)
                    continue;
                string sWord = oWord.Value.ToUpperInvariant();
                if (sWord == "CASE") iCase++;
                else if (sWord == "END") iCase--;
                else if (iCase == 0) return oWord.Index;
            }
            return -1;
        }

        #endregion
    }
}
