// Stands in for the Wrench server's TalmeRex web service (TalmeRex.asmx): log-in and session tokens,
// server date and list, and the data methods, which do on SQLite what the library's direct-SQL twins
// do on SQL Server (GetDataDirectly, ExecuteSQLDirectly, ExecSQLOutOfTransDirectly, BulkCopyDirectly,
// DBTransactionDirect).
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Shared;

namespace TalmeRexServer
{
    public partial class TalmeRexService : IVelveLix, IWrenchGlobal
    {
        private const string SESSION_COOKIE = "ASP.NET_SessionId";
        private const string SESSION_EXPIRED = "YOUR SESSION IS EXPIRED";
        private const string INVALID_TOKEN = "Invalid token";
        private const string INVALID_LOGIN = "Invalid login name or password.";

        private readonly WrenchDb moDb;
        private readonly IHttpContextAccessor moHttp;
        private readonly Vault moVault;

        public TalmeRexService(WrenchDb voDb, IHttpContextAccessor voHttp, Vault voVault)
        {
            moDb = voDb;
            moHttp = voHttp;
            moVault = voVault;
        }

        /// <summary>Inserts one row of voValues into vsTable's listed columns; gives its rowid.</summary>
        private static long Insert(SqliteConnection oConn, SqliteTransaction oTran, string vsTableColumns, params object[] voValues)
        {
            using (SqliteCommand oCmd = oConn.CreateCommand())
            {
                oCmd.Transaction = oTran;
                string[] sNames = new string[voValues.Length];
                for (int i = 0; i < voValues.Length; i++)
                {
                    sNames[i] = "$p" + i.ToString();
                    oCmd.Parameters.AddWithValue(sNames[i], voValues[i] ?? DBNull.Value);
                }
                oCmd.CommandText = "INSERT INTO " + vsTableColumns + " VALUES (" + string.Join(", ", sNames) + "); SELECT last_insert_rowid()";
                return Convert.ToInt64(oCmd.ExecuteScalar());
            }
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private string SessionId()
        {
            return moHttp.HttpContext?.Request.Cookies[SESSION_COOKIE];
        }

        #region Session

        /// <summary>The LOGIN_ID of a token (part 0 of the decrypted "LOGIN_ID|…"), or -1 with "Invalid token".</summary>
        private static long TokenLoginId(string vsToken, ref string rsErr)
        {
            string sPlain = string.Empty;
            string sErr = string.Empty;
            long lLoginId;
            if (Cryptography.Decrypt_String(vsToken, ref sPlain, ref sErr) != 1 || !long.TryParse(sPlain.Split('|')[0], out lLoginId))
            {
                rsErr = INVALID_TOKEN;
                return -1;
            }
            return lLoginId;
        }

        /// <summary>
        /// Checks that a token names a live session: part 0 of the decrypted token is the LOGIN_ID (the
        /// login's own token) or the login name (the library's CreateToken: "UserID|MACID|DateTime|…"),
        /// which stays valid when the user logs in again. 1, or -1 with "Invalid token" or
        /// "YOUR SESSION IS EXPIRED" (no LOGIN_DETAILS row).
        /// </summary>
        private int CheckToken(string vsToken, ref string rsErr)
        {
            string sPlain = string.Empty;
            if (Cryptography.Decrypt_String(vsToken, ref sPlain, ref rsErr) != 1)
            {
                rsErr = INVALID_TOKEN;
                return -1;
            }
            try
            {
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                {
                    oCmd.CommandText = "SELECT COUNT(*) FROM LOGIN_DETAILS WHERE CAST(LOGIN_ID AS TEXT) = $user OR LOGIN_NAME = $user";
                    oCmd.Parameters.AddWithValue("$user", sPlain.Split('|')[0]);
                    if (Convert.ToInt64(oCmd.ExecuteScalar()) == 0)
                    {
                        rsErr = SESSION_EXPIRED;
                        return -1;
                    }
                }
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// roDs.LOGIN has one row (LOGIN_NAME, PASSWORD, SERVER_ID, IP_ADDRESS, MACHINE_NAME, MAC_ID, OTP, …).
        /// iMODE 1 and 2 need the login name and its stored password, 3 the login name and a one-time password.
        /// Records LOGIN_DETAILS and USER_LOG; sToken = Encrypt_String("LOGIN_ID|MAC_ID|server time").
        /// </summary>
        public int Login(DataSet roDs, int iMODE, ref bool bAvailable, ref string sToken, ref string rsErr)
        {
            int iRetVal = -1;
            try
            {
                DataRow oLogin = roDs.Tables["LOGIN"].Rows[0];
                string sLoginName = Convert.ToString(oLogin["LOGIN_NAME"]);
                string sPassword = Convert.ToString(oLogin["PASSWORD"]);
                string sNow = Now();
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteTransaction oTran = oConn.BeginTransaction())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                {
                    oCmd.Transaction = oTran;
                    oCmd.CommandText = "SELECT LOGIN_NAME, IFNULL(PASSWORD, '') FROM USER_MSTR WHERE LOGIN_NAME = $name COLLATE NOCASE";
                    oCmd.Parameters.AddWithValue("$name", sLoginName);
                    string sStoredName = null;
                    string sStoredPassword = null;
                    using (SqliteDataReader oReader = oCmd.ExecuteReader())
                    {
                        if (oReader.Read())
                        {
                            sStoredName = oReader.GetString(0);
                            sStoredPassword = oReader.GetString(1);
                        }
                    }
                    if (iMODE != 1 && iMODE != 2 && iMODE != 3)
                    {
                        rsErr = "Invalid login mode " + iMODE.ToString() + ".";
                        return -1;
                    }
                    if (sStoredName == null || (iMODE != 3 && sStoredPassword != sPassword))
                    {
                        rsErr = INVALID_LOGIN;
                        return -1;
                    }
                    if (iMODE == 3 && Convert.ToString(oLogin["OTP"]).Trim().Length == 0)
                    {
                        rsErr = "Invalid one-time password.";
                        return -1;
                    }
                    oCmd.CommandText = "INSERT INTO LOGIN_DETAILS (LOGIN_NAME, SERVER_ID, LOGIN_DATE, LAST_ACCESS_TIME) VALUES ($name, $server, $now, $now); " +
                        "INSERT INTO USER_LOG (SRV_LOGIN_ID, MACHINE_NAME, IP_ADDRESS) VALUES (last_insert_rowid(), $machine, $ip); " +
                        "SELECT SRV_LOGIN_ID FROM USER_LOG WHERE rowid = last_insert_rowid()";
                    oCmd.Parameters.Clear();
                    oCmd.Parameters.AddWithValue("$name", sStoredName);
                    oCmd.Parameters.AddWithValue("$server", Convert.ToString(oLogin["SERVER_ID"]));
                    oCmd.Parameters.AddWithValue("$now", sNow);
                    oCmd.Parameters.AddWithValue("$machine", Convert.ToString(oLogin["MACHINE_NAME"]));
                    oCmd.Parameters.AddWithValue("$ip", Convert.ToString(oLogin["IP_ADDRESS"]));
                    long lLoginId = Convert.ToInt64(oCmd.ExecuteScalar());
                    oTran.Commit();
                    if (Cryptography.Encrypt_String(lLoginId.ToString() + "|" + Convert.ToString(oLogin["MAC_ID"]) + "|" + sNow, ref sToken, ref rsErr) != 1)
                        return -1;
                }
                bAvailable = true;
                iRetVal = 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>Ends the token's session: deletes its LOGIN_DETAILS row and USER_LOG rows.</summary>
        public int LogOut(string vsToken, ref string rsErr)
        {
            // a session that has already ended logs out too: the library logs out an expired session before it logs in again
            return ChangeLogin(TokenLoginId(vsToken, ref rsErr), "DELETE FROM USER_LOG WHERE SRV_LOGIN_ID = $id; DELETE FROM LOGIN_DETAILS WHERE LOGIN_ID = $id", ref rsErr);
        }

        /// <summary>Sets the token's LAST_ACCESS_TIME to now.</summary>
        public int UpdateLastAccess(string vsToken, ref string rsErr)
        {
            return ChangeLogin(CheckToken(vsToken, ref rsErr) < 0 ? -1 : TokenLoginId(vsToken, ref rsErr), "UPDATE LOGIN_DETAILS SET LAST_ACCESS_TIME = $now WHERE LOGIN_ID = $id", ref rsErr);
        }

        private int ChangeLogin(long vlLoginId, string vsSql, ref string rsErr)
        {
            try
            {
                if (vlLoginId < 0)
                    return -1;
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                {
                    oCmd.CommandText = vsSql;
                    oCmd.Parameters.AddWithValue("$id", vlLoginId);
                    oCmd.Parameters.AddWithValue("$now", Now());
                    oCmd.ExecuteNonQuery();
                }
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        /// <summary>The server's date and time, "yyyy/MM/dd HH:mm:ss".</summary>
        public int GetDate(ref string rsDate, ref string rsErr)
        {
            rsDate = Now();
            return 1;
        }

        /// <summary>SERVER_MST as table SERVER_MST.</summary>
        public int GetServerList(ref DataSet roDS, ref string rsErr)
        {
            roDS = new DataSet();
            return FillItem(null, 0, "SERVER_MST,SELECT * FROM SERVER_MST", roDS, "SERVER_MST", ref rsErr);
        }

        #endregion

        #region Data

        /// <summary>
        /// One "Name,SQL" item into table Name ("*" → vsStarName); no comma → M_6332.
        /// </summary>
        private int FillItem(string vsSessionId, int iOnTran, string vsItem, DataSet roDS, string vsStarName, ref string rsErr)
        {
            int iTablePos = vsItem.IndexOf(",");
            if (iTablePos <= 0)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6332");
                return -1;
            }
            string sTableName = vsItem.Substring(0, iTablePos).Trim();
            string sSql = vsItem.Substring(iTablePos + 1);
            if (sTableName.Equals("*"))
                sTableName = vsStarName;
            return moDb.Run(vsSessionId, iOnTran, false, (oConn, oTran) => moDb.Fill(oConn, oTran, sSql, roDS, sTableName), ref rsErr);
        }

        /// <summary>GetDataDirectly: each non-blank item into its table (TS_Table&lt;i&gt; for "*"); stops at the first error.</summary>
        private int ReadData(string vsToken, string[] vsSqls, int iOnTran, ref DataSet roDS, ref string rsErr)
        {
            int iErrCnt = 0, iSuccessCnt = 0;
            try
            {
                if (CheckToken(vsToken, ref rsErr) < 0)
                    return -1;
                roDS = new DataSet();
                for (int i = 0; vsSqls != null && i < vsSqls.Length; i++)
                {
                    if (vsSqls[i] == null || vsSqls[i].Trim().Equals(""))
                        continue;
                    if (FillItem(SessionId(), iOnTran, vsSqls[i], roDS, "TS_Table" + i.ToString(), ref rsErr) != 1)
                    {
                        iErrCnt++;
                        break;
                    }
                    iSuccessCnt++;
                }
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                iErrCnt++;
            }
            return iErrCnt == 0 && iSuccessCnt > 0 ? 1 : -1;
        }

        public int GetData(string vsToken, string[] vsSqls, int iOnTran, ref DataSet roDS, ref string rsErr, ref int userstate)
        {
            return ReadData(vsToken, vsSqls, iOnTran, ref roDS, ref rsErr);
        }

        /// <summary>GetData's DataSet, BinaryFormatter-serialised and Deflate-compressed (the library's UnzipToDataSet reads it).</summary>
        public int GetDataZipped(string vsToken, string[] vsSqls, int iOnTran, ref byte[] rbData, ref string rsErr)
        {
            DataSet oDs = null;
            int iRetVal = ReadData(vsToken, vsSqls, iOnTran, ref oDs, ref rsErr);
            if (iRetVal != 1)
                return iRetVal;
            try
            {
                using (MemoryStream oMs = new MemoryStream())
                {
                    using (DeflateStream oZip = new DeflateStream(oMs, CompressionMode.Compress, true))
                    {
#pragma warning disable SYSLIB0011
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(oZip, oDs);
#pragma warning restore SYSLIB0011
                    }
                    rbData = oMs.ToArray();
                }
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// ExecuteSQLDirectly: each item's changed rows into rsStatus (0 for blank items), inside the session's
        /// transaction (iOnTran 1) or one of its own; "*_WRENCH_NEW_ROW_*" stands for "\r".
        /// </summary>
        public int ExecuteSQL(string vsToken, string[] vsSqls, int iOnTran, ref int[] rsStatus, ref string rsErr)
        {
            return RunStatements(vsToken, vsSqls, iOnTran, ref rsStatus, null, null, ref rsErr);
        }

        /// <summary>BulkCopyDirectly: the statements, then the rows of oDsBulkCopy.Tables[0] into the destination table by column position.</summary>
        public int BulkCopy(string vsToken, string[] vsSQLs, int iOnTran, ref int[] rsStatus, DataSet oDsBulkCopy, string sDestinationTableName, ref string rsErr)
        {
            return RunStatements(vsToken, vsSQLs, iOnTran, ref rsStatus, oDsBulkCopy, sDestinationTableName, ref rsErr);
        }

        private int RunStatements(string vsToken, string[] vsSqls, int iOnTran, ref int[] rsStatus, DataSet oDsBulkCopy, string vsDestination, ref string rsErr)
        {
            vsSqls = vsSqls ?? new string[0];
            int[] iStatus = new int[vsSqls.Length];
            if (CheckToken(vsToken, ref rsErr) < 0)
                return -1;
            int iRetVal = moDb.Run(SessionId(), iOnTran, true, (oConn, oTran) =>
            {
                for (int idx = 0; idx < vsSqls.Length; idx++)
                {
                    if (vsSqls[idx] == null || vsSqls[idx].Trim().Equals(""))
                    {
                        iStatus[idx] = 0; continue;
                    }
                    iStatus[idx] = moDb.ExecuteNonQuery(oConn, oTran, vsSqls[idx].Replace("*_WRENCH_NEW_ROW_*", "\r"));
                    if (oDsBulkCopy != null && iStatus[idx] < 0)
                        throw new Exception("Error while executing statements prior to bulk copy. ");
                }
                if (oDsBulkCopy != null)
                    InsertRows(oConn, oTran, oDsBulkCopy.Tables[0], vsDestination);
            }, ref rsErr);
            rsStatus = iStatus;
            return iRetVal;
        }

        /// <summary>SqlBulkCopy without column mappings: source column i goes into destination column i.</summary>
        private static void InsertRows(SqliteConnection oConn, SqliteTransaction oTran, DataTable voDt, string vsDestination)
        {
            StringBuilder oColumns = new StringBuilder();
            StringBuilder oValues = new StringBuilder();
            using (SqliteCommand oCmd = oConn.CreateCommand())
            {
                oCmd.Transaction = oTran;
                oCmd.CommandText = "SELECT name FROM pragma_table_info($table) ORDER BY cid";
                oCmd.Parameters.AddWithValue("$table", vsDestination);
                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    for (int i = 0; i < voDt.Columns.Count; i++)
                    {
                        if (!oReader.Read())
                            throw new Exception("The given ColumnMapping does not match up with any column in the source or destination.");
                        oColumns.Append(i == 0 ? "" : ", ").Append('"').Append(oReader.GetString(0)).Append('"');
                        oValues.Append(i == 0 ? "" : ", ").Append("$p").Append(i);
                    }
                }
                oCmd.CommandText = "INSERT INTO \"" + vsDestination + "\" (" + oColumns + ") VALUES (" + oValues + ")";
                oCmd.Parameters.Clear();
                foreach (DataRow oRow in voDt.Rows)
                {
                    for (int i = 0; i < voDt.Columns.Count; i++)
                        oCmd.Parameters.AddWithValue("$p" + i.ToString(), oRow[i]);
                    oCmd.ExecuteNonQuery();
                    oCmd.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// ExecSQLOutOfTransDirectly: one "Name,SQL" item ("*" → TS_Table1) into roDS, outside any transaction; while the
        /// caller's own transaction is open, on its connection (SQLite's one write lock is that transaction's).
        /// </summary>
        public int ExecSQLOutOfTrans(string vsSQL, ref DataSet roDS, ref string rsErr)
        {
            roDS = roDS ?? new DataSet();
            return FillItem(SessionId(), 1, vsSQL ?? string.Empty, roDS, "TS_Table1", ref rsErr);
        }

        /// <summary>DBTransactionDirect on the cookie session: "B" begins (setting the cookie), "C" commits, "R" rolls back.</summary>
        public int DBTransaction(string vsToken, string vsTransation, ref string rsErr)
        {
            if (CheckToken(vsToken, ref rsErr) < 0)
                return -1;
            string sSessionId = SessionId();
            if (vsTransation == "B" && string.IsNullOrEmpty(sSessionId))
            {
                sSessionId = Guid.NewGuid().ToString("N");
                moHttp.HttpContext.Response.Cookies.Append(SESSION_COOKIE, sSessionId, new CookieOptions { Path = "/" });
            }
            return moDb.Transaction(sSessionId, vsTransation, ref rsErr);
        }

        /// <summary>There is no direct database link here: the library takes its web path.</summary>
        public int GetPrivateDBLink(ref string rsCS, ref string rsErr)
        {
            rsErr = "No direct database link: the TalmeRex stand-in keeps its database to itself.";
            return -1;
        }

        #endregion
    }
}
