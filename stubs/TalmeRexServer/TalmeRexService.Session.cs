// Stands in for the Wrench server's session web methods beyond log-in (JOBS.md area A): server details
// and time zone, the Windows-domain login (a sign-in service: checks USER_AUTHENTICATION_DETAILS only),
// the licence checks (always refused: expired, demo) and the clearing of the live-login table
// (LOGIN_DETAILS with its USER_LOG rows).
using System;
using System.Data;
using System.Globalization;
using System.ServiceModel;
using System.Xml.Serialization;
using Microsoft.Data.Sqlite;
using Shared;

namespace TalmeRexServer
{
    public partial interface IVelveLix
    {
        #region Session details and licence
        [OperationContract(Action = "http://VelveLix/GetServerDetails")]
        int GetServerDetails(ref string sEncryptedMachineName, ref string sEncryptedPluginPath);

        [OperationContract(Action = "http://VelveLix/GetServerTimeZone")]
        int GetServerTimeZone(ref string vtsServerTime, ref string servertimezone_stdname, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/IsLicenseExpired")]
        int IsLicenseExpired(ref bool bLicenseExp, ref string sErr);

        [OperationContract(Action = "http://VelveLix/IsDemoLicence")]
        int IsDemoLicence(ref bool IsDemoLicence, ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ClearLICTable")]
        int ClearLICTable(ref string rsErr);

        [OperationContract(Action = "http://VelveLix/ClrUsersFrm_LIC_Table")]
        int ClrUsersFrm_LIC_Table([XmlElement("oDtUsersStat")] DataTable oDtUsersStat, ref string sErr);
        #endregion
    }

    public partial interface IWrenchGlobal
    {
        [OperationContract(Action = "http://WrenchGlobal/WIndowsLogin")]
        int WIndowsLogin(string sDomainName, string sLoginName, string sPassword, ref string rsErr);
    }

    public partial class TalmeRexService
    {
        /// <summary>A login idle longer than the library's idle check (20 minutes) no longer holds a licence.</summary>
        private const int IDLE_MINUTES = 20;

        #region Session details and licence

        /// <summary>The server's machine name and plug-in path (the stand-in's program folder), each Encrypt_String'ed; on failure the message in the first.</summary>
        public int GetServerDetails(ref string sEncryptedMachineName, ref string sEncryptedPluginPath)
        {
            string sErr = string.Empty;
            if (Cryptography.Encrypt_String(Environment.MachineName, ref sEncryptedMachineName, ref sErr) != 1
                || Cryptography.Encrypt_String(AppContext.BaseDirectory, ref sEncryptedPluginPath, ref sErr) != 1)
            {
                sEncryptedMachineName = sErr;
                return -1;
            }
            return 1;
        }

        /// <summary>The server's time ("yyyy/MM/dd HH:mm:ss") and the standard name of its time zone.</summary>
        public int GetServerTimeZone(ref string vtsServerTime, ref string servertimezone_stdname, ref string rsErr)
        {
            vtsServerTime = Now();
            servertimezone_stdname = TimeZoneInfo.Local.StandardName;
            return 1;
        }

        /// <summary>No licence here: always expired.</summary>
        public int IsLicenseExpired(ref bool bLicenseExp, ref string sErr)
        {
            bLicenseExp = true;
            sErr = "The licence has expired.";
            return 1;
        }

        /// <summary>No licence here: always a demo.</summary>
        public int IsDemoLicence(ref bool IsDemoLicence, ref string rsErr)
        {
            IsDemoLicence = true;
            return 1;
        }

        /// <summary>Frees the licences of idle logins: deletes the LOGIN_DETAILS rows (and USER_LOG rows) not accessed for IDLE_MINUTES.</summary>
        public int ClearLICTable(ref string rsErr)
        {
            return ClearLogins("SELECT LOGIN_ID FROM LOGIN_DETAILS WHERE LAST_ACCESS_TIME < '" +
                DateTime.Now.AddMinutes(-IDLE_MINUTES).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'", ref rsErr);
        }

        /// <summary>Ends the logins listed in the table's LOGIN_ID column (rows of GetLicenseTable chosen by an administrator).</summary>
        public int ClrUsersFrm_LIC_Table(DataTable oDtUsersStat, ref string sErr)
        {
            string sIds = "0";
            try
            {
                foreach (DataRow oRow in oDtUsersStat.Rows)
                    sIds += "," + Convert.ToInt64(oRow["LOGIN_ID"]).ToString();
            }
            catch (Exception oEx)
            {
                sErr = oEx.Message;
                return -1;
            }
            return ClearLogins(sIds, ref sErr);
        }

        /// <summary>Deletes the USER_LOG and LOGIN_DETAILS rows of the login ids vsIds (a list or a SELECT).</summary>
        private int ClearLogins(string vsIds, ref string rsErr)
        {
            try
            {
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                {
                    oCmd.CommandText = "DELETE FROM USER_LOG WHERE SRV_LOGIN_ID IN (" + vsIds + "); DELETE FROM LOGIN_DETAILS WHERE LOGIN_ID IN (" + vsIds + ")";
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

        #endregion

        #region Windows login

        /// <summary>
        /// A Windows-domain sign-in (the domain itself is not here): 1 when USER_AUTHENTICATION_DETAILS maps the
        /// Windows user of that domain to a Wrench login and a password is given; else -1.
        /// </summary>
        public int WIndowsLogin(string sDomainName, string sLoginName, string sPassword, ref string rsErr)
        {
            try
            {
                using (SqliteConnection oConn = moDb.Open())
                using (SqliteCommand oCmd = oConn.CreateCommand())
                {
                    oCmd.CommandText = "SELECT COUNT(*) FROM USER_AUTHENTICATION_DETAILS WHERE WINDOWS_USER_NAME = $user AND DOMAIN_MACID = $domain";
                    oCmd.Parameters.AddWithValue("$user", sLoginName ?? string.Empty);
                    oCmd.Parameters.AddWithValue("$domain", sDomainName ?? string.Empty);
                    if (string.IsNullOrEmpty(sLoginName) || string.IsNullOrEmpty(sPassword) || Convert.ToInt64(oCmd.ExecuteScalar()) == 0)
                    {
                        rsErr = "Invalid Windows login name or password.";
                        return -1;
                    }
                }
                return 1;
            }
            catch (Exception oEx)
            {
                rsErr = oEx.Message;
                return -1;
            }
        }

        #endregion
    }
}
