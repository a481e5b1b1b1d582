/*
 * Helper members of the shared Tools class that connect the client to a remote TalmeRex object
 * (oTools, or a satellite server) and to database lookups. Calls to oTools usually first copy
 * oCredentials onto oTools.Credentials when it has none, and file-system calls first get a ticket
 * from CreateToken. Database helpers put one or two "*,"-prefixed statements in an array, pass it
 * to GetData with Native, and read only the first row of the first table. Most methods return 1
 * for success and -1 for failure, with the message in a ref string, instead of throwing. Shared
 * state includes the diagnostic start time mdtDiaStart, iMaximumFileSizeAllowed and
 * iCustomLOVDisplayStyle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Management;
using System.Security.Principal;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Repository;
using System.Reflection;
using System.Globalization;

using System.IO;

using TalmeRex = Shared.talmerex.TalmeRex;

namespace Shared
{
    public partial class Tools
    {
        #region Member Variables

        /// <summary>
        /// Holds -1 until GetMaximumFileSizeAllowed runs, and is reset to -1 when that method
        /// fails; 0 means neither the origin nor the system configuration gives a limit.
        /// </summary>
        private long iMaximumFileSizeAllowed = -1;

        /// <summary>
        /// PDF server licence modes stored (encrypted) in PDF_CONFIG.PDF_SERVER_LICENSE_MODE
        /// </summary>
        private enum eLicense : int
        {
            /// <summary>
            /// CheckPDFGenerationLicense compares these numbers, as strings, with the decrypted
            /// licence mode: "1" selects the DEMO branch and "2" the TRIAL branch.
            /// </summary>
            DEMO = 1,
            TRIAL = 2,
        }

        #endregion

        /// <summary>
        /// Appends one timing line to a text file: message, start time of day, end time of day,
        /// then the elapsed minutes:seconds:milliseconds. Hours are left out and parts are not
        /// zero-padded, so 2 min 3 s 4 ms prints as "2:3:4". A TimeSpan.Zero start means "since the
        /// previous call", because mdtDiaStart is used instead. Every failure, including a null
        /// path, is swallowed.
        /// </summary>
        public void PrintDiagResult(string sMessage, TimeSpan pmdtDiaStrt, String sFilePath)
        {
            try
            {
                TimeSpan dtDiaEnd = DateTime.Now.TimeOfDay;

                // Zero works as a sentinel, so callers can time consecutive stages without keeping
                // their own start value.
                if (pmdtDiaStrt == System.TimeSpan.Zero)
                {
                    pmdtDiaStrt = mdtDiaStart;
                }

                TimeSpan dtDiffTime = dtDiaEnd - pmdtDiaStrt;

                sMessage = "\r\n" + sMessage + "\t" + pmdtDiaStrt.ToString() + "\t" + dtDiaEnd.ToString() + "\t"
                    + dtDiffTime.Minutes.ToString() + ":" + dtDiffTime.Seconds.ToString() + ":" + dtDiffTime.Milliseconds.ToString() + "\r\n";

                // An empty path falls back to WrenchDiaResult.txt in the application startup
                // folder.
                if (sFilePath.Length == 0)
                    sFilePath = Application.StartupPath + "//WrenchDiaResult.txt";
                System.IO.File.AppendAllText(sFilePath, sMessage);
                // The reset happens only after a successful write, so the next zero-start call
                // measures from this point. If the write throws, the older start time is kept.
                this.mdtDiaStart = DateTime.Now.TimeOfDay;
            }
            catch
            {
            }
        }

     
        /// <summary>
        /// Forwards to oTools.GetServerTimeZone and returns its code unchanged unless it is -1. A
        /// -1 is turned into an exception carrying rsErr and caught right away, so the caller still
        /// gets -1 with rsErr holding the message. Any other exception also yields -1 with its
        /// message.
        /// </summary>
        public int GetServerTimeZone(ref string vtsServerTime, ref string servertimezone_stdname, ref string rsErr)
        {           

            int iRetVal = -1;
            string sRet = string.Empty;
            try
            {
                // Credentials are copied only when oTools has none, so credentials already on
                // oTools are never overwritten.
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                iRetVal = oTools.GetServerTimeZone(ref vtsServerTime, ref servertimezone_stdname, ref rsErr);

                if (iRetVal == -1)
                {
                    throw new Exception(rsErr);
                }
                return iRetVal;
            }
            catch (Exception oex)
            {
                rsErr = oex.Message;
                iRetVal = -1;
                return iRetVal;
            }
            finally
            {
            }
        }

       

        /// <summary>
        /// Returns 1 while the session has not passed its idle deadline, and -1 otherwise or on any
        /// exception. When the current time is past NextIdleTime, it asks oIShowObj to refresh
        /// mdNextIdleTime and compares again. Only that second comparison decides the result; the
        /// return code of GetNextIdleTime is not checked.
        /// </summary>
        private int IS_SessionAlive()
        {

            string SQL = string.Empty ;
            string sErr = string.Empty; ;
            DateTime dtDateTimeNow = new DateTime();
            try
            {
                // Formatting to whole seconds and parsing back drops the fractional part of the
                // current time before the comparison.
                DateTime.TryParse(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), out dtDateTimeNow);
                  
                if (dtDateTimeNow > NextIdleTime) {
                    int i = oIShowObj.GetNextIdleTime(ref mdNextIdleTime, ref sErr);
                    if (dtDateTimeNow > NextIdleTime) {
                        return -1;
                    }
                }

                

                return 1;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }


        #region Windows login.
         
        public int WindowsLogin(string sLoginName, string sPassword,ref string sErr)
        {
            if (oTools.Credentials == null && oCredentials != null)
                oTools.Credentials = oCredentials;
            string sDomainName = string.Empty;
            string sUserName = string.Empty;
            List<string> lstGroup = new List<string>();
            int iWindowsAuth = -1;
            int iSplitPos = -1;
            if (sLoginName == string.Empty)
            {
                sLoginName = Environment.UserDomainName + "\\" + Environment.UserName;
                sUserName = Environment.UserName;
                sDomainName = Environment.UserDomainName;
            }
            else if (sLoginName.Trim().Contains("@"))
            {
                // The Contains test uses the trimmed name but IndexOf and Substring use the
                // untrimmed one, so leading spaces stay in the user part.
                iSplitPos = sLoginName.IndexOf('@');
                sUserName = sLoginName.Substring(0, iSplitPos);
                sDomainName = sLoginName.Substring(iSplitPos + 1);
                sLoginName = sDomainName + "\\" + sLoginName.Substring(0, iSplitPos);
            }
            else if (sLoginName.Trim().Contains("\\"))
            {
                iSplitPos = sLoginName.IndexOf('\\');
                sUserName = sLoginName.Substring(iSplitPos + 1);
                sDomainName = sLoginName.Substring(0, iSplitPos);
            }
            else
            {
                sUserName = sLoginName;
                sDomainName = Environment.UserDomainName;
            }


            iWindowsAuth = oTools.WIndowsLogin(sDomainName, sUserName, sPassword, ref sErr);
            if (iWindowsAuth == 1)
            {
                return 1;
            }
            else 
            {
                return -1;
            }


        }

        #endregion

        #region GetFieldValue
        /// <summary>
        /// Builds "SELECT column FROM table" and adds " where " plus the filter text only when the
        /// filter is non-empty. For example, ("NAME","USERS","ID=3") gives "*,SELECT NAME FROM
        /// USERS where ID=3". Returns Success with the first column of the first row as text. A
        /// failed query or an empty result returns Error with srFieldValue set to "". An exception
        /// leaves its message in srErrFieldValue.
        /// </summary>
        public Enumerators.ReturnCodes GetFieldValue(string sColumName, string sTableName, string sFilterCondition, ref string srFieldValue, ref string srErrFieldValue)
        {
            string[] saQueries = new string[1];
            Enumerators.ReturnCodes otRetVal = Enumerators.ReturnCodes.Error;
            Enumerators.ReturnCodes otFuncRetVal = Enumerators.ReturnCodes.Error;

            int iRetCode = -1;
            DataSet oDsFieldValue = null;


            srFieldValue = "";
            try
            {
                if (sFilterCondition != "")
                {
                    saQueries[0] = "*," + @"SELECT " + sColumName + " FROM " + sTableName + " where " + sFilterCondition;
                }
                if (sFilterCondition == "")
                {
                    saQueries[0] = "*," + @"SELECT " + sColumName + " FROM " + sTableName;
                }
                iRetCode = GetData(Native, saQueries, ref oDsFieldValue, ref srErrFieldValue);

                if (iRetCode == 1)
                {
                    // A database NULL in the first cell still counts as Success here, because
                    // DBNull.ToString() gives an empty string.
                    if ((oDsFieldValue != null) && (oDsFieldValue.Tables.Count > 0) && (oDsFieldValue.Tables[0].Rows.Count > 0))
                    {
                        srFieldValue = oDsFieldValue.Tables[0].Rows[0].ItemArray[0].ToString();
                        otFuncRetVal = Enumerators.ReturnCodes.Success;
                    }
                }
            }
            catch (Exception oEx)
            {
                srErrFieldValue = oEx.Message;
            }
            finally
            {
                saQueries = null;
                oDsFieldValue = null;
            }
            return otFuncRetVal;
        }

        /// <summary>
        /// Same lookup as the overload above, but for a complete query written by the caller. An
        /// empty query returns Empty without touching the database. The prefix here is "*, " with a
        /// trailing space.
        /// </summary>
        public Enumerators.ReturnCodes GetFieldValue(string sQuery, ref string srFieldValue, ref string srErrFieldValue)
        {
            string[] saQueries = new string[1];
            DataSet oDsFieldValue = null;
            int iRetCode = -1;
            Enumerators.ReturnCodes otFuncRetVal = Enumerators.ReturnCodes.Error;

            srFieldValue = "";
            try
            {
                if (sQuery != "")
                {
                    saQueries[0] = "*, " + sQuery;
                }
                else
                {
                    return Enumerators.ReturnCodes.Empty;
                }
                iRetCode = GetData(Native, saQueries, ref oDsFieldValue, ref srErrFieldValue);

                if (iRetCode == 1)
                {
                    if ((oDsFieldValue != null) && (oDsFieldValue.Tables.Count > 0) && (oDsFieldValue.Tables[0].Rows.Count > 0))
                    {
                        srFieldValue = oDsFieldValue.Tables[0].Rows[0].ItemArray[0].ToString();
                        otFuncRetVal = Enumerators.ReturnCodes.Success;
                    }
                }
            }
            catch (Exception oEx)
            {
                srErrFieldValue = oEx.Message;
            }
            finally
            {
                saQueries = null;
                oDsFieldValue = null;
            }
            return otFuncRetVal;
        }

        /// <summary>
        /// Integer variant of the column/table/filter lookup. iFieldValue stays -1 and the result
        /// is Error unless the first cell exists, is not NULL and is not empty text. Only then is
        /// the cell converted with ConvertToInt and Success returned.
        /// </summary>
        public Enumerators.ReturnCodes GetFieldValue(string sColumName, string sTableName, string sFilterCondition, ref int iFieldValue, ref string srErrFieldValue)
        {
            string[] saQueries = new string[1];
            Enumerators.ReturnCodes otRetVal = Enumerators.ReturnCodes.Error;
            Enumerators.ReturnCodes otFuncRetVal = Enumerators.ReturnCodes.Error;

            int iRetCode = -1;
            DataSet oDsFieldValue = null;

            iFieldValue = -1;

            try
            {
                if (sFilterCondition != "")
                {
                    saQueries[0] = "*," + @"SELECT " + sColumName + " FROM " + sTableName + " where " + sFilterCondition;
                }
                if (sFilterCondition == "")
                {
                    saQueries[0] = "*," + @"SELECT " + sColumName + " FROM " + sTableName;
                }
                iRetCode = GetData(Native, saQueries, ref oDsFieldValue, ref srErrFieldValue);

                if (iRetCode == 1)
                {
                    if ((oDsFieldValue != null) && (oDsFieldValue.Tables.Count > 0) && (oDsFieldValue.Tables[0].Rows.Count > 0) && (oDsFieldValue.Tables[0].Rows[0].ItemArray[0] != System.DBNull.Value) && (oDsFieldValue.Tables[0].Rows[0].ItemArray[0].ToString() != string.Empty))
                    {
                        iFieldValue = ConvertToInt(oDsFieldValue.Tables[0].Rows[0].ItemArray[0].ToString());
                        otFuncRetVal = Enumerators.ReturnCodes.Success;
                    }

                }
            }
            catch (Exception oEx)
            {
                srErrFieldValue = oEx.Message;
            }
            finally
            {
                saQueries = null;
                oDsFieldValue = null;
            }

            return otFuncRetVal;
        }

        #endregion GetFieldValue
      
        #region CreatePDFRequest
        /// <summary>
        /// Success is judged by whether oTools left text in rsErr, not by a return value. rsErr is
        /// cleared first, so old text from the caller cannot make a successful request look failed.
        /// Any non-blank rsErr, or an exception, gives -1.
        /// </summary>
        public int CreatePDFRequest(Int32 iFileID, int iRunMode, ref string rsErr)
        {
            int iRetVal = 1;

            rsErr = string.Empty;

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                oTools.CreatePDFRequest(iFileID, iRunMode, ref rsErr);

                if (rsErr.Trim().Length > 0)
                    iRetVal = -1;
                return iRetVal;
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                rsErr = ex.Message;
            }
            finally
            {               
            }

            return iRetVal;
        }

        /// <summary>
        /// Same credential step and shape as CreatePDFRequest, but calls CreatePDFRequestAsync on
        /// oTools; an exception from that call gives -1 with its message in rsErr.
        /// </summary>
        public int CreatePDFRequestAsync(Int32 iFileID, int iRunMode, ref string rsErr)
        {

            int iRetVal = 1;

            rsErr = string.Empty;

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
               

                oTools.CreatePDFRequestAsync(iFileID, iRunMode, rsErr);
                if (rsErr.Trim().Length > 0)
                    iRetVal = -1;
                return iRetVal;
            }
            catch (Exception ex)
            {

                iRetVal = -1;
                rsErr = ex.Message;

            }
            finally
            {                
            }

            return iRetVal;
        }
        #endregion CreatePDFRequest

        #region Login Related Information
        /// <summary>
        /// Takes the current Windows identity "DOMAIN\account", returns its two parts, and searches
        /// LDAP in that domain for a person whose sAMAccountName matches. For the first match it
        /// rebuilds sGroup from the memberOf values. When nothing is found, sGroup keeps the
        /// caller's list. Every exception is swallowed and rsErr is never written, so callers
        /// cannot tell a failed lookup from a user with no groups.
        /// </summary>
        public void GetUserInformations(ref string sUserName, ref string sDomainName, ref List<string> sGroup,ref string rsErr)
        {
            string sAccount = string.Empty;

            string sFilter = string.Empty;
            string sDomain = string.Empty;
            string[] sProperties = null;
            DirectoryEntry entry = null;
            DirectorySearcher mySearcher = null;
            SearchResult result = null;
            DirectoryEntry user = null;
            PropertyValueCollection propValues = null;


            Int32 iSplitPos = 0;
            string sMember = string.Empty;

            try
            {
                sAccount = WindowsIdentity.GetCurrent().Name;

                // An identity without a backslash makes IndexOf return -1, and Substring(0, -1)
                // throws. The empty catch then leaves sDomainName and sUserName unchanged.
                sDomainName = sAccount.Substring(0, sAccount.IndexOf("\\"));
                sAccount = sAccount.Substring(sAccount.IndexOf("\\") + 1);
                sUserName = sAccount;


                sFilter = string.Format("(&(ObjectClass={0})(sAMAccountName={1}))", "person", sAccount);

                sDomain = sDomainName ;
                sProperties = new string[] { sDomainName };

                // Binds to the domain root with the current process credentials (null user and
                // password) and secure authentication.
                entry = new DirectoryEntry("LDAP://" + sDomain, null, null, AuthenticationTypes.Secure);

                mySearcher = new DirectorySearcher(entry);
                mySearcher.SearchScope = SearchScope.Subtree;
                // Referrals are followed, so a match held in another partition or domain can still
                // be returned; FindOne keeps only the first match.
                mySearcher.ReferralChasing = ReferralChasingOption.All;
                mySearcher.PropertiesToLoad.AddRange(sProperties);
                mySearcher.Filter = sFilter;
                result = mySearcher.FindOne();


                if (result != null)
                {
                    user = result.GetDirectoryEntry();

                    sGroup = new List<string>();

                    foreach (string item in user.Properties["memberOf"])
                    {

                        sMember = item;
                        // Only distinguished names that begin with "CN=" and contain a comma are
                        // used. The group name is the text between them, so
                        // "CN=Engineers,OU=Groups,DC=corp" adds "Engineers".
                        if (sMember.IndexOf("CN=") == 0 && sMember.IndexOf(",") != -1)
                        {
                            iSplitPos = sMember.IndexOf(",");

                            //Extract the usergroups excluding "CN=" and the part after ","
                            String sGroupTemp = sMember.Substring("CN=".Length, (iSplitPos - "CN=".Length));
                            sGroup.Add(sGroupTemp);
                        }

                    }
                }
            }
            catch
            {
            }
            finally
            {
            }
        }

        #endregion

        #region For dispose the Dev Express objects

        /// <summary>
        /// Walks every instance field of the form's runtime type by reflection, public and
        /// non-public. Each non-null field whose declared type derives from MarshalByRefObject,
        /// such as controls and components, gets its Events list disposed and then its public
        /// parameterless Dispose called, or is set to null when it has no Dispose. Null fields are
        /// set to null again. The first exception, for example an ambiguous Dispose overload, ends
        /// the whole pass silently.
        /// </summary>
        public void DisposeDevExpressObjects(Form oFormObject)
        {
            int iControlCount = 0;
            try
            {
                FieldInfo[] oFields = oFormObject.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                foreach (FieldInfo fi in oFields)
                {
                    object oFieldObj = fi.GetValue(oFormObject);

                    string sKey = string.Empty;
                    if (oFieldObj != null)
                    {
                        // The test uses the field's declared type, so a control stored in a field
                        // typed as object is skipped.
                        if (fi.FieldType.IsMarshalByRef)
                        {
                            iControlCount = iControlCount + 1;
                            Type type = oFieldObj.GetType();
                            PropertyInfo oPropertyInfo = type.GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
                            if (oPropertyInfo != null)
                            {
                                // Disposing the non-public EventHandlerList first drops its stored
                                // handlers, such as Disposed subscribers, before Dispose runs.
                                EventHandlerList oEventHandlerList = (EventHandlerList)oPropertyInfo.GetValue(oFieldObj, null);
                                if (oEventHandlerList != null)
                                {
                                    oEventHandlerList.Dispose();
                                }
                            }
                            MethodBase oMethodBase = oFieldObj.GetType().GetMethod("Dispose");
                            if (oMethodBase != null)
                                oMethodBase.Invoke(oFieldObj, null);
                            else
                                fi.SetValue(oFormObject, null);
                        }
                    }
                    else
                    {
                        fi.SetValue(oFormObject, null);
                    }

                }

            }
            catch (Exception oex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Finds the genealogy row whose display-style code or genealogy string equals the input
        /// once all spaces (CHAR(32)) are removed on both sides, so "A B-C" matches a stored
        /// "AB-C". The input goes through CompileSQL before it is placed in the N'' literal.
        /// Out_Geno_Key comes from the first matching row. It stays unchanged when no row matches,
        /// becomes 0 if GENO_KEY does not parse, and becomes -1 only on an exception.
        /// </summary>
        public void GetGenealogyInfo_FromGenoString(string Gen_Str_Disp_Style_Code, ref int Out_Geno_Key, ref string  sErr)
        {
            string[] saSqlStmts = new string[1];
            DataSet oDsGeno = new DataSet();

            try
            {
                //Set the values to Query Array.
                saSqlStmts[0] = string.Format(@"*,SELECT * FROM GENEALOGY WHERE REPLACE(GEN_STR_DISP_STYLE_CODE,CHAR(32),'') = REPLACE(N'{0}',CHAR(32),'')  or REPLACE(GENEALOGY_STRING,CHAR(32),'')  = REPLACE(N'{0}',CHAR(32),'') "
                                       , CompileSQL(Gen_Str_Disp_Style_Code));
                GetData(Native, saSqlStmts, ref oDsGeno, ref sErr);


                // The GetData return code is not checked; only the presence of rows decides
                // whether Out_Geno_Key is written.
                if (oDsGeno != null && oDsGeno.Tables.Count > 0 && oDsGeno.Tables[0].Rows.Count > 0)
                {
                    int.TryParse(oDsGeno.Tables[0].Rows[0]["GENO_KEY"].ToString(), out Out_Geno_Key);
                }
                
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                Out_Geno_Key = -1;
            }
            finally
            {
                saSqlStmts = null;
                oDsGeno = null;
            }
        }

        /// <summary>
        /// Turns an object number into its internal ID by choosing one query per object type; each
        /// query returns the ID as OBJECT_ID. WBS is found through its order's ORDER_NO, BOM
        /// through its parent part's PART_NO, and DWG and PRT only when an inner-joined GENEALOGY
        /// row exists. There is no catch, so exceptions reach the caller. iObjId is unchanged when
        /// no row is found, and 0 when the value does not parse.
        /// </summary>
        public void GetObjectIDFromObjectNo(string sObjNo, int iObjType, ref int iObjId, ref string  sErr)
        {
            int iRetVal = -1;
            string[] saSqlStmts = new string[1];
            DataSet oDsObjId = new DataSet();

            try
            {
                //Set the values to Query Array.
                switch (iObjType)
                {
                    case (int)Enumerators.ObjectType.ORD:
                        saSqlStmts[0] = string.Format(@"*,SELECT ORDER_ID AS OBJECT_ID FROM ORDER_MASTER WHERE ORDER_NO= N'{0}'", CompileSQL(sObjNo));
                        break;
                    case (int)Enumerators.ObjectType.WBS:
                        saSqlStmts[0] = string.Format(@"*,SELECT WBS_ID AS OBJECT_ID 
                                                           FROM WBS_HEADER WH
                                                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID=WH.ORDER_ID
                                        WHERE OM.ORDER_NO = N'{0}'", CompileSQL(sObjNo));
                        break;
                    case (int)Enumerators.ObjectType.CR:
                        saSqlStmts[0] = string.Format(@"*,SELECT CR_ID AS OBJECT_ID  FROM CR_MST WHERE CR_REF_NO = N'{0}'", CompileSQL(sObjNo));
                        break;
                    case (int)Enumerators.ObjectType.DCN:
                        saSqlStmts[0] = string.Format(@"*,SELECT DCN_ID AS OBJECT_ID  FROM DCN_MST WHERE DCN_REF_NO = N'{0}'", CompileSQL(sObjNo));
                        break;
                    case (int)Enumerators.ObjectType.BOM:
                        saSqlStmts[0] = string.Format(@"*,SELECT BOM_ID AS OBJECT_ID  FROM BOM_HDR BH INNER JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID WHERE PART_NO = N'{0}'", CompileSQL(sObjNo));
                        break;
                    case (int)Enumerators.ObjectType.DWG:
                        saSqlStmts[0] = string.Format(@"*,SELECT IDOC_ID AS OBJECT_ID ,GEN_STR_DISP_STYLE_DESCR FROM DOC_INFO INNER JOIN GENEALOGY ON DOC_INFO.GENO_KEY = GENEALOGY.GENO_KEY WHERE DOC_NO = N'{0}'", CompileSQL(sObjNo));
                        break;
                    case (int)Enumerators.ObjectType.PRT:
                        saSqlStmts[0] = string.Format(@"*,SELECT PART_ID AS OBJECT_ID ,GEN_STR_DISP_STYLE_DESCR FROM PART_MASTER INNER JOIN GENEALOGY ON PART_MASTER.GENO_KEY = GENEALOGY.GENO_KEY WHERE PART_NO = N'{0}'", CompileSQL(sObjNo));
                        break;
                }
                // A type not listed in the switch leaves the statement null, so the method returns
                // without querying and without touching iObjId or sErr.
                if (string.IsNullOrWhiteSpace(saSqlStmts[0])) return;
                iRetVal = GetData(Native, saSqlStmts, ref oDsObjId, ref sErr);

                if (oDsObjId != null && oDsObjId.Tables.Count > 0 && oDsObjId.Tables[0].Rows.Count > 0)
                {
                    int.TryParse(oDsObjId.Tables[0].Rows[0]["OBJECT_ID"].ToString(), out iObjId);
                }
                
            }
            finally
            {
                oDsObjId = null;
                saSqlStmts = null;
            }
        }

        public int ApplyWindowsSecurityToDirectory(string directoryPath, int winRight, System.Security.AccessControl.AccessControlType controlType, ref string sErr, bool isMainserver = true)
        {
            string sTicket = string.Empty;
            sErr = string.Empty;
            int iRetVal = -1;
            string sUserName = string.Empty;
            TalmeRex oTalmeRex = null;
            string sservername = string.Empty;
            string sServerURL = string.Empty;
            string sAlternateServerURL = string.Empty;
            string sVaultPath = string.Empty;
            if (CreateToken(ref sTicket, ref sErr) != 1) throw new Exception(sErr);

            if (isMainserver == false)
            {
                GetLogOnServerDetails(ref sservername, ref sServerURL, ref sAlternateServerURL, ref sVaultPath);
                if (string.IsNullOrEmpty(sServerURL))
                    oTalmeRex = oTools;
                else
                    oTalmeRex = GetSatelliteServer(sServerURL);
            }
            else
            {
                oTalmeRex = oTools;
            }

            sUserName = Environment.UserDomainName + "\\" + Environment.UserName;
            // controlType is cast by its numeric value into the talmerex enum, so both enums must
            // keep the same numbers for each access type.
            iRetVal = oTalmeRex.ApplyWindowsSecurityToDirectory(sTicket, directoryPath, sUserName, winRight, (talmerex.AccessControlType)controlType, ref sErr);
            return iRetVal;
        }

        /// <summary>
        /// Unlike ApplyWindowsSecurityToDirectory, this always routes by the logon server details:
        /// a satellite when a URL is configured, otherwise oTools. Every failure, including a
        /// failed ticket, is caught and returned as -1 with the message in sErr.
        /// </summary>
        public int CreateDirectoryInServer(String vsDirectoryName, ref string sErr)
        {
            string sTicket = string.Empty;
            sErr = string.Empty;
            int iRetVal = -1;

            string sUserName = string.Empty;
            TalmeRex oTalmeRex = null;
            string sservername = string.Empty;
            string sServerURL = string.Empty;
            string sAlternateServerURL = string.Empty;
            string sVaultPath = string.Empty;
            try
            {
                if (CreateToken(ref sTicket, ref sErr) != 1) throw new Exception(sErr);
                GetLogOnServerDetails(ref sservername, ref sServerURL, ref sAlternateServerURL, ref sVaultPath);
                if (string.IsNullOrEmpty(sServerURL))
                    oTalmeRex = oTools;
                else
                    oTalmeRex = GetSatelliteServer(sServerURL);


                iRetVal = oTalmeRex.CreateDirectory(sTicket, vsDirectoryName, ref sErr);

                return iRetVal;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Chooses the lookup key by priority: document ID, then file ID, then vault path; with
        /// none of them it returns false. It reads the file's VAULT_PATH and its server's
        /// WRENCH_DRIVE_SHARED_PATH. It returns true when the vault path contains the shared path
        /// ignoring case, for example "\\srv\share\docs\a.pdf" against "\\SRV\SHARE". No row, a
        /// blank shared path or any exception (which is logged) gives false.
        /// </summary>
        public bool IsFileSavedToSharedDrive(int iDocID = 0, int fileID = 0, string filePath = null)
        {
            string[] saSqlStmts = new string[1];
            int iRetVal = -1;
            string sCondPreFix = string.Empty;
            String sErr = string.Empty;
            DataSet oDsSharedPath = new DataSet();
            try
            {
                if (iDocID > 0)
                {
                    saSqlStmts[0] = string.Format(@"*,SELECT FI.VAULT_PATH,SM.WRENCH_DRIVE_SHARED_PATH FROM FILE_INDEX FI 
                                            INNER JOIN DOC_INFO DI ON FI.FILE_ID = DI.FILE_ID
                                            INNER JOIN SERVER_MST SM ON FI.SERVER_ID = SM.SERVER_ID
                                            WHERE DI.IDOC_ID = {0}", iDocID);
                }
                else if (fileID > 0)
                {
                    saSqlStmts[0] = string.Format(@"*,SELECT FI.VAULT_PATH,SM.WRENCH_DRIVE_SHARED_PATH FROM FILE_INDEX FI 
                                               INNER JOIN SERVER_MST SM ON FI.SERVER_ID = SM.SERVER_ID WHERE FI.FILE_ID = {0}", fileID);
                }
                else if (!string.IsNullOrWhiteSpace(filePath))
                {
                    saSqlStmts[0] = string.Format(@"*,SELECT FI.VAULT_PATH,SM.WRENCH_DRIVE_SHARED_PATH FROM FILE_INDEX FI 
                                               INNER JOIN SERVER_MST SM ON FI.SERVER_ID = SM.SERVER_ID WHERE FI.VAULT_PATH = N'{0}'", CompileSQL(filePath));
                }
                else
                    return false;

                iRetVal = GetData(Native, saSqlStmts, ref oDsSharedPath, ref sErr);
                if (oDsSharedPath != null && oDsSharedPath.Tables.Count > 0 && oDsSharedPath.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(oDsSharedPath.Tables[0].Rows[0]["WRENCH_DRIVE_SHARED_PATH"].ToString().Trim()))
                        return false;

                    // Contains matches the shared path anywhere in the vault path, not only as a
                    // prefix.
                    if (oDsSharedPath.Tables[0].Rows[0]["VAULT_PATH"].ToString().ToUpper().Contains(oDsSharedPath.Tables[0].Rows[0]["WRENCH_DRIVE_SHARED_PATH"].ToString().ToUpper()))                    
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " IsFileSavedToSharedDrive", "Tools", " Shared");
                }
                catch
                {
                }
                return false;
            }
            finally
            {
            }


        }
        /// <summary>
        /// Runs two statements for the current ServerID; the shared path lands in table 0 and the
        /// drive letter in table 1. A path counts as inside the shared drive if it contains the
        /// shared path, or the non-blank drive letter, ignoring case. For example, letter "W:"
        /// matches "w:\proj\x.dwg". A blank shared path returns false even when a drive letter is
        /// configured. A missing server row is thrown, logged and returned as false.
        /// </summary>
        public bool IsFilePathInSharedDrive(string filePath)
        {
            string[] saSqlStmts = new string[2];
            DataSet oDsSharedPath = new DataSet();
            string sErr = string.Empty;
            int iRetVal = -1;
            try
            {
                saSqlStmts[0] = string.Format(@"*,SELECT WRENCH_DRIVE_SHARED_PATH FROM SERVER_MST WHERE SERVER_ID = {0}",this.ServerID);
                saSqlStmts[1] = string.Format(@"*,SELECT WRENCH_DRIVE_LETTER FROM SERVER_MST WHERE SERVER_ID = {0}", this.ServerID);
                iRetVal = GetData(Native, saSqlStmts, ref oDsSharedPath, ref sErr);
                if (oDsSharedPath != null && oDsSharedPath.Tables.Count > 0 && oDsSharedPath.Tables[0].Rows.Count > 0)
                {
                    if (string.IsNullOrWhiteSpace(oDsSharedPath.Tables[0].Rows[0]["WRENCH_DRIVE_SHARED_PATH"].ToString().Trim()))
                        return false;

                    if (filePath.ToUpper().Contains(oDsSharedPath.Tables[0].Rows[0]["WRENCH_DRIVE_SHARED_PATH"].ToString().ToUpper()))
                    {
                        return true;
                    }
                    else if (oDsSharedPath.Tables.Count>1 && oDsSharedPath.Tables[1].Rows.Count > 0 && oDsSharedPath.Tables[1].Rows[0]["WRENCH_DRIVE_LETTER"].ToString().Trim().Length > 0 && filePath.ToUpper().Contains(oDsSharedPath.Tables[1].Rows[0]["WRENCH_DRIVE_LETTER"].ToString().ToUpper()))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                    throw new Exception("oDsSharedPath is empty.  Server ID : " + this.ServerID.ToString() + " Error : " + sErr);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " IsFilePathInSharedDrive", "Tools", " Shared");
                }
                catch
                {
                }
                return false;
            }
            finally
            {
            }


        }
        /// <summary>
        /// Unlike the checks above, this throws instead of returning a code: on a GetData result
        /// below 1 with sErr, and on a missing row or a blank path. The tab inside the SQL text is
        /// only whitespace between the column and FROM.
        /// </summary>
        public string GetSharedDrivePath()
        {
            string sPath = string.Empty;
            string[] saSqlStmts = new string[1];
            int iRetVal = -1;
            String sErr = string.Empty;
            DataSet oDsSharedPath = new DataSet();
            saSqlStmts[0] = string.Format("*,SELECT WRENCH_DRIVE_SHARED_PATH\t FROM SERVER_MST WHERE SERVER_ID = {0}",this.ServerID);
            iRetVal = GetData(Native, saSqlStmts, ref oDsSharedPath, ref sErr);
            if (iRetVal < 1) throw new Exception(sErr);

            if (oDsSharedPath != null && oDsSharedPath.Tables.Count > 0 && oDsSharedPath.Tables[0].Rows.Count > 0)
            {
                sPath = oDsSharedPath.Tables[0].Rows[0]["WRENCH_DRIVE_SHARED_PATH"].ToString();
                if (string.IsNullOrWhiteSpace(sPath))
                    throw new Exception("Failed to get the shared path information from database");
                return sPath;
            }
            else
                throw new Exception("Failed to get the shared path information from database");


        }
        
        /// <summary>
        /// Copies credentials, gets a ticket, and asks oTools to set the attributes. FileAttributes
        /// is cast by numeric value into the talmerex enum. The method returns 1 once the call
        /// completes without throwing. Any exception, including a failed ticket, is logged and
        /// gives -1, and sErr then keeps only what was written before the throw.
        /// </summary>
        public int ChangeFileAttributes(string filePath, FileAttributes fileAttribute, ref string sErr)
        {
            string sTicket = string.Empty;
            sErr = string.Empty;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                if (CreateToken(ref sTicket, ref sErr) != 1) throw new Exception(sErr);
                oTools.ChangeFileAttributes(sTicket, filePath, (talmerex.FileAttributes)fileAttribute, ref sErr);
                return 1;
            }
            catch (Exception ex)
            {
                ErrorLog(ex.ToString(), "", "ChangeFileAttributes", "Tools", "Shared");
                return -1;
            }
        }
               
        /// <summary>
        /// Fills the caller's DataSet with the distinct characteristics that have data type 0, are
        /// linked to an object type, and have multiple_lov = 0 in the class link. A GetData result
        /// below 1 is raised and caught, so the caller gets -1 with the message in sErr.
        /// </summary>
        public int GetCustomNumericValueWithoutMultipleLOV(ref System.Data.DataSet oDsCustomLOV, ref string sErr)
        {
            int iRetVal = -1;
            string[] saSqlStmts = new string[1];
           
            try
            {
                saSqlStmts[0] = "*,SELECT DISTINCT  CCM.char_name, \r\n                                       COT.field_name, \r\n                                       CCM.char_id, \r\n                                       CCM.data_type,\r\n\t\t\t\t\t\t\t\t\t   CCM.LOV_TYPE\r\n                                FROM   custom_char_mstr CCM \r\n                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CCM.CHAR_ID = COT.CHAR_ID \r\n                                       INNER JOIN custom_class_char_mstr CCCM \r\n                                               ON CCM.char_id = CCCM.char_id \r\n                                WHERE  CCM.data_type = 0 \r\n                                       AND CCCM.multiple_lov = 0 ";
                if (GetData(Native, saSqlStmts, ref oDsCustomLOV, ref sErr) < 1)
                    throw new ApplicationException(sErr);
                iRetVal = 1;
            }
            catch (Exception ex)
            {
                iRetVal = -1;
                sErr = ex.Message.ToString();
            }
            return iRetVal;
        }


        /// <summary>
        /// Returns 1 for a valid licence, 0 for an expired or unknown licence mode (raised as
        /// ApplicationException), and -1 for other failures such as no PDF_CONFIG row or an
        /// unparseable expiry date. On success sErr holds a status message rather than an error.
        /// Both stored columns are decrypted, and NUL characters are removed from the mode before
        /// it is compared with the eLicense numbers.
        /// </summary>
        public int CheckPDFGenerationLicense(ref string sErr)
        {
            int Retval = 0;
            string[] saSqlQry = new string[1];
            System.Data.DataSet oDSLicense = new System.Data.DataSet();
            string sLicMode = string.Empty;
            string sLicExpDt = string.Empty;
            try
            {


                saSqlQry[0] = "*,SELECT PDF_SERVER_LICENSE_MODE,LICENSE_EXPIRY_DATE FROM PDF_CONFIG";
                Retval = GetData(Native, saSqlQry, ref oDSLicense, ref sErr);
                {
                    if (Retval > 0 && oDSLicense != null && oDSLicense.Tables.Count > 0 && oDSLicense.Tables[0].Rows.Count > 0)
                    {
                        //Mode
                        Cryptography.Decrypt_String(oDSLicense.Tables[0].Rows[0]["PDF_SERVER_LICENSE_MODE"].ToString().Trim(), ref sLicMode, ref sErr);
                        sLicMode = sLicMode.Replace("\0", "");
                        //Expiry Date
                        Cryptography.Decrypt_String(oDSLicense.Tables[0].Rows[0]["LICENSE_EXPIRY_DATE"].ToString().Trim(), ref sLicExpDt, ref sErr);
                    }

                    else
                        throw new Exception(sErr);
                }

                // TRIAL always needs an expiry date: an empty decrypted date makes
                // Convert.ToDateTime throw FormatException, which the general catch turns into -1.
                if (sLicMode.Equals(((int)(eLicense.TRIAL)).ToString().Trim()))
                {
                    {
                        // Formatting today as dd-MMM-yyyy and parsing it back removes the time of
                        // day. Expiry fires only when today is strictly after the expiry day, so
                        // the expiry day itself still counts as valid.
                        Object dt = System.DateTime.Now;
                        dt = Convert.ToDateTime(dt.ToString());
                        DateTime myDate = Convert.ToDateTime(((DateTime)dt).ToString("dd-MMM-yyyy"));

                        dt = Convert.ToDateTime(sLicExpDt);
                        if (myDate > Convert.ToDateTime(((DateTime)dt).ToString("dd-MMM-yyyy")))
                            throw new ApplicationException("Demo license Expired.");
                        else
                        {
                            sErr = "Demo License valid till " + Convert.ToDateTime(sLicExpDt).ToString("dd-MMM-yyyy").ToString();
                            Retval = 1;
                        }
                    }
                }
                else if (sLicMode.Equals(((int)eLicense.DEMO).ToString().Trim()))
                {
                    // In DEMO mode the expiry date is optional: with none stored, the licence is
                    // valid with no end date.
                    if (sLicExpDt.Length > 0)
                    {
                        Object dt = (System.DateTime.Now);
                        dt = Convert.ToDateTime(dt.ToString());
                        DateTime myDate = Convert.ToDateTime(((DateTime)dt).ToString("dd-MMM-yyyy"));

                        dt = Convert.ToDateTime(sLicExpDt);
                        if (myDate > Convert.ToDateTime(((DateTime)dt).ToString("dd-MMM-yyyy")))
                            throw new ApplicationException("License Expired.");
                        else
                        {
                            sErr = "License valid till " + Convert.ToDateTime(sLicExpDt).ToString("dd-MMM-yyyy").ToString();
                            Retval = 1;
                        }
                    }
                    else
                    {
                        sErr = "Valid License Uploaded.";
                        Retval = 1;
                    }
                }
                else
                    throw new ApplicationException("PDF server License not found.");


            }

            catch (ApplicationException ex)
            {
                // ApplicationException is caught before Exception, which keeps expiry and missing
                // licence (0) apart from technical errors (-1).
                Retval = 0;
                sErr = ex.Message;
            }
            catch (Exception ex)
            {
                Retval = -1;
                sErr = ex.Message;
            }
            return Retval;

        }

        /// <summary>
        /// Reads FORMAT_CUST_LOV through the full-query GetFieldValue overload. Any empty result
        /// (no row, NULL value or failed query) is raised as a generic message. Then
        /// iCustomLOVDisplayStyle becomes -1, the error is logged under FileManager, and the
        /// detailed ssErr is not passed on to the caller.
        /// </summary>
        public void GetCustomLovDisplayStyle(ref string sErr)
        {            
            string ssErr = string.Empty;
            string sTempVal = "";
            try
            {
                this.GetFieldValue("SELECT FORMAT_CUST_LOV FROM SYS_CONFIG", ref sTempVal, ref ssErr);
                if (sTempVal == "")
                    throw new Exception("Failed to retrieve Custom lov display style");
                this.iCustomLOVDisplayStyle = ConvertToInt(sTempVal);

            }
            catch (Exception oexp)
            {
                this.iCustomLOVDisplayStyle = -1;
                sErr = oexp.Message;
                try
                {
                    ErrorLog(oexp.ToString(), oexp.Message, "",
                        "FileManager", "FileManager");
                }
                catch { }
            }
        }

        /// <summary>
        /// Falls back to BUSINESS_PARTNER. When CONFIG_DOC has a row, SUPPLIER returns
        /// COMMENT_SHARING_TYPE, VIEWER returns MARKUP_SHARING_TYPE, and any other association type
        /// returns BUSINESS_PARTNER. A failed query also returns BUSINESS_PARTNER.
        /// </summary>
        public int GetDefaultCommentShareType(int associationType)
        {
            string[] saSqlQry = new string[1];
            System.Data.DataSet oDSObj=new System.Data.DataSet();
            string sErr = string.Empty;
            int defaultMinorSharingType = (int)Enumerators.eShareType.BUSINESS_PARTNER;
            int defaultMarkupSharingType = defaultMinorSharingType, defaultCommentSharingType = defaultMinorSharingType;
            try
            {
                saSqlQry[0] = "*,  SELECT" +
	                                "\r\n\t                                COMMENT_SHARING_TYPE" +
                                    "\r\n                                   ,MARKUP_SHARING_TYPE" +
                                "\r\n                                FROM CONFIG_DOC";
                if (GetData(Native, saSqlQry, ref oDSObj, ref sErr) < 1)
                    throw new ApplicationException(sErr);

                if (oDSObj != null && oDSObj.Tables.Count > 0 && oDSObj.Tables[0].Rows.Count > 0)
                {
                    // int.TryParse writes 0 when a column is NULL or not numeric, so such a value
                    // returns 0 rather than the BUSINESS_PARTNER default.
                    int.TryParse(Convert.ToString(oDSObj.Tables[0].Rows[0]["COMMENT_SHARING_TYPE"]), out defaultCommentSharingType);
                    int.TryParse(Convert.ToString(oDSObj.Tables[0].Rows[0]["MARKUP_SHARING_TYPE"]), out defaultMarkupSharingType);
                }

                if(associationType == (int)Enumerators.eShareType.SUPPLIER)
                {
                    return defaultCommentSharingType;
                }
                else if (associationType == (int)Enumerators.eShareType.VIEWER)
                {
                    return defaultMarkupSharingType;
                }

                return defaultMinorSharingType;
            }                
            catch (Exception ex)
            {
                sErr = ex.Message;
                return defaultMinorSharingType;
            }            
        }



        #region "Transaction Oriented"
        /// <summary>
        /// Checks that sDate parses and lies strictly between two fixed bounds; a value equal to
        /// either bound is rejected. Parsing tries the current culture first and then en-US. On
        /// success sDate is rewritten in sLocalDateTimeFormat and 1 is returned. An out-of-range
        /// date gives message M_9448 with &lt;&lt;caption&gt;&gt; replaced by the field name. An
        /// unparseable one gives M_9548 with &lt;&lt;FieldName&gt;&gt; replaced. Both return -1.
        /// </summary>
        public int ValidateDate(ref string sDate ,string sFieldName,ref string sError)
        {
            try
            {
                DateTime tsDate;
                DateTime oDefaultDate;
                DateTime oMaxDate;


                sError = String.Empty;

                sDate = sDate.Replace(" tt", "");

                oDefaultDate = Convert.ToDateTime("1753/01/01 00:00:00");
                oMaxDate = Convert.ToDateTime("9999/12/31 23:59:59");

                if (DateTime.TryParse(sDate, out tsDate))
                {
                    if (tsDate > oDefaultDate && tsDate < oMaxDate)
                    {
                        sDate = tsDate.ToString(sLocalDateTimeFormat);
                        return 1;
                    }
                    else
                    {
                        sError = WMsg.MsgManager.GetMessage("M_9448");
                        sError = sError.Replace("<<caption>>", sFieldName);
                        return -1;
                    }
                }
                //For multilingual format and given string.
                try
                {
                    // Reached only when the current-culture TryParse fails; an unparseable string
                    // throws here and ends in the inner catch with M_9548.
                    tsDate = Convert.ToDateTime(sDate, CultureInfo.GetCultureInfo("en-US").DateTimeFormat);
                    if (tsDate > oDefaultDate && tsDate < oMaxDate)
                    {
                        sDate = tsDate.ToString(sLocalDateTimeFormat);
                        return 1;
                    }
                    else
                    {
                        sError = WMsg.MsgManager.GetMessage("M_9448");
                        sError = sError.Replace("<<caption>>", sFieldName);
                        return -1;
                    }
                }
                catch
                {
                    sError = WMsg.MsgManager.GetMessage("M_9548");
                    sError = sError.Replace("<<FieldName>>", sFieldName);
                    return -1;
                }                   
            }

            catch (Exception excep)
            {
                sError = excep.Message;
                return -1;
            }

        }
        /// <summary>
        /// Sets iMaximumFileSizeAllowed from two limits: the one on the logged-in user's origin,
        /// and the application-wide one. An empty or unparseable value counts as 0, meaning no
        /// limit. GetFieldValue does not throw on query failure, so a failed lookup also reads as
        /// 0, and sErr keeps only the second call's error.
        /// </summary>
        public void GetMaximumFileSizeAllowed( ref string sErr)
        {
            Int64 lOriginFileSize = 0;
            string sOriginFileSize = "";
           
            Int64 lSystemFileSize = 0;
            string sSystemFileSize = "";
        

            try
            {
                        this.GetFieldValue("SELECT MAXIMUM_ALLOWED_FILE_SIZE FROM ORIGIN OM INNER JOIN USER_MSTR UM  ON OM.ORIGIN_CODE = UM.DISPLN_CODE AND OM.ORIGIN_STR=UM.ORIGIN_CODE WHERE LOGIN_NAME = N'" + CompileSQL(this.LoginName) +"'", ref sOriginFileSize, ref sErr);
                       this.GetFieldValue(" SELECT MAXIMUM_ALLOWED_FILE_SIZE FROM APPLICATION_CONFIGURATION ", ref sSystemFileSize, ref sErr);
                       
                    if (sOriginFileSize.Equals("")) { lOriginFileSize=0; } 
                    else { Int64.TryParse(sOriginFileSize,out lOriginFileSize) ;}
                    if (sSystemFileSize.Equals("")) { lSystemFileSize=0; } 
                    else { Int64.TryParse(sSystemFileSize, out lSystemFileSize);} 

                    // Examples: origin 10 and system 20 give 10; origin 0 and system 20 give 20;
                    // both 0 give 0. A negative value matches no branch and leaves the previous
                    // value in place.
                    if (lOriginFileSize == 0 && lSystemFileSize == 0) iMaximumFileSizeAllowed = 0;
                    else if (lOriginFileSize > 0 && lSystemFileSize > 0) iMaximumFileSizeAllowed = (lOriginFileSize < lSystemFileSize) ? lOriginFileSize : lSystemFileSize;
                    else if (lOriginFileSize > 0 && lSystemFileSize == 0) iMaximumFileSizeAllowed = lOriginFileSize;
                    else if (lOriginFileSize == 0 && lSystemFileSize > 0) iMaximumFileSizeAllowed = lSystemFileSize;
                   
            }
            catch (Exception ex)
            {
                // On an exception the limit is reset to -1, the error is logged, and a non-empty
                // message is shown in a message box titled with ApplicationName.
                iMaximumFileSizeAllowed = -1;
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name,
                       "Tools", this.GetType().Namespace);
                }
                catch { }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion


    }
}
