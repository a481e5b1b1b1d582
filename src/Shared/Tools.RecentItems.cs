/*
 * Provides a group of operations for the shared Tools class. Most of them either forward a request
 * to a remote service proxy after obtaining a session token, or build SQL text and run it through
 * ExecuteSQL or GetData on the Native connection. The recent-items methods share the RESENT_LIST
 * table: the save methods insert or refresh a row per object, type and login and then trim that
 * user's list. The trim size comes from system configuration and falls back to 5. Load reads the
 * limited recent rows together with every GROUP_TYPE 0 row, and delete removes an object's rows.
 * ErrorLog appends to a trace file under the startup folder, and LoadFilesIcons fills the shared
 * icon list and icon array that other code indexes together.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Shared.talmerex;
using System.Management;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;


namespace Shared
{
    public partial class Tools
    {
        #region ------------------ Save Mark Up  ---------------------
        /// <summary>
        /// Saves markup through a remote proxy chosen by the runtime type of ServerURL. Any
        /// non-string value uses the local oTools proxy, and a string is taken as the URL passed to
        /// GetSatelliteServer. A service result of 0 is returned at once. A result of -1 is turned
        /// into an exception, so rsErr carries the message and -1 comes back. Any other result is
        /// returned unchanged.
        /// </summary>
        public int SaveMarkup(int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo,
            int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, object ServerURL,
            string vLoginname,
            ref DataSet roDsMakups, ref string rsErr)
        {
            // iTimeOut keeps the proxy timeout that must be put back after the call. The 100000
            // default is overwritten with the proxy's current value before any timeout is changed.
            int iRet = -1; int iTimeOut = 100000;
            try
            {

                // Stored credentials are copied onto the proxy only when it has none, so
                // credentials already set on the proxy are kept.
                if (this.oTools.Credentials == null && this.oCredentials != null)
                    this.oTools.Credentials = this.oCredentials;
                string sTokenId = string.Empty;
                iTimeOut = oTools.Timeout;
                // CreateToken must return exactly 1. Any other result raises rsErr as an
                // exception, which the catch below converts into a -1 return.
                if (!(CreateToken(ref sTokenId, ref rsErr) == 1))
                    throw new Exception(rsErr);
                if (ServerURL.GetType() != typeof(string))
                {
                    iTimeOut = oTools.Timeout;
                    // The timeout is raised to 200000 only for this call and set back right after
                    // it. If the call throws, the catch block restores it instead.
                    this.oTools.Timeout = 200000;
                    iRet = this.oTools.SaveMarkup(sTokenId, iObjectID, iLinkObjectType, iRevisionNo, iVersionNo,
                     iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, this.SloginID, ref roDsMakups, ref rsErr);
                    this.oTools.Timeout = iTimeOut;
                    // A result of 0 is returned directly, while -1 goes through the exception path
                    // so that the catch copies the message into rsErr.
                    if (iRet == 0)
                    {
                        return iRet;
                    }
                    if (iRet == -1)
                    {
                        throw new Exception(rsErr);
                    }
                }
                else
                { //: chk for multisite
                    // GetSatelliteServer supplies a separate proxy for the given URL. Its timeout
                    // is saved, raised and restored around the call in the same way as the local
                    // one.
                    Shared.talmerex.TalmeRex oToolsMultiSite = GetSatelliteServer(ServerURL.ToString());
                    iTimeOut = oToolsMultiSite.Timeout;
                    oToolsMultiSite.Timeout = 200000;
                    iRet = oToolsMultiSite.SaveMarkup(sTokenId, iObjectID, iLinkObjectType, iRevisionNo, iVersionNo,
                     iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, this.SloginID, ref roDsMakups, ref rsErr);
                    oToolsMultiSite.Timeout = iTimeOut;
                    if (iRet == 0)
                    {
                        return iRet;
                    }
                    if (iRet == -1)
                    {
                        throw new Exception(rsErr);
                    }
                }
                return iRet;
            }
            catch (Exception ex)
            {
                // This restores only the local proxy, because iTimeOut holds that proxy's value
                // whenever the non-string branch was taken.
                if (!(ServerURL is string)) this.oTools.Timeout = iTimeOut;
                rsErr = ex.Message;
                iRet = -1;
            }
            return iRet;
        }

        #endregion

        #region ------------------ Save Recent Item  ---------------------
        /// <summary>
        /// Returns the SYS_CONFIG setting named by the enumerator (NumberOfRecentListItems: column NUMBER_OF_RECENT_LIST_ITEMS)
        /// </summary>
        public object get_SysConfigData(SysConfig_FieldName eFieldName)
        {
            // Looks up the configuration column named after the enum member and returns the stored
            // text boxed as an object, or throws with the Config error text.
            string sValue = string.Empty;
            string sErr = string.Empty;
            Tools oToolsRef = this;
            // A regex inserts an underscore between each lowercase letter and the uppercase letter
            // after it, and the result is upper-cased. For example, NumberOfRecentListItems
            // becomes Number_Of_Recent_List_Items and then NUMBER_OF_RECENT_LIST_ITEMS.
            string sColumn = System.Text.RegularExpressions.Regex.Replace(eFieldName.ToString(), "(?<=[a-z])(?=[A-Z])", "_").ToUpper();

            // Config.GetValue must return 1. Any other result throws with the error text it filled
            // in.
            if (new Config(ref oToolsRef).GetValue(sColumn, ref sValue, ref sErr) != 1)
                throw new Exception(sErr);
            return sValue;
        }

        /// <summary>
        /// Records one object in the user's recent list and then trims that user's list for the
        /// same object type. The upsert and the trim go to the database as one two-statement batch
        /// through ExecuteSQL.
        /// </summary>
        public int saveRecentItems(int iObjectId, int iType, int iGroupType, string sObjectName, string sIconType, string sLoginName, ref string sErr)
        {
            int iRet = -1;
            string[] sSQL = new string[2] { "", "" };
            string[] sRetStr = new string[1] { "" };
            string sResult = string.Empty;
            DateTime oDT = DateTime.Now;
            sErr = string.Empty;
            int iNumRecentList = 0;
            try
            {

                try
                {
                    // Any failure in reading or converting the configured count falls back to 5.
                    // This covers an exception from get_SysConfigData and a FormatException from
                    // Convert.ToInt32, for example on an empty string.
                    iNumRecentList = Convert.ToInt32(get_SysConfigData(SysConfig_FieldName.NumberOfRecentListItems));
                }
                catch
                {
                    iNumRecentList = 5;
                }

                // The timestamp comes from GetDate as text rather than from the local clock. A
                // result of -1 is raised as an exception so that the catch logs it.
                iRet = GetDate(ref sResult, ref sErr);
                if (iRet == -1)
                {
                    throw new Exception(sErr);
                }

                //Update or inster the recent list
                DateTime.TryParse(sResult, out oDT);
                // If the TryParse call above fails, it sets oDT to DateTime.MinValue, not to the
                // local time assigned at declaration. The en-US culture keeps '/' as the date
                // separator. The milliseconds follow a colon, so 14:05:09.042 is written as
                // 14:05:09:042.
                sResult = oDT.ToString("yyyy/MM/dd HH:mm:ss:fff", CultureInfo.CreateSpecificCulture("en-US"));
                // The existence check only looks at rows with GROUP_TYPE <> 0. When such a row
                // exists, every row for this object, type and login gets the new LAST_USED_DATE
                // and GROUP_TYPE; otherwise a new row is inserted. Text values pass through
                // CompileSQL, and numbers are concatenated directly.
                sSQL[0] = " IF EXISTS( SELECT OBJECT_ID FROM RESENT_LIST WHERE " +
                    " OBJECT_ID =" + iObjectId.ToString() + " AND " +
                    " OBJECT_TYPE =" + iType.ToString() + " AND GROUP_TYPE <> 0 AND LOGIN_NAME=N'" + CompileSQL(sLoginName) + "') " +
                    " UPDATE RESENT_LIST SET LAST_USED_DATE =  N'" + sResult + "' , GROUP_TYPE = " + iGroupType.ToString() + "  " +
                    " WHERE  OBJECT_ID =" + iObjectId.ToString() + " AND " +
                    " OBJECT_TYPE =" + iType.ToString() + " AND " +
                    " LOGIN_NAME=N'" + CompileSQL(sLoginName) + "' " +
                    " ELSE " +
                    " INSERT INTO RESENT_LIST (OBJECT_ID,OBJECT_TYPE,ICON_TYPE,LAST_USED_DATE,LOGIN_NAME,GROUP_TYPE) " +
                    " VALUES (" + iObjectId.ToString() + "," + iType.ToString() + ",N'" + CompileSQL(sIconType) + "', N'" + sResult + "',N'" + CompileSQL(sLoginName) + "'," + iGroupType.ToString() + ")";

                // maintain only the configured number of items in recent items list
                sSQL[1] = " DELETE FROM RESENT_LIST WHERE OBJECT_TYPE = " + iType.ToString() + "  AND " +
                    " LOGIN_NAME" + " = " +
                         " N'" + CompileSQL(sLoginName.ToString()) + "'  AND   GROUP_TYPE <> 0 AND " +
                         "OBJECT_ID NOT IN   ( SELECT TOP " + iNumRecentList.ToString() + " OBJECT_ID FROM RESENT_LIST  " +
                         " WHERE OBJECT_TYPE = " + iType.ToString() + " AND GROUP_TYPE <> 0 AND LOGIN_NAME =" + " N'" + CompileSQL(sLoginName.ToString())
                    + "' ORDER BY LAST_USED_DATE DESC)";

                // The upsert runs before the trim, so the row just touched has the newest
                // LAST_USED_DATE and survives the TOP N. For example, with N = 5 and six matching
                // rows for this type and login, the oldest one is deleted. GROUP_TYPE 0 rows and
                // other object types are never trimmed.
                iRet = ExecuteSQL(this.Native, sSQL, ref sRetStr, ref sErr);

                // The ExecuteSQL result is passed through unchanged, including its error text in
                // sErr.
                return iRet;

            }
            catch (Exception ex)
            {
                // Errors leave sErr holding the message and return -1. Logging is wrapped in its
                // own try so a logging failure cannot replace that result.
                sErr = ex.Message;
                iRet = -1;

                //Log to trace file
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " saveRecentItems", "Tools.cs", "Shared");
                }
                catch { }
                return iRet;
            }

        }

        //Save list for selected documents
        public int saveRecentItems(DataSet oDsObjDetails, int iType, int iGroupType, string sObjectName, string sIconType, string sLoginName, ref string sErr)
        {
            // This is the batch form of the save above. It builds an upsert and a trim statement
            // for each row in the first table of oDsObjDetails and runs them all in one ExecuteSQL
            // call. sObjectName is accepted but not used in the SQL.
            int iRet = -1; string sResult = string.Empty;
            DateTime oDT = DateTime.Now;
            int iNumRecentList = 0;
            ArrayList alSql = new ArrayList();
            try
            {

                try
                {
                    iNumRecentList = Convert.ToInt32(get_SysConfigData(SysConfig_FieldName.NumberOfRecentListItems));
                }
                catch
                {
                    iNumRecentList = 5;
                }


                // A single server timestamp is fetched once, so every row in the batch gets the
                // same LAST_USED_DATE.
                iRet = GetDate(ref sResult, ref sErr);
                if (iRet == -1)
                {
                    throw new Exception(sErr);
                }

                DateTime.TryParse(sResult, out oDT);
                sResult = oDT.ToString("yyyy/MM/dd HH:mm:ss:fff", CultureInfo.CreateSpecificCulture("en-US"));

                //Update or inster the recent list
                if ((oDsObjDetails != null && oDsObjDetails.Tables.Count > 0 && oDsObjDetails.Tables[0].Rows.Count > 0))
                {
                    // Only a table with an IDOC_ID column produces statements. Otherwise alSql
                    // stays empty and ExecuteSQL receives a zero-length array.
                    if (oDsObjDetails.Tables[0].Columns.Contains("IDOC_ID"))
                    {
                        //insert only for the physical file we dont have IDOC_ID column
                        foreach (DataRow oRow in oDsObjDetails.Tables[0].Rows)
                        {
                            // Each row adds two statements in order, the upsert and then the trim,
                            // so three rows give six statements. A non-numeric or DBNull IDOC_ID
                            // makes Convert.ToInt32 throw while the list is still being built, so
                            // nothing is executed.
                            alSql.Add(" IF EXISTS( SELECT OBJECT_ID FROM RESENT_LIST WHERE " +
                          " OBJECT_ID =" + Convert.ToInt32(oRow["IDOC_ID"].ToString()).ToString() + " AND " +
                          " OBJECT_TYPE =" + iType.ToString() + " AND GROUP_TYPE <> 0 AND LOGIN_NAME=N'" + CompileSQL(sLoginName) + "') " +
                          " UPDATE RESENT_LIST SET LAST_USED_DATE =  N'" + sResult + "' , GROUP_TYPE = " + iGroupType.ToString() + "  " +
                          " WHERE  OBJECT_ID =" + Convert.ToInt32(oRow["IDOC_ID"].ToString()).ToString() + " AND " +
                          " OBJECT_TYPE =" + iType.ToString() + " AND " +
                          " LOGIN_NAME=N'" + CompileSQL(sLoginName) + "' " +
                          " ELSE " +
                          " INSERT INTO RESENT_LIST (OBJECT_ID,OBJECT_TYPE,ICON_TYPE,LAST_USED_DATE,LOGIN_NAME,GROUP_TYPE) " +
                          " VALUES (" + Convert.ToInt32(oRow["IDOC_ID"].ToString()).ToString() + "," + iType.ToString() +
                          ", N'" + CompileSQL(sIconType) + "', N'" + sResult + "',N'" + CompileSQL(sLoginName) + "'," + iGroupType.ToString() + ")");


                            // maintain only the configured number of items in recent items list
                            alSql.Add(" DELETE FROM RESENT_LIST WHERE OBJECT_TYPE = " + iType.ToString() + "  AND " +
                                " LOGIN_NAME" + " = " +
                                    " N'" + CompileSQL(sLoginName.ToString()) + "'  AND   GROUP_TYPE <> 0 AND " +
                                    "OBJECT_ID NOT IN   ( SELECT TOP " + iNumRecentList.ToString() + " OBJECT_ID FROM RESENT_LIST  " +
                                    " WHERE OBJECT_TYPE = " + iType.ToString() + " AND GROUP_TYPE <> 0 AND LOGIN_NAME =" + " N'" + CompileSQL(sLoginName.ToString())
                               + "' ORDER BY LAST_USED_DATE DESC)");
                        }
                    }
                }
                // Both arrays are sized to the statement count so that ExecuteSQL gets one return
                // slot per statement. For example, four rows give eight slots.
                string[] sSQL = new string[alSql.Count];
                string[] sRetStr = new string[alSql.Count];
                alSql.CopyTo(sSQL);
                iRet = ExecuteSQL(this.Native, sSQL, ref sRetStr, ref sErr);



                return iRet;

            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                iRet = -1;

                //Log to trace file
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " saveRecentItems", "Tools.cs", "Shared");
                }
                catch { }
                return iRet;
            }

        }

        #endregion

        #region ------------------ Load Recent Item  ---------------------
        /// <summary>
        /// Fills oDsFilterList with the user's recent rows, limited per object type, together with
        /// all of the user's GROUP_TYPE 0 rows. Rows whose display name resolves to NULL are
        /// dropped. The return value is the result of GetData.
        /// </summary>
        public int LoadRecentItems(ref DataSet oDsFilterList, string SLoginName, ref string sErr)
        {
            //LoadRecentItems to fill the grid
            int iRet = -1; int iNumRecentList = 0; string[] sSQL = new string[2] { "", "" }; sErr = string.Empty;
            // oDsResLog receives both result sets from GetData before they are combined.
            DataSet oDsResLog = new DataSet();
            try
            {
                // The caller's DataSet is replaced first, so after an exception it is an empty
                // DataSet rather than the one passed in.
                oDsFilterList = new DataSet();

                try
                {
                    iNumRecentList = Convert.ToInt32(get_SysConfigData(SysConfig_FieldName.NumberOfRecentListItems));
                }
                catch
                {
                    iNumRecentList = 5;
                }


                // The first query collects the user's distinct object types into #temp. CROSS
                // APPLY then takes the newest N rows with GROUP_TYPE <> 0 for each type, so N
                // applies per type: N = 5 and three types give up to 15 rows. OBJECT_NAME is
                // looked up per type 1–7, and ICON_TYPE is the file type or '.CHECKOUTICON' when
                // COUT_BY is set. Type 7 has no ICON_TYPE branch and gets NULL. The outer ORDER BY
                // lists the oldest rows first, and #temp is dropped at the end.
                sSQL[0] = "*, SELECT DISTINCT OBJECT_TYPE INTO   #temp  " +
                            "FROM   RESENT_LIST WHERE LOGIN_NAME=N'" + CompileSQL(SLoginName.ToString()) + "';  SELECT TMP.* FROM " + "  #temp C " +
                            " CROSS apply  " + "  (SELECT TOP " + iNumRecentList.ToString() + " OBJECT_ID, " +
                            " ( CASE OBJECT_TYPE " +
                            " WHEN 1 " +
                            " THEN (SELECT DOC_NO " +
                            "        FROM   DOC_INFO " +
                            "             WHERE   IDOC_ID   =  RL.OBJECT_ID) " +
                            " WHEN 2 " +
                            " THEN (SELECT OM.ORDER_NO" +
                            "    FROM   WBS_HEADER WH " +
                            "                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID=WH.ORDER_ID  WHERE WH.WBS_ID =RL.OBJECT_ID) " +
                            " WHEN 3 " +
                            " THEN (SELECT TRANS_REF_NO" +
                            "   FROM   TRANSMITTAL_MST     " +
                            "WHERE   TRANS_ID  =  RL.OBJECT_ID) " +
                            " WHEN 4 " +
                            " THEN (SELECT ORDER_NO" +
                            "       FROM   ORDER_MASTER     " +
                            "   WHERE   ORDER_ID  =  RL.OBJECT_ID) " +
                            " WHEN 5 " +
                            " THEN (SELECT CR_REF_NO" +
                            "      FROM   CR_MST              " +
                            " WHERE   CR_ID     =  RL.OBJECT_ID) " +
                            " WHEN 6 " +
                            " THEN (SELECT DCN_REF_NO" +
                            "     FROM   DCN_MST             " +
                            "WHERE   DCN_ID    =  RL.OBJECT_ID) " +
                            " WHEN 7 " +
                            " THEN (SELECT UPPER(CASE ISNULL(FILE_INDEX.COUT_BY, '') " +
                            " WHEN '' THEN ( CASE ISNULL(FILE_INDEX.FILE_TYPE, '')  " +
                            "  WHEN '' THEN '.UNKNOWN' ELSE FILE_INDEX.FILE_TYPE  " +
                            "  END ) " +
                            " ELSE '.CHECKOUTICON' " +
                            " END)  " +
                            "FROM   DOC_INFO  " +
                            "INNER JOIN FILE_INDEX ON FILE_INDEX.FILE_ID=DOC_INFO.FILE_ID " +
                            " WHERE  IDOC_ID = RL.OBJECT_ID) " +
                            " END ) AS OBJECT_NAME, " +
                            " ( CASE OBJECT_TYPE " +
                            "WHEN 1 " +
                            "THEN ( CASE (SELECT ISNULL(FILE_INDEX.COUT_BY, '') " +
                            " FROM   DOC_INFO " +
                            " INNER JOIN FILE_INDEX ON FILE_INDEX.FILE_ID=DOC_INFO.FILE_ID " +
                            " WHERE  IDOC_ID = RL.OBJECT_ID) " +
                            "WHEN '' THEN (SELECT FILE_TYPE " +
                            " FROM   DOC_INFO " +
                            " INNER JOIN FILE_INDEX ON FILE_INDEX.FILE_ID=DOC_INFO.FILE_ID " +
                            " WHERE IDOC_ID = RL.OBJECT_ID)  " +
                            "ELSE '.CHECKOUTICON' END ) " +
                            "WHEN 2 THEN 'WBS' " +
                            "WHEN 3 THEN 'TRANS' " +
                            "WHEN 4 THEN 'PROJECT' " +
                            "WHEN 5 THEN 'CR' " +
                            "WHEN 6 THEN 'CN' " +
                            " END ) AS ICON_TYPE, OBJECT_TYPE, LAST_USED_DATE, LOGIN_NAME, GROUP_TYPE " +
                            " FROM   RESENT_LIST RL " +
                            " WHERE  RL.LOGIN_NAME = N'" + CompileSQL(SLoginName.ToString()) + "' AND GROUP_TYPE <> 0 AND RL.OBJECT_TYPE = C.OBJECT_TYPE ORDER BY LAST_USED_DATE DESC)TMP " +
                            " ORDER  BY LAST_USED_DATE;  DROP TABLE #temp ";

                // The second query returns every GROUP_TYPE 0 row for the login without a TOP
                // limit. It has no branch for type 7, so such rows get a NULL OBJECT_NAME and are
                // filtered out later. Here ICON_TYPE for type 1 is the plain FILE_TYPE with no
                // checkout check.
                sSQL[1] = "*, SELECT OBJECT_ID, " +
                      "( " +
                      "CASE OBJECT_TYPE " +
                      "WHEN 1 THEN (SELECT DOC_NO " +
                      "FROM   DOC_INFO " +
                      "WHERE  IDOC_ID = RL.OBJECT_ID) " +
                      "WHEN 2 THEN (SELECT OM.ORDER_NO" +
                      "    FROM   WBS_HEADER WH " +
                      "                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID=WH.ORDER_ID  WHERE WH.WBS_ID = RL.OBJECT_ID) " +
                      "WHEN 3 THEN (SELECT TRANS_REF_NO " +
                      "FROM   TRANSMITTAL_MST " +
                      "WHERE  TRANS_ID = RL.OBJECT_ID) " +
                      "WHEN 4 THEN (SELECT ORDER_NO " +
                      "FROM   ORDER_MASTER " +
                      "WHERE  ORDER_ID = RL.OBJECT_ID) " +
                      "WHEN 5 THEN (SELECT CR_REF_NO " +
                      "FROM   CR_MST " +
                      "WHERE  CR_ID = RL.OBJECT_ID) " +
                      "WHEN 6 THEN (SELECT DCN_REF_NO " +
                      "FROM   DCN_MST " +
                      "WHERE  DCN_ID = RL.OBJECT_ID) " +
                      "END) AS OBJECT_NAME, " +
                      "( " +
                      "CASE OBJECT_TYPE " +
                      "WHEN 1 THEN" +
                      "(SELECT FILE_TYPE " +
                      "FROM   DOC_INFO    " +
                      "INNER JOIN FILE_INDEX ON FILE_INDEX.FILE_ID = DOC_INFO.FILE_ID " +
                      "WHERE  IDOC_ID = RL.OBJECT_ID) " +
                      "WHEN 2 THEN 'WBS' " +
                      "WHEN 3 THEN 'TRANS' " +
                      "WHEN 4 THEN 'PROJECT' " +
                      "WHEN 5 THEN 'CR' " +
                      "WHEN 6 THEN 'CN' " +
                      "END ) AS ICON_TYPE, OBJECT_TYPE, LAST_USED_DATE, LOGIN_NAME ,GROUP_TYPE" +
                      " FROM   RESENT_LIST AS RL" +
                      " WHERE  GROUP_TYPE = 0" +
                      " AND LOGIN_NAME = " + "N'" + CompileSQL(SLoginName.ToString()) + "'";

                // Both queries run in one GetData call, and their result sets arrive as Tables[0]
                // and Tables[1] in the order of the array.
                iRet = GetData(Native, sSQL, ref oDsResLog, ref sErr);

                if (oDsResLog != null && oDsResLog.Tables.Count > 0)
                {
                    // Clone copies only the schema, so oDsFilterList starts with matching empty
                    // tables.
                    oDsFilterList = oDsResLog.Clone();
                    // The GROUP_TYPE 0 rows are appended after the recent rows in Tables[0]. The
                    // combined order is therefore the recent rows from oldest to newest, followed
                    // by the GROUP_TYPE 0 rows.
                    oDsResLog.Tables[0].Merge(oDsResLog.Tables[1]);
                    // A type-specific subquery that finds no record yields a NULL OBJECT_NAME.
                    // Rows whose object no longer exists, or whose type has no CASE branch, are
                    // removed here.
                    DataRow[] oDrRows = oDsResLog.Tables[0].Select("OBJECT_NAME IS NOT NULL");
                    oDsFilterList.Merge(oDrRows);
                    // AcceptChanges marks the merged rows as unchanged, so the caller starts with
                    // a DataSet that has no pending changes.
                    oDsFilterList.AcceptChanges();
                }
                return iRet;

            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                iRet = -1;

                //Log to trace file
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " LoadRecentItems", "Tools.cs", "Shared");
                }
                catch { }
                return iRet;
            }

        }

        #endregion

        #region ------------------ Delete from Recent Item List ---------------------
        //Delete from Recent Item List
        public int DeleteRecentItems(int iObjectId, int iType, ref string rsErr)
        {
            string[] sSQL = new string[1] { "" };
            string[] sRetStr = new string[1] { "" };
            int iRet = -1;
            try
            {
                // The delete filters only on object type and id. It removes the object's rows for
                // every login and every GROUP_TYPE, including GROUP_TYPE 0 rows.
                sSQL[0] = "DELETE FROM RESENT_LIST WHERE OBJECT_TYPE = " + iType.ToString() + " AND OBJECT_ID = " + iObjectId.ToString();
                iRet = ExecuteSQL(Native, sSQL, ref sRetStr, ref rsErr);
                return iRet;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                iRet = -1;

                //Log to trace file
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " DeleteRecentItems", "Tools.cs", "Shared");
                }
                catch { }
                return iRet;
            }
        }
        #endregion

        #region ------------------ Genealogy ---------------------
        /// <summary>
        /// Asks the service whether the genealogy key needs a transmittal. The answer comes back
        /// through isTransNeeded. On an exception the message goes into rlError[0], so the caller
        /// must pass an array with at least one element.
        /// </summary>
        public int CheckTransmittalNeededForGenealogy(int iGENO_KEY, ref int isTransNeeded, ref string[] rlError)
        {
            string sTokenId = string.Empty;
            string rsErrMsg = string.Empty;
            int iRet = -1;
            try
            {
                if (this.oTools.Credentials == null && this.oCredentials != null)
                    this.oTools.Credentials = this.oCredentials;
                if (!(CreateToken(ref sTokenId, ref rsErrMsg) == 1))
                    throw new Exception(rsErrMsg);
                // The proxy's return value and its ref outputs are passed straight back to the
                // caller.
                iRet = this.oTools.CheckTransmittalNeededForGenealogy(sTokenId, iGENO_KEY, ref isTransNeeded, ref rlError);
                return iRet;
            }
            catch (Exception ex)
            {
                rlError[0] = ex.Message;
                iRet = -1;
            }
            finally { }
            return iRet;
        }

        #endregion

        #region ------------------ Save Custom Char ---------------------

        /// <summary>
        /// Sends the characteristic values for an object revision to the service after the usual
        /// credential and token steps. The service may change oDsCharValues through the ref
        /// parameter. A failure writes rlError[0] and returns -1.
        /// </summary>
        public int SaveCustomChar(int ObjID, int ObjType, int iRev_NO, ref DataSet oDsCharValues, ref string[] rlError)
        {
            string sTokenId = string.Empty;
            string rsErrMsg = string.Empty;
            int iRet = -1;
            try
            {
                if (this.oTools.Credentials == null && this.oCredentials != null)
                    this.oTools.Credentials = this.oCredentials;
                if (!(CreateToken(ref sTokenId, ref rsErrMsg) == 1))
                    throw new Exception(rsErrMsg);
                iRet = this.oTools.SaveCustomChar(sTokenId, ObjID, ObjType, iRev_NO, ref oDsCharValues, ref rlError);
                return iRet;
            }
            catch (Exception ex)
            {
                rlError[0] = ex.Message;
                iRet = -1;
            }
            finally { }
            return iRet;
        }
        #endregion

        #region ------------------ Security ---------------------
        /// <summary>
        /// Fetches the security DataSet from the service. On success, it removes the
        /// CAN_CONVERTTO_PDF column from the second table when at least two tables exist and the
        /// first has columns, so callers never see that column.
        /// </summary>
        public bool GenerateSecDataSet(ref DataSet odsSecurity, int iObject_Type, int iSecurity_Res_Type, ref string[] rlMsg)
        {
            string sTokenId = string.Empty;
            string rsErrMsg = string.Empty;
            bool bRet = false;
            try
            {
                if (this.oTools.Credentials == null && this.oCredentials != null)
                    this.oTools.Credentials = this.oCredentials;
                if (!(CreateToken(ref sTokenId, ref rsErrMsg) == 1))
                    throw new Exception(rsErrMsg);
                bRet = this.oTools.GenerateSecDataSet(sTokenId, ref odsSecurity, iObject_Type, iSecurity_Res_Type, ref rlMsg);
                if (bRet)
                {
                    if (odsSecurity != null &&
                        odsSecurity.Tables.Count > 1 &&
                        odsSecurity.Tables[0].Columns.Count > 0)
                    {
                        if (odsSecurity.Tables[1].Columns.Contains("CAN_CONVERTTO_PDF"))
                            odsSecurity.Tables[1].Columns.Remove("CAN_CONVERTTO_PDF");
                    }
                }
                return bRet;
            }
            catch (Exception ex)
            {
                // Any exception puts its message into rlMsg[0] and returns whatever bRet held.
                // That is false when the token step or the service call failed.
                rlMsg[0] = ex.Message;
                return bRet;
            }
            finally { }

        }
        /// <summary>
        /// Sends the group, user and default-property DataSets to the service in one call. Token
        /// failures and exceptions put the message in rlMsg[0] and return false.
        /// </summary>
        public bool SaveSecurity(DataSet odsGroupSecurity, DataSet odsUserSecurity, DataSet odsDefaultProperty, ref string[] rlMsg)
        {
            string sTokenId = string.Empty;
            string rsErrMsg = string.Empty;
            bool bRet = false;
            try
            {
                if (this.oTools.Credentials == null && this.oCredentials != null)
                    this.oTools.Credentials = this.oCredentials;
                if (!(CreateToken(ref sTokenId, ref rsErrMsg) == 1))
                    throw new Exception(rsErrMsg);
                bRet = this.oTools.SaveSecurity(sTokenId, odsGroupSecurity, odsUserSecurity, odsDefaultProperty, ref rlMsg);
                return bRet;
            }
            catch (Exception ex)
            {
                rlMsg[0] = ex.Message;
                return bRet;
            }
            finally { }
        }

        #endregion
        #region ------------------ Error Handling ---------------------

        /// <summary>
        /// Log errors to the physical trace file
        /// </summary>
        /// <param name="Eror">Error Msg</param>
        /// <param name="sErrShownToUser">Error msg shown to the user</param>
        /// <param name="sFunName">Function/Method Name</param>
        /// <param name="sFormName">Class/Form Name</param>
        /// <param name="sPjtName">Project Name/Namespace</param>
        public void ErrorLog(string Eror, string sErrShownToUser, string sFunName, string sFormName, string sPjtName)
        {
            // Nothing is written unless IsLoggERROR is set.
            if (!IsLoggERROR) return;
            Byte[] info = null;
            System.IO.FileStream sw = null;

            string sMessage = string.Empty;
            string sFileName = string.Empty;
            // An empty or blank method name is replaced with the name of the method that called
            // ErrorLog, taken from the stack frame one level up. LoadFilesIcons relies on this by
            // passing "".
            if (sFunName.Trim() == "")
            {
                StackFrame stackFrame = new StackFrame(1, true);
                sFunName = stackFrame.GetMethod().Name;
            }
            // The file stamp is the date as ddMMyy, an underscore, then the hour and minute
            // without padding; for example, 9:05 becomes _95 after the slashes and colons are
            // stripped. A new file is therefore started whenever the minute changes.
            string sDate = DateTime.Now.Date.ToString("dd/MM/yy", CultureInfo.CreateSpecificCulture("en-US")) + "_" + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString();
            string sDate1 = sDate.Replace("/", "");
            string sDate2 = sDate1.Replace(":", "");

            /* If there are ErrorLogs in the Application.Startup Path
            then move it to the next Directory
            */
            if (!System.IO.Directory.Exists(Application.StartupPath + @"\ErrorLog"))
            {
                // Existing *_ErrorLog.txt files in the startup folder are moved into the new
                // ErrorLog folder only when that folder is first created. Files that appear later
                // stay where they are.
                System.IO.Directory.CreateDirectory(Application.StartupPath + @"\ErrorLog");

                string[] files = System.IO.Directory.GetFiles(Application.StartupPath, "*_ErrorLog.txt", SearchOption.TopDirectoryOnly);

                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        System.IO.File.Move(files[i], Application.StartupPath + @"\ErrorLog\" + System.IO.Path.GetFileName(files[i]));
                    }
                }
            }

            // The file name combines the time stamp, project name and class name, so each module
            // and class pair has its own file for each minute.
            sFileName = Application.StartupPath + @"\ErrorLog\" + sDate2 + "_" + sPjtName + "_" + sFormName + @"_ErrorLog.txt";

            // A missing file is created empty before the append below, and iErrorCount is reset to
            // 0 for the new file.
            if (!System.IO.File.Exists(sFileName))
            {
                System.IO.StreamWriter sw1 = new System.IO.StreamWriter(sFileName);
                sw1.Close();
                iErrorCount = 0;
            }
            string sMachineName = Environment.MachineName.ToString();

            // Each entry is a dashed separator block with the machine, date, time, method, class,
            // module and login, followed by the user-facing text and the full error text.
            sMessage = "-----------------------------------------" +
                      "\r\nMachine Name      :" + sMachineName +
                      "\r\nDate              :" + DateTime.Now.ToString("dd/MM/yy") +
                      "\r\nTime              :" +
                      DateTime.Now.Hour.ToString() + ":" +
                      DateTime.Now.Minute.ToString() + ":" +
                      DateTime.Now.Second.ToString() +
                      "\r\nMethod Name       :" + sFunName +
                      "\r\nClass(Form)       :" + sFormName +
                      "\r\nModule Name       :" + sPjtName +
                      "\r\nLogged in User    :" + LoginName +
                      "\r\nError message displayed to the User\r\n*******------*************-----****\r\n" + sErrShownToUser +
                      "\r\nError Messages Followings\r\n***--*-**-****-*****-****\r\n" + Eror +
                      "\r\n\r\n";

            string loggFile = sFileName;

            string line = sMessage;



            // Only the write is guarded. Encoding or file errors are swallowed here, while the
            // directory and file-creation steps above can still throw to the caller.
            try
            {
                info = new byte[0];
                // ASCII encoding produces exactly one byte per character, with '?' for non-ASCII
                // characters. That is why line.Length below equals the byte count.
                info = new System.Text.ASCIIEncoding().GetBytes(line);
                sw = new System.IO.FileStream(loggFile, System.IO.FileMode.Append, System.IO.FileAccess.Write);

                if (sw.CanWrite == false)
                    return;

                sw.Write(info, 0, line.Length);
            }
            catch { }
            finally
            {
                // The stream is closed in finally, so it is also closed when CanWrite is false and
                // the method returns early.
                if (sw != null)
                    sw.Close();
            }
        }
        #endregion

        #region ------------------ Load Files Icons ---------------------
        /// <summary>
        /// Load Files Icon
        /// </summary>
        /// <param name="imglCheckOut"></param>
        public void LoadFilesIcons(ImageList imglCheckOut)
        {
            // Runs five lookups in one GetData call. It copies the cache-view settings and the
            // explorer tables into oDsReadConfiguration and oDsReadExplorer. It then builds
            // objAListIcon and objIconArray so that list index k and array slot [0, k, *] describe
            // the same file type. Failures are logged and leave whatever was built so far.
            int iRet = 0; string sErrMsg = string.Empty; string sCachePath = string.Empty;
            string[] sSQL = new string[5];
            string strIconPath = string.Empty; DataSet ResultDS = new DataSet();
            objAListIcon = new ArrayList();

            try
            {
                sSQL[0] = "*,SELECT UPPER(FILE_TYPE) AS FILE_TYPE " +
                         " FROM FILE_TYPE_MASTER";
                sSQL[1] = "*,SELECT WBS_VIEWS, EXPLORER_VIEWS FROM SYS_CACHE_VIEWS";
                sSQL[2] = "*,SELECT DESKTOP_VIEW_STYLE FROM USER_MSTR WHERE LOGIN_NAME=N'" +
                CompileSQL(LoginName) + "'";
                sSQL[3] = "*,Select IS_CR_REQ_PART from CONFIG_CR";
                sSQL[4] = "*,SELECT CONTENT_SEARCH FROM CONFIG_INTEGRATION";

                iRet = this.GetData(Native, sSQL, ref ResultDS, ref sErrMsg);
                // With no result tables or no file types, the method returns after objAListIcon
                // has been reset, and objIconArray keeps its previous contents.
                if (ResultDS.Tables.Count == 0 || ResultDS.Tables[0].Rows.Count == 0) return;

                oDsReadConfiguration = new DataSet();

                DataTable dtData = new DataTable();
                if (ResultDS.Tables.Count > 1 && ResultDS.Tables[1] != null)
                {
                    // The second result set, SYS_CACHE_VIEWS, is copied into oDsReadConfiguration
                    // and then removed from ResultDS, so later lookups use table names rather than
                    // positions.
                    dtData = ResultDS.Tables[1].Copy();
                    oDsReadConfiguration.Tables.Add(dtData);
                    ResultDS.Tables.Remove(ResultDS.Tables[1]);
                }
                if (ResultDS.Tables.Count > 1 && ResultDS.Tables.Contains("TS_Table2"))
                {
                    oDsReadExplorer = new DataSet();
                    // After the removal, Tables.Count is 4 when all five sets came back, so the
                    // loop copies TS_Table2 through TS_Table4 into oDsReadExplorer.
                    for (int i = 2; i <= ResultDS.Tables.Count; i++)
                    {
                        dtData = ResultDS.Tables["TS_Table" + i.ToString()].Copy();
                        oDsReadExplorer.Tables.Add(dtData);
                    }
                }
                // Removing the named tables leaves only the file-type list as Tables[0] for the
                // icon loop.
                ResultDS.Tables.Remove("TS_Table2");
                ResultDS.Tables.Remove("TS_Table3");
                ResultDS.Tables.Remove("TS_Table4");

                // The 11 extra slots hold the fixed entries appended later, from .DOCUMENT to
                // .RECYCLEBIN. For example, 20 file types use slots 0–19 and the fixed icons use
                // slots 20–30. The third dimension holds the index, the extension and the Icon.
                objIconArray = new object[1, ResultDS.Tables[0].Rows.Count + 11, 3];

                sCachePath = Application.LocalUserAppDataPath + @"\Cache";
                if (!Directory.Exists(sCachePath)) Directory.CreateDirectory(sCachePath);
                DirectoryInfo diCacheFolder = new DirectoryInfo(sCachePath);

                for (int i = 0; i < ResultDS.Tables[0].Rows.Count; i++)
                {
                    // The search pattern finds cached files whose names end with the type. Only
                    // one whose Extension, including the leading dot, equals FILE_TYPE is used as
                    // the icon source.
                    foreach (FileInfo fi in diCacheFolder.GetFiles("*" + ResultDS.Tables[0].Rows[i]["FILE_TYPE"].ToString().Trim(), SearchOption.TopDirectoryOnly))
                    {
                        if (fi.Exists == false)
                        {
                            continue;
                        }

                        if (fi.Extension.Equals(ResultDS.Tables[0].Rows[i]["FILE_TYPE"].ToString().Trim()))
                        {
                            strIconPath = fi.FullName;
                            break;
                        }
                    }
                    if (strIconPath.Trim().Equals(String.Empty))
                    {
                        // When no cached file matches, an empty placeholder named after the
                        // current millisecond plus the type is created. This gives
                        // ExtractAssociatedIcon a real file with that extension.
                        strIconPath = Application.LocalUserAppDataPath + @"\Cache\" + DateTime.Now.Millisecond.ToString() + ResultDS.Tables[0].Rows[i]["FILE_TYPE"].ToString();
                        File.Create(strIconPath).Close();
                    }
                    // The list entry is upper-cased and added at position i, matching slot i of
                    // objIconArray.
                    objAListIcon.Add(ResultDS.Tables[0].Rows[i]["FILE_TYPE"].ToString().ToUpper());
                    objIconArray[0, i, 0] = i;
                    objIconArray[0, i, 1] = ResultDS.Tables[0].Rows[i]["FILE_TYPE"].ToString().Trim();
                    objIconArray[0, i, 2] = System.Drawing.Icon.ExtractAssociatedIcon(strIconPath);
                    // The path is cleared so that the emptiness check for the next type does not
                    // reuse this type's file.
                    strIconPath = string.Empty;
                }

                //******************
                //Cam-FC file types. For this code to work the ImageList's order has to be as follows also the
                //FILE_TYPE_MASTER table order should add the entry in the order as given below
                //******************
                if (imglCheckOut.Images.Count > 3) //version 5.1
                {
                    // Each fixed entry uses objAListIcon.Count as its slot before being added to
                    // the list, which keeps the list and the array aligned. These entries read
                    // ImageList positions 1, 3, 6, 7, 9, 30–34 and 36, so the ImageList must hold
                    // its images in that order.
                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".DOCUMENT";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[1]).GetHicon());
                    objAListIcon.Add(".DOCUMENT");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".PART";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[3]).GetHicon());
                    objAListIcon.Add(".PART");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".PROJECT";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[6]).GetHicon());
                    objAListIcon.Add(".PROJECT");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".WBS";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[7]).GetHicon());
                    objAListIcon.Add(".WBS");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".BOM";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[9]).GetHicon());
                    objAListIcon.Add(".BOM");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".FOLDER";
                    objIconArray[0, objAListIcon.Count, 2] = Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[30]).GetHicon());
                    objAListIcon.Add(".FOLDER");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".GENERAL";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[31]).GetHicon());
                    objAListIcon.Add(".GENERAL");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".CheckOutIcon";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[32]).GetHicon());
                    objAListIcon.Add(".CheckOutIcon");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".TRACKMAIL";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[33]).GetHicon());
                    objAListIcon.Add(".TRACKMAIL");

                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    objIconArray[0, objAListIcon.Count, 1] = ".EMAILREPLY";
                    objIconArray[0, objAListIcon.Count, 2] = System.Drawing.Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[34]).GetHicon());
                    objAListIcon.Add(".EMAILREPLY");

                    // This is for recent items recycle bin icon
                    objIconArray[0, objAListIcon.Count, 0] = objAListIcon.Count;
                    // This entry supplies the icon for the recent-items recycle bin and fills the
                    // last of the 11 reserved slots.
                    objIconArray[0, objAListIcon.Count, 1] = ".RECYCLEBIN";
                    objIconArray[0, objAListIcon.Count, 2] = Icon.FromHandle(((System.Drawing.Bitmap)imglCheckOut.Images[36]).GetHicon());
                    objAListIcon.Add(".RECYCLEBIN");

                }
            }
            catch (Exception ex)
            {
                try
                {
                    // An empty method name makes ErrorLog resolve the name from the stack.
                    ErrorLog(ex.ToString(), ex.Message, "", "Tools", "Shared");
                }
                catch { }
            }
        }
        #endregion

        #region ----------------- Get File Size -------------------
        /// <summary>
        /// Returns 1 and sets iFileSize to the length in bytes when the path is non-empty and the
        /// file exists. Otherwise it returns -1 with a message from WMsg.MsgManager, or the
        /// exception text, and leaves iFileSize unchanged.
        /// </summary>
        public int GetFileSize(string sFilePath, ref double iFileSize, ref string sErr)
        {
            int iRet = -1;
            try
            {
                // A null path throws on Length, and the catch turns that into the exception
                // message with a -1 result.
                if (sFilePath.Length > 0 && File.Exists(sFilePath))
                {
                    FileInfo oFileInfo = new FileInfo(sFilePath);
                    iFileSize = oFileInfo.Length;
                    iRet = 1;
                }
                else
                    sErr = WMsg.MsgManager.GetMessage("M_6949");
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
            return iRet;
        }
        #endregion
    }

}
