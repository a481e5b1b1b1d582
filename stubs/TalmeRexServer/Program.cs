// Stands in for the Wrench server that hosts the TalmeRex SOAP service (TalmeRex.asmx).
// Start: dotnet TalmeRexServer.dll --urls http://127.0.0.1:<port> --data <dir>
// Makes <dir>/wrench.db from schema.sql with a small seed (user ADMIN, password "wrench"; SYS_CONFIG;
// CONFIG_TRANSPORT; SERVER_MST row 1 = this server) and <dir>/vault, then answers on /TalmeRex.asmx;
// the viewer's cache folder <dir>/cache is served at /Cache/.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using SoapCore;

namespace TalmeRexServer
{
    /// <summary>
    /// Hosts the SOAP service with ASP.NET Core, taking the data folder and the first of the
    /// semicolon-separated URLs from configuration, with /TalmeRex.asmx appended as the service
    /// URL. It creates the vault and cache folders and seeds the SQLite database only when its file
    /// is absent. It registers the database and vault as singletons and the service per request,
    /// then serves the cache under /Cache, the SOAP endpoint and the file-transport routes.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            WebApplicationBuilder oBuilder = WebApplication.CreateBuilder(args);
            string sDataDir = Path.GetFullPath(oBuilder.Configuration["data"] ?? "data");
            string sVaultDir = Path.Combine(sDataDir, "vault");
            string sUrl = (oBuilder.Configuration["urls"] ?? "http://localhost:5000").Split(';')[0].TrimEnd('/') + "/TalmeRex.asmx";
            string sDbPath = Path.Combine(sDataDir, "wrench.db");
            Directory.CreateDirectory(sVaultDir);
            string sCacheDir = Path.Combine(sDataDir, TalmeRexService.CACHE_FOLDER);
            Directory.CreateDirectory(sCacheDir);
            WrenchDb oDb = new WrenchDb(sDbPath);
            if (!File.Exists(sDbPath))
                CreateDatabase(oDb, sUrl, sVaultDir);

            oBuilder.Services.AddSoapCore();
            oBuilder.Services.AddHttpContextAccessor();
            oBuilder.Services.AddSingleton(oDb);
            oBuilder.Services.AddSingleton(new Vault(sVaultDir, sUrl));
            oBuilder.Services.AddScoped<TalmeRexService>();
            WebApplication oApp = oBuilder.Build();
            oApp.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(sCacheDir), RequestPath = "/Cache", ServeUnknownFileTypes = true });
            ((IApplicationBuilder)oApp).UseSoapEndpoint<TalmeRexService>(oOptions =>
            {
                oOptions.Path = "/TalmeRex.asmx";
                oOptions.SoapSerializer = SoapSerializer.XmlSerializer;
            });
            TalmeRexService.MapFileTransport(oApp);
            oApp.Run();
        }

        private static void CreateDatabase(WrenchDb oDb, string vsUrl, string vsVaultDir)
        {
            string sPassword = string.Empty;
            string sErr = string.Empty;
            if (Shared.Cryptography.Encrypt_String("wrench", ref sPassword, ref sErr) != 1)
                throw new Exception(sErr);
            using (SqliteConnection oConn = oDb.Open())
            using (SqliteCommand oCmd = oConn.CreateCommand())
            {
                oCmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")) +
                    "INSERT INTO USER_MSTR (LOGIN_NAME, PASSWORD, DEFAULT_SERVER_ID, FILE_UPLOAD_MODE) VALUES ('ADMIN', $password, 1, 0);" +
                    "INSERT INTO SYS_CONFIG (USERS_RESTRICTED, FILE_CHUNK_SIZE, AUTHENTICATION_TYPE, DB_TYPE, NATIVE_SERVER_ID, NUMBER_OF_RECENT_LIST_ITEMS) VALUES (0, 100, 0, 'SQL_SERVER', 1, 5);" +
                    "INSERT INTO CONFIG_TRANSPORT (DATA_ZIP, FILE_TRANSPORT) VALUES (1, 1);" +
                    "INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH) VALUES (1, 'TalmeRex stand-in', $url, $vault);";
                oCmd.Parameters.AddWithValue("$password", sPassword);
                oCmd.Parameters.AddWithValue("$url", vsUrl);
                oCmd.Parameters.AddWithValue("$vault", vsVaultDir);
                oCmd.ExecuteNonQuery();
            }
        }
    }
}
