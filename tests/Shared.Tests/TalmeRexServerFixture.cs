using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Shared;
using Shared.talmerex;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// Starts the built TalmeRex server stand-in (stubs/TalmeRexServer, same build configuration) with
    /// `dotnet` on a free port and a fresh temporary data folder, waits until it answers, and stops it on
    /// Dispose. Query and Execute run SQL on its database through the proxy with the fixture's own ADMIN login.
    /// </summary>
    public class TalmeRexServerFixture : IDisposable
    {
#if DEBUG
        private const string CONFIGURATION = "Debug";
#else
        private const string CONFIGURATION = "Release";
#endif
        private readonly Process moServer;
        private readonly string msToken = string.Empty;

        public string Url { get; private set; }
        public string DataDir { get; private set; }
        public string VaultDir { get; private set; }

        public TalmeRexServerFixture()
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            DataDir = Path.Combine(Path.GetTempPath(), "TalmeRex_" + Guid.NewGuid().ToString("N"));
            VaultDir = Path.Combine(DataDir, "vault");
            Url = "http://127.0.0.1:" + iPort + "/TalmeRex.asmx";

            ProcessStartInfo oStart = new ProcessStartInfo("dotnet",
                "\"" + ServerDll() + "\" --urls http://127.0.0.1:" + iPort + " --data \"" + DataDir + "\"");
            oStart.UseShellExecute = false;
            oStart.RedirectStandardOutput = true;
            oStart.RedirectStandardError = true;
            moServer = Process.Start(oStart);
            moServer.OutputDataReceived += (s, e) => { };
            moServer.ErrorDataReceived += (s, e) => { };
            moServer.BeginOutputReadLine();
            moServer.BeginErrorReadLine();

            string sDate = string.Empty, sErr = string.Empty;
            try
            {
                for (DateTime dtEnd = DateTime.Now.AddSeconds(60); ; Thread.Sleep(250))
                {
                    try
                    {
                        if (new TalmeRex { Url = Url, Timeout = 5000 }.GetDate(ref sDate, ref sErr) == 1)
                            break;
                    }
                    catch (WebException) when (DateTime.Now < dtEnd && !moServer.HasExited)
                    {
                    }
                }
                if (Login("ADMIN", "wrench", ref msToken, ref sErr) != 1)
                    throw new InvalidOperationException(sErr);
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        private static string ServerDll()
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (sDir != null && !Directory.Exists(Path.Combine(sDir, "stubs", "TalmeRexServer")))
                sDir = Path.GetDirectoryName(sDir.TrimEnd(Path.DirectorySeparatorChar));
            if (sDir == null)
                throw new FileNotFoundException("stubs/TalmeRexServer not found above " + AppDomain.CurrentDomain.BaseDirectory);
            return Path.Combine(sDir, "stubs", "TalmeRexServer", "bin", CONFIGURATION, "net10.0", "TalmeRexServer.dll");
        }

        /// <summary>Proxy Login, mode 1, with the LOGIN row the stand-in reads (the password is sent encrypted).</summary>
        public int Login(string vsLoginName, string vsPassword, ref string rsToken, ref string rsErr)
        {
            string sPassword = string.Empty;
            Cryptography.Encrypt_String(vsPassword, ref sPassword, ref rsErr);
            DataSet oDs = new DataSet();
            DataTable oDt = oDs.Tables.Add("LOGIN");
            foreach (string sColumn in new[] { "LOGIN_NAME", "PASSWORD", "SERVER_ID", "IP_ADDRESS", "MACHINE_NAME", "MAC_ID", "OTP", "USER_ID", "LANGUAGE" })
                oDt.Columns.Add(sColumn, typeof(string));
            oDt.Rows.Add(vsLoginName, sPassword, "1", "127.0.0.1", Environment.MachineName, "00-00-00-00-00-00", "", "", "en-US");
            bool bAvailable = false;
            return new TalmeRex { Url = Url }.Login(oDs, 1, ref bAvailable, ref rsToken, ref rsErr);
        }

        /// <summary>A Tools pointed at the stand-in, not logged in.</summary>
        public Tools NewTools()
        {
            return new Tools { URL = Url };
        }

        /// <summary>A Tools pointed at the stand-in and logged in as ADMIN, its idle check an hour away.</summary>
        public Tools LoggedInTools()
        {
            Tools oTools = NewTools();
            string sPassword = string.Empty, sErr = string.Empty;
            Cryptography.Encrypt_String("wrench", ref sPassword, ref sErr);
            if (oTools.Login("ADMIN", sPassword, "1", ref sErr) != 1)
                throw new InvalidOperationException(sErr);
            oTools.LoginName = "ADMIN";
            oTools.NextIdleTime = DateTime.Now.AddHours(1);
            return oTools;
        }

        public DataTable Query(string sql)
        {
            DataSet oDs = null;
            string sErr = string.Empty;
            int iUserState = 0;
            if (new TalmeRex { Url = Url }.GetData(msToken, new[] { "*," + sql }, 0, ref oDs, ref sErr, ref iUserState) != 1)
                throw new InvalidOperationException(sErr);
            return oDs.Tables[0];
        }

        public void Execute(params string[] sqls)
        {
            int[] iStatus = new int[sqls.Length];
            string sErr = string.Empty;
            if (new TalmeRex { Url = Url }.ExecuteSQL(msToken, sqls, 0, ref iStatus, ref sErr) != 1)
                throw new InvalidOperationException(sErr);
        }

        public void Dispose()
        {
            try
            {
                if (!moServer.HasExited)
                    moServer.Kill();
                moServer.WaitForExit(10000);
                Directory.Delete(DataDir, true);
            }
            catch (Exception)
            {
            }
        }
    }

    [CollectionDefinition("TalmeRexServer")]
    public class TalmeRexServerCollection : ICollectionFixture<TalmeRexServerFixture> { }
}
