using System;
using System.Xml;

namespace Shared
{
    /// <summary>
    /// Reads the client's settings file (WrenchConfig.xml): &lt;root&gt;&lt;SECTION&gt;&lt;KEY&gt;value&lt;/KEY&gt;&lt;/SECTION&gt;&lt;/root&gt;
    /// </summary>
    public static class Manager
    {
        /// <summary>
        /// Reads the value of a key in a section; 1 = found, -1 = missing or error (text in rsErr)
        /// </summary>
        public static int ReadData(string vsSection, string vsKey, ref string rsValue, string vsFileName, ref string rsErr)
        {
            try
            {
                XmlDocument oXml = new XmlDocument();
                oXml.Load(vsFileName);
                XmlNode oNode = oXml.DocumentElement.SelectSingleNode(vsSection + "/" + vsKey);
                if (oNode == null)
                {
                    rsErr = vsSection + "/" + vsKey + " is not in " + vsFileName;
                    return -1;
                }
                rsValue = oNode.InnerText;
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }
    }
}
