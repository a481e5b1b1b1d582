using System;
using System.Data;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// This class is used to temporarily cache the email infomation that is gathered in the Email window.
    /// This class is handled like a Data Access Object and just gets and sets the properties.
    /// </summary>
    public class EmailCache
    {
        #region Declarations
        /// <summary>
        /// Starts as an empty DataSet, so reads before any assignment never return null.
        /// </summary>
        private DataSet moDsMailUsers = new DataSet();
        private string sSubject = string.Empty;
        private string sMessage = string.Empty;
        /// <summary>
        /// Starts at -1 until a part id is assigned, so a caller can tell an unset id from any
        /// non-negative value.
        /// </summary>
        private int iPartID = -1;
        #endregion

        #region Properties
        public System.Data.DataSet oDsMailUsers
        {
            get { return moDsMailUsers; }
            // The setter has no null check, so assigning null is kept as is.
            set { moDsMailUsers = value; }
        }
        public string Subject
        {
            get { return sSubject; }
            set { sSubject = value; }
        }

        public string Message
        {
            get { return sMessage; }
            set { sMessage = value; }
        }
        public int PartId
        {
            get { return iPartID; }
            set { iPartID = value; }
        }
        #endregion
    }
}
