/*
 * Loads the embedded message catalogue once and looks message ids up in it, falling back to a
 * fixed text.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace WMsg
{
    /// <summary>
    /// Gives the text of a message id from the message catalogue (Messages.xml) embedded in the library.
    /// </summary>
    public static class MsgManager
    {
        private static Dictionary<string, string> moMessages;

        public static string GetMessage(string sMessageId)
        {
            string sText = null;
            try
            {
                if (moMessages == null)
                {
                    // The catalogue is built in a local and assigned only when complete, so a
                    // failed load leaves the cache null and the next call tries again. With
                    // duplicate Ids the last one wins.
                    Dictionary<string, string> oMessages = new Dictionary<string, string>();
                    XmlDocument oXml = new XmlDocument();
                    using (System.IO.Stream oStream = typeof(MsgManager).Assembly.GetManifestResourceStream("WMsg.Messages.xml"))
                        oXml.Load(oStream);
                    foreach (XmlElement oNode in oXml.SelectNodes("/Messages/Message"))
                        oMessages[oNode.GetAttribute("Id")] = oNode.InnerText;
                    moMessages = oMessages;
                }
                if (sMessageId != null)
                    moMessages.TryGetValue(sMessageId, out sText);
            }
            catch (Exception)
            {
            }
            // Null ids, unknown ids and load errors all end here; for example, ABC gives "Message
            // ABC is not defined."
            return sText ?? "Message " + sMessageId + " is not defined.";
        }
    }
}
