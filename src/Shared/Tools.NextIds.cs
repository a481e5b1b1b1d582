/*
 * Loads control settings from the database into instance fields, tracks pending and finished file
 * operations per document in an in-memory DataSet, checks file names for forbidden characters, and
 * issues new numeric IDs. Each ID method reads a counter, either through a stored-procedure call
 * when DB_Type is SQL Server or by a SELECT followed by an UPDATE otherwise, and then passes the
 * raw counter to GenerateUniqueID. GenerateUniqueID puts the login server's ID and a literal '0'
 * in front of the counter. The server ID is cached in iServerIDOfLoginURL and fetched by
 * GetLoginServerIDUsingURL while it is still 0. Messages and form texts are read from XML files in
 * the application startup folder, falling back to the caller's default text or leaving controls
 * unchanged.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
namespace Shared
{
    public partial class Tools
    {
        #region Connectivity Related Methods

        /// <summary>
        /// Reads the control data (database type, integration and WBS configuration) from the database
        /// </summary>
        public void ReadAndPopulateControlData()
        {
            // GetData fills this on failure, and it then becomes the message of the thrown
            // exception.
            string ErrorOnFailure = "";
            try
            {
                DataSet Result = new DataSet();

                // Each query yields its own result table in array order: table 0 holds DB_TYPE,
                // table 1 the integration flags and table 2 the WBS setting.
                string[] lsSQL = new string[3];

                lsSQL[0] = "*, SELECT DB_TYPE FROM SYS_CONFIG";
                /* Reading Integration Configuration */
                lsSQL[1] = "*, SELECT INTEGRATE_PART,INTEGRATE_BOM,INTEGRATE_CBS,INTEGRATE_BLOG, INTEGRATE_DASHBOARD,  INTEGRATE_FACTORYORDER, INTEGRATE_PDFVIEWER,CONTENT_SEARCH,INTEGRATE_WRENCH_DRIVE FROM CONFIG_INTEGRATION";

              

                /* Reading WBS Configuration */
                lsSQL[2] = "*, SELECT ISNULL(UPDATE_WBS_PERCENTAGE_ON_LOAD,0) AS UPDATE_WBS_PERCENTAGE_ON_LOAD FROM CONFIG_WBS";


                // Any return value other than 1 from GetData counts as a failure.
                if (GetData(Native, lsSQL, ref Result, ref ErrorOnFailure) != 1) throw new Exception(ErrorOnFailure);

                //Check existance of configuration settings
                if (Result == null || Result.Tables.Count == 0 || Result.Tables[0].Rows.Count == 0) throw new Exception("Control data is missing, please contact your administrator");
                // DB_TYPE is mandatory. A blank or whitespace-only value stops loading before any
                // integration flag is read.
                if (Result.Tables[0].Rows[0]["DB_TYPE"].ToString().Trim().Equals(string.Empty) == true) throw new Exception("Database type is not defined, please contact your administrator");
                // The integration table is optional. When it is absent or empty, every integration
                // field keeps its previous value, and the WBS setting is skipped too, because its
                // check is nested inside this block.
                if (Result.Tables.Count > 1 && Result.Tables[1].Rows.Count > 0)
                {
                    // A flag is assigned only when its column text is non-empty. A DBNull value
                    // gives an empty string, so a null column keeps the previous value, while
                    // non-numeric text makes Convert.ToInt32 throw and the exception propagates to
                    // the caller.
                    if (Result.Tables[1].Rows[0]["INTEGRATE_PART"].ToString() != string.Empty) this.IntegratePart = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_PART"].ToString());
                    if (Result.Tables[1].Rows[0]["INTEGRATE_BOM"].ToString() != string.Empty) this.IntegrateBOM = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_BOM"].ToString());
                    // Convert.ToString on the raw value gives the same empty-string result for
                    // DBNull as the ToString calls used for the other flags.
                    if (Convert.ToString(Result.Tables[1].Rows[0]["INTEGRATE_PDFVIEWER"]) != string.Empty) this.IntegratePDFViewer = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_PDFVIEWER"].ToString());
                    // The INTEGRATE_CBS column is stored in IntegrateCertification.
                    if (Result.Tables[1].Rows[0]["INTEGRATE_CBS"].ToString() != string.Empty) this.IntegrateCertification = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_CBS"].ToString());
                    if (Result.Tables[1].Rows[0]["INTEGRATE_BLOG"].ToString() != string.Empty) this.IntegrateBlog = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_BLOG"].ToString());
                    if (Result.Tables[1].Rows[0]["INTEGRATE_DASHBOARD"].ToString() != string.Empty) this.IntegrateDashboard = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_DASHBOARD"].ToString());
                    if (Result.Tables[1].Rows[0]["INTEGRATE_FACTORYORDER"].ToString() != string.Empty) this.IntegrateFactoryOrder = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_FACTORYORDER"].ToString());
                    if (Result.Tables[1].Rows[0]["CONTENT_SEARCH"].ToString() != string.Empty) this.IntegrateContentSearch = Convert.ToInt32(Result.Tables[1].Rows[0]["CONTENT_SEARCH"].ToString());
                    // Only this column is trimmed before the test, so a whitespace-only value is
                    // skipped here. In the other flag columns, whitespace reaches Convert.ToInt32
                    // and throws.
                    if (Result.Tables[1].Rows[0]["INTEGRATE_WRENCH_DRIVE"].ToString().Trim() != string.Empty) this.IntegrateWrenchDrive = Convert.ToInt32(Result.Tables[1].Rows[0]["INTEGRATE_WRENCH_DRIVE"].ToString());
                    if (Result.Tables.Count > 2
                        && Result.Tables[2].Rows.Count > 0
                        && Result.Tables[2].Rows[0]["UPDATE_WBS_PERCENTAGE_ON_LOAD"].ToString().Length > 0)
                    {
                        // The query wraps the column in ISNULL(...,0), so a database null arrives
                        // here as 0 and not as an empty string.
                        this.IUpdateWBSPercentOnLoad = Convert.ToInt32(Result.Tables[2].Rows[0]["UPDATE_WBS_PERCENTAGE_ON_LOAD"].ToString());
                    }
                }
                // The comparison is exact and case-sensitive on the untrimmed value. For example,
                // "oracle" or "ORACLE " does not match the ORACLE case and falls through to the
                // default.
                switch (Result.Tables[0].Rows[0]["DB_TYPE"].ToString())
                {
                    case "SQL_SERVER":
                        {
                            mDB_Type = Enumerators.ControlData.DatabaseType.SQLServer;
                            break;
                        }
                    case "ORACLE":
                        {
                            mDB_Type = Enumerators.ControlData.DatabaseType.Oracle;
                            break;
                        }
                    default:
                        {
                            // Any unrecognised but non-blank DB_TYPE is treated as SQL Server.
                            mDB_Type = Enumerators.ControlData.DatabaseType.SQLServer;
                            break;
                        }
                }
            }
            catch (Exception Ex)
            {
                // The bare throw rethrows the exception with its original stack trace, so callers
                // must handle every failure above.
                throw;
            }
        }

       /// <summary>
        /// To manage dataset and to avoid multiple file downloading.
        /// </summary>
        /// <param name="eStatus">ClearList, AddToList or Completed</param>
        /// <param name="oDrowValue">AddToList and Completed only</param>
        public void Update_FileOperationDataset(Enumerators.DownloadStatus eStatus, DataRow oDrowValue)
        {
            // Errors are written through ErrorLog and then swallowed, so the caller gets no signal
            // that an update failed.
            try
            {
                // ClearList removes the rows but keeps the table and its columns, so a later
                // AddToList reuses the same schema. oDrowValue is not read in this branch.
                if (eStatus == Enumerators.DownloadStatus.ClearList)
                {
                    if (oDsDocTransportInfo != null && oDsDocTransportInfo.Tables.Count > 0
                        && oDsDocTransportInfo.Tables[0].Rows.Count > 0)
                        oDsDocTransportInfo.Tables[0].Rows.Clear();
                }
                else if (eStatus == Enumerators.DownloadStatus.AddToList)
                {
                    DataRow oDrowAddition = null;

                    // The tracking table is built lazily on the first add and has three int
                    // columns. OPERATION_STATUS 0 marks an operation as pending, and the Completed
                    // branch sets it to 1.
                    if (oDsDocTransportInfo == null || oDsDocTransportInfo.Tables.Count == 0)
                    {
                        oDsDocTransportInfo = new DataSet();
                        oDsDocTransportInfo.Tables.Add();
                        oDsDocTransportInfo.Tables[0].Columns.Add("IDOC_ID", typeof(int));
                        oDsDocTransportInfo.Tables[0].Columns.Add("FILE_OPERATION_TYPE", typeof(int));
                        oDsDocTransportInfo.Tables[0].Columns.Add("OPERATION_STATUS", typeof(int));
                        oDsDocTransportInfo.AcceptChanges();
                    }
                    // Only IDOC_ID and FILE_OPERATION_TYPE are copied from the caller's row, so
                    // that row must contain both columns. Duplicates are not checked, so the same
                    // pair can be added several times as separate pending rows.
                    oDrowAddition = oDsDocTransportInfo.Tables[0].NewRow();
                    oDrowAddition["IDOC_ID"] = oDrowValue["IDOC_ID"];
                    oDrowAddition["FILE_OPERATION_TYPE"] = oDrowValue["FILE_OPERATION_TYPE"];
                    oDrowAddition["OPERATION_STATUS"] = 0;
                    oDsDocTransportInfo.Tables[0].Rows.Add(oDrowAddition);
                    oDsDocTransportInfo.AcceptChanges();
                }
                else if (eStatus == Enumerators.DownloadStatus.Completed)
                {
                    DataRow[] orowCollection = null;

                    if (oDsDocTransportInfo != null && oDsDocTransportInfo.Tables.Count > 0
                        && oDsDocTransportInfo.Tables[0].Rows.Count > 0)
                    {
                        // The values are concatenated into a DataTable filter expression, so they
                        // must be numeric. For example, IDOC_ID 42 with type 2 gives "IDOC_ID =42
                        // AND FILE_OPERATION_TYPE =2 AND OPERATION_STATUS =0", which matches only
                        // pending rows.
                        orowCollection = oDsDocTransportInfo.Tables[0].Select("IDOC_ID =" + oDrowValue["IDOC_ID"].ToString() + " AND FILE_OPERATION_TYPE =" +
                            oDrowValue["FILE_OPERATION_TYPE"].ToString() + " AND OPERATION_STATUS =0");

                        // Only the first pending match is marked. If the pair was added twice, one
                        // row stays at 0 until a second Completed call arrives. With no match,
                        // nothing changes and nothing is reported.
                        if (orowCollection != null && orowCollection.Length > 0)
                        {
                            //update as a success status
                            orowCollection[0]["OPERATION_STATUS"] = 1;
                        }
                        // AcceptChanges runs even when no row was changed, which leaves every row
                        // in the Unchanged state.
                        oDsDocTransportInfo.Tables[0].AcceptChanges();
                    }
                }
            }
            catch (Exception x)
            {
                ErrorLog(x.ToString(), x.Message, "Update_FileOperationDataset", "Tools", "Shared");
            }
        }
        #endregion Connectivity Related Methods

        #region Validations

        /// <summary>
        /// Replaces characters that are not allowed in file names with an underscore.
        /// </summary>
        /// <param name="FileNameToBeCorrected">File name to be corrected</param>
        /// <returns></returns>
        public string RemoveIllegalCharacters_In_FileNames(string FileNameToBeCorrected)
        {
            // On null input, the first Replace throws, the empty catch swallows the exception, and
            // null is returned.
            try
            {
                //http://stackoverflow.com/questions/1976007/what-characters-are-forbidden-in-windows-and-linux-directory-names

                FileNameToBeCorrected = FileNameToBeCorrected.Replace("/", "_");
                // Each replacement swaps one character for one underscore, so the length never
                // changes. For example, "a/b:c?.txt" becomes "a_b_c_.txt". Tab, LF and CR are
                // replaced as well.
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\\", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace(":", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("*", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("?", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\"", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("<", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace(">", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("|", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\t", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\n", "_");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\r", "_");

                //  http://msdn.microsoft.com/en-us/library/aa365247.aspx
            }
            catch
            {
            }

            return FileNameToBeCorrected;
        }
        /// <summary>
        /// find the illegal Character if any.
        /// </summary>
        /// <param name="sFileName">Filename or some variable</param>
        /// <param name="sError">returned Error Message</param>
        /// <returns></returns>
        public int FindIllegalCharacters(string sFileName, ref string sError)
        {

            // Returns 1 when none of the nine checked characters is present. Otherwise it returns
            // -1 and puts the message in sError. Unlike RemoveIllegalCharacters_In_FileNames, this
            // method does not check for tab, CR or LF. Null input fails inside the try block and
            // also returns -1.
            try
            {
                string doubleQuote = "\"";

                // Every check throws the same message, which lists all nine characters on a second
                // line, so the caller cannot tell which character was found.
                if (sFileName.Contains("/")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|,"+doubleQuote);
                if (sFileName.Contains("\\")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains(":")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains("*")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains("?")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains("<")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains(">")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains("|")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);
                if (sFileName.Contains("\"")) throw new Exception("View name cannot contain any of the following characters \n /,\\,:,*,?,<,>,|," + doubleQuote);

                return 1;

            }
            catch (Exception Ex)
            {
                sError = Ex.Message;
                return -1;
            }
        }

        #endregion Validations

        #region Master and gets next ID

        /// <summary>
        /// Get next ID for configured Master ID used for table level transaction(will hold a lock on main Master table untill the transaction completes)
        /// Used by Certification Files only.
        /// </summary>
        /// <param name="ParamId"></param>
        /// <param name="NextID"></param>
        /// <param name="ErrorOnFailure"></param>
        public int GetNextMasterID(int ParamId, ref int NextID, ref string ErrorOnFailure)
        {
            // Returns 1 with NextID set, or -1 with ErrorOnFailure set. On failure, NextID may be
            // unchanged, may hold the raw counter, or may be -1, depending on which step failed.
            try
            {
                string[] SQL = new string[1];
                string[] Status = new string[1];

                System.Data.DataSet Recordset = new System.Data.DataSet();

                if (this.DB_Type == Enumerators.ControlData.DatabaseType.SQLServer)
                {
                    // On SQL Server, the master ID is appended to the procedure call and the first
                    // cell of its result is taken as the counter value.
                    SQL[0] = "*, GET_MASTER_NEXT_ID " + ParamId.ToString();
                    if (ExecSQLOutOfTrans(SQL[0], ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);
                }
                else
                {
                    // For other database types, the current NEXT_ID is read first and then
                    // incremented in a separate call, so the value read is the one handed out and
                    // the stored counter points to the next value.
                    SQL[0] = "*, SELECT NEXT_ID FROM MASTER_MST WHERE MASTER_ID=" + ParamId.ToString();
                    if (GetData(this.Native, SQL, ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);

                    SQL[0] = "UPDATE MASTER_MST SET NEXT_ID = NEXT_ID + 1 WHERE MASTER_ID=" + ParamId.ToString();
                    if (ExecuteSQL(this.Native, SQL, ref Status, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);
                }

                // The first column of the first row must hold a non-blank value, or no ID is
                // issued.
                if (Recordset == null || Recordset.Tables.Count == 0 || Recordset.Tables[0].Rows.Count == 0 || Recordset.Tables[0].Rows[0][0].ToString().Trim().Equals(string.Empty) == true) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                NextID = Convert.ToInt32(Recordset.Tables[0].Rows[0][0].ToString());

                // The raw counter is turned into the server-prefixed ID. For example, server 3 and
                // counter 125 give "30125", which is 30125.
                NextID = GenerateUniqueID(NextID);
                // GenerateUniqueID returns -1 when it cannot build a number, for example when no
                // server ID is known or the result overflows int.
                if (NextID < 1) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                return 1;
            }
            catch (Exception Ex)
            {
                ErrorOnFailure = Ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Get the Next ID
        /// </summary>
        /// <param name="Field"></param>
        /// <param name="Table"></param>
        /// <param name="NextID"></param>
        /// <param name="FilterColumn"></param>
        /// <param name="FilterCondition"></param>
        /// <param name="ErrorOnFailure"></param>
        /// <returns></returns>
        public int GetNextID(string Field, string Table, ref int NextID, string FilterColumn, string FilterCondition, ref string ErrorOnFailure)
        {

            try
            {
                string[] SQL = new string[1];
                string[] Status = new string[1];

                System.Data.DataSet Recordset = new System.Data.DataSet();

                if (this.DB_Type == Enumerators.ControlData.DatabaseType.SQLServer)
                {
                    // An empty filter column or condition is passed as the literal NULL. For
                    // example, Field X and Table T with no filter give "*, GET_NEXT_ID X,
                    // T,NULL,NULL". The values are inserted without quotes.
                    SQL[0] = "*, GET_NEXT_ID " + Field + ", " + Table + "," + (FilterColumn.Length > 0 ? FilterColumn : "NULL") + "," + (FilterCondition.Length > 0 ? FilterCondition : "NULL");
                    if (ExecSQLOutOfTrans(SQL[0], ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);
                }
                else
                {
                    // On this path, FilterColumn always goes into the WHERE clause, so it must be
                    // non-empty. FilterCondition is wrapped in quotes, with any embedded single
                    // quotes doubled.
                    SQL[0] = "*, SELECT " + Field + " FROM " + Table + " WHERE " + FilterColumn + "='" + FilterCondition.Replace("'", "''") + "'";
                    if (GetData(this.Native, SQL, ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);

                    // The UPDATE reuses the same WHERE condition, so the row that is incremented
                    // is the one whose value was just read.
                    SQL[0] = "UPDATE " + Table + " SET " + Field + " = " + Field + " + 1 WHERE " + FilterColumn + "='" + FilterCondition.Replace("'", "''") + "'";
                    if (ExecuteSQL(this.Native, SQL, ref Status, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);
                }

                if (Recordset == null || Recordset.Tables.Count == 0 || Recordset.Tables[0].Rows.Count == 0 || Recordset.Tables[0].Rows[0][0].ToString().Trim().Equals(string.Empty) == true) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                NextID = Convert.ToInt32(Recordset.Tables[0].Rows[0][0].ToString());

                NextID = GenerateUniqueID(NextID);
                if (NextID < 1) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                return 1;
            }
            catch (Exception Ex)
            {
                ErrorOnFailure = Ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// This overload has no filter. On the non-SQL Server path, the UPDATE increments the field
        /// in every row of the table, and the value handed out comes from the first row returned.
        /// </summary>
        public int GetNextID(string Field, string Table, ref int NextID, ref string ErrorOnFailure)
        {
            try
            {
                string[] SQL = new string[1];
                string[] Status = new string[1];

                System.Data.DataSet Recordset = new System.Data.DataSet();

                if (this.DB_Type == Enumerators.ControlData.DatabaseType.SQLServer)
                {
                    SQL[0] = "*, GET_NEXT_ID " + Field + ", " + Table;
                    if (ExecSQLOutOfTrans(SQL[0], ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);
                }
                else
                {
                    SQL[0] = "*, SELECT " + Field + " FROM " + Table;
                    if (GetData(this.Native, SQL, ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);

                    SQL[0] = "UPDATE " + Table + " SET " + Field + " = " + Field + " + 1";
                    if (ExecuteSQL(this.Native, SQL, ref Status, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);
                }

                if (Recordset == null || Recordset.Tables.Count == 0 || Recordset.Tables[0].Rows.Count == 0 || Recordset.Tables[0].Rows[0][0].ToString().Trim().Equals(string.Empty) == true) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                NextID = Convert.ToInt32(Recordset.Tables[0].Rows[0][0].ToString());

                NextID = GenerateUniqueID(NextID);
                if (NextID < 1) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                return 1;
            }
            catch (Exception Ex)
            {
                ErrorOnFailure = Ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Reserves iNo_ofIDs consecutive counter values with a SELECT and then an UPDATE, on every
        /// database type. Only the first value is converted by GenerateUniqueID. For example,
        /// counter 100 and 5 IDs move the stored counter to 105 and return GenerateUniqueID(100).
        /// </summary>
        public int GetNextIDs(string Field, string Table, int iNo_ofIDs, ref int iFirstNextID, ref string ErrorOnFailure)
        {
            try
            {
                string[] SQL = new string[1];

                System.Data.DataSet Recordset = new System.Data.DataSet();

                SQL[0] = "*, SELECT " + Field + " FROM " + Table;
                if (GetData(this.Native, SQL, ref Recordset, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);

                string[] Status = new string[1];
                SQL[0] = "UPDATE " + Table + " SET " + Field + " = " + Field + " +" + iNo_ofIDs.ToString();
                if (ExecuteSQL(this.Native, SQL, ref Status, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);

                // The result check runs after the UPDATE, so if the SELECT returned no usable
                // value, the counter has already been advanced when the error is raised.
                if (Recordset == null || Recordset.Tables.Count == 0 || Recordset.Tables[0].Rows.Count == 0 || Recordset.Tables[0].Rows[0][0].ToString().Trim().Equals(string.Empty) == true) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                iFirstNextID = Convert.ToInt32(Recordset.Tables[0].Rows[0][0].ToString());

                iFirstNextID = GenerateUniqueID(iFirstNextID);
                if (iFirstNextID < 1) throw new Exception("Failed to generate new object id, configuration settings are missing.");

                return 1;
            }
            catch (Exception Ex)
            {
                ErrorOnFailure = Ex.Message;
                return -1;
            }
        }

        public int GenerateUniqueID(int iNextID)
        {
            try
            {
                string sUniqueID = string.Empty;
                
                // The server ID is looked up once and cached. While it stays 0, for example when
                // no server row matches, every call repeats the database lookup.
                if (this.iServerIDOfLoginURL == 0)
                    GetLoginServerIDUsingURL(ref sErr);

                // When no positive server ID exists, sUniqueID stays empty, TryParse fails and -1
                // is returned, so no ID is issued without a server ID.
                if (this.iServerIDOfLoginURL > 0)
                {
                    // The format is the server ID, then a literal '0', then the counter. For
                    // example, server 12 and counter 7 give "1207".
                    sUniqueID = string.Format("{0}0{1}", this.iServerIDOfLoginURL, iNextID);
                }

                // TryParse also fails when the joined digits exceed the int range, returning -1.
                // For example, server 25 and counter 1000000000 give "2501000000000". A negative
                // counter fails too, because server 3 and counter -5 give "30-5".
                if (int.TryParse(sUniqueID, out iNextID) == false) return -1;

                return iNextID;
            }
            catch
            {
                return -1;
            }
            finally
            {
            }
        }

        public int GetLoginServerIDUsingURL(ref string sErr)
        {
            // Both queries go in one GetData call. Table 0 matches the trimmed ServerURL against
            // either URL column. Table 1 holds the native server ID, aliased to SERVER_ID so that
            // both tables are read by the same column name.
            string[] lsSQL = new string[2];
            DataSet Recordset = new DataSet();
            try
            {
                lsSQL[0] = string.Format("*,SELECT SERVER_ID FROM SERVER_MST WHERE SERVER_URL = N'{0}' OR EXT_SERVER_URL=N'{0}' ", CompileSQL(ServerURL.TrimEnd()));
                lsSQL[1] = string.Format("*,SELECT NATIVE_SERVER_ID SERVER_ID FROM SYS_CONFIG ");

                // On a GetData failure, the method returns -1 and leaves iServerIDOfLoginURL
                // unchanged.
                if (GetData(this.Native, lsSQL, ref Recordset, ref sErr) != 1) return -1;


                if (Recordset != null && Recordset.Tables.Count > 0)
                {
                    // A URL match takes precedence, and the native server ID is used only when the
                    // first table has no non-blank value. TryParse writes straight into the cached
                    // field and sets it to 0 when the text is not numeric.
                    if (Recordset.Tables[0].Rows.Count > 0
                        && Recordset.Tables[0].Rows[0]["SERVER_ID"].ToString().Trim().Length > 0)
                        int.TryParse(Recordset.Tables[0].Rows[0]["SERVER_ID"].ToString(), out this.iServerIDOfLoginURL);
                    else if (Recordset.Tables.Count > 1 && Recordset.Tables[1].Rows.Count > 0
                        && Recordset.Tables[1].Rows[0]["SERVER_ID"].ToString().Trim().Length > 0)
                        int.TryParse(Recordset.Tables[1].Rows[0]["SERVER_ID"].ToString(), out this.iServerIDOfLoginURL);
                }
            }
            catch
            {
                return -1;
            }
            finally
            {
                lsSQL = null;
                // The result DataSet is disposed in finally on both the success path and the
                // failure path.
                if (Recordset != null) Recordset.Dispose();
            }
            // Returns 1 even when neither table produced an ID, so callers should check
            // iServerIDOfLoginURL rather than rely on this return value.
            return 1;
        }
        #endregion Master and gets next ID



        public string GetMessage(string DefaultMessage, int MessageID, bool ShowMessageID)
        {
            try
            {
                // The message map is read from MessageMap.xml in the application startup folder on
                // every call.
                string MessageMapFile = Application.StartupPath + "\\MessageMap.xml";
                DataSet res = new DataSet();
                string FinalResult = "";

                if (File.Exists(MessageMapFile) == true)
                {
                    res.ReadXml(MessageMapFile);
                    // The loaded XML must produce at least two tables and a non-empty first table.
                    // Otherwise the trimmed default message is returned.
                    if (res != null && res.Tables.Count > 1 && res.Tables[0].Rows.Count > 0)
                    {

                        // MESSAGE_ID is compared as quoted text, and only the first matching row
                        // is used.
                        DataRow[] found = res.Tables[0].Select("MESSAGE_ID='" + MessageID.ToString() + "'");

                        if (found.Length > 0)
                        {
                            if (ShowMessageID == true)
                            {
                                if (!found[0]["MESSAGE"].ToString().Equals(""))
                                {
                                    // With ShowMessageID set, the ID is prefixed. For example, ID
                                    // 42 and "Saved" give "[42]:  Saved". FormatForCR is applied
                                    // only to text that comes from the map.
                                    FinalResult = "[" + MessageID.ToString().Trim() + "]:  " + FormatForCR(found[0]["MESSAGE"].ToString().Trim());
                                }
                                else
                                {
                                    FinalResult = "[" + MessageID.ToString().Trim() + "]:  " + DefaultMessage.Trim();
                                }
                            }
                            else
                            {
                                if (!found[0]["MESSAGE"].ToString().Equals(""))
                                {
                                    FinalResult = FormatForCR(found[0]["MESSAGE"].ToString().Trim());
                                }
                                else
                                {
                                    FinalResult = DefaultMessage.Trim();
                                }
                            }
                        }
                        else
                        {
                            // When no row matches, the default is returned without the ID prefix,
                            // even if ShowMessageID is true.
                            FinalResult = DefaultMessage.Trim();
                        }
                    }
                    else
                    {
                        FinalResult = DefaultMessage.Trim();
                    }
                }
                else
                {
                    FinalResult = DefaultMessage.Trim();
                }
                return FinalResult.Trim();
            }
            catch
            {
                // Any failure, for example an unreadable XML file or a missing MESSAGE column,
                // returns DefaultMessage untrimmed.
                return DefaultMessage;
            }

        }

        #region localization
        /// <summary>
        /// Replaced on each Localize call. After filtering, it holds the current form's rows from
        /// table 0 plus a full copy of table 1.
        /// </summary>
        private DataSet LocalStrings;
        private int iSharedUserInterfaceId;
        private const string Column_UIID = "FORM_ID";
        private const string Column_ControlName = "CTRL_NAME";
        private const string Column_ControlText = "CTRL_TEXT";
        private const string Colum_Visible = "CTRL_VISIBLE";
        private const string Colum_Enable = "CTRL_ENABLE";
        private const string CheckBox_Checked = "CTRL_CHECKED";

        /// <summary>
        /// Localization.XML is resolved against the application startup folder each time it is
        /// read.
        /// </summary>
        private string XMLFileName
        {
            get { return Application.StartupPath + "\\Localization.XML"; }
        }

        public void Localize(Form UserInterfaceToLocalize, Enumerators.FormID UserInterfaceID)
        {
            try
            {
                // A fresh DataSet is created on each call. If the file is missing, no control is
                // touched.
                LocalStrings = new DataSet();
                if (File.Exists(this.XMLFileName) == true)
                {
                    LocalStrings.ReadXml(this.XMLFileName);

                    iSharedUserInterfaceId = (int)UserInterfaceID;
                    if (LocalStrings != null && LocalStrings.Tables.Count > 1)
                    {
                        // RowFilter narrows table 0 to the numeric ID of this form. ToTable then
                        // copies the filtered rows, while table 1 is copied whole.
                        LocalStrings.Tables[0].DefaultView.RowFilter = "FORM_ID=" + iSharedUserInterfaceId.ToString();
                        DataTable Strings = LocalStrings.Tables[0].DefaultView.ToTable();
                        DataTable Names = LocalStrings.Tables[1].DefaultView.ToTable();

                        LocalStrings = new DataSet();
                        LocalStrings.Tables.Add(Strings);
                        LocalStrings.Tables.Add(Names);
                    }
                    if (LocalStrings != null && LocalStrings.Tables.Count > 1 && LocalStrings.Tables[0].Rows.Count > 0)
                    {
                        // The form caption changes only when a row's CTRL_NAME equals the form's
                        // Name. The same query runs again on the next line to fetch CTRL_TEXT.
                        if (LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " ='" + UserInterfaceToLocalize.Name + "'").Length > 0)
                        {
                            UserInterfaceToLocalize.Text = LocalStrings.Tables[0].Select(Column_UIID + " = " + iSharedUserInterfaceId.ToString() + " AND " + Column_ControlName + " = '" + UserInterfaceToLocalize.Name + "'")[0][Column_ControlText].ToString();
                        }

                        // Each top-level control goes through ChangeControlName here. A container
                        // with children then goes through it again at the start of
                        // IterateControlCollection.
                        for (int i = 0; i < UserInterfaceToLocalize.Controls.Count; i++)
                        {
                            Control ctrl = UserInterfaceToLocalize.Controls[i];
                            ChangeControlName(ctrl);

                            if (ctrl.HasChildren == true)
                            {
                                IterateControlCollection(ctrl);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //Changes the collection of controls recursively
        private void IterateControlCollection(Control _Control)
        {
            // An exception here is swallowed and stops the remaining controls at this level, while
            // the loop in Localize carries on with the next top-level control.
            try
            {
                ChangeControlName(_Control);
                foreach (Control _TempControl in _Control.Controls)
                {
                    // Each child is handled here and again at the start of its own recursive call
                    // when it has children, so nested containers pass through ChangeControlName
                    // twice.
                    ChangeControlName(_TempControl);
                    if (_TempControl.HasChildren == true)
                    {
                        IterateControlCollection(_TempControl);
                    }
                }

            }
            catch
            {
            }
        }
        #endregion

    }
}
