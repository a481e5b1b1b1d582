// Stands in for the Wrench server's web methods behind the library's data jobs (JOBS.md area B):
// content and desktop search, external mail, custom characteristics, object security and the
// genealogy transmittal rule. The real server's logic is not known; each does a plain, small thing
// that its name and its caller imply (see the summary of each).
using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Data.Sqlite;

namespace TalmeRexServer
{
    public partial interface IVelveLix
    {
        #region Data jobs
        [OperationContract(Action = "http://VelveLix/ContentSearch")]
        int ContentSearch(string vsSearchStr, int viStart, int viCount, ref DataSet rdsResults, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/DesktopSearch")]
        int DesktopSearch(string vsSearchStr, int viCount, ref DataSet rdsResults, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/SendExternalMails")]
        int SendExternalMails([XmlElement("oDsMail")] DataSet oDsMail, ref string sErr);

        [OperationContract(Action = "http://VelveLix/CheckTransmittalNeededForGenealogy")]
        int CheckTransmittalNeededForGenealogy(string vsToken, int iGENO_KEY, ref int isTransNeeded, ref string[] rlError);

        [OperationContract(Action = "http://VelveLix/SaveCustomChar")]
        int SaveCustomChar(string vsToken, int ObjID, int ObjType, int iRev_NO, ref DataSet oDsCharValues, ref string[] rlError);
        #endregion
    }

    public partial interface IWrenchGlobal
    {
        #region Security
        [OperationContract(Action = "http://WrenchGlobal/GenerateSecDataSet")]
        bool GenerateSecDataSet(string vsToken, ref DataSet oDssecurity, int iObject_Type, int iSecurity_Res_Type, ref string[] rlMsg);

        [OperationContract(Action = "http://WrenchGlobal/SaveSecurity")]
        bool SaveSecurity(string vsToken, [XmlElement("oDsGroupSecurity")] DataSet oDsGroupSecurity, [XmlElement("oDsUserSecurity")] DataSet oDsUserSecurity,
            [XmlElement("oDsDefaultPropert")] DataSet oDsDefaultPropert, ref string[] rlMsg);
        #endregion
    }

    public partial class TalmeRexService
    {
        private const string SEARCH_RESULTS = "SEARCH_RESULTS";
        private const string SECURITY_RIGHTS = "CAN_VIEW, CAN_EDIT, CAN_DELETE, CAN_CONVERTTO_PDF";

        #region Search

        /// <summary>
        /// The documents whose number or stored file's text holds the search text (case-insensitive), in IDOC_ID
        /// order: rows viStart .. viStart + viCount - 1 as SEARCH_RESULTS (IDOC_ID, DOC_NO, FILE_ID, VAULT_PATH).
        /// </summary>
        public int ContentSearch(string vsSearchStr, int viStart, int viCount, ref DataSet rdsResults, ref string rsErr)
        {
            DataSet oDs = new DataSet();
            if (!CheckSearchText(vsSearchStr, ref rsErr) || moDb.Run(null, 0, false, (oConn, oTran) => moDb.Fill(oConn, oTran,
                "SELECT D.IDOC_ID, D.DOC_NO, D.FILE_ID, F.VAULT_PATH FROM DOC_INFO D LEFT JOIN FILE_INDEX F ON F.FILE_ID = D.FILE_ID ORDER BY D.IDOC_ID",
                oDs, SEARCH_RESULTS), ref rsErr) != 1)
                return -1;
            try
            {
                DataTable oDt = oDs.Tables[SEARCH_RESULTS];
                int iFound = 0;
                foreach (DataRow oRow in oDt.Select())
                {
                    string sFile = oRow["VAULT_PATH"] == DBNull.Value ? null : moVault.MapPath(oRow["VAULT_PATH"].ToString());
                    bool bMatch = Contains(oRow["DOC_NO"].ToString(), vsSearchStr)
                        || (sFile != null && File.Exists(sFile) && Contains(File.ReadAllText(sFile), vsSearchStr));
                    if (!bMatch || iFound < viStart || iFound >= viStart + viCount)
                        oDt.Rows.Remove(oRow);
                    if (bMatch)
                        iFound++;
                }
                rdsResults = oDs;
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        /// <summary>
        /// The vault's files whose name holds the search text (case-insensitive), at most viCount, as
        /// SEARCH_RESULTS (FILE_NAME, FILE_PATH relative to the vault with '\', FILE_SIZE).
        /// </summary>
        public int DesktopSearch(string vsSearchStr, int viCount, ref DataSet rdsResults, ref string rsErr)
        {
            if (!CheckSearchText(vsSearchStr, ref rsErr))
                return -1;
            try
            {
                DataSet oDs = new DataSet();
                DataTable oDt = oDs.Tables.Add(SEARCH_RESULTS);
                oDt.Columns.Add("FILE_NAME", typeof(string));
                oDt.Columns.Add("FILE_PATH", typeof(string));
                oDt.Columns.Add("FILE_SIZE", typeof(long));
                foreach (string sFile in Directory.EnumerateFiles(moVault.Root, "*", SearchOption.AllDirectories))
                {
                    if (oDt.Rows.Count >= viCount)
                        break;
                    if (Contains(Path.GetFileName(sFile), vsSearchStr))
                        oDt.Rows.Add(Path.GetFileName(sFile), Path.GetRelativePath(moVault.Root, sFile).Replace('/', '\\'), new FileInfo(sFile).Length);
                }
                rdsResults = oDs;
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        private static bool CheckSearchText(string vsSearchStr, ref string rsErr)
        {
            if ((vsSearchStr ?? string.Empty).Trim().Length > 0)
                return true;
            rsErr = "The search text is empty.";
            return false;
        }

        private static bool Contains(string vsText, string vsSearchStr)
        {
            return vsText.IndexOf(vsSearchStr.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        #region Mail

        /// <summary>
        /// Each row of table 0 (MAIL_TO, SUBJECT, BODY; MAIL_FROM and MAIL_CC optional) becomes one mail file
        /// (&lt;guid&gt;.eml) in the outbox folder beside the vault.
        /// </summary>
        public int SendExternalMails(DataSet oDsMail, ref string sErr)
        {
            try
            {
                string sOutbox = Path.Combine(Path.GetDirectoryName(moVault.Root), "outbox");
                Directory.CreateDirectory(sOutbox);
                DataTable oDt = oDsMail.Tables[0];
                foreach (DataRow oRow in oDt.Rows)
                {
                    StringBuilder oMail = new StringBuilder();
                    if (oDt.Columns.Contains("MAIL_FROM"))
                        oMail.Append("From: ").Append(oRow["MAIL_FROM"]).Append("\r\n");
                    oMail.Append("To: ").Append(oRow["MAIL_TO"]).Append("\r\n");
                    if (oDt.Columns.Contains("MAIL_CC"))
                        oMail.Append("Cc: ").Append(oRow["MAIL_CC"]).Append("\r\n");
                    oMail.Append("Subject: ").Append(oRow["SUBJECT"]).Append("\r\n");
                    oMail.Append("\r\n").Append(oRow["BODY"]);
                    File.WriteAllText(Path.Combine(sOutbox, Guid.NewGuid().ToString("N") + ".eml"), oMail.ToString());
                }
                return 1;
            }
            catch (Exception oEx)
            {
                sErr = oEx.Message;
                return -1;
            }
        }

        #endregion

        #region Custom characteristics and genealogy

        /// <summary>
        /// Replaces the object's characteristic values of revision iRev_NO in CUSTOM_OBJECT_CHAR_DETAILS by the
        /// rows of oDsCharValues' table 0 (CHAR_ID, CHAR_VALUE).
        /// </summary>
        public int SaveCustomChar(string vsToken, int ObjID, int ObjType, int iRev_NO, ref DataSet oDsCharValues, ref string[] rlError)
        {
            string sErr = string.Empty;
            DataTable oDt = oDsCharValues == null || oDsCharValues.Tables.Count == 0 ? null : oDsCharValues.Tables[0];
            string sKey = "OBJECT_ID = " + ObjID + " AND OBJECT_TYPE = " + ObjType + " AND REV_NO = " + iRev_NO;
            if (CheckToken(vsToken, ref sErr) < 0 || moDb.Run(null, 0, true, (oConn, oTran) =>
            {
                moDb.ExecuteNonQuery(oConn, oTran, "DELETE FROM CUSTOM_OBJECT_CHAR_DETAILS WHERE " + sKey);
                foreach (DataRow oRow in oDt == null ? new DataRow[0] : oDt.Select())
                    Insert(oConn, oTran, "CUSTOM_OBJECT_CHAR_DETAILS (OBJECT_ID, OBJECT_TYPE, REV_NO, CHAR_ID, CHAR_VALUE)",
                        ObjID, ObjType, iRev_NO, oRow["CHAR_ID"], oRow["CHAR_VALUE"]);
            }, ref sErr) != 1)
            {
                rlError = new[] { sErr };
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Whether objects of the genealogy need a transmittal: SYS_CONFIG.TRANSMITTAL_NEEDED (0 when not set);
        /// -1 when the genealogy does not exist.
        /// </summary>
        public int CheckTransmittalNeededForGenealogy(string vsToken, int iGENO_KEY, ref int isTransNeeded, ref string[] rlError)
        {
            string sErr = string.Empty;
            DataSet oDs = new DataSet();
            if (CheckToken(vsToken, ref sErr) < 0 || moDb.Run(null, 0, false, (oConn, oTran) => moDb.Fill(oConn, oTran,
                "SELECT IFNULL((SELECT MAX(TRANSMITTAL_NEEDED) FROM SYS_CONFIG), 0) AS TRANSMITTAL_NEEDED FROM GENEALOGY WHERE GENO_KEY = " + iGENO_KEY,
                oDs, "GENEALOGY"), ref sErr) != 1)
            {
                rlError = new[] { sErr };
                return -1;
            }
            if (oDs.Tables["GENEALOGY"].Rows.Count == 0)
            {
                rlError = new[] { "Genealogy " + iGENO_KEY + " does not exist." };
                return -1;
            }
            isTransNeeded = Convert.ToInt32(oDs.Tables["GENEALOGY"].Rows[0][0]);
            return 1;
        }

        #endregion

        #region Security

        /// <summary>
        /// The security data set of an object type and resource type: table 0 GROUP_SECURITY (the stored group
        /// rights), table 1 USER_SECURITY (every user, with its stored rights or none).
        /// </summary>
        public bool GenerateSecDataSet(string vsToken, ref DataSet oDssecurity, int iObject_Type, int iSecurity_Res_Type, ref string[] rlMsg)
        {
            string sErr = string.Empty;
            DataSet oDs = new DataSet();
            string sType = iObject_Type + " AS OBJECT_TYPE, " + iSecurity_Res_Type + " AS SECURITY_RES_TYPE";
            string sOn = "S.OBJECT_TYPE = " + iObject_Type + " AND S.SECURITY_RES_TYPE = " + iSecurity_Res_Type;
            if (CheckToken(vsToken, ref sErr) < 0 || moDb.Run(null, 0, false, (oConn, oTran) =>
            {
                moDb.Fill(oConn, oTran, "SELECT " + sType + ", GROUP_CODE, " + SECURITY_RIGHTS + " FROM OBJECT_SECURITY S WHERE GROUP_CODE IS NOT NULL AND " + sOn, oDs, "GROUP_SECURITY");
                moDb.Fill(oConn, oTran, "SELECT " + sType + ", U.LOGIN_NAME, " + UserRights() +
                    "FROM USER_MSTR U LEFT JOIN OBJECT_SECURITY S ON S.LOGIN_NAME = U.LOGIN_NAME AND " + sOn + " ORDER BY U.LOGIN_NAME", oDs, "USER_SECURITY");
            }, ref sErr) != 1)
            {
                rlMsg = new[] { sErr };
                return false;
            }
            oDssecurity = oDs;
            return true;
        }

        /// <summary>
        /// Stores the rows of the group and user security tables (as GenerateSecDataSet gives them) in
        /// OBJECT_SECURITY, replacing the stored rights of each object and resource type they name. The default
        /// properties are not kept (nothing reads them).
        /// </summary>
        public bool SaveSecurity(string vsToken, DataSet oDsGroupSecurity, DataSet oDsUserSecurity, DataSet oDsDefaultPropert, ref string[] rlMsg)
        {
            string sErr = string.Empty;
            if (CheckToken(vsToken, ref sErr) < 0 || moDb.Run(null, 0, true, (oConn, oTran) =>
            {
                foreach (DataSet oDs in new[] { oDsGroupSecurity, oDsUserSecurity })
                    foreach (DataRow oRow in oDs == null || oDs.Tables.Count == 0 ? new DataRow[0] : oDs.Tables[0].Select())
                        moDb.ExecuteNonQuery(oConn, oTran, "DELETE FROM OBJECT_SECURITY WHERE OBJECT_TYPE = " + Convert.ToInt32(oRow["OBJECT_TYPE"]) +
                            " AND SECURITY_RES_TYPE = " + Convert.ToInt32(oRow["SECURITY_RES_TYPE"]));
                foreach (DataSet oDs in new[] { oDsGroupSecurity, oDsUserSecurity })
                    foreach (DataRow oRow in oDs == null || oDs.Tables.Count == 0 ? new DataRow[0] : oDs.Tables[0].Select())
                    {
                        string sWho = oDs == oDsGroupSecurity ? "GROUP_CODE" : "LOGIN_NAME";
                        Insert(oConn, oTran, "OBJECT_SECURITY (OBJECT_TYPE, SECURITY_RES_TYPE, " + sWho + ", " + SECURITY_RIGHTS + ")",
                            oRow["OBJECT_TYPE"], oRow["SECURITY_RES_TYPE"], oRow[sWho], Right(oRow, "CAN_VIEW"), Right(oRow, "CAN_EDIT"),
                            Right(oRow, "CAN_DELETE"), Right(oRow, "CAN_CONVERTTO_PDF"));
                    }
            }, ref sErr) != 1)
            {
                rlMsg = new[] { sErr };
                return false;
            }
            return true;
        }

        /// <summary>The user's stored rights, 0 where none is stored: "IFNULL(S.CAN_VIEW, 0) AS CAN_VIEW, …".</summary>
        private static string UserRights()
        {
            StringBuilder oSql = new StringBuilder();
            foreach (string sRight in SECURITY_RIGHTS.Split(", "))
                oSql.Append(oSql.Length == 0 ? "" : ", ").Append("IFNULL(S.").Append(sRight).Append(", 0) AS ").Append(sRight);
            return oSql.Append(' ').ToString();
        }

        /// <summary>A right of the row, 0 when its table has no such column.</summary>
        private static object Right(DataRow voRow, string vsColumn)
        {
            return voRow.Table.Columns.Contains(vsColumn) ? voRow[vsColumn] : 0;
        }

        #endregion
    }
}
