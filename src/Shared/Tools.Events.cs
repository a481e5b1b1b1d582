/*
 * Part of the shared Tools class. It checks a file size against a cached upload limit and maps
 * numeric object type codes to their custom characteristic table names. It also holds static
 * variables, enums, delegate signatures and event argument classes that modules use to pass object
 * IDs, DataSets and modes to whichever handler services the call. cRaiseReplicate starts
 * asynchronous replication calls on a web service proxy and records the outcome in public fields
 * when a completion handler runs. UploadFile adjusts the HTTP request that WebClient builds.
 * WidowsXP walks a form's control tree and switches buttons to system flat style.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Net;
using WMsg;

namespace Shared
{
    public partial class Tools
    {
        #region Restrict Upload File
        /// <summary>
        ///  Check File size exceed or not AS per Maximum allowed.
        /// </summary>
        /// <param name="iFileSize">File Size i.e. int 8</param>
        /// <param name="bFolder">'True' for Folder, 'False' For File</param>
        /// <param name="sErr">Error Utility</param>
        /// <returns>-1 For Error and 1 For Success</returns>
        public int CheckFileSizeExceedsAllowedSize(long iFileSize, bool bFolder, ref string sErr)
        {
            // iRet starts at -1 and is set to 1 only on the two passing paths, so any exception
            // leaves the method reporting failure.
            int iRet = -1;
            try
            {
                // Users of origin "I" can check in documents of unlimited size.
                if (UserOriginCode != "I")
                {
                    // check Maximum File size
                    if (iMaximumFileSizeAllowed < 0)
                        GetMaximumFileSizeAllowed(ref sErr);
                    // if maximum file size allowed is not unlimited
                    if (iMaximumFileSizeAllowed != 0)
                    {
                        // A negative cached limit causes a GetMaximumFileSizeAllowed call before
                        // this test, and a limit of 0 skips the test entirely. The comparison is
                        // strict: with a limit of 10485760, a size of exactly 10485760 passes and
                        // 10485761 fails.
                        if (iFileSize > iMaximumFileSizeAllowed)
                        {
                            // Folders and files get different message keys, so the caller can show
                            // sErr directly without knowing which kind was checked.
                            if (bFolder)
                                sErr = WMsg.MsgManager.GetMessage("M_9555");
                            else
                                sErr = WMsg.MsgManager.GetMessage("M_9554");
                            // Returning here skips the iRet = 1 below, so an oversized item gives
                            // -1 with sErr already filled.
                            return -1;
                        } // End of if (iFileSize > iMaximumFileSizeAllowed)
                    } // End of if (iMaximumFileSizeAllowed != 0)
                    // Reached when the limit is 0 (unlimited) or the size is within the limit.
                    iRet = 1;
                }
                else
                {
                    iRet = 1;
                } // End of if (UserOriginCode != "I")
            }
            catch (Exception ex)
            {
                // sErr receives the full exception text, including the stack trace, rather than
                // just the message.
                sErr = ex.ToString();
                iRet = -1;
                // The logging call has its own empty catch, so a failure while logging cannot stop
                // the warning box below from showing.
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, "Tools", this.GetType().Namespace);
                }
                catch
                {
                }
                // A blank exception message suppresses the message box; the error is still
                // returned through sErr and the -1 result.
                if (ex.Message.Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(ex.Message, this.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return iRet;
        } // End of CheckFileSizeExceedsAllowedSize()
        #endregion

        #region Custom Object Tables
        /// <summary>
        /// Returns the custom characteristics table of an object type.
        /// </summary>
        /// <param name="iObjectType">Object type</param>
        /// <param name="bRevTable">'True' for the revision table</param>
        /// <returns>Table name, empty for an unknown object type</returns>
        public string GetCustomObjectTableName(int iObjectType, bool bRevTable = false)
        {
            // Codes without a case, such as 6, 7 or 9, fall through and return this empty string,
            // so callers must test for empty before building SQL from the result.
            string sTableName = string.Empty;
            try
            {
                // Each listed code picks a base table name; bRevTable adds the _REV suffix. For
                // example, code 2 with bRevTable true gives CUSTOM_PART_CHAR_DETAILS_REV, and with
                // the default false it gives CUSTOM_PART_CHAR_DETAILS.
                switch (iObjectType)
                {
                    case 0:
                        sTableName = bRevTable ? "CUSTOM_DOC_CHAR_DETAILS_REV" : "CUSTOM_DOC_CHAR_DETAILS";
                        break;
                    case 1:
                        sTableName = bRevTable ? "CUSTOM_TASK_CHAR_DETAILS_REV" : "CUSTOM_TASK_CHAR_DETAILS";
                        break;
                    case 2:
                        sTableName = bRevTable ? "CUSTOM_PART_CHAR_DETAILS_REV" : "CUSTOM_PART_CHAR_DETAILS";
                        break;
                    case 3:
                        sTableName = bRevTable ? "CUSTOM_CHANGE_REQUEST_CHAR_DETAILS_REV" : "CUSTOM_CHANGE_REQUEST_CHAR_DETAILS";
                        break;
                    case 4:
                        sTableName = bRevTable ? "CUSTOM_CHANGE_NOTE_CHAR_DETAILS_REV" : "CUSTOM_CHANGE_NOTE_CHAR_DETAILS";
                        break;
                    case 5:
                        sTableName = bRevTable ? "CUSTOM_PROJECT_CHAR_DETAILS_REV" : "CUSTOM_PROJECT_CHAR_DETAILS";
                        break;
                    case 8:
                        sTableName = bRevTable ? "CUSTOM_PRODUCT_STRUCTURE_CHAR_DETAILS_REV" : "CUSTOM_PRODUCT_STRUCTURE_CHAR_DETAILS";
                        break;
                    case 10:
                        sTableName = bRevTable ? "CUSTOM_GENO_CHAR_DETAILS_REV" : "CUSTOM_GENO_CHAR_DETAILS";
                        break;
                    case 13:
                        sTableName = bRevTable ? "CUSTOM_TRANSMITTAL_CHAR_DETAILS_REV" : "CUSTOM_TRANSMITTAL_CHAR_DETAILS";
                        break;
                    case 14:
                        sTableName = bRevTable ? "CUSTOM_TIMESHEET_CHAR_DETAILS_REV" : "CUSTOM_TIMESHEET_CHAR_DETAILS";
                        break;
                    case 15:
                        sTableName = bRevTable ? "CUSTOM_BOM_CHAR_DETAILS_REV" : "CUSTOM_BOM_CHAR_DETAILS";
                        break;
                    case 20:
                        sTableName = bRevTable ? "CUSTOM_USER_CHAR_DETAILS_REV" : "CUSTOM_USER_CHAR_DETAILS";
                        break;
                    case 30:
                        sTableName = bRevTable ? "CUSTOM_BOQ_CHAR_DETAILS_REV" : "CUSTOM_BOQ_CHAR_DETAILS";
                        break;
                    case 36:
                        sTableName = bRevTable ? "CUSTOM_PRODUCT_SYSTEM_CHAR_DETAILS_REV" : "CUSTOM_PRODUCT_SYSTEM_CHAR_DETAILS";
                        break;
                    case 37:
                        sTableName = bRevTable ? "CUSTOM_PROJECT_ORDER_TYPE_CHAR_DETAILS_REV" : "CUSTOM_PROJECT_ORDER_TYPE_CHAR_DETAILS";
                        break;
                    case 38:
                        sTableName = bRevTable ? "CUSTOM_USER_ORIGIN_CHAR_DETAILS_REV" : "CUSTOM_USER_ORIGIN_CHAR_DETAILS";
                        break;
                    case 39:
                        sTableName = bRevTable ? "CUSTOM_SUBMITTAL_CHAR_DETAILS_REV" : "CUSTOM_SUBMITTAL_CHAR_DETAILS";
                        break;
                    // bRevTable is ignored for this code, so both settings return the same table.
                    case 44:
                        // task rules have no separate revision table
                        sTableName = "CUSTOM_TASK_RULE_CHAR_DETAILS";
                        break;
                    case 48:
                        sTableName = bRevTable ? "CUSTOM_RULE_CHAR_DETAILS_REV" : "CUSTOM_RULE_CHAR_DETAILS";
                        break;
                    case 53:
                        sTableName = bRevTable ? "CUSTOM_CRS_CHAR_DETAILS_REV" : "CUSTOM_CRS_CHAR_DETAILS";
                        break;
                    case 69:
                        sTableName = bRevTable ? "CUSTOM_SNAG_CHAR_DETAILS_REV" : "CUSTOM_SNAG_CHAR_DETAILS";
                        break;
                    // As with code 44, the revision flag has no effect here.
                    case 70:
                        // issues have no separate revision table
                        sTableName = "CUSTOM_ISSUE_CHAR_DETAILS";
                        break;
                    case 78:
                        sTableName = bRevTable ? "CUSTOM_SAFETY_CHAR_DETAILS_REV" : "CUSTOM_SAFETY_CHAR_DETAILS";
                        break;
                    case 79:
                        sTableName = bRevTable ? "CUSTOM_QUALITY_CHAR_DETAILS_REV" : "CUSTOM_QUALITY_CHAR_DETAILS";
                        break;
                }
            }
            catch
            {
            }
            // The catch above is empty, so the only result besides a table name is the empty
            // default.
            return sTableName;
        } // End of GetCustomObjectTableName()
        #endregion

        #region Variables
        /// <summary>
        /// This Mutex is static, so all Tools instances in the process share it. Only the thread
        /// that acquired it may release it.
        /// </summary>
        private static readonly Mutex oLock = new Mutex();
        /// <summary>
        /// This is a public static field, so any module can read or overwrite it, and the value is
        /// shared by every Tools instance.
        /// </summary>
        public static string sTransmittalMessage = string.Empty;
        /// <summary>
        /// These static counters keep their values across Tools instances for the life of the
        /// process.
        /// </summary>
        private static int iErrorCount = 0;
        private static int iHours = 0;
        private static int iMinutes = 0;
        /// <summary>
        /// The table starts empty and has no columns; code that uses it must add columns before
        /// adding rows.
        /// </summary>
        public static DataTable oDtCircularRef = new DataTable();
        public static string sXrefMainFile = string.Empty;
        //oDsGenealogy as a common reference
        public static DataSet oDsGenealogy = null;
        #endregion

        #region "Event Handlers"
        #region # Tool Args
        /// <summary>
        /// Carries a LightsMode value to DelegateCallLights handlers.
        /// </summary>
        public class ToolsArgs : System.EventArgs
        {
            /// <summary>
            /// A public field rather than a property, so handlers can change the mode they
            /// received.
            /// </summary>
            public LightsMode veLightMode;
            public ToolsArgs(LightsMode reLightMode)
            {
                this.veLightMode = reLightMode;
            }
        }
        #endregion
        #endregion

        #region "Enumurations"
        /// <summary>
        /// Folder Purpose
        /// </summary>
        public enum FolderPurpose : int
        {
            AddFolder = 0,
            SelectFolder = 1,
        }
        /// <summary>
        /// A plain read/write switch; Read is 0 and is the default value.
        /// </summary>
        public enum Operation : int
        {
            Read = 0,
            Write = 1,
        }

        /// <summary>
        /// Private to Tools, so it can only be used inside this class.
        /// </summary>
        private enum TransportModes : int
        {
            Data = 0,
            File = 1,
            HTTP = 2,
            IIS = 3,
        }
        /// <summary>
        /// User defined enumerator for determining the mode of information transport viz a viz web request or raw socket connection.
        /// This enums allows us to switch between http and raw sockets and to determine the transfer loading algorithm.
        /// Enumerate the transfer mode.
        /// </summary>
        private enum TransportModeData : int
        {
            /// <summary>
            /// Numbering starts at 1, so default(TransportModeData), which is 0, matches no named
            /// member and must not be treated as NotZipped.
            /// </summary>
            NotZipped = 1,
            Zipped = 2,
        }

        /// <summary>
        /// User defined enumerator for determining the mode of information transport viz a viz web request or raw socket connection.
        /// This enums allows us to switch between http and raw sockets and to determine the transfer loading algorithm.
        ///  Enumerate file transfer mode
        /// </summary>
        private enum TransportModeFiles : int
        {
            /// <summary>
            /// Also starts at 1; an uninitialised field of this type holds 0, which is neither
            /// ChunkBased nor WebRequest.
            /// </summary>
            ChunkBased = 1,
            WebRequest = 2,
            WebRequestPost = 3
        }

        /// <summary>
        /// Refresh WorkSpace
        /// </summary>
        public enum RefreshWS : int
        {
            /// <summary>
            /// RefershCount is the member name as spelled; renaming it would break every caller
            /// that uses it.
            /// </summary>
            RefershCount = 0,
            RefreshWindowCaption = 1,
            RefreshFolderCount = 2,
            RefreshSubmittalCount = 3
        }
        /// <summary> 
        /// System Configuration Enumeration
        /// </summary>
        /// <remarks>
        /// This enumeration would hold the field names for the syscfg. 
        /// </remarks>
        public enum SysConfig_FieldName : int
        {
            /// <summary>
            /// Members are numbered from 0 in sequence; code that stores or compares these as ints
            /// depends on that order.
            /// </summary>
            SystemVaultPath = 0,
            NumberOfVersions = 1,
            NumberOfRevisions = 2,
            NumberOfSearchResults = 3,
            NumberOfRecentListItems = 4,
            DefaultNoOfSearchResults = 5,
            ExpectedObjectPerPageinExplorerView = 6,
            GenealogyDisplayStyle = 7,
            ExternalMailDeny = 8,
            Currency = 9,
            Viewer = 10
        }
        public enum ExternalApplication
        {
           	/// <summary>
           	/// AutoVue19 has value 0, so it is what an unassigned ExternalApplication variable
           	/// holds.
           	/// </summary>
           	AutoVue19=0,
            AutoCAD = 1,
            AutoCAD_2004 = 2,
            OutLook = 3,
            OutLook_2003 = 4,
            Word = 5,
            Word_2003 = 6,
            Excel = 7,
            Excel_2003 = 8,
            Microstation = 9,
            SolidEdge = 10
        }
        #endregion

        #region "Delegates"

        /// <summary>
        /// The upload mode is stored as a plain int next to the chunk size, not as one of the
        /// TransportMode enums.
        /// </summary>
        private struct UploadDetails
        {
            public int FileUploadMode;
            public int ChunkSize;
        }
        /// <summary>
        /// These four take no arguments, so any data the handler needs must come from shared state.
        /// </summary>
        public delegate void BackgroundMailing();
        public delegate void BackgroundRouting();
        public delegate void PostTimer();
        public delegate void PostTimer_Report();
        /// <summary>
        /// The handler receives the DataTable reference itself, so any rows it changes are seen by
        /// the caller.
        /// </summary>
        public delegate void RefreshCheckOutStatus(DataTable oDtDocument);
        public delegate void SavePartCustomProperty(int iPartId, int iPartRevNo);

        /// <summary>
        /// A parameterless callback for starting the explorer.
        /// </summary>
        public delegate void delegateStartExplorer();

        /// <summary>
        /// Pairs a sender with ToolsArgs so the receiver can read the LightsMode.
        /// </summary>
        public delegate void DelegateCallLights(object Sender, ToolsArgs ToolsArguments);

        /// <summary>
        /// ON and OFF members come in pairs for database transactions and for calls; the subscriber
        /// decides what each one shows.
        /// </summary>
        public enum LightsMode
        {
            DbTransactionON = 0,
            DbTransactionOFF = 1,
            CallON = 2,
            CallOFF = 3
        }

        /// <summary>
        /// Delegate used for showing the DCN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DisplayCN(object sender, ToolsDCNArgs e);
        /// <summary>
        /// Delegate used for showing the DCR.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void DisplayCR(object sender, DCRArgs e);
        /// <summary>
        /// All four fast-track delegates share the (object, DCRArgs) signature, but as separate
        /// delegate types they cannot be assigned to one another.
        /// </summary>
        public delegate void FastTrackBOMRevision(object Sender, DCRArgs DCRArguments);
        public delegate void FastTrackPartRevision(object Sender, DCRArgs DCRArguments);
        public delegate void FastTrackRevision(object Sender, DCRArgs DCRArguments);
        public delegate void Fasttrack_Documents(object Sender, DCRArgs DCRArguments);
        /// <summary>
        /// The DataSet is passed by ref, so the handler can replace the caller's instance with a
        /// new one instead of filling the one it was given.
        /// </summary>
        public delegate void Get_BOM(ref DataSet oDsSearch, int iBOM_Category);
        public delegate void GoToObjectEventHandler(object sender, GotoObjectEventArgs GoToargs);
        /// <summary>
        /// The handler returns the created ID through the ref int; the caller's value is unchanged
        /// if no handler writes to it.
        /// </summary>
        public delegate void New_Bom(ref int iNewBomId);
        public delegate void OpenBomDetails(int iBomCategory, int iBomGenokey,
            int iBomID, int iCalledFromWS);
        /// <summary>
        /// Single or Multiple BOM Search with Config/Non-Config. option
        /// </summary>
        /// <param name="isConfigurable"></param>
        /// <param name="roDs"></param>
        /// <param name="rsErr"></param>
        public delegate void OpenBomGroupSearch(int isConfigurable,
            ref System.Data.DataSet roDs, ref string rsErr);
        /// <summary>
        /// Besides the category and selection mode, the handler can return results through roDs and
        /// an error text through rsErr, both by ref.
        /// </summary>
        public delegate void OpenBomSearch(int iBomCategory,
            ref System.Data.DataSet roDs, bool bMultipleSel,
            int iPartGenoKey, ref string rsErr, bool is_task_refer);
        /// <summary>
        /// Results and error text both come back by ref.
        /// </summary>
        public delegate void OpenBomUsageSearch(ref System.Data.DataSet roDs,
            ref string rsErr);
        /// <summary>
        /// Used for showing the change notice.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OpenCN(object sender, ToolsDCNArgs e);

        /// <summary>
        /// The handler returns the search results by replacing or filling oDsResult.
        /// </summary>
        public delegate void OpenDocSearch(ref System.Data.DataSet oDsResult);
        /// <summary>
        /// sCriteria and the int flag go in; the result DataSet comes back through the ref
        /// parameter.
        /// </summary>
        public delegate void OpenPartSearch(string sCriteria, int iSearchAndSelectData, ref DataSet oDsResult);
        public delegate void OpenProject(object sender, ToolsProjectArgs e);
        public delegate void OpenRelatedPart(string sCriteria, int iSearchAndSelectData,
            ref System.Data.DataSet oDsResult);
        public delegate void OpenXrefGenealogy(Enumerators.XrefGenelogyOrgin enumXrefType);

        /// <summary>
        /// One signature covers every RefreshWS kind; which of the counts and flags the handler
        /// uses is up to the handler.
        /// </summary>
        public delegate void RefreshWorksapce(RefreshWS oRefreshWS, int ActionCount,
            int InformationCount, int NewFolderId, Boolean bNewCreated);
        public delegate void ReviseBOMFromSearch(object Sender, DCRArgs DCRArguments);
        public delegate void ReviseDocFromSearch(object Sender, DCRArgs DCRArguments);
        public delegate void RevisePartFromSearch(object Sender, DCRArgs DCRArguments);
        public delegate void Revise_Documents(object Sender, DCRArgs DCRArguments);
        /// <summary>
        /// It has the same signature as UIOperations.ShowTaskBarMessage but is a different nested
        /// type, so a delegate of one type cannot be passed where the other is expected.
        /// </summary>
        public delegate void ShowTaskBarMessage(string sMessage, Enumerators.Mail.MailOperation oMailOperation);
        public delegate void ShowUserDeatils(object Sender, UserArgs UserArguments);
        /// <summary>
        /// Used to show the documnt in the autoviewer.
        /// </summary>
        /// <param name="iIDOC_ID"></param>
        public delegate void ShowDocDetail(int iIDOC_ID);
        public delegate void ShowExternalMail(object Sender, EventArgs e);
        /// <summary>
        /// Used for showing the factory order/LTB/Purchase Orders.
        /// </summary>
        /// <param name="iFO_ID"></param>
        /// <param name="sObjName"></param>
        public delegate void ShowFactoryOrder(int iFO_ID, string sObjName);
        /// <summary>
        /// Used for showing the help to the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ShowHelp(object sender, HelpEventArgs e);
        /// <summary>
        /// Only the part ID is passed, so the handler must load everything else itself.
        /// </summary>
        public delegate void ShowPartDetail(int iPart_ID);
        /// <summary>
        /// Used for showing the task details to the user.
        /// </summary>
        /// <param name="iTaskID"></param>
        public delegate void ShowTaskDetails(int iTaskID);
        #endregion

        #region "Event Arguments"
        /// <summary>
        /// All three values have public setters, so a handler can change the target object before
        /// the caller reads them back.
        /// </summary>
        public class GotoObjectEventArgs : System.EventArgs
        {
            /// <summary>
            /// All three default to 0, but the only constructor sets them anyway.
            /// </summary>
            private int iObj = 0, iObjId = 0, iFromWS = 0;
            /// <param name="vObj"></param>
            /// <param name="vObjId"></param>
            /// <param name="vFromWS"></param>
            public GotoObjectEventArgs(int vObj, int vObjId, int vFromWS)
            {
                this.iObj = vObj;
                this.iObjId = vObjId;
                this.iFromWS = vFromWS;
            }
            public int Obj
            {
                get
                {
                    return this.iObj;
                }
                set
                {
                    this.iObj = value;
                }
            }
            public int ObjId
            {
                get
                {
                    return this.iObjId;
                }
                set
                {
                    this.iObjId = value;
                }
            }
            public int FromWS
            {
                get
                {
                    return this.iFromWS;
                }
                set
                {
                    this.iFromWS = value;
                }
            }
        }
        #endregion
    }

    #region "Event Arguments"
    /// <summary>
    /// Arguments for passing value of Doc ID / Task ID / Batch ID
    /// </summary>
    public class ToolsDCNArgs : System.EventArgs
    {
        #region # Vars
        /// <summary>
        /// Each constructor fills a different group of these fields and leaves the rest at 0. For
        /// example, new ToolsDCNArgs(5, 7) sets viDOC_ID 5 and viTask_ID 7, while viObject_ID,
        /// viRevision_no and viObject_Type stay 0.
        /// </summary>
        public int viDOC_ID = 0;
        public int viTask_ID = 0;
        public int viObject_ID = 0;
        public int viRevision_no = 0;
        public int viObject_Type = 0;
        #endregion

        #region # Constructors
        /// <summary>
        /// The document and task form; the object fields stay 0.
        /// </summary>
        public ToolsDCNArgs(int riDOC_ID, int riTask_ID)
        {
            this.viDOC_ID = riDOC_ID;
            this.viTask_ID = riTask_ID;
        }

        /// <summary>
        /// The object form; viDOC_ID and viTask_ID stay 0.
        /// </summary>
        public ToolsDCNArgs(int riObject_ID, int riRevNo, int riObjType)
        {
            this.viObject_ID = riObject_ID;
            this.viRevision_no = riRevNo;
            this.viObject_Type = riObjType;
        }
        #endregion
    }

    /// <summary>
    /// Class used for sending the DCR object id.
    /// </summary>
    public class DCRArgs : System.EventArgs
    {
        #region # Vars
        /// <summary>
        /// Fields not set by the chosen constructor keep these defaults of 0.
        /// </summary>
        public int viObject_ID = 0;
        public int viRev_no = 0;
        public int viObject_Type = 0;
        public int viCalledFrom = 0;

        /// <summary>
        /// Null unless one of the DataTable constructors is used, so handlers must check it before
        /// reading single-object fields or the table.
        /// </summary>
        public DataTable voDtObjects;
        #endregion

        #region # Constructors
        /// <summary>
        /// Constructor with object id and the calling source.
        /// </summary>
        public DCRArgs(int riObject_ID, int riCalledFrom)
        {
            // viRev_no and viObject_Type stay 0 in this form.
            this.viObject_ID = riObject_ID;
            this.viCalledFrom = riCalledFrom;
        }

        /// <summary>
        /// Constructor with obect And object version number.
        /// </summary>
        /// <param name="riObject_ID"></param>
        /// <param name="riRev_no"></param>
        /// <param name="riObject_Type"></param>
        public DCRArgs(int riObject_ID, int riRev_no, int riObject_Type)
        {
            // viCalledFrom stays 0 and voDtObjects stays null here.
            this.viObject_ID = riObject_ID;
            this.viRev_no = riRev_no;
            this.viObject_Type = riObject_Type;
        }

        /// <summary>
        /// Constructor with datatable of objects with same specifications like objects - object ids, object rev nos, object type.
        /// </summary>
        /// <param name="roDtObjects"></param>
        public DCRArgs(DataTable roDtObjects)
        {
            // Only the table is set, so all the int fields are 0.
            this.voDtObjects = roDtObjects;
        }

        /// <summary>
        /// Constructor with datatable of objects with same specifications like objects - object ids, object rev nos, object type.
        /// </summary>
        /// <param name="roDtObjects"></param>
        /// <param name="riCalledFrom"></param>
        public DCRArgs(DataTable roDtObjects, int riCalledFrom)
        {
            // Like the table-only constructor, but it also records the calling source.
            this.voDtObjects = roDtObjects;
            this.viCalledFrom = riCalledFrom;
        }
        #endregion
    }

    /// <summary>
    /// Carries a login name to ShowUserDeatils handlers.
    /// </summary>
    public class UserArgs : System.EventArgs
    {
        #region # Vars
        public string vsLogin_Name;
        #endregion
        #region # Constructors
        /// <param name="rsLogin_Name"></param>
        public UserArgs(string rsLogin_Name)
        {
            this.vsLogin_Name = rsLogin_Name;
        }
        #endregion
    }
    /// <summary>
    /// Carries a project ID, an order name and an object type to OpenProject handlers.
    /// </summary>
    public class ToolsProjectArgs : System.EventArgs
    {
        #region # Vars
        public int iProjectId = 0;
        /// <summary>
        /// Has no initialiser, but the constructor always assigns it.
        /// </summary>
        public Enumerators.Objects eObType;
        public string sOrderName = string.Empty;
        #endregion
        #region # Constructors
        /// <param name="riPRO_ID"></param>
        /// <param name="rsOrderName"></param>
        /// <param name="reObType"></param>
        public ToolsProjectArgs(int riPRO_ID, string rsOrderName, Enumerators.Objects reObType)
        {
            this.iProjectId = riPRO_ID;
            this.eObType = reObType;
            this.sOrderName = rsOrderName;

        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Holds the outcome of one asynchronous replication request at a time in public fields;
    /// starting a new request resets bReplicationComplete.
    /// </summary>
    public class cRaiseReplicate
    {
        #region "Variables"
        /// <summary>
        /// The proxy instance comes from the constructor; completion events are attached to this
        /// shared instance.
        /// </summary>
        Shared.talmerex.TalmeRex oTools = null;
        /// <summary>
        /// Together these three fields are the result: they read false, -1 and empty until a
        /// completion handler or a start-up exception sets them.
        /// </summary>
        public Boolean bReplicationComplete = false;
        public int iReplicateStatus = -1;
        public string sReplicationError = string.Empty;
        /// <summary>
        /// The request methods declare their own local sToken, which hides this field, so the value
        /// sent is the local empty string.
        /// </summary>
        private string sToken = string.Empty;
        #endregion
        #region "Constructors"
        /// <summary>
        /// Stores the caller's proxy reference; the other members use it to start calls and to
        /// attach handlers.
        /// </summary>
        public cRaiseReplicate(ref Shared.talmerex.TalmeRex roTools)
        {
            // Resets the result fields so a fresh object reports "not complete".
            bReplicationComplete = false;
            iReplicateStatus = -1;
            sReplicationError = string.Empty;
            oTools = roTools;
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// sErr is a value parameter, so a caller sees an error only through sReplicationError, not
        /// through its own variable.
        /// </summary>
        public void RaiseReplicationRequest_PDF(int viFileID, int viserverId, string sLoginName,
           string sLoginID, string sDestinationPath, object ServerURL, bool bisForecReplicate, bool thread, string sErr)
        {
            int iRet = -1;
            try
            {
               
                string sToken = string.Empty;
                // Clears the flag before the call starts, so a caller does not take the previous
                // request's completion as this one's.
                bReplicationComplete = false;

                // Removing the handler before adding it keeps exactly one subscription even when
                // this method is called many times on the same proxy. Removing a handler that is
                // not attached does nothing.
                oTools.RaiseReplicationRequest_PDFCompleted -= new Shared.talmerex.RaiseReplicationRequest_PDFCompletedEventHandler(this.RaiseReplicationRequestCompletedPDF);
                oTools.RaiseReplicationRequest_PDFCompleted += new Shared.talmerex.RaiseReplicationRequest_PDFCompletedEventHandler(this.RaiseReplicationRequestCompletedPDF);

                // The Async call returns at once; the result arrives later through
                // RaiseReplicationRequestCompletedPDF.
                oTools.RaiseReplicationRequest_PDFAsync(sToken, viFileID, viserverId, sDestinationPath,
                    sLoginName, sLoginID, bisForecReplicate, sErr);
                
            }
            catch (Exception Ex)
            {
                // If the call cannot be started, the object is marked complete straight away with
                // status -1 and the exception message, so a caller waiting on the flag is not left
                // waiting.
                sErr = Ex.Message;
                iRet = -1;
                this.sReplicationError = sErr;
                this.bReplicationComplete = true;
                this.iReplicateStatus = iRet;
            }
        }
        /// <summary>
        /// Same flow as the PDF variant, but it uses the plain replication call and takes no
        /// destination path.
        /// </summary>
        public void RaiseReplicationRequest(int viFileID, int viserverId, string sLoginName,
            string sLoginID, object ServerURL, bool bisForecReplicate, bool thread, string sErr)
        {
            int iRet = -1;
            try
            {
                string sToken = string.Empty;
                bReplicationComplete = false;

                // Same detach-then-attach step, so the handler runs once per completion.
                oTools.RaiseReplicationRequestCompleted -= new Shared.talmerex.RaiseReplicationRequestCompletedEventHandler(this.RaiseReplicationRequestCompleted);
                oTools.RaiseReplicationRequestCompleted += new Shared.talmerex.RaiseReplicationRequestCompletedEventHandler(this.RaiseReplicationRequestCompleted);

                // Returns immediately; the outcome is delivered to
                // RaiseReplicationRequestCompleted.
                oTools.RaiseReplicationRequestAsync(sToken, viFileID, viserverId, sLoginName,
                    sLoginID, bisForecReplicate, sErr);
                
            }
            catch (Exception Ex)
            {
                // A failure to start the call is recorded as a completed request with status -1.
                sErr = Ex.Message;
                iRet = -1;
                this.sReplicationError = sErr;
                this.bReplicationComplete = true;
                this.iReplicateStatus = iRet;
            }
        }
        #endregion
        #region "Events"
        /// <summary>
        /// Copies the service result into the public fields; if reading args throws, the catch
        /// still marks the request complete with -1 and the exception message.
        /// </summary>
        private void RaiseReplicationRequestCompleted(object sender,
           Shared.talmerex.RaiseReplicationRequestCompletedEventArgs args)
        {
            string sSQLErrorMsg = string.Empty;

            try
            {
                this.bReplicationComplete = true;
                // args.Result is the integer the service returned and becomes iReplicateStatus
                // unchanged.
                this.iReplicateStatus = args.Result;
                this.sReplicationError = args.rsErr;
            }
            catch (Exception ex)
            {
                this.sReplicationError = ex.Message;
                this.bReplicationComplete = true;
                this.iReplicateStatus = -1;
            }
        }

        /// <summary>
        /// The PDF counterpart; it records the outcome the same way from the PDF completion args.
        /// </summary>
        private void RaiseReplicationRequestCompletedPDF(object sender,
          Shared.talmerex.RaiseReplicationRequest_PDFCompletedEventArgs args)
        {
            string sSQLErrorMsg = string.Empty;

            try
            {
                this.bReplicationComplete = true;
                this.iReplicateStatus = args.Result;
                this.sReplicationError = args.rsErr;
            }
            catch (Exception ex)
            {
                this.sReplicationError = ex.Message;
                this.bReplicationComplete = true;
                this.iReplicateStatus = -1;
            }
        }




        #endregion
    }

    // download/upload file on demand
    // custom web request class that extends webclient class and overrides
    // the  GetWebRequest method to customize web request settings
    public class UploadFile : System.Net.WebClient
    {
        /// <summary>
        /// Holds the most recent request this client built.
        /// </summary>
        private System.Net.HttpWebRequest httpReq = null;
        protected override System.Net.WebRequest GetWebRequest(System.Uri address)
        {
            // The cast needs an http or https address; other schemes produce a non-HTTP WebRequest
            // and the cast throws InvalidCastException.
            httpReq = (System.Net.HttpWebRequest)base.GetWebRequest(address);
            // With write buffering off, request bodies are sent as they are written instead of
            // being held in memory first.
            httpReq.AllowWriteStreamBuffering = false;
            // 14400000 ms is 4 hours (14400000 / 1000 / 3600), far above the 100-second default.
            httpReq.Timeout = 14400000;
            return httpReq;
        }
    }


    #region WindowsXPVisualStyles
    /// <summary>
    /// Modifies the specified form so that it can take advantage
    /// of Windows XP styles from the passed in XML Manifest file.
    /// </summary>
    public class WidowsXP
    {
        /// <summary>
        /// Changes only controls whose direct base type is ButtonBase, and only when both
        /// conditions below hold.
        /// </summary>
        public static void XPVisualize(System.Windows.Forms.Form oForm)
        {
            // Any exception is swallowed, so formatting can stop partway with some buttons already
            // changed.
            try
            {
                // Requires OS version 5.1 or later and a .manifest file next to the executable.
                // The & is not short-circuiting, so the file check runs even on older versions.
                if (System.Environment.OSVersion.Version >= new System.Version(5, 1)
                    & System.IO.File.Exists(System.Windows.Forms.Application.ExecutablePath + ".manifest"))
                {
                    // this simple loop will take care of all buttons on the form.
                    for (int i = 0; i < oForm.Controls.Count; i++)
                    {
                        // Comparing BaseType matches Button, CheckBox and RadioButton, which
                        // derive directly from ButtonBase, but not a class derived from Button,
                        // whose BaseType is Button.
                        if (oForm.Controls[i].GetType().BaseType == typeof(System.Windows.Forms.ButtonBase))
                        {
                            ((System.Windows.Forms.ButtonBase)oForm.Controls[i]).FlatStyle = System.Windows.Forms.FlatStyle.System;
                        }
                        // this function will recursively iterate
                        // through all child controls.
                        RecursivelyFormatForWinXP(oForm.Controls[i]);
                    }
                }
            }
            catch
            {
            }
        }
        // recursively formats from control to all child controls.
        private static void RecursivelyFormatForWinXP(System.Windows.Forms.Control control)
        {
            // Errors are swallowed here too; a failure in one branch ends the loop for that
            // parent.
            try
            {
                // Counts are read on every pass, so the loop sees controls added during recursion.
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    if (control.Controls[i].GetType().BaseType == typeof(System.Windows.Forms.ButtonBase))
                    {
                        ((System.Windows.Forms.ButtonBase)control.Controls[i]).FlatStyle = System.Windows.Forms.FlatStyle.System;
                    }
                    
                    // This tests the parent's count, which is always above zero inside the loop,
                    // so every child is visited; a child with no controls returns at once.
                    if (control.Controls.Count > 0)
                    {
                        RecursivelyFormatForWinXP(control.Controls[i]);
                    }
                }
                
            }
            catch
            {
            }
        }
    }
    #endregion WindowsXPVisualStyles
}
