using System;
using System.Data;
namespace Shared
{
	public partial class Tools
	{
		#region Constant Variables

		/// <summary>
		/// WM_SYSCOMMAND with wParam SC_CLOSE asks a window to close as if from its system menu.
		/// WM_CLOSE asks it to close directly. Both are meant for SendMessage below.
		/// </summary>
		public const int WM_SYSCOMMAND = 0x0112;
		public const int SC_CLOSE = 0xF060;
		public const int WM_CLOSE = 0x0010;

		System.Windows.Forms.StatusStrip oStatusStrip;
		private const int WS_COMMAND_TIMEOUT = 300;

		#endregion

		#region Member Variables

		public Tools oToolsShared;
		System.TimeSpan mdtDiaStart;
		System.TimeSpan tspStart;
		System.TimeSpan tspStartFirst;
		System.IO.FileStream OFilestrm;
		System.Diagnostics.FileVersionInfo myFileVersion;
		private DateTime oDtLastAccessed;
		private int iShowUploadManager;
		internal Shared.talmerex.TalmeRex oTools;
		private System.Net.ICredentials oCredentials;
		private IShowObj oIShowObj;
		private int iActionFlag = 0;
		private string sIpAddress = "";
		private string sErr = "";

		#endregion

		#region Constructor

		public Tools()
		{
			// oTools is created here because the URL setter writes through to it. The ShowObj
			// instance is handed this Tools object.
			oTools = new Shared.talmerex.TalmeRex();
			oIShowObj = new ShowObj(this);
		}

		#endregion

		#region Enabling Events

		public event delegateStartExplorer eventStartExplorer;

		#endregion

		#region Properties

		public int ShowUploadManager
		{
			get
			{
				return iShowUploadManager;
			}
			set
			{
				iShowUploadManager = value;
			}
		}
		private int miConnetionMode = 0;
		public int DBConnectionMode
		{
			get { return miConnetionMode; }
		}
		private bool bReplaceCancelled;
		public bool ReplaceCancelled
		{
			get { return bReplaceCancelled; }
			set { bReplaceCancelled = value; }
		}
		private int iServerIDOfLoginURL = 0;
		/// <summary>
		/// contains the Server ID of the server to which the login URL belongs 
		/// </summary>
		public int ServerIDOfLoginURL
		{
			get { return iServerIDOfLoginURL; }
			set { iServerIDOfLoginURL = value; }
		}
		private bool bDocAssoAddeCancelled;
		public bool AddDocAssociationCancelled
		{
			get { return bDocAssoAddeCancelled; }
			set { bDocAssoAddeCancelled = value; }
		}
		private int iCopyPerFolderId;
		/// <summary>
		/// contains the Folder ID of the Folder copeid 
		/// </summary>
		public int ICopyPerFolderId
		{
			get { return iCopyPerFolderId; }
			set { iCopyPerFolderId = value; }
		}
		private int iCopyParentId;
		/// <summary>
		/// contains the Parent ID of the Folder 
		/// </summary>
		public int ICopyParentId
		{
			get { return iCopyParentId; }
			set { iCopyParentId = value; }
		}
		private string sCopyFolderName;
		/// <summary>
		/// contains the Folder name  
		/// </summary>
		public string SCopyFolderName
		{
			get { return sCopyFolderName; }
			set { sCopyFolderName = value; }
		}
		private int iFolder_Type;
		/// <summary>
		/// contains the Folder type  Security 
		/// </summary>
		public int IFolder_Type
		{
			get { return iFolder_Type; }
			set { iFolder_Type = value; }
		}
		private int iFolder_Sub_Type;
		/// <summary>
		/// contains the Sub- Folder type sub type Security 
		/// </summary>
		public int IFolder_Sub_Type
		{
			get { return iFolder_Sub_Type; }
			set { iFolder_Sub_Type = value; }
		}

		private int iPasteParentId;
		/// <summary>
		/// contains the Parent ID to which object to paste 
		/// </summary>
		public int IPasteParentId
		{
			get { return iPasteParentId; }
			set { iPasteParentId = value; }
		}

		/// <summary>
		/// contains the panel width for sutting up search panel 
		/// </summary>
		int iPanelWidth;

		public int PanelWidth
		{
			get { return iPanelWidth; }
		}

		int iWSViewPanelWidth;
		public int WSViewPanelWidth
		{
			get { return iWSViewPanelWidth; }
		}
		int iWSDefaultView_WFPaneWidth;
		public int WSDefaultView_WFPaneWidth
		{
			get { return iWSDefaultView_WFPaneWidth; }
		}

		#endregion


		#region Attributes

		/// <summary>
		/// The event will be triggered before any message gets displayed
		/// </summary>
		public event DelegateCallLights CallLights;

		#endregion

		#region Export

		/// <summary>
		/// FindWindow returns 0 when no window matches the class or title, so check the handle
		/// before passing it to SendMessage.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int FindWindow(string lpClassName, string lpWindowName);
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);

		public event System.EventHandler SessionExpireEventHandler;

		private void FireSessionExpireEvent()
		{
			try
			{
				// The null check skips raising when nobody has subscribed. Any exception from a
				// handler is swallowed. A multicast delegate stops at the first handler that
				// throws, so later handlers do not run in that case.
				if (SessionExpireEventHandler != null)
					SessionExpireEventHandler(this, new EventArgs());
			}
			#region Catch
			catch
			{
			}
			#endregion
		}

		public event RefreshWorksapce evntRefreshWS;

		#endregion

		#region File Manager Scenario

		#region Properties

		private string mappedPath;
		public string sharedPath
		{
			get { return mappedPath; }
			set { mappedPath = value; }
		}

		private string driveLetter;
		public string sharedDriveLetter
		{
			get { return driveLetter; }
			set { driveLetter = value; }
		}

		

		private bool bUserEnabled;
		public bool BUserEnabled
		{
			get { return bUserEnabled; }
			set { bUserEnabled = value; }
		}

		private bool bIgnoreDisableWarning;
		public bool BIgnoreDisableWarning
		{
			get { return bIgnoreDisableWarning; }
			set { bIgnoreDisableWarning = value; }
		}

		private int iCriteriaID;
		public int CRITERIAID
		{
			get { return iCriteriaID; }
			set { iCriteriaID = value; }
		}

		private bool bLoginStatus;
		public bool LoginSuccessStatus
		{
			get { return bLoginStatus; }
			set { bLoginStatus = value; }
		}

		private string _Locale;
		public string Locale
		{
			get { return _Locale; }
			set { _Locale = value; }
		}

