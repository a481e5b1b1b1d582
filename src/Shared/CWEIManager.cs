using System;
using System.Data;
using System.IO;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Shared
{
    /// <summary>
    /// Loads the customisation assemblies registered in WEI_REGISTER for a service assembly and
    /// class, creates the named class in each one and calls its init method with the parent object.
    /// </summary>
    public class CWEIManager
    {

        private Tools oTools;

        /// <summary>
        /// Holds the return value of the last init method invoked. Each matching row overwrites it,
        /// so with several rows only the last result remains.
        /// </summary>
        public object iReturnValue = null;



        /// <summary>
        /// Constructor
        /// </summary>
        /// 
        /// <param name="roTools"> Tools object</param>
        /// <remarks></remarks>
        public CWEIManager(ref Tools roTools)
        {
            try
            {
                // Keeps the caller's Tools, which supplies the data access and ApplicationPath
                // used by both Initialise overloads.
                oTools = roTools;
            }
            catch (Exception)
            {
                // ignore any errors 
            }
        }

        /// <summary>
        /// Doubles single quotes so a value cannot close the N'...' literal it is placed in. Null
        /// is returned as null, and string concatenation then turns it into nothing, giving N''.
        /// </summary>
        private static string EscapeSql(string vsValue)
        {
            return vsValue == null ? vsValue : vsValue.Replace("'", "''");
        }

        /// <summary>
        /// Intialise the third party customization DLL.
        /// </summary>
        /// <param name="vsAssyName">Service Assembly Name, this is the value you will expect the third party wrench DLL to pass as the 1st argument in this method</param>
        /// <param name="vsClassName">Service Class Name, this is the value you will expect the third party wrench DLL to pass as the 2nd argument in this method</param>
        /// <param name="roWrenchObject">Reference to the Wrench Parent Object. This may expose multiple service that the third party DLL can use.</param>
        /// <param name="rsErr">General error string</param>
        /// <returns> 1 : Success. The default customisation DLL was registered (if any); -1 ; Failure.Some customisation DLL are registered which the server is not able to create instance.</returns>
        /// <remarks></remarks>
        public int Initialise(string vsAssyName, string vsClassName,ref object roWrenchObject, ref string rsErr)
        {
            // Starts at 1 and only ever moves to -1, so one failed row makes the whole call fail
            // even if other rows succeeded.
            int nReturn = 1;
            string[] saCommands = new string[1];
            string sSrvAssyName = string.Empty;
            string sSrvClassName = string.Empty;
            string sClientAssyName = string.Empty;
            DataSet oDs = null;
            int nLoop = 0;
            int nLoop2 = 0;
            int nInstanced = 0;
            System.Reflection.Assembly oAssy = null;
            Type[] tTypes = null;
            object oInstance = null;
            object[] ArgsArray = new object[1];
            int nErrorCount = 0;


            try
            {
                // Every value taken from the caller goes through EscapeSql before it is
                // concatenated into the query.
                saCommands[0] = "*,Select * from WEI_REGISTER " +
                 "where WEI_SRV_ASSY_NAME =  N'" + EscapeSql(vsAssyName) + "' and WEI_SRV_CLASS_NAME =  N'" + EscapeSql(vsClassName) + "'";

                if (oTools.GetData(oTools.Native, saCommands, ref oDs, ref rsErr) == 1)
                {
                    if ((oDs != null) && (oDs.Tables.Count > 0))
                    {
                        // No registered row is not an error: the method returns 1 and loads
                        // nothing.
                        if (oDs.Tables[0].Rows.Count > 0)
                        {
                            //'First, we set the default wrench DLL
                            
                            for (nLoop = 0; nLoop < oDs.Tables[0].Rows.Count; nLoop++)
                            {
                                // Path.Combine returns the second part unchanged when it is a
                                // rooted path, so a full path stored in the register bypasses
                                // ApplicationPath.
                                if (System.IO.File.Exists(System.IO.Path.Combine(oTools.ApplicationPath, oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString())) == true)
                                {
                                    // A load or type-resolution failure here throws. The catch
                                    // below then stops processing all remaining rows, not just
                                    // this one.
                                    oAssy = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(oTools.ApplicationPath, oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString()));
                                    tTypes = oAssy.GetTypes();
                                    nInstanced = 0;

                                    for (nLoop2 = 0; nLoop2 < tTypes.Length; nLoop2++)
                                    {
                                        // Matches on the simple type name, ignoring case and
                                        // namespace. The first type found wins when two namespaces
                                        // share a name.
                                        if (tTypes[nLoop2].Name.ToUpper().Equals(oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_CLASS_NAME"].ToString().ToUpper()))
                                        {
                                            // Needs a parameterless constructor. Otherwise
                                            // Activator throws and the catch handles it.
                                            oInstance = Activator.CreateInstance(tTypes[nLoop2]);
                                            nInstanced = 1;
                                            break;
                                        }
                                    }

                                    if (nInstanced == 1)
                                    {
                                        ArgsArray[0] = roWrenchObject;
                                        // The init method is invoked by name with a single
                                        // argument, roWrenchObject. An exception thrown inside it
                                        // also ends up in the catch.
                                        iReturnValue = oInstance.GetType().InvokeMember(oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_INIT_METHOD_NAME"].ToString(), BindingFlags.InvokeMethod, null, oInstance, ArgsArray);
                                    }
                                    else
                                    {
                                        // Errors are numbered from 1 within this call and appended
                                        // to whatever rsErr already held, so one call can report
                                        // several rows.
                                        rsErr = rsErr + "\n" +  (++nErrorCount) + ". The Method -" +  oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_CLASS_NAME"].ToString() + "- is not found in custom DLL -" + oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString() + "-";
                                        nReturn = -1;
                                    }
                                }
                                else
                                {
                                    rsErr = rsErr + "\n" + (++nErrorCount) + ". The custom DLL -" + oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString() + "- is expected but not found.";
                                    nReturn = -1;
                                }
                            }

                        }
                    }
                }
                else
                {
                    // rsErr at this point holds the text GetData wrote, and that text is appended
                    // again after the banner.
                    rsErr = rsErr + "\n" + "Wrench Extensibility error! " +  "\n\nYou may continue to use the application, but some of the custom facilities may not be available." +  "\n Failed to read wrench customisation register. ERROR : " + rsErr;
                    nReturn = -1;
                }
 
            }
            catch (Exception Ex)
            {
                // Ex.Message only; the stack trace and any inner exception are not kept.
                rsErr = rsErr + "\n" + "Wrench Extensibility error! " +  "\n\nYou may continue to use the application, but some of the custom facilities may not be available." +     "\n Unexpected error during customisation DLL registration. ERROR : " + Ex.Message;
                nReturn = -1;
            }

            return nReturn;

        }

        /// <summary>
        /// Intialise the third party customization DLL.
        /// </summary>
        /// <param name="vsAssyName">Service Assembly Name, this is the value you will expect the third party wrench DLL to pass as the 1st argument in this method</param>
        /// <param name="vsClassName">Service Class Name, this is the value you will expect the third party wrench DLL to pass as the 2nd argument in this method</param>
        /// <param name="vsTargetAssyName">Name of customisation DLL that you expect the server to attempt the instance creation</param>
        /// <param name="vsTargetClassName">Class Name of the customisation DLL that you expect server to instance</param>
        /// <param name="vsTargetMethodName">Class Method Name that you expect server to invoke when it was instanced successfully.</param>
        /// <param name="roWrenchObject">Reference to the Wrench Parent Object. This may expose multiple service that the third party DLL can use.</param>
        /// <param name="rsErr">General error string</param>
        /// <returns> 1 : Success. The default customisation DLL was registered (if any); -1 ; Failure.Some customisation DLL are registered which the server is not able to create instance.</returns>
        /// <remarks></remarks>
        public int Initialise(string vsAssyName, string vsClassName, string vsTargetAssyName, string vsTargetClassName, string vsTargetMethodName, ref object roWrenchObject, ref string rsErr)
        {
            // Same flow as the other overload, but the query also fixes the client assembly, class
            // and init method, so only that registration is loaded.
            int nReturn = 1;
            string[] saCommands = new string[1];
            string sSrvAssyName = string.Empty;
            string sSrvClassName = string.Empty;
            string sClientAssyName = string.Empty;
            DataSet oDs = null;
            int nLoop = 0;
            int nLoop2 = 0;
            int nInstanced = 0;
            System.Reflection.Assembly oAssy = null;
            Type[] tTypes = null;
            object oInstance = null;
            object[] ArgsArray = new object[1];
            int nErrorCount = 0;


            try
            {
                // All five values are escaped. A null for any of them becomes N'' in the query and
                // matches only rows holding an empty value.
                saCommands[0] = "*,Select * from WEI_REGISTER " +
                 "where WEI_SRV_ASSY_NAME =  N'" + EscapeSql(vsAssyName) + "' and WEI_SRV_CLASS_NAME =  N'" + EscapeSql(vsClassName) + "' and " +
                 "WEI_CLIENT_ASSY_NAME  =  N'" + EscapeSql(vsTargetAssyName) + "' AND " +
                 " WEI_CLIENT_CLASS_NAME =  N'" + EscapeSql(vsTargetClassName) + "' AND " +
                 "WEI_CLIENT_INIT_METHOD_NAME =  N'" + EscapeSql(vsTargetMethodName) + "'";

                if (oTools.GetData(oTools.Native, saCommands, ref oDs, ref rsErr) == 1)
                {
                    if ((oDs != null) && (oDs.Tables.Count > 0))
                    {
                        if (oDs.Tables[0].Rows.Count > 0)
                        {
                            //'First, we set the specified wrench DLL
                            
                            for (nLoop = 0; nLoop < oDs.Tables[0].Rows.Count; nLoop++)
                            {
                                if (System.IO.File.Exists(System.IO.Path.Combine(oTools.ApplicationPath, oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString())) == true)
                                {
                                    oAssy = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(oTools.ApplicationPath, oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString()));
                                    tTypes = oAssy.GetTypes();
                                    nInstanced = 0;

                                    for (nLoop2 = 0; nLoop2 < tTypes.Length; nLoop2++)
                                    {
                                        // Matches on the simple type name, ignoring case and
                                        // namespace. The first match is used.
                                        if (tTypes[nLoop2].Name.ToUpper().Equals(oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_CLASS_NAME"].ToString().ToUpper()))
                                        {
                                            oInstance = Activator.CreateInstance(tTypes[nLoop2]);
                                            nInstanced = 1;
                                            break;
                                        }
                                    }

                                    if (nInstanced == 1)
                                    {
                                        ArgsArray[0] = roWrenchObject;
                                        // The init method's result replaces any earlier value in
                                        // iReturnValue.
                                        iReturnValue = oInstance.GetType().InvokeMember(oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_INIT_METHOD_NAME"].ToString(), BindingFlags.InvokeMethod, null, oInstance, ArgsArray);
                                    }
                                    else
                                    {
                                        rsErr = rsErr + "\n" + (++nErrorCount) + ". The Method -" + oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_CLASS_NAME"].ToString() + "- is not found in custom DLL -" + oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString() + "-";
                                        nReturn = -1;
                                    }
                                }
                                else
                                {
                                    rsErr = rsErr + "\n" + (++nErrorCount) + ". The custom DLL -" + oDs.Tables[0].Rows[nLoop]["WEI_CLIENT_ASSY_NAME"].ToString() + "- is expected but not found.";
                                    nReturn = -1;
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Includes the text GetData left in rsErr after the banner.
                    rsErr = rsErr + "\n" + "Wrench Extensibility error! " + "\n\nYou may continue to use the application, but some of the custom facilities may not be available." + "\n Failed to read wrench customisation register. ERROR : " + rsErr;
                    nReturn = -1;
                }
                 
                
            }
            catch (Exception Ex)
            {
                rsErr = rsErr + "\n" + "Wrench Extensibility error! " + "\n\nYou may continue to use the application, but some of the custom facilities may not be available." + "\n Unexpected error during customisation DLL registration. ERROR : " + Ex.Message;

                nReturn = -1;
            }

            return nReturn;

        }
    }
}
