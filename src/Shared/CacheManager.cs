using System;
using System.Collections.Generic;
using System.Data;

namespace Shared
{
    /// <summary>
    /// Keeps server tables that rarely change (SYS_CONFIG) once per server URL, read through Tools.GetData
    /// </summary>
    public class CacheManager
    {
        #region Member Variables

        private static readonly Dictionary<string, DataSet> moCache = new Dictionary<string, DataSet>();
        private Tools oTools;

        #endregion

        #region Constructor

        public CacheManager(ref Tools roTools)
        {
            oTools = roTools;
        }

        #endregion

        #region GetFromCache

        /// <summary>
        /// Gets the cached table named by the key (loaded as "SELECT * FROM key" on first use). 1 = ok, -1 = error (text in rsErr)
        /// </summary>
        public int GetFromCache(string vsKey, ref DataSet roDs, ref string rsErr)
        {
            string sCacheKey = oTools.URL + "|" + vsKey;
            DataSet oDs = null;
            try
            {
                lock (moCache)
                {
                    if (!moCache.TryGetValue(sCacheKey, out oDs))
                    {
                        string[] saSql = new string[] { "*,SELECT * FROM " + vsKey };
                        oDs = new DataSet();
                        if (oTools.GetData(oTools.Native, saSql, ref oDs, ref rsErr) != 1 || oDs == null
                            || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
                            return -1;
                        moCache[sCacheKey] = oDs;
                    }
                }
                roDs = oDs;
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        #endregion
    }
}