		private string[] sAttachPath;
		public string[] AttachmentPathforSMTPmail
		{
			get { return sAttachPath; }
			set { sAttachPath = value; }
		}

		private bool bSendExternalOutlookMailSuccess;
		public bool bIsSendExternalOutlookMAilSuccess
		{
			get { return bSendExternalOutlookMailSuccess; }
			set { bSendExternalOutlookMailSuccess = value; }
		}

		private string sTimeLogPath;
		public string STimeLogPath
		{
			get { return sTimeLogPath; }
			set { sTimeLogPath = value; }
		}

		private bool bTimeDiff;
		public bool BTimeDiff
		{
			get { return bTimeDiff; }
			set { bTimeDiff = value; }
		}

		private string sloginID;
		/// <summary>
		/// Member variable contains the SLogIN ID when user login 
		/// Read / Write
		/// </summary>
		public string SloginID
		{
			get { return sloginID; }
			set { sloginID = value; }
		}
		private int miPlantID;
		/// <summary>
		/// contains the Plant ID of the plant to which teh logged in user belongs 
		/// </summary>
		public int PlantID
		{
			get { return miPlantID; }
			set { miPlantID = value; }
		}

		private int iVipUser;
		/// <summary>
		/// contains the flag for VIP User
		/// Read /Write
		/// </summary>
		public int iIsVipuser
		{
			get { return iVipUser; }
			set { iVipUser = value; }
		}
		private bool blDemoLicence;
		/// <summary>
		/// Returns true if the user has logged in using the demo licence 
		/// </summary>
		public bool DemoLicence
		{
			get { return blDemoLicence; }
			set { blDemoLicence = value; }
		}
		private bool bUserLoggingOff;
		/// <summary>
		/// if user is Logging off , value for Wrench.User will be retained 
		/// else it will be disposed off 
		/// Read / Write
		/// </summary>
		public bool LoggingOff
		{
			// Each successful Login sets this back to false.
			get { return bUserLoggingOff; }
			set { bUserLoggingOff = value; }
		}
		private int miServerID;
		/// <summary>
		/// Sets or Gets the Prod ID / Server ID from which the Wrench Application gets it services 
		/// Read / Write
		/// </summary>
		public int ServerID
		{
			get
			{
				return miServerID;
			}
			set
			{
				miServerID = value;
			}
		}

		private int miRunningOnThread;
		/// <summary>
		/// To Know the Threads which are running 
		/// </summary>
		public int RunningOnThread
		{
			get { return miRunningOnThread; }
			set { miRunningOnThread = value; }
		}
		private int miMainWindowHandle;
		public int MainWindowHandle
		{
			get { return miMainWindowHandle; }
			set { miMainWindowHandle = value; }
		}


		private string msLogin_ID = "";
		/// <summary>
		/// Login_ID
		/// </summary>
		public string sLogin_ID
		{
			get { return msLogin_ID; }
			set { msLogin_ID = value; }
		}
		/// <summary>
		/// -1 until set by a caller.
		/// </summary>
		private int iIISAuthenticationMode = -1;
		/// <summary>
		/// IIS Authentication
		/// </summary>
		public int IISAuthenticationMode
		{
			get { return iIISAuthenticationMode; }
			set { iIISAuthenticationMode = value; }
		}
		private string msURLPath;
		/// <summary>
		/// Sets or Gets the URL Servicing the Current Prod 
		/// Read / Write
		/// </summary>
		public string URL
		{
			get { return msURLPath; }
			set
			{
				msURLPath = value;
				// The URL is kept in two places: msURLPath for readers of this property, and
				// oTools.Url for the service calls made through oTools.
				oTools.Url = value;
			}
		}
		private int miLoginSessionExpired;
		/// <summary>
		/// Returns true if there is a login success due to session expire or else false 
		/// if bLoginSessionExpired is true this indicates that a user has logged in due to session expired 
		/// </summary>
		public int LoginSessionExpired
		{
			get { return miLoginSessionExpired; }
			set { miLoginSessionExpired = value; }
		}

		private string msLoginName = "";
		/// <summary>
		/// Gets the users loginName for active user  after login 
		/// </summary>
		public string LoginName
		{
			get { return msLoginName; }
			set { msLoginName = value; }
		}

		private string msUserId;
		/// <summary>
		/// Gets the userId of the active user  after login 
		/// </summary>
		public string UserId
		{
			get { return msUserId; }
			set { msUserId = value; }
		}
		private string msUserOriginCode;
		public string UserOriginCode
		{
			get { return msUserOriginCode; }
			set { msUserOriginCode = value; }
		}
		private DateTime mdNextIdleTime;
		public DateTime NextIdleTime
		{
			get { return mdNextIdleTime; }
			set { mdNextIdleTime = value; }
		}
		private string msUserName;
		/// <summary>
		/// Gets or sets the Useer Name after login 
		/// Read / Write
		///  </summary>
		public string UserName
		{
			get { return msUserName; }
			set { msUserName = value; }
		}
		private string msApplicationPath;
		/// <summary>
		/// Gets the path of the Application 
		/// </summary>
		public string ApplicationPath
		{
			get { return msApplicationPath; }
			set { msApplicationPath = value; }
		}
		private string msLocalUserAppDataPath;
		/// <summary>
		/// Gets Local User Path
		/// </summary>
		public string LocalUserAppDataPath
		{
			get { return msLocalUserAppDataPath; }
			set { msLocalUserAppDataPath = value; }
		}
		private string msApplicationName;
		/// <summary>
		/// Gets the Application Name 
		/// </summary>
		public string ApplicationName
		{
			get { return msApplicationName; }
			set { msApplicationName = value; }
		}
		private string msNative;
		/// <summary>
		/// returns the CNC DbName only Native
		/// Read Only
		/// </summary>
		public string Native
		{
			get { return msNative; }
		}
		private string msLogedOnURL;
		public string LogedOnURL
		{
			get { return msLogedOnURL; }
		}
		private int iOrderID;
		/// <summary>
		/// Sets or gets the menu item selected from the Custom menu 
		/// 
		/// </summary>
		public int OrderID
		{
			get { return iOrderID; }
			set { iOrderID = value; }
		}
		private int iDocGenChacheDirty;
		/// <summary>
		/// DocGen Changes automatically for the 1st time  Till ON /OFF for the first time  
		/// </summary>
		public int DocGenChacheDirty
		{
			get { return iDocGenChacheDirty; }
			set { iDocGenChacheDirty = value; }
		}

