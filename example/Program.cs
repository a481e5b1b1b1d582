/*
 * Logs in to the service at the first argument's URL (or the local default), queries one named
 * table, prints its header and rows tab-separated, then logs out. The exit code is 1 when login or
 * the query fails, and a failed login returns before logging out.
 */
using System;
using System.Data;
using Shared;

namespace SharedExample
{
    /// <summary>
    /// Logs in to a running TalmeRex server as ADMIN, reads SERVER_MST with GetData, prints it and logs out.
    /// Usage: mono SharedExample.exe http://127.0.0.1:5080/TalmeRex.asmx
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Tools oTools = new Tools();
            DataSet oDs = null;
            string sPassword = string.Empty;
            string sErr = string.Empty;
            int iExitCode = 0;

            oTools.URL = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/TalmeRex.asmx";
            // Login takes the password in its stored (encrypted) form.
            Cryptography.Encrypt_String("wrench", ref sPassword, ref sErr);
            if (oTools.Login("ADMIN", sPassword, "1", ref sErr) != 1)
            {
                Console.Error.WriteLine("Login failed: " + sErr);
                return 1;
            }
            Console.WriteLine("Logged in as ADMIN, login id " + oTools.SloginID);

            // The text before the comma names the result table, which is why it is read back as
            // SERVER_MST below.
            if (oTools.GetData(oTools.Native, new string[] { "SERVER_MST,SELECT SERVER_ID, SERVER_DESC, SERVER_URL FROM SERVER_MST" }, ref oDs, ref sErr) != 1)
            {
                Console.Error.WriteLine("GetData failed: " + sErr);
                // A failed query still goes on to LogOut so the session closes; only the exit code
                // records it.
                iExitCode = 1;
            }
            else
            {
                DataTable oDt = oDs.Tables["SERVER_MST"];
                string[] saColumns = new string[oDt.Columns.Count];
                for (int i = 0; i < saColumns.Length; i++)
                    saColumns[i] = oDt.Columns[i].ColumnName;
                Console.WriteLine(string.Join("\t", saColumns));
                // Each row's values are joined in column order, so they line up under the header;
                // DBNull values print as empty.
                foreach (DataRow oRow in oDt.Rows)
                    Console.WriteLine(string.Join("\t", oRow.ItemArray));
            }

            // LogOut's result is not checked, so the exit code depends only on login and the
            // query.
            oTools.LogOut(ref sErr);
            Console.WriteLine("Logged out");
            return iExitCode;
        }
    }
}
