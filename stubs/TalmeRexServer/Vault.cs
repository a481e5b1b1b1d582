// Stands in for the Wrench server's file vault: a folder under the stand-in's data folder.
// The client names vault files with Windows paths (V\1\a.dwg, D:\V\a.dwg, \\srv\share\a.dwg, or
// SERVER_VAULT_PATH + "\…"); MapPath turns each into a path under this folder.
using System.IO;

namespace TalmeRexServer
{
    public class Vault
    {
        public readonly string Root;
        public readonly string ServiceUrl;

        public Vault(string vsRoot, string vsServiceUrl)
        {
            Root = Path.GetFullPath(vsRoot);
            ServiceUrl = vsServiceUrl;
        }

        /// <summary>The local path of a client's vault path.</summary>
        public string MapPath(string vsPath)
        {
            string sPath = (vsPath ?? string.Empty).Replace('\\', '/');
            if (sPath.StartsWith(Root + "/") || sPath == Root)
                return sPath;
            if (sPath.Length > 1 && sPath[1] == ':')
                sPath = sPath.Substring(2);
            return Path.Combine(Root, sPath.TrimStart('/'));
        }
    }
}
