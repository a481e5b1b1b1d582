/*
 * Reads system settings by column name from the first row of a cached SYS_CONFIG data set. Each
 * GetValue call builds a CacheManager from the stored Tools, fills the class's data set from the
 * cache, and copies one column's value out through a ref parameter. Calls return 1 on success and
 * -1 when the cache lookup fails, in which case sErr carries a message plus the property name.
 */
using System;
using System.Data;
using WMsg;
 
namespace Shared
{
	public class Config
	{
		#region Define Variables

		/// <summary>
		/// Each constant's value equals its own name, so it can be passed as PropertyName to pick
		/// the SYS_CONFIG column of that name.
		/// </summary>
		public const string CURRENCY_SYMBOL = "CURRENCY_SYMBOL";
		public const string ORGANISATION_NAME = "ORGANISATION_NAME";
		public const string SIGN_VAULT_PATH = "SIGN_VAULT_PATH";
		public const string WBS_DATES_IN_WEEKS = "WBS_DATES_IN_WEEKS";											
		public const string LOGO_VAULT_PATH = "LOGO_VAULT_PATH";
		public const string STAMP_VAULT_PATH = "STAMP_VAULT_PATH";
		public const string STAMP_LOCATION_X = "STAMP_LOCATION_X";
		public const string STAMP_LOCATION_Y = "STAMP_LOCATION_Y";
		public const string ORD_LAST_REFERENCE = "ORD_LAST_REFERENCE";
		public const string DOC_DELETE_LOCAL = "DOC_DELETE_LOCAL";
		public const string DOC_CHECKOUT_ACTION = "DOC_CHECKOUT_ACTION";
		public const string DOC_COPYOUT_ACTION = "DOC_COPYOUT_ACTION";
		public const string DOC_VER_LIMIT = "DOC_VER_LIMIT";
		public const string DOC_REV_LIMIT = "DOC_REV_LIMIT";
		public const string DOC_REV_MAIL_MESSAGE = "DOC_REV_MAIL_MESSAGE";		
		public const string VIEW_BACKCOLOUR_RED = "VIEW_BACKCOLOUR_RED";
		public const string VIEW_BACKCOLOUR_GREEN = "VIEW_BACKCOLOUR_GREEN";
		public const string VIEW_BACKCOLOUR_BLUE = "VIEW_BACKCOLOUR_BLUE";
		public const string PR_DELETE_PROCESSED = "PR_DELETE_PROCESSED";
		public const string PR_DEFAULT_PURPOSE = "PR_DEFAULT_PURPOSE";
		public const string PR_DEFAULT_COPIES = "PR_DEFAULT_COPIES";
		public const string PR_MAX_COPIES = "PR_MAX_COPIES";
		public const string PR_MAX_OPEN_REQ = "PR_MAX_OPEN_REQ";
		public const string MAIL_DENY_EXTERNAL = "MAIL_DENY_EXTERNAL";
		public const string MAIL_PR_COMPLETION = "MAIL_PR_COMPLETION";
		public const string MAIL_PR_REJECTION = "MAIL_PR_REJECTION";
		public const string MAIL_SR_COMPLETION = "MAIL_SR_COMPLETION";
		public const string MAIL_SR_REJECTION = "MAIL_SR_REJECTION";
		public const string WM_WIP = "WM_WIP";
		public const string WM_RELESAED = "WM_RELESAED";
		public const string WM_OLD = "WM_OLD";
		public const string WM_FONT_SIZE = "WM_FONT_SIZE";
		public const string WM_FONT_NAME = "WM_FONT_NAME";
		public const string WM_COLOUR_RED = "WM_COLOUR_RED";
		public const string WM_COLOUR_GREEN = "WM_COLOUR_GREEN";
		public const string WM_COLOUR_BLUE = "WM_COLOUR_BLUE";
		public const string CHKLST_MANDATORY = "CHKLST_MANDATORY";
		public const string CHKLST_TOBE_COMPLETED = "CHKLST_TOBE_COMPLETED";
		public const string TRANSMITTAL_NEEDED = "TRANSMITTAL_NEEDED";
		public const string SYSTEM_VAULT_PATH = "SYSTEM_VAULT_PATH";
		public const string USE_VIEWER = "USE_VIEWER";
		public const string DB_TYPE = "DB_TYPE";
        public const string NUMBER_OF_OPENED_PROJECTS = "NUMBER_OF_OPENED_PROJECTS";

        public static bool ShowPrintIconInAutovue = true;
		private Tools oTools;
		/// <summary>
		/// Passed by ref to GetFromCache on every call, so each lookup overwrites it.
		/// </summary>
		private DataSet oDsSysConfig = new DataSet();
		private string rsErr = "";
		/// <summary>
		/// Held as a field rather than a local, so every call on one instance writes the same
		/// variable.
		/// </summary>
		private int iRet = 0;
		#endregion //Define Variables

		#region Config
		/// <summary>
		/// Stores the caller's Tools reference for later CacheManager construction.
		/// </summary>
		public Config(ref Tools roTools)
		{
			oTools = roTools;
		}
		#endregion //Config
		
		#region GetValue
		/// <summary>
		/// Returns the setting as text.
		/// </summary>
		public int GetValue(string PropertyName, ref string PropertyValue, ref string sErr)
		{
			try
			{
				iRet = -1;

				CacheManager cacheMgr = new CacheManager(ref oTools);

				// A result of -1 jumps to the exit and skips the read below.
				iRet = cacheMgr.GetFromCache("SYS_CONFIG", ref oDsSysConfig, ref sErr);
				if (iRet == -1)
				{
					sErr = MsgManager.GetMessage("M_5673") + PropertyName;
					goto CloseAndExit;
				}

				// Always reads row 0. A missing table, row or column throws into the catch. A
				// database null becomes an empty string.
				PropertyValue = oDsSysConfig.Tables[0].Rows[0][PropertyName].ToString();

				iRet = 1;
			}
			catch(Exception err)
			{
				// The return value here is whatever iRet held when the exception occurred.
				sErr = err.Message;
			}

			CloseAndExit:
			return iRet;


		}
		#endregion //GetValue

		#region GetValue
		/// <summary>
		/// Integer overload. The lookup matches the string version, but the value is parsed before
		/// it is returned.
		/// </summary>
		public int GetValue(string PropertyName, ref int PropertyValue, ref string sErr)
		{
			try
			{
				iRet = -1;

				CacheManager cacheMgr = new CacheManager(ref oTools);

				iRet = cacheMgr.GetFromCache("SYS_CONFIG", ref oDsSysConfig, ref sErr);
				if (iRet == -1)
				{
					sErr = MsgManager.GetMessage("M_5673") + PropertyName;
					goto CloseAndExit;
				}

				// A stored "42" gives 42. An empty or null value, or "12.5", fails to parse and
				// goes to the catch with the parse error message.
				PropertyValue = Convert.ToInt32(oDsSysConfig.Tables[0].Rows[0][PropertyName].ToString());

				iRet = 1;
			}
			catch(Exception err)
			{
				sErr = err.Message;
			}

			CloseAndExit:
			return iRet;


		}
		#endregion //GetValue
	}
}