		/// <summary>
		/// Last Time stamp of the Server Database Update,this is set every time 
		/// after this property is accessed
		/// </summary>
		public DateTime ServerLastAccessed
		{
			get { return oDtLastAccessed; }
		}
		private int iProjSecurity;
		/// <summary>
		/// Read / Write 
		/// Returns the Security type for the PRojet for the specific user 
		/// Only DCR Project are checked for security 
		/// </summary>
		public int ProjectSecurity
		{
			get { return iProjSecurity; }
			set { iProjSecurity = value; }
		}
		private int iTaskSecurity;
		public int TaskSecurity
		{
			get { return iTaskSecurity; }
			set { iTaskSecurity = value; }
		}

		private int iShowProjIndependentDocs;
		/// <summary>
		/// ShowProjIndependentDocs null = no value 
		/// 0 = dont show documents Not in Projects 
		/// 1 =show documents not in projects , restirctions appliles... if no view priv then dont show them 
		/// </summary>
		public int ShowProjIndependentDocs
		{
			get { return iShowProjIndependentDocs; }
			set { iShowProjIndependentDocs = value; }
		}



		private string msVaultURL;
		/// <summary>
		/// Read/Wriet Public VaultURL  property added To replace Public_Server_URL properrty  
		/// Public VaultURL
		/// </summary>
		public string VaultURL
		{
			get { return msVaultURL; }
			set
			{
				// Blank or whitespace-only values are ignored and the previous URL is kept. Trim
				// is called on the value, so callers must pass a non-null string.
				if (!value.Trim().Equals(""))
				{
					if (value.Trim().EndsWith(@"\") || value.Trim().EndsWith("/"))
					{
						msVaultURL = value;
					}
					else
					{
						msVaultURL = value.Trim() + @"\";
					}
				}

			}
		}

		/// <summary>
		/// Filled by Login from the server's login ID string; 0 when that ID is not numeric.
		/// </summary>
		private long iLogID;
		/// <summary>
		/// Log ID 
		/// </summary>
		public long LogID
		{
			get { return iLogID; }
			set { iLogID = value; }
		}

		private int iDocumentPublishing;
		public int DocumentPublishing
		{
			get { return iDocumentPublishing; }
			set { iDocumentPublishing = value; }
		}
		private int iEnableEditDuration;
		public int GetTimeLogSetting
		{
			get { return iEnableEditDuration; }
			set { iEnableEditDuration = value; }
		}

		private int iDefaultNoOfSearchResults;
		/// <summary>
		/// Read/Write returns default no of search results 
		/// </summary>
		public int DefaultNoOfSearchResults
		{
			get
			{
				// Values below 1 are clamped to 1 and written back. So 0 or -5 read as 1, and stay
				// 1 until the property is set again.
				if (iDefaultNoOfSearchResults < 1)
				{
					iDefaultNoOfSearchResults = 1;
				}
				return iDefaultNoOfSearchResults;
			}
			set { iDefaultNoOfSearchResults = value; }
		}
		/// <summary>
		/// Assign the status bar to the current MDI control , form or user control
		/// Should be called before any time before any action is performed , as the form gets activated the control will be bound 
		///	to teh status bar 
		/// Write only 
		/// </summary>
		public System.Windows.Forms.StatusStrip WrenchStatusBar
		{
			// Write-only. The strip is kept in oStatusStrip, and there is no getter.
			set { oStatusStrip = value; }
		}

		private string sServerURL;
		/// <summary>
		/// Gets or sets the server URL of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string ServerURL {
			get { return sServerURL; }
			set { sServerURL = value;}
		}

		private string sWebAPIURL;
		/// <summary>
		/// Gets or sets the Web API URL for internal Usage.
		/// Read/Write
		/// </summary>
		public string WebAPIURL
		{
			get { return sWebAPIURL; }
			set { sWebAPIURL = value;}
		}
		
		private string sInternalAtomUrl;
		/// <summary>
		/// Gets or sets the Atom Feed URL
		/// Read/Write
		/// </summary>
		public string InternalAtomURL
		{
			get { return sInternalAtomUrl; }
			set { sInternalAtomUrl = value;}
		}
			
		private string sExternalAtomUrl;
		/// <summary>
		/// Gets or sets the External Atom Feed URL
		/// Read/Write
		/// </summary>
		public string ExternalAtomURL
		{
			get { return sExternalAtomUrl; }
			set { sExternalAtomUrl = value;}
		}

		private int iPublic_Server_URL;
		/// <summary>
		/// Read/ Write Public Server_URL property
		/// Public Server URL
		/// </summary>
		public int Public_Server_URL
		{
			get { return iPublic_Server_URL; }
			set { iPublic_Server_URL = value; }
		}
		private string sProxyURL;
		/// <summary>
		/// Gets or sets the Proxy server URL of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string ProxyURL {
			get { return sProxyURL; }
			set { sProxyURL = value;}
		}
		private string sProxyUserName;
		/// <summary>
		/// Gets or sets the Proxy server User Name of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string ProxyUserName {
			get { return sProxyUserName; }
			set { sProxyUserName = value;}
		}
		private string sProxyPassword;
		/// <summary>
		/// Gets or sets the Proxy server Password of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string ProxyPassword {
			get { return sProxyPassword; }
			set { sProxyPassword = value;}
		}
		private Enumerators.ControlData.DatabaseType mDB_Type;
		/// <summary>
		/// Sets or gets the Databse Type  DB_TYPE enum
		/// </summary>
		public Enumerators.ControlData.DatabaseType DB_Type
		{
			get { return mDB_Type; }
			set { mDB_Type = value; }
		}
		private int iLogOnServerID;
		/// <summary>
		/// Sets or gets the current ServerID being Logged on 
		/// </summary>
		public int LogOnServerID
		{
			get
			{
				return iLogOnServerID;
			}
			set
			{
				iLogOnServerID = value;
			}
		}
		private int iMainServerID;
		/// <summary>
		/// Sets or gets the MainServerID
		/// </summary>
		public int MainServerID
		{
			get
			{
				return iMainServerID;
			}
			set
			{
				iMainServerID = value;
			}
		}
		private int iTransactionTimeOut;
		/// <summary>
		/// Property added to track dead locks in Service Classes
		/// </summary>
		public int TransactionTimeOut
		{
			get
			{
				return iTransactionTimeOut;
			}
		}

		private string sLogOnServerName;
		/// <summary>
		/// Sets or gets the current ServerName being Logged on 
		/// </summary>
		public string LogOnServerName
		{
			get { return sLogOnServerName; }
			set { sLogOnServerName = value; }
		}

		/// <summary>
		/// -1 until a caller sets a local server.
		/// </summary>
		private int iLocalServerID = -1;
		/// <summary>
		/// Sets or gets the current Local ServerID
		/// </summary>
		public int LocalServerID
		{
			get
			{
				return iLocalServerID;
			}
			set
			{
				iLocalServerID = value;
			}
		}

		private string sToken = "";
		/// <summary>
		/// Gets the session token that Login received (for GetDataAsync)
		/// </summary>
		public string Token
		{
			// Read-only. Only the Login overloads fill it, through their ref argument to ShowObj.
			get { return sToken; }
		}

		private int iCustomLOVDisplayStyle = -1;
		/// <summary>
		/// Gets SYS_CONFIG.FORMAT_CUST_LOV as GetCustomLovDisplayStyle read it; -1 when it could not be read
		/// </summary>
		public int CustomLOVDisplayStyle
		{
			get { return iCustomLOVDisplayStyle; }
		}

		private string sLocalDateTimeFormat = "yyyy/MM/dd HH:mm:ss";
		/// <summary>
		/// Sets or gets the user's local date and time format, in which ValidateDate writes a date back
		/// </summary>
		public string LocalDateTimeFormat
		{
			get { return sLocalDateTimeFormat; }
			set { sLocalDateTimeFormat = value; }
		}

		private bool bNoNeedToShowProgress;
		/// <summary>
		/// Sets or gets whether PutFile runs without its progress thread (for a caller on a background thread)
		/// </summary>
		public bool NoNeedToShowProgress
		{
			get { return bNoNeedToShowProgress; }
			set { bNoNeedToShowProgress = value; }
		}

		private DataSet oDsDocTransportInfo;
		/// <summary>
		/// Gets the list Update_FileOperationDataset keeps (IDOC_ID, FILE_OPERATION_TYPE, OPERATION_STATUS 0 = added, 1 = completed),
		/// to avoid multiple file downloading
		/// </summary>
		public DataSet DocTransportInfo
		{
			get { return oDsDocTransportInfo; }
		}

		private string msPassword;
		/// <summary>
		/// Gets or sets the password of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string Password
		{
			get { return msPassword; }
			set { msPassword = value; }
		}
		private string msLDAPUser;
		/// <summary>
		/// Gets or sets the LDAP User Name of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string LDAPDomainUser
		{
			get { return msLDAPUser; }
			set { msLDAPUser = value; }
		}

		#endregion

		#region Document Generation

		private int iDocGenoKey;
		/// <summary>
		/// Document Generation Change to See if he user is doing Copy 
		/// 0=Nothing
		/// 1 =Copy
		/// </summary>
		public int DOC_GENOKEY
		{
			get { return iDocGenoKey; }
			set { iDocGenoKey = value; }
		}

		private int iDocIdCPY;
		/// <summary>
		/// To copy documents from one db to another Doc_id to Copy 
		/// </summary>
		public int iDOCID_COPY
		{
			get { return iDocIdCPY; }
			set { iDocIdCPY = value; }
		}

		private string sDocOPeration;
		/// <summary>
		/// To copy documents from one db to another Documetn operation i.e. checkin/new/revise 
		/// </summary>
		public string DOC_OPERATION
		{
			get { return sDocOPeration; }
			set { sDocOPeration = value; }
		}

		#endregion

		#region TRANSACTION LOGGING CHANGES
		private bool bisLoggErrs;
		/// <summary>
		/// Attribute indicating if ERROR are to be written to trasaction logging
		/// </summary>
		public bool IsLoggERROR
		{
			get { return bisLoggErrs; }
			set { bisLoggErrs = value; }
		}
		private string sTransactionMessage = "";
		/// <summary>
		/// Error message to be logged to trasaction logging
		/// </summary>
		public string TransactionMessage
		{
			// Write-only. The message stays in sTransactionMessage for code inside this class.
			set { sTransactionMessage = value; }
		}
		private int miTransaction = -1;
		/// <summary>
		/// Gets or sets the Transaction Started Status 
		/// </summary>
		public int DBTransactionExists
		{
			// DBTransactionExists and TransactionStatus read the same field. -1 is its value until
			// a transaction status is set.
			get { return miTransaction; }
			set { miTransaction = value; }
		}
		/// <summary>
		///Gets the Transaction Started Status
		/// </summary>
		public int TransactionStatus
		{
			// Read-only view of the same status DBTransactionExists sets.
			get { return miTransaction; }
		}
		private int miForceClose;
		public int ForceCloseWIndow
		{
			get { return miForceClose; }
			set { miForceClose = value; }
		}

		#endregion
		private int iIntegratePart;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Part Integration 1-Auth , 2-Unauth
		/// </summary>
		public int IntegratePart
		{
			get
			{
				return iIntegratePart;
			}
			set
			{
				iIntegratePart = value;
			}
		}
		private int iIntegrateBOM;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Bom Integration 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateBOM
		{
			get
			{
				return iIntegrateBOM;
			}
			set
			{
				iIntegrateBOM = value;
			}
		}
	
		private int iIntegrateCertification;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Certification 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateCertification
		{
			get
			{
				return iIntegrateCertification;
			}
			set
			{
				iIntegrateCertification = value;
			}
		}

		private int iIntegrateContentSearch;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Content Search 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateContentSearch
		{
			get
			{
				return iIntegrateContentSearch;
			}
			set
			{
				iIntegrateContentSearch = value;
			}
		}

		private int iIntegrateWrenchDrive;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Wrench Drive 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateWrenchDrive
		{
			get
			{
				return iIntegrateWrenchDrive;
			}
			set
			{
				iIntegrateWrenchDrive = value;
			}
		}

		private int iIntegrateProcessStructure;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Process Structure 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateProcessStructure
		{
			get
			{
				return iIntegrateProcessStructure;
			}
			set
			{
				iIntegrateProcessStructure = value;
			}
		}

        private int iIntegrateBlog;
        /// <summary>
        /// Read / Write 
        /// Returns the Interface Authorization for Blog 1-Auth , 2-Unauth
        /// </summary>
        public int IntegrateBlog
        {
            get
            {
                return iIntegrateBlog;
            }
            set
            {
                iIntegrateBlog = value;
            }
        }

		private int iIntegrateDashboard;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Dashboard 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateDashboard
		{
			get
			{
				return iIntegrateDashboard;
			}
			set
			{
				iIntegrateDashboard = value;
			}
		}

		private int iIntegrateFactoryOrder;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for Factory Order 1-Auth , 2-Unauth
		/// </summary>
		public int IntegrateFactoryOrder
		{
			get
			{
				return iIntegrateFactoryOrder;
			}
			set
			{
				iIntegrateFactoryOrder = value;
			}
		}

		private int iIntegratePDFViewer;
		/// <summary>
		/// Read / Write 
		/// Returns the Interface Authorization for PDF VIeer 1-Auth , 2-Unauth
		/// </summary>
		public int IntegratePDFViewer
		{
			get
			{
				return iIntegratePDFViewer;
			}
			set
			{
				iIntegratePDFViewer = value;
			}
		}

		private int isGenoKey;
		/// <summary>
		/// Checks if Geno key Value is found 
		/// -1= User has doic key while generating the document , so under normal scenaiso do not prompt for access of the Document 
		///  1 = trigger document access prompts 
		/// </summary>
		public int GenoKey
		{
			get { return isGenoKey; }
			set { isGenoKey = value; }
		}

		private object oFrmMain;
		/// <summary>
		/// Object for the form and its control ... usefull when we need data that is avaiable only on this form 
		/// </summary>
		public object MainFormObject
		{
			get
			{
				return oFrmMain;
			}
			set
			{
				oFrmMain = value;
			}
		}

		private int iImportStatus;
		public int ImportStatus
		{
			get { return iImportStatus; }
			set { iImportStatus = value; }
		}
		private int iUpdateWBSPercentOnLoad;
		public int IUpdateWBSPercentOnLoad
		{
			get { return iUpdateWBSPercentOnLoad; }
			set { iUpdateWBSPercentOnLoad = value; }
		}

		private string sCheckoutPath;
		/// <summary>
		/// Change to maintain custome checkout path
		/// </summary>
		public string checkoutPath
		{
			get { return sCheckoutPath; }
			set { sCheckoutPath = value; }
		}
		private int isCheckToOriginal;
		/// <summary>
		///property added to maintain user selecetd checkout 
		/// options
		/// </summary>
		public int CheckoutToOriginal
		{
			get { return isCheckToOriginal; }
			set { isCheckToOriginal = value; }
		}

		private bool bShowProgressBar;
		/// <summary>
		/// To show progress bar
		/// </summary>
		public bool ShowProgressBar
		{
			get
			{
				return bShowProgressBar;
			}
			set
			{
				bShowProgressBar = value;
				// Passing true starts at most one progress thread. If a thread from an earlier
				// call is still alive, the setter returns and changes nothing else. The thread is
				// created only when SessionExpireCheck returns 1. Otherwise no progress form
				// appears, even though ShowProgressBar now reads true.
				if (value)
				{
					if (oThread != null && oThread.IsAlive)
					{
						return;
					}

                    // Reset before the new thread exists, so the new run starts as not complete.
                    // The false branch sets it back to true before joining.
                    bIsCompleteProcess = false;

					if (SessionExpireCheck(ref sErr) == 1)
					{
						//Server Access Granted 
						oThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowProgressForm));
						oThread.Start();
					}
				}
				else
				{
					// Set before the interrupt and the join, so the flag already reads true by the
					// time the thread is woken.
					bIsCompleteProcess = true;
					if (oThread != null && oThread.IsAlive)
					{
						//Sending Interrupt for any thread that is waiting
						try
						{
							// Only a thread blocked in a sleep, wait or join is interrupted. Any
							// exception from Interrupt is ignored so that the join below still
							// runs.
							if (oThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
								oThread.Interrupt();
						}
						catch (Exception)
						{ }
						// Join has no timeout, so setting false returns only after the progress
						// thread has ended.
						oThread.Join();
					}

				}
			}
		}

		private bool bIsShowProgressBar;
		public bool ShowFileUploadPrgressBar
		{
			get
			{
				return bIsShowProgressBar;
			}
			set
			{
				bIsShowProgressBar = value;
			}
		}
		
		private int miOrganisationKey;
		/// <summary>
		/// Property for organization key 
		/// Organisation Hierearchy   
		/// </summary>
		public int OrganisationKey
		{
			get
			{
				return miOrganisationKey;
			}
			set
			{
				miOrganisationKey = value;
			}
		}

		/// <summary>
		/// time difference in hours 
		/// </summary>
		public static int HourDifference
		{
			// Static, so the value is shared by every Tools instance rather than kept per login.
			get { return iHours; }
			set { iHours = value; }
		}
		
		/// <summary>
		/// Time diference in minutes 
		/// </summary>
		public static int MinuteDifference
		{
			// Static like HourDifference; changing it affects every Tools instance.
			get { return iMinutes; }
			set { iMinutes = value; }
		}

		private int iUpgradeId;
		public int CurrentUpgradeId
		{
			get
			{
				return iUpgradeId;
			}
			set
			{
				iUpgradeId = value;
			}
		}
		private int iServerConnectionMode;
		public int ServerConnectionMode
		{
			get
			{
				return iServerConnectionMode;
			}
			set
			{
				iServerConnectionMode = value;
			}
		}
		private int iAuthenticationType;
		public int AuthenticationType
		{
			get
			{
				return iAuthenticationType;
			}
			set
			{
				iAuthenticationType = value;
			}
		}
		private bool isLDAPAuthentication;
		public bool LDAPAuthentication
		{
			get
			{
				return isLDAPAuthentication;
			}
			set
			{
				isLDAPAuthentication = value;
			}
		}
		private int iWSActiveForm;
		public int WSActiveForm
		{
			get { return iWSActiveForm; }
			set { iWSActiveForm = value; }
		}

        private int iWFZoomLevel;
        public int WFZoomLevel
		{
			get { return iWFZoomLevel; }
			set { iWFZoomLevel = value; }
		}

		private string mLogOnServerURL;
		/// <summary>
		/// Gets or sets the Custom Server URL of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string sLogOnServerURL
		{
			get { return mLogOnServerURL; }
			set { mLogOnServerURL = value; }
		}

		private string mLogOnServerExternalURL;
		/// <summary>
		/// Gets or sets the Custom Server URL External of the WrenchNet Application
		/// Read/Write
		/// </summary>
		public string sLogOnServerExternalURL
		{
			get { return mLogOnServerExternalURL; }
			set { mLogOnServerExternalURL = value; }
		}

		private int iGlobalDecimalPlacePercentageVal;
		public int DecimalPlaceForPercentage
		{
			get
			{
				return iGlobalDecimalPlacePercentageVal;
			}
			set
			{
				iGlobalDecimalPlacePercentageVal = value;
			}
		}
		private int iGlobalDecimalPlacePercentageProjectVal;
		public int DecimalPlaceForPercentageProject
		{
			get
			{
				return iGlobalDecimalPlacePercentageProjectVal;
			}
			set
			{
				iGlobalDecimalPlacePercentageProjectVal = value;
			}
		}

		private int iGlobalUseCommaNumericValues;
		public int UseCommaNumericValuesGlobal
		{
			get
			{
				return iGlobalUseCommaNumericValues;
			}
			set
			{
                iGlobalUseCommaNumericValues = value;
			}
		}

		private int iUserUseCommaNumericValues;
		public int UseCommaNumericValuesUser
		{
			get
			{
                return iUserUseCommaNumericValues;
			}
			set
			{
                iUserUseCommaNumericValues = value;
			}
		}
		#endregion

		#region DCR CR PART CHANGE EVENTS

		public event ReviseDocFromSearch ReviseDoc;
		public event FastTrackRevision FastTrackDoc;
		public event Revise_Documents ReviseDocuments;
		public event Fasttrack_Documents FastTrackDocuments;
		public event ReviseBOMFromSearch ReviseBOM;
		public event FastTrackBOMRevision FastTrackBOM;
		public event RevisePartFromSearch RevisePart;
		public event FastTrackPartRevision FastTrackPart;
		public event ShowUserDeatils ShowUserDetail;
		public event ShowExternalMail oExternalMail;
		public event DisplayCR oDisplayCR;
		public event OpenCN oOpenCN;
		public event DisplayCN oDisplayCn;
		public event OpenProject oOpenProject;
		public event ShowTaskDetails oShowTaskDetails;
		public event ShowFactoryOrder oShowFactoryOrder;
		public event BackgroundRouting eBackgroundRouting;
		public event OpenPartSearch oOpenPartSearch;
		public event OpenRelatedPart oOpenRelatedPart;
		public event OpenDocSearch oOpenDocSearch;
		public event ShowPartDetail  oShowPartDetail;
		public event Get_BOM oGet_BOM;
		public event New_Bom oNew_Bom;
		public event ShowDocDetail oShowDocDetail;
		public event SavePartCustomProperty SavePartCustom;
		public event OpenBomDetails oOpenBomDetails;
		public event OpenBomSearch oOpenBomSearch;
		public event OpenBomUsageSearch oOpenBomUsageSearch;
		public event OpenBomGroupSearch oOpenBomGroupSearch;
		public event BackgroundMailing eBackgroundMailing;
		public event PostTimer ePostTimer;
		public event ShowTaskBarMessage eShowTaskBarMessage;
		public event PostTimer_Report ePostTimer_PDF;
		public event OpenXrefGenealogy oOpenXrefGenealogy;
		public event RefreshCheckOutStatus oRefreshCheckOutStatus;   //Added for issue id 0.5045722
		public event GoToObjectEventHandler GotoEvent;
		public event GoToObjectEventHandler GotoEvents;
		public event ShowHelp eShowHelp;	//Added for issue id 5196539,5196556 

		/// <summary>
		/// The raisers in this region call their events without a null check. A handler must be
		/// subscribed first; invoking an event with no subscribers throws NullReferenceException.
		/// </summary>
		public void RaiseDocumentCR_Event(int riDOC_ID, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(riDOC_ID, riCalledFrom);
			ReviseDoc(this, oDCR);
		}
		public void FastTrakDocumentCR_Event(int riDOC_ID, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(riDOC_ID, riCalledFrom);
			FastTrackDoc(this, oDCR);
		}

		public void ReviseDocs(System.Data.DataTable oDtDocs)
		{
			DCRArgs oDCR = new DCRArgs(oDtDocs);
			ReviseDocuments(this, oDCR);
		}
		public void FastTrakDocs(System.Data.DataTable oDtDocs, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(oDtDocs, riCalledFrom);
			FastTrackDocuments(this, oDCR);
		}
		public void RaiseBOMCR_Event(int riBOM_ID, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(riBOM_ID, riCalledFrom);
			ReviseBOM(this, oDCR);
		}
		public void FastTrakBOMCR_Event(int riBOM_ID, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(riBOM_ID, riCalledFrom);
			FastTrackBOM(this, oDCR);
		}
		public void FastTrakPartCR_Event(int riPart_ID, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(riPart_ID, riCalledFrom);
			FastTrackPart(this, oDCR);
		}
		public void RaisePartCR_Event(int riPart_ID, int riCalledFrom)
		{
			DCRArgs oDCR = new DCRArgs(riPart_ID, riCalledFrom);
			RevisePart(this, oDCR);
		}
		public void ShowUser_Event(string rsLogin_Name)
		{
			UserArgs oUser = new UserArgs(rsLogin_Name);
			ShowUserDetail(this, oUser);
		}

		public void ShowHelp_Event()		//Added for issue id 5196539,5196556 
		{
			System.Windows.Forms.HelpEventArgs e = new System.Windows.Forms.HelpEventArgs(new System.Drawing.Point());
			// The help arguments carry an empty Point, so handlers get no mouse position.
			eShowHelp(this, e);
		}
        public void RaiseSavePartCustom_Event(int riPartID, int riPartRevNo,int riCalledFrom)
        {
            DCRArgs oDCR = new DCRArgs(riPartID, riCalledFrom);
            SavePartCustom(riPartID,riPartRevNo);
        }
		#endregion

		#region DotMailer Communication

		//Suppresses mails while updating a batch of data
		private int miSuppressMails;
		public int SuppressMails
		{
			get { return miSuppressMails; }
			set { miSuppressMails = value; }
		}

		#endregion
	
		#region WRITE ASYNC , TEST CONNECTION , GET UTC TIME  , SYNC TROGGLE....... INSERTATION , SERVER PROPERTY ,
		//GET SERVER LIST , OPEN SERVER DETAIL ,  GET VERIOSN INDEX 

		public int GetServerList(ref System.Data.DataSet roDsServerData, ref string rsErr)
		{
			Int32 iReturnValue = -1;
			int iFunctionReturnValue = -1;
			try
			{
                // Credentials are copied to oTools only when it has none, so credentials already
                // set on oTools are never overwritten.
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;
                iReturnValue = oTools.GetServerList(ref roDsServerData, ref rsErr);
				// Any result below 1 becomes -1, and any positive result becomes 1. The caller
				// never sees the raw count or code.
				if (iReturnValue < 1)
				{
					return iFunctionReturnValue;
				}
			}
			#region CATCH
			catch (Exception ex)
			{
				rsErr = ex.Message;
				return iFunctionReturnValue;
			}

			#endregion
			iFunctionReturnValue = 1;
			return iFunctionReturnValue;
		}

		/// <summary>
		/// To get the version info of the  serverCNCBIZ,ANCIM...
		/// </summary>
		/// <param name="roDsVersionList">DataSet will be return the list of version</param>
		/// <param name="rsErr">Out parameter, will return the error</param>
		/// <returns>an integer</returns>
		public int GetVersionIndex(ref DataSet roDsVersionList, ref string rsErr)
		{
			Int32 iReturnValue = -1;
			int iFunctionReturnValue = -1;
			string[] laQry = new string[1];
			try
			{
				laQry[0] = " *, GET_VERSION_INDEX";
				// Runs against the Native database. Results below 1 map to -1 and positive ones to
				// 1.
				iReturnValue = GetData(Native, laQry, ref roDsVersionList, ref rsErr);
				if (iReturnValue < 1)
				{
					return iFunctionReturnValue;
				}
			}
			#region CATCH

			catch (Exception ex)
			{
				rsErr = ex.Message;
				return iFunctionReturnValue;
			}

			#endregion

			iFunctionReturnValue = 1;
			return iFunctionReturnValue;
		}
		#endregion

		#region Login / Logoff


		/// <summary>
		/// 2012-02-09
		/// Shared layer login changes to Improve UI speed
		/// To login to WRENCH application. Applicable workflows  1 ,2 and 3
		/// </summary>
		/// <param name="vsLoginName">Login NAme</param>
		/// <param name="vsPassword">Password</param>
		/// <param name="ServerID">Server ID</param>
		/// <param name="rsErr">Error</param>
		/// <returns>
		///     1 Login Success
		///    -1 Login Failure 
		///     0 General error
		/// </returns>
		public int Login(string vsLoginName, string vsPassword, string ServerID, ref string rsErr)
		{
			int iReturnValue = -1;
			int iFunctionReturnValue = -1;
			int iServerID = -1;
			string machineName = string.Empty;
			string svrDate = string.Empty;
			string sDateErr = "";

			try
			{
				#region Machine Name + IP*

				// A failed lookup does not stop the login. It goes on with a blank machine name
				// and IP address, and the lookup's error is left in the sErr field.
				if (GetMachineNameAndIp(ref sIpAddress, ref machineName, ref sErr) != 1)
				{
					machineName = string.Empty;
					sIpAddress = string.Empty;
				}

				#endregion

				#region Get Server Date
				iReturnValue = GetDate(ref svrDate, ref sDateErr);
				// Any text in sDateErr aborts the login with -1 before the server is contacted.
				// GetDate's return value itself is not checked.
				if (sDateErr.Length > 0)
				{
					rsErr = sDateErr;
					return -1;
				}
				#endregion

				// The language ShowObj writes back through sLanguage is not kept once this method
				// returns.
				string sLanguage = "en-US";

				// A ServerID that does not parse sends 0, not -1, because TryParse writes 0 on
				// failure.
				Int32.TryParse(ServerID, out iServerID);

				iReturnValue = oIShowObj.Login(iServerID, vsLoginName, vsPassword, sIpAddress, machineName, ref sToken, ref msLogin_ID, ref iActionFlag, ref sLanguage, ref rsErr);

				//Currently for alert messages we are not saving login details in Shared , h ence no old data will be there , but still 
				//action flag =3 and login suc wess will be returned , so sheck on login success , instead of shaed. 
				if (iActionFlag == 3 && (iReturnValue == 1))
				{
					// Action flag 3 together with success returns 3 and skips the session fields
					// below. LogID, SloginID, LoggingOff and DocGenChacheDirty then keep their
					// earlier values. Callers can therefore receive 3, or any code ShowObj
					// returned, besides 1 and -1.
					iReturnValue = iActionFlag;
					return iReturnValue;
				}
				else if (iReturnValue != 1)
					return iReturnValue;

				// A login ID that is not numeric leaves LogID at 0.
				long.TryParse(msLogin_ID, out iLogID);
				// SloginID gets its own copy of the ID. LogOut clears only msLogin_ID, so SloginID
				// still holds the old ID after logout.
				SloginID = msLogin_ID;
				bUserLoggingOff = false;
				// Every successful login marks the DocGen cache dirty, whatever its earlier value.
				iDocGenChacheDirty = 1;
				iFunctionReturnValue = 1;
			}
			#region CATCH
			catch (Exception ex)
			{
				rsErr = ex.Message;
				iFunctionReturnValue = -1;
			}

			#endregion
			return iFunctionReturnValue;
		}

		/// <summary>
		/// 2012-02-09
		/// Shared layer login changes to Improve UI speed
		/// To login to WRENCH application. Applicable workflows  1 ,2 and 3
		/// </summary>
		/// <param name="vsLoginName">Login NAme</param>
		/// <param name="vsPassword">Password</param>
		/// <param name="iUserId">User ID</param>
		/// <param name="ServerID">Server ID</param>
		/// <param name="sOTP">One time password</param>
		/// <param name="rsErr">Error</param>
		/// <returns>
		///     1 Login Success
		///    -1 Login Failure 
		///     0 General error
		/// </returns>
		public int Login(string vsLoginName, string vsPassword, int iUserId, string ServerID, string sOTP, ref string rsErr)
		{
			int iReturnValue = -1;
			int iFunctionReturnValue = -1;
			int iServerID = -1;
			string machineName = string.Empty;
			string svrDate = string.Empty;
			string sDateErr = "";

			try
			{
				#region Machine Name + IP*

				if (GetMachineNameAndIp(ref sIpAddress, ref machineName, ref sErr) != 1)
				{
					machineName = string.Empty;
					sIpAddress = string.Empty;
				}

				#endregion

				#region Get Server Date
				iReturnValue = GetDate(ref svrDate, ref sDateErr);
				if (sDateErr.Length > 0)
				{
					rsErr = sDateErr;
					return -1;
				}
				#endregion

				string sLanguage = "en-US";

				Int32.TryParse(ServerID, out iServerID);

				// Same steps as the first overload, but sOTP and iUserId are passed too.
				// iActionFlag is again updated by reference and checked for 3 below.
				iReturnValue = oIShowObj.Login(iServerID, sOTP, iUserId, vsLoginName, vsPassword, sIpAddress, machineName, ref sToken, ref msLogin_ID, ref iActionFlag, ref sLanguage, ref rsErr);

				//Currently for alert messages we are not saving login details in Shared , h ence no old data will be there , but still 
				//action flag =3 and login suc wess will be returned , so sheck on login success , instead of shaed. 
				if (iActionFlag == 3 && (iReturnValue == 1))
				{
					iReturnValue = iActionFlag;
					return iReturnValue;
				}
				else if (iReturnValue != 1)
					return iReturnValue;

				long.TryParse(msLogin_ID, out iLogID);
				SloginID = msLogin_ID;
				bUserLoggingOff = false;
				iDocGenChacheDirty = 1;
				iFunctionReturnValue = 1;
			}
			#region CATCH
			catch (Exception ex)
			{
				rsErr = ex.Message;
				iFunctionReturnValue = -1;
			}

			#endregion
			return iFunctionReturnValue;
		}

		/// <summary>
		/// 2012-02-09
		/// Shared layer login changes to Improve UI speed
		/// To login to WRENCH application. Applicable workflows  1 ,2 and 3
		/// </summary>
		/// <param name="ServerID">Server ID</param>
		/// <param name="sOTP">One time password</param>
		/// <param name="vsLoginName">Login NAme</param>
		/// <param name="vsLanguage">Language</param>
		/// <param name="rsErr">Error</param>
		/// <returns>
		///     1 Login Success
		///    -1 Login Failure 
		///     0 General error
		/// </returns>
		public int Login(string ServerID, string sOTP, string vsLoginName, string vsLanguage, ref string rsErr)
		{
			int iReturnValue = -1;
			int iFunctionReturnValue = -1;
			int iServerID = -1;
			string machineName = string.Empty;
			string svrDate = string.Empty;
			string sDateErr = "";

			try
			{
				#region Machine Name + IP*

				if (GetMachineNameAndIp(ref sIpAddress, ref machineName, ref sErr) != 1)
				{
					machineName = string.Empty;
					sIpAddress = string.Empty;
				}

				#endregion

				#region Get Server Date
				iReturnValue = GetDate(ref svrDate, ref sDateErr);
				if (sDateErr.Length > 0)
				{
					rsErr = sDateErr;
					return -1;
				}
				#endregion

				// A null or empty language falls back to en-US.
				string sLanguage = string.IsNullOrEmpty(vsLanguage) ? "en-US" : vsLanguage;

				Int32.TryParse(ServerID, out iServerID);

				// This overload does not pass iActionFlag to ShowObj. Without this reset, a 3 left
				// by an earlier login would turn a success here into a return of 3.
				iActionFlag = 0;
				iReturnValue = oIShowObj.Login(iServerID, sOTP, vsLoginName, sIpAddress, machineName, ref sToken, ref msLogin_ID, ref sLanguage, ref rsErr);

				//Currently for alert messages we are not saving login details in Shared , h ence no old data will be there , but still 
				//action flag =3 and login suc wess will be returned , so sheck on login success , instead of shaed. 
				if (iActionFlag == 3 && (iReturnValue == 1))
				{
					iReturnValue = iActionFlag;
					return iReturnValue;
				}
				else if (iReturnValue != 1)
					return iReturnValue;

				long.TryParse(msLogin_ID, out iLogID);
				SloginID = msLogin_ID;
				bUserLoggingOff = false;
				iDocGenChacheDirty = 1;
				iFunctionReturnValue = 1;
			}
			#region CATCH
			catch (Exception ex)
			{
				rsErr = ex.Message;
				iFunctionReturnValue = -1;
			}

			#endregion
			return iFunctionReturnValue;
		}

		/// <summary>
		/// Log Out function for all SSO tokens and normal tokens. Pass the iActionFlag wherever iActionflag found
		/// </summary>
		/// <param name="rsErr"></param>
		/// <returns></returns>
		public int LogOut(ref string rsErr)
		{
			int iReturnValue = -1;
			int iFunctionReturnValue = -1;

			try
			{
				//Now do call the function to log out , which in return will call the Shared functions to log the user off 
				//Login will be deleted automatically , by the function being called 

				iReturnValue = oIShowObj.Logout(sToken, ref rsErr);
				// On failure the login ID is kept and ShowObj's code is returned unchanged.
				if (iReturnValue != 1)
				{
					return iReturnValue;
				}

				// Only the login ID is cleared. sToken keeps its old value, so Token still returns
				// it after logout.
				msLogin_ID = string.Empty;
				iFunctionReturnValue = 1;
			}
			#region CATCH
			catch (Exception ex)
			{
				rsErr = ex.Message;
				iFunctionReturnValue = -1;
			}

			#endregion
			return iFunctionReturnValue;
		}

		#endregion


		#region Live Count
		/// <summary>
		/// GetLoginTable
		/// </summary>
		/// <param name="oDsLIC"></param>
		/// <param name="sErr"></param>
		/// <returns></returns>
		public int GetLicenseTable(ref System.Data.DataSet oDsLIC, ref string sErr)
		{
			int retVal = -1;
			string[] strQry = new string[1];
			try
			{
				// The caller's DataSet is replaced before the query runs, so rows from an earlier
				// call are not kept in it.
				oDsLIC = new DataSet();
				// The INNER JOIN drops logins that have no USER_LOG row. The LEFT JOIN keeps
				// logins with no USER_MSTR row, with IS_VIP_USER null for them.
				strQry[0] = "*,SELECT LD.LOGIN_ID,LD.LOGIN_NAME,LD.SERVER_ID,LD.LOGIN_DATE,LD.LAST_ACCESS_TIME,UL.MACHINE_NAME,UL.IP_ADDRESS,UM.IS_VIP_USER \r\n                            " +
							 "FROM LOGIN_DETAILS LD \r\n                            " +
							 "INNER JOIN USER_LOG UL ON LD.LOGIN_ID=UL.SRV_LOGIN_ID\r\n                            " +
							 "LEFT JOIN USER_MSTR UM ON LD.LOGIN_NAME=UM.LOGIN_NAME";

				// GetData's return value is passed through unchanged, unlike the other wrappers
				// here, which map it to 1 or -1.
				retVal = GetData(Native, strQry, ref oDsLIC, ref sErr);
			}
			#region Catch
			catch (Exception ex)
			{
				sErr = ex.Message;
				retVal = -1;
			}
			#endregion
			return retVal;
		}

		#endregion

		#region Drag Drop Upload

		public int GetRestrictedFileTypes(ref DataSet oDsSelFileType, int iObjectId, NucleusEnumerators.Document.Objects ObjectType, NucleusEnumerators.Document.ObjectSubType ObjectSubType, ref string rsErr)
		{
			Int32 iReturnValue = -1;
			try
			{
				iReturnValue = oIShowObj.GetRestrictedFileTypes(ref oDsSelFileType, iObjectId, ObjectType, ObjectSubType, ref rsErr);
				if (iReturnValue != 1)
				{
					// Any result other than 1 is turned into an exception, so the single catch
					// sets rsErr and returns -1. When rsErr is null, the exception carries the
					// framework's default message, and that text ends up in rsErr.
					throw (new Exception(rsErr));
				}
				// Reached only when the result is exactly 1.
				return iReturnValue;
			}
			#region CATCH
			catch (Exception ex)
			{
				rsErr = ex.Message;
				return -1;
			}

			#endregion
		}

		#endregion
	}
}
