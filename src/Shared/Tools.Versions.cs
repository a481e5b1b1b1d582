/*
 * Wraps calls on the oTools service object and raises host events for the Tools class: it reads a
 * transport setting, runs content and desktop searches with one retry, unpacks deflate-compressed
 * binary DataSets, and checks and records file versions. Before a service call, oCredentials is
 * copied into oTools.Credentials when oTools has none. Many wrappers return 1 for success and -1
 * for failure and put the text in a ref error string. Version checks start in CollectVersion,
 * which reads a file's FileVersion; CheckVersionWithServer, CheckVersion and CompareVersion then
 * use it, while CreateLocalVersionOfFile and WriteXmlVersion fill and store a version table. The
 * event-raising methods swallow handler exceptions, and some of them log those through ErrorLog.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Shared.talmerex;
using WMsg;
namespace Shared
{
    public partial class Tools
    {
        #region GetTransportMode
        /// <summary>
        /// Reads one integer setting from CONFIG_TRANSPORT: the DATA_ZIP column for
        /// TransportModes.Data, or FILE_TRANSPORT for TransportModes.File. Returns -1 for any other
        /// mode, an empty result, a DBNull value or text that does not parse; for example, a stored
        /// "1" gives 1 and "yes" gives -1.
        /// </summary>
        private int GetTransportMode(string vsToken, TransportModes iMode)
        {
            int iReturn = -1;
            string[] strQry = new string[1];
            DataSet ds = new DataSet();
            string sErr = string.Empty;
            int i = 0;
            string sCol = string.Empty;
            // Receives the update flag from GetData; this method never reads it.
            int iUpdatedFlg = -1;

            try
            {
                // Credentials are only filled in when oTools has none, so credentials set on it
                // elsewhere are kept.
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                if (iMode == TransportModes.Data)
                    sCol = "DATA_ZIP";
                else if (iMode == TransportModes.File)
                    sCol = "FILE_TRANSPORT";

                // sCol stays empty for a mode other than Data or File, and then no query is sent.
                if (sCol != string.Empty)
                {
                    // The "*," prefix is part of the query format GetData takes; the same text is
                    // built again in the retry below.
                    strQry[0] = "*,Select " + sCol + " from CONFIG_TRANSPORT";
                    if (oTools.GetData(vsToken, strQry, 0, ref ds, ref sErr, ref iUpdatedFlg) == 1)
                    {
                        // Each check guards the next index, so a missing table, an empty table or
                        // a NULL cell leaves iReturn at -1 without throwing.
                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][sCol] != DBNull.Value)
                        {
                            if (Int32.TryParse(ds.Tables[0].Rows[0][sCol].ToString(), out i))
                                iReturn = i;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Only an XML parse failure of the response earns a single retry; any other
                    // exception leaves -1.
                    if (ex.Message.ToString().Contains("Response is not well-formed XML."))
                        if (sCol != string.Empty)
                        {
                            // The retry repeats the query unchanged, and an exception inside it is
                            // swallowed, so the caller sees only -1.
                            strQry[0] = "*,Select " + sCol + " from CONFIG_TRANSPORT";
                            if (oTools.GetData(vsToken, strQry, 0, ref ds, ref sErr, ref iUpdatedFlg) == 1)
                            {
                                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][sCol] != DBNull.Value)
                                {
                                    if (Int32.TryParse(ds.Tables[0].Rows[0][sCol].ToString(), out i))
                                        iReturn = i;
                                }
                            }
                        }
                }
                catch (Exception exc)
                { }
            }
            return iReturn;
        }

        #endregion

        #region Content Search
        /// <summary>
        /// Forwards a paged content search to the service and returns 1 or -1. A failed first call
        /// is retried once when IsReloginRequired(rsErr) returns 1, and an exception whose message
        /// contains "Response is not well-formed XML." is also retried once. Every failed path
        /// replaces rsErr with the M_6492 message, except exceptions, which pass their own message.
        /// </summary>
        public int ContentSearch(string vsSearchStr, int viStart, int viCount, ref DataSet rdsResults, ref string rsErr)
        {
            int functionReturnValue = -1;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                functionReturnValue = oTools.ContentSearch(vsSearchStr, viStart, viCount, ref rdsResults, ref rsErr);

                // A result other than 1 counts as failure, even when it is another positive
                // number.
                if (functionReturnValue != 1)
                {
                    // The service's error text decides whether a second call is worth making; any
                    // other error ends at once.
                    if (IsReloginRequired(rsErr) == 1)
                    {
                        functionReturnValue = oTools.ContentSearch(vsSearchStr, viStart, viCount, ref rdsResults, ref rsErr);

                        if (functionReturnValue != 1)
                        {
                            // The service's own error text is replaced here, so callers see the
                            // generic message and not the server's detail.
                            functionReturnValue = -1;
                            rsErr = MsgManager.GetMessage("M_6492");
                            goto Function_Err;
                        }
                    }
                    else
                    {
                        functionReturnValue = -1;
                        rsErr = MsgManager.GetMessage("M_6492");
                        goto Function_Err;
                    }
                }

            }
            catch (Exception ex)
            {
                try
                {
                    // The exception text is matched exactly, so a localised runtime message would
                    // not trigger this retry.
                    if (ex.Message.ToString().Contains("Response is not well-formed XML."))
                    {
                        functionReturnValue = oTools.ContentSearch(vsSearchStr, viStart, viCount, ref rdsResults, ref rsErr);
                        // On success, functionReturnValue already holds 1, so jumping past the
                        // final assignment still returns 1.
                        if (functionReturnValue == 1)
                            goto Function_Err;
                        else
                        {
                            functionReturnValue = -1;
                            rsErr = MsgManager.GetMessage("M_6492");
                            goto Function_Err;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // An exception raised by the retry itself wins over the first exception's
                    // message.
                    rsErr = exp.Message;
                    functionReturnValue = -1;
                    goto Function_Err;
                }
                // Reached for any exception that is not the XML parse failure.
                rsErr = ex.Message;
                functionReturnValue = -1;
                goto Function_Err;
            }
            // Only the normal path lands here; the goto jumps go straight to the label and keep
            // the value they set.
            functionReturnValue = 1;
        Function_Err:
            return functionReturnValue;
        }
        #endregion

        #region UnzipToDataSet
        /// <summary>
        /// Inflates a raw deflate stream (no gzip or zlib header) and deserialises the result as a
        /// DataSet. Returns null on failure with rsErr set; on success rsErr is left untouched, so
        /// callers should test the return value rather than the error string.
        /// </summary>
        public DataSet UnzipToDataSet(byte[] bData, ref string rsErr)
        {
            DataSet dsRes = null;
            MemoryStream msCompressed = null;
            MemoryStream msUnzipped = null;
            DeflateStream oDeflateStream = null;
            BinaryFormatter bf = null;
            try
            {
                msCompressed = new MemoryStream(bData);
                msCompressed.Seek(0, SeekOrigin.Begin);
                // The third argument (leaveOpen true) makes closing the deflate stream leave
                // msCompressed open.
                oDeflateStream = new DeflateStream(msCompressed, CompressionMode.Decompress, true);
                // ReadFullStream creates msUnzipped and leaves it positioned at its end.
                if (ReadFullStream(oDeflateStream, ref msUnzipped) == 1)
                {
                    oDeflateStream.Flush();
                    oDeflateStream.Close();
                    // Rewinds so that the formatter reads from the first inflated byte; without
                    // this it would see an empty stream.
                    msUnzipped.Seek(0, SeekOrigin.Begin);
                    dsRes = new DataSet();
                    dsRes.RemotingFormat = SerializationFormat.Binary;
                    bf = new BinaryFormatter();
                    // The binder restricts which type names the formatter may build; an unknown
                    // name throws, and the catch below reports it.
                    bf.Binder = new DataSetBinder();
                    dsRes = (DataSet)bf.Deserialize(msUnzipped);
                }
                else
                {
                    // Reached when inflating fails part way, for example on bytes that are not
                    // deflate data.
                    rsErr = MsgManager.GetMessage("M_5766");
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the message, so a refused type name from
                // DataSetBinder shows up here.
                rsErr = MsgManager.GetMessage("M_7326") + ex.Message;
            }
            finally
            {
                // Only the local references are cleared; Close is called on the deflate stream
                // alone, and only on the success path.
                msCompressed = null;
                msUnzipped = null;
                oDeflateStream = null;
                bf = null;
            }
            return dsRes;
        }

        /// <summary>
        /// Lets the formatter build only a DataSet and the types its serialised form carries (its format and
        /// version, and in the binary form its properties, record lists, row bits and error tables, Guid and
        /// DateTimeOffset values); any other type in the data is refused.
        /// </summary>
        private sealed class DataSetBinder : SerializationBinder
        {
            /// <summary>
            /// Types are matched by FullName only, so the assembly name passed to BindToType plays
            /// no part.
            /// </summary>
            private static readonly Type[] maTypes = new Type[] { typeof(DataSet), typeof(SerializationFormat), typeof(SchemaSerializationMode),
                typeof(PropertyCollection), typeof(Version), typeof(System.Collections.ArrayList), typeof(System.Collections.BitArray),
                typeof(System.Collections.Hashtable), typeof(Guid), typeof(DateTimeOffset), typeof(DBNull) };

            /// <summary>
            /// Returns the listed type whose full name equals typeName, for example
            /// "System.Data.DataSet" maps to typeof(DataSet).
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type oType in maTypes)
                    if (oType.FullName == typeName)
                        return oType;
                // The exception carries the refused type name, which becomes part of
                // UnzipToDataSet's error text.
                throw new SerializationException(typeName);
            }
        }

        /// <summary>
        /// Copies everything left in voStream into a new MemoryStream passed back through
        /// roMSUnzipped. Returns 1 when the copy ends normally and -1 on any exception; the
        /// exception is swallowed, and the partial data copied so far stays in the stream.
        /// </summary>
        private int ReadFullStream(Stream voStream, ref MemoryStream roMSUnzipped)
        {
            int functionReturnValue = -1;
            byte[] bts = null;
            try
            {
                // A 32 KB buffer; a 100 KB payload, for instance, takes about four reads before
                // Read returns 0.
                bts = new byte[32 * 1024];
                roMSUnzipped = new MemoryStream();
                while (true)
                {
                    int bytesRead = voStream.Read(bts, 0, bts.Length);

                    // Read returning 0 marks the end of the stream; a short read that is not 0
                    // just continues the loop.
                    if (bytesRead <= 0)
                    {
                        break;
                    }
                    // Writes only the bytesRead bytes, since the rest of the buffer may hold data
                    // from an earlier pass.
                    roMSUnzipped.Write(bts, 0, bytesRead);
                }
                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
            }
            return functionReturnValue;
        }
        #endregion

        #region Tool Calls

        /// <summary>
        /// Raises oDisplayCR with the object, revision and object type. Does nothing when no
        /// handler is attached, and swallows any exception the handler throws.
        /// </summary>
        public void Show_Cr(int riObject_Id, int riRevision_Id, int riObject_Type)
        {
            try
            {
                if (oDisplayCR == null)
                    return;
                DCRArgs l_dcr_arg = new DCRArgs(riObject_Id, riRevision_Id, riObject_Type);
                oDisplayCR(this, l_dcr_arg);
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Same pattern as Show_Cr, but raises oOpenCN with ToolsDCNArgs built from the object,
        /// revision and type.
        /// </summary>
        public void ShowCN(int riObject_Id, int riRevision_Id, int riObject_Type)
        {
            try
            {
                if (oOpenCN == null)
                    return;
                ToolsDCNArgs l_dcn_arg = new ToolsDCNArgs(riObject_Id, riRevision_Id, riObject_Type);
                oOpenCN(this, l_dcn_arg);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Raises oDisplayCn with the two-argument ToolsDCNArgs form (object id and task id).
        /// </summary>
        public void Show_Cn(int riObject_Id, int riTask_id)
        {
            try
            {
                if (oDisplayCn == null)
                    return;
                ToolsDCNArgs l_dcn_arg = new ToolsDCNArgs(riObject_Id, riTask_id);
                oDisplayCn(this, l_dcn_arg);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Raises oOpenProject with the object type fixed to Enumerators.Objects.Project and the
        /// given order name.
        /// </summary>
        public void Show_Project(int riObject_Id, string sOrederName)
        {
            try
            {
                if (oOpenProject == null)
                    return;
                ToolsProjectArgs l_proj_arg = new ToolsProjectArgs(riObject_Id, sOrederName, Enumerators.Objects.Project);
                oOpenProject(this, l_proj_arg);
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Reuses the oOpenProject event with an empty name and the caller's object type, so a
        /// single handler receives both project and transmittal requests.
        /// </summary>
        public void Show_Transmittal(int riObject_Id, Enumerators.Objects eObject)
        {
            try
            {
                if (oOpenProject == null)
                    return;
                ToolsProjectArgs l_proj_arg = new ToolsProjectArgs(riObject_Id, "", eObject);
                oOpenProject(this, l_proj_arg);
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Calls the oShowTaskDetails delegate with the task id, if one is set.
        /// </summary>
        public void Show_TaskDetails(int iTaskId)
        {
            try
            {
                if (oShowTaskDetails == null)
                    return;
                oShowTaskDetails(iTaskId);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Passes the table of document ids to oRefreshCheckOutStatus, if one is set.
        /// </summary>
        public void Refresh_CheckOutStatus(DataTable oDtDocIDs)
        {
            try
            {
                if (oRefreshCheckOutStatus == null)
                    return;
                oRefreshCheckOutStatus(oDtDocIDs);
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Passes the factory order id and name to oShowFactoryOrder, if one is set.
        /// </summary>
        public void Show_FactoryOrder(int iFO_ID, string sObjName)
        {
            try
            {
                if (oShowFactoryOrder == null)
                    return;
                oShowFactoryOrder(iFO_ID, sObjName);
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// There is no null check on oExternalMail; when no handler is attached, the resulting
        /// exception is swallowed.
        /// </summary>
        public void ExternalMail()
        {
            try
            {
                EventArgs e = new EventArgs();
                oExternalMail(this, e);
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Raises eBackgroundRouting. If that throws (including when no handler is attached), it
        /// logs the error, calls PlantRoutingEvent on oFrmMain by reflection, and raises the event
        /// once more; a second failure is logged and not rethrown.
        /// </summary>
        public void CallBackgroundRouting_Event()
        {
            try
            {
                eBackgroundRouting();
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "Outbox Event");
                }
                catch
                { }
                try
                {
                    // The method is looked up by name at run time, so renaming it on the main form
                    // would only surface here as a logged failure.
                    oFrmMain.GetType().InvokeMember("PlantRoutingEvent", System.Reflection.BindingFlags.InvokeMethod, null, oFrmMain, null);
                    // Only one retry is made after the reflection call; it is not repeated
                    // further.
                    eBackgroundRouting();
                }
                catch (Exception exc)
                {
                    try
                    {
                        ErrorLog(exc.ToString(), "Failed to plant the event once again." + exc.Message, " ", "Tools", "Outbox Event");
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Same recovery sequence as CallBackgroundRouting_Event, but for eBackgroundMailing, with
        /// PlantMailingEvent as the method called on oFrmMain.
        /// </summary>
        public void CallBackGoroundMailing()
        {
            try
            {
                eBackgroundMailing();
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, "CallBackGoroundMailing", "Tools", "Shared");
                }
                catch
                { }
                try
                {
                    oFrmMain.GetType().InvokeMember("PlantMailingEvent", System.Reflection.BindingFlags.InvokeMethod, null, oFrmMain, null);
                    eBackgroundMailing();
                }
                catch (Exception exc)
                {
                    try
                    {
                        ErrorLog(exc.ToString(), "Failed to plant the event once again." + exc.Message, "CallBackGoroundMailing ", "Tools", "Shared");
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Raises eventStartExplorer when a handler is attached; handler exceptions are swallowed.
        /// </summary>
        public void StartExplorer()
        {
            try
            {
                if (eventStartExplorer == null)
                    return;
                eventStartExplorer();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Same recovery sequence as the routing and mailing callers: raise ePostTimer, and on
        /// failure log it, call PlantTimerEvent on oFrmMain, then raise it once more.
        /// </summary>
        public void InvokeTimer()
        {
            try
            {
                ePostTimer();
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, "InvokeTimer", "", "Shared");
                }
                catch (Exception exc)
                { }
                try
                {
                    oFrmMain.GetType().InvokeMember("PlantTimerEvent", System.Reflection.BindingFlags.InvokeMethod, null, oFrmMain, null);
                    ePostTimer();
                }
                catch (Exception exc)
                {
                    try
                    {
                        ErrorLog(exc.ToString(), "Failed to plant the event once again." + exc.Message, " InvokeTimer ", "Tools", "Shared");
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Raises evntRefreshWS with the workspace target, the action and information counts, the
        /// folder id and the new-item flag; a failure is logged and not rethrown.
        /// </summary>
        public void RefreshWorkspace_Event(RefreshWS oEWS, int iActionCount, int iInformationCount, int ifolderId, bool bNewCreated)
        {
            try
            {
                evntRefreshWS(oEWS, iActionCount, iInformationCount, ifolderId, bNewCreated);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "Outbox Event");
                }
                catch
                { }
            }
        }

        public void RefreshWorkspace_Event(RefreshWS oEWS)
        {
            try
            {
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "Outbox Event");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Unlike the other raisers, this has no try block, so an exception thrown by a GotoEvent
        /// handler reaches the caller.
        /// </summary>
        public void GotoObject(object sender, int iObj, int iObjId, int iFromWS)
        {
            // The caller's sender is passed through unchanged rather than this instance.
            if (GotoEvent != null)
            {
                GotoObjectEventArgs l_gotoobj_args = new GotoObjectEventArgs(iObj, iObjId, iFromWS);
                GotoEvent(sender, l_gotoobj_args);
            }
        }

        /// <summary>
        /// Calls the oOpenPartSearch delegate; results come back through the ref DataSet. If the
        /// call throws, oDsResult keeps whatever it held before, and the error is only logged.
        /// </summary>
        public void ShowPartSearch(string sCriteria, int iSearchAndSelectData, ref DataSet oDsResult)
        {
            try
            {
                oOpenPartSearch(sCriteria, iSearchAndSelectData, ref oDsResult);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowPartSearch");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Same pattern as ShowPartSearch but calls oOpenRelatedPart; it logs under the same
        /// "ShowPartSearch" label.
        /// </summary>
        public void ShowRelatedPart(string sCriteria, int iSearchAndSelectData, ref DataSet oDsResult)
        {
            try
            {
                oOpenRelatedPart(sCriteria, iSearchAndSelectData, ref oDsResult);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowPartSearch");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oOpenDocSearch, which fills oDsResult through the ref parameter.
        /// </summary>
        public void ShowDocSearch(ref DataSet oDsResult)
        {
            try
            {
                oOpenDocSearch(ref oDsResult);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowDocSearch");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oShowPartDetail with the part id; failures are logged under "ShoPartDetail".
        /// </summary>
        public void ShowPartDetails(int iPart_ID)
        {
            try
            {
                oShowPartDetail(iPart_ID);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShoPartDetail");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oGet_BOM to fill oDsSearch for the given BOM category; it logs under the
        /// part-detail label.
        /// </summary>
        public void Get_BOMs(ref DataSet oDsSearch, int iBOM_Category)
        {
            try
            {
                oGet_BOM(ref oDsSearch, iBOM_Category);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShoPartDetail");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oNew_Bom, which reports the new id through iNewBomId; on an exception the caller's
        /// value is left unchanged.
        /// </summary>
        public void New_Boms(ref int iNewBomId)
        {
            try
            {
                oNew_Bom(ref iNewBomId);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShoPartDetail");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oShowDocDetail with the document id; it shares the part-detail log label.
        /// </summary>
        public void ShowDocDetails(int iIDOC_ID)
        {
            try
            {
                oShowDocDetail(iIDOC_ID);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShoPartDetail");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oOpenBomDetails with the category, genealogy key, BOM id and calling-workspace
        /// flag.
        /// </summary>
        public void ShowBOMDetails(int iBomCategory, int iBomGenokey, int iBomID, int iCalledFromWS)
        {
            try
            {
                oOpenBomDetails(iBomCategory, iBomGenokey, iBomID, iCalledFromWS);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowBOMDetails");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oOpenBomSearch; selection results and error text come back through roDs and rsErr.
        /// An exception here is logged but does not set rsErr.
        /// </summary>
        public void ShowBOMSearch(int iBomCategory, ref DataSet roDs, bool bMultipleSel, int iPart_geno_key, ref string rsErr, bool is_task_refer)
        {
            try
            {
                oOpenBomSearch(iBomCategory, ref roDs, bMultipleSel, iPart_geno_key, ref rsErr, is_task_refer);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowBOMSearch");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oOpenBomUsageSearch, which fills roDs and rsErr.
        /// </summary>
        public void ShowBOMUsageSearch(ref DataSet roDs, ref string rsErr)
        {
            try
            {
                oOpenBomUsageSearch(ref roDs, ref rsErr);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowBOMUsageSearch");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Calls oOpenBomGroupSearch with the configurable flag, which fills roDs and rsErr.
        /// </summary>
        public void ShowBOMGroupSearch(int isConfigurable, ref DataSet roDs, ref string rsErr)
        {
            try
            {
                oOpenBomGroupSearch(isConfigurable, ref roDs, ref rsErr);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowBOMGroupSearch");
                }
                catch
                { }
            }
        }
        #endregion

        #region CopyFileToSystemTempFolder
        /// <summary>
        /// copies the checked out file to system's TEMP folder
        /// </summary>
        /// <param name="sChkOutFilePath">source file path</param>
        /// <param name="sChkOutFileName">destination file name</param>
        /// <param name="sError">error message if occurs</param>
        /// <returns>returns 1 when successful, -1 otherwise</returns>
        public int CopyFileToSystemTempFolder(ref string sChkOutFilePath, string sChkOutFileName, ref string sError)
        {
            // Stays -1 unless the copy steps all finish without throwing.
            int iRetVal = -1;
            sError = string.Empty;
            try
            {
                //copy checked-out file to temp folder
                if (File.Exists(Path.GetTempPath() + sChkOutFileName))
                {
                    // Clearing the attributes first removes a read-only flag, which would
                    // otherwise make File.Delete fail on an old copy.
                    File.SetAttributes(Path.GetTempPath() + sChkOutFileName, System.IO.FileAttributes.Normal);
                    File.Delete(Path.GetTempPath() + sChkOutFileName);
                    // Path.GetTempPath ends with a directory separator, so plain concatenation
                    // forms a valid path.
                    File.Copy(sChkOutFilePath, Path.GetTempPath() + sChkOutFileName);
                }
                else
                {
                    // No earlier copy exists, so a plain copy cannot collide with one.
                    File.Copy(sChkOutFilePath, Path.GetTempPath() + sChkOutFileName);
                }
                //check whether copying was successfull
                if (File.Exists(Path.GetTempPath() + sChkOutFileName))
                {
                    // getting file informations
                    OFilestrm = File.OpenRead(Path.GetTempPath() + sChkOutFileName);
                    // The ref path is switched to the temp copy only when that copy has content;
                    // an empty copy leaves the original path but still returns 1.
                    if (OFilestrm.Length > 0)
                    {
                        //copy done so change path of the file to temp folder
                        sChkOutFilePath = Path.GetTempPath() + sChkOutFileName;
                    }
                    OFilestrm.Close();
                }
                // 1 is returned even when the existence check above fails, because that branch
                // only decides whether the path is updated.
                iRetVal = 1;
            }
            catch (Exception ex)
            {
                // Matches the runtime's English text for a locked file, so another locale falls
                // through to the general message.
                if (ex.Message.Contains("it is being used by another process"))
                    sError = "The file checked-out to Temp Folder is open. Please close the file and try again.";
                else
                    sError = "Error while copying file to Temp Folder";
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "Shared");
                }
                catch
                { }
            }
            return iRetVal;
        }
        #endregion

        #region CheckVersion
        /// <summary>
        /// validates the version of the client utility against server vesrion
        /// </summary>
        /// <param name="vsClientPath">clieant file path</param>
        /// <param name="vDrServerVer">data row with server version information</param>
        /// <param name="sErr">error message if any</param>
        /// <returns>1 for valid client and -1 for invalid client</returns>
        public int CheckVersionWithServer(string vsClientPath, DataRow vDrServerVer, ref string sErr)
        {
            //init
            try
            {
                // Starts as a failure, so every branch that does not set 1 reports an invalid
                // client.
                int iVerify = -1;
                String sVerServer = string.Empty;
                string sVerClient = string.Empty;

                // An empty or missing client file, or no server row, fails with the M_6950
                // message.
                if (vsClientPath.Length > 0 &&
                    File.Exists(vsClientPath) &&
                    vDrServerVer != null)
                {
                    // if client is a dll file (File type = 2), verify version
                    if (vDrServerVer["FILE_TYPE"].ToString().Length > 0
                        && Convert.ToInt32(vDrServerVer["FILE_TYPE"].ToString()) == 2)
                    {
                        // Only FILE_TYPE 2 rows are compared; any other type passes at once with
                        // 1.
                        sVerServer = vDrServerVer["FILE_VERSION"].ToString().Trim();

                        //check version
                        if (CollectVersion(vsClientPath, ref sVerClient, ref sErr))
                        {
                            // A blank version on either side counts as a mismatch and uses the
                            // same message as an unequal version.
                            if (sVerClient.Length > 0 && sVerServer.Length > 0)
                            {
                                if (!sVerClient.Trim().Equals(sVerServer))
                                {
                                    iVerify = -1;
                                    sErr = MsgManager.GetMessage("M_6368");
                                }
                                else
                                    iVerify = 1;
                            }
                            else
                                sErr = MsgManager.GetMessage("M_6368");
                        }
                        else
                            sErr = MsgManager.GetMessage("M_6368");
                    }
                    else
                        iVerify = 1;
                }
                else
                    sErr = MsgManager.GetMessage("M_6950");

                return iVerify;
            }
            catch (Exception ex)
            {
                // An exception, such as a FILE_TYPE value that is not a number, returns -1 without
                // setting sErr.
                return -1;
            }

        }

        #endregion

        #region CheckVersion
        /// <summary>
        /// compares version of a client exe/dll file with the version of the file in the server
        /// </summary>
        /// <param name="vsClientPath">physical path of the client file</param>
        /// <param name="vDrClientVer">version information of the client file</param>
        /// <param name="vDrServerVer">version information of the server file</param>
        /// <param name="sErr">possible error message</param>
        /// <returns>-1 if server's version is higher, -2 if client's version is higher and 1 if both versions are same</returns>
        public int CheckVersion(string vsClientPath, DataRow vDrClientVer, DataRow vDrServerVer, ref string sErr)
        {
            // Stays -1 when the client file is missing or, for FILE_TYPE 2, when either version
            // string is empty.
            int iReturn = -1;
            bool bReturn = false;

            //init
            string sVerServer = string.Empty;
            string sVerClient = string.Empty;
            try
            {
                // Both version strings come from the two DataRows; the client file only has to
                // exist, and its own version resource is not read.
                if (vsClientPath.Length > 0 && File.Exists(vsClientPath))
                {
                    // A null server row is let through here, but the FILE_TYPE read below then
                    // throws, which ends in the catch with -1.
                    if (vDrServerVer != null)
                        sVerServer = vDrServerVer["FILE_VERSION"].ToString().Trim();

                    // if the file is a dll file (File type = 2), verify version in archive
                    if (vDrServerVer["FILE_TYPE"].ToString().Length > 0
                        && Convert.ToInt32(vDrServerVer["FILE_TYPE"].ToString()) == 2)
                    {
                        sVerClient = vDrClientVer["FILE_VERSION"].ToString().Trim();

                        if (sVerClient.Length > 0 && sVerServer.Length > 0)
                        {
                            // For FILE_TYPE 2 the result carries the ordering: -1 for an older
                            // client, -2 for a newer one, 1 for equal.
                            iReturn = CompareVersion(sVerClient, sVerServer, ref sErr);
                        }
                    }
                    else
                    {
                        // Other file types use exact text equality, so a mismatch gives -1
                        // whichever side is newer.
                        sVerServer = vDrServerVer["FILE_VERSION"].ToString().Trim();
                        sVerClient = vDrClientVer["FILE_VERSION"].ToString().Trim();
                        if (sVerServer == sVerClient) iReturn = 1;
                    }
                }
                return iReturn;
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), "", "", "Tools", "Shared");
                }
                catch
                { }
                return -1;
            }
        }
        #endregion

        #region DesktopSearch

        /// <summary>
        /// Runs a desktop search against the logon server when it is not the main server, otherwise
        /// against oTools, and retries once on the same server. The retry rules and messages match
        /// ContentSearch: a relogin-worthy error or an XML parse failure earns one more call.
        /// </summary>
        public int DesktopSearch(string vsSearchStr, int viCount, ref DataSet rdsResults, ref string rsErr)
        {
            int functionReturnValue = -1;
            string sLogOnServerName = string.Empty, sLogOnServerURL = string.Empty, sLogOnServerAlternateURL = string.Empty, sLogOnServerVaultPath = string.Empty;
            TalmeRex oAuxTools = null;
            bool bIsLogOnServer = false;
            try
            {
                if (oTools.Credentials == null && oCredentials != null) oTools.Credentials = oCredentials;

                // Seeds the URL with the main service's address, so GetLogOnServerDetails can
                // overwrite it through the ref parameter.
                sLogOnServerURL = oTools.Url;
                GetLogOnServerDetails(ref sLogOnServerName, ref sLogOnServerURL, ref sLogOnServerAlternateURL, ref sLogOnServerVaultPath);

                if (LogOnServerID != MainServerID)
                {
                    // With no URL, the satellite path falls back to the main service object.
                    if (string.IsNullOrEmpty(sLogOnServerURL))
                    {
                        oAuxTools = oTools;
                    }
                    else
                    {
                        oAuxTools = GetSatelliteServer(sLogOnServerURL);
                    }
                    functionReturnValue = oAuxTools.DesktopSearch(vsSearchStr, viCount, ref rdsResults, ref rsErr);
                    // Records which object served the first call so that each retry below goes to
                    // the same server.
                    bIsLogOnServer = true;
                }
                else
                {
                    functionReturnValue = oTools.DesktopSearch(vsSearchStr, viCount, ref rdsResults, ref rsErr);
                    bIsLogOnServer = false;
                }

                // Any result other than 1 is a failure, as in ContentSearch.
                if (functionReturnValue != 1)
                {
                    if (IsReloginRequired(rsErr) == 1)
                    {
                        if (bIsLogOnServer)
                        {
                            functionReturnValue = oAuxTools.DesktopSearch(vsSearchStr, viCount, ref rdsResults, ref rsErr);
                        }
                        else
                        {
                            functionReturnValue = oTools.DesktopSearch(vsSearchStr, viCount, ref rdsResults, ref rsErr);
                        }
                        if (functionReturnValue != 1)
                        {
                            functionReturnValue = -1;
                            rsErr = MsgManager.GetMessage("M_6492");
                            goto Function_Err;
                        }
                    }
                    else
                    {
                        functionReturnValue = -1;
                        rsErr = MsgManager.GetMessage("M_6492");
                        goto Function_Err;
                    }
                }

            }
            catch (Exception ex)
            {
                try
                {
                    if (ex.Message.ToString().Contains("Response is not well-formed XML."))
                    {
                        // If the exception came before oAuxTools was set, bIsLogOnServer is still
                        // false, so the retry goes to oTools.
                        if (bIsLogOnServer)
                        {
                            functionReturnValue = oAuxTools.DesktopSearch(vsSearchStr, viCount, ref rdsResults, ref rsErr);
                        }
                        else
                        {
                            functionReturnValue = oTools.DesktopSearch(vsSearchStr, viCount, ref rdsResults, ref rsErr);
                        }
                        // Success jumps to the label with functionReturnValue already 1.
                        if (functionReturnValue == 1)
                            goto Function_Err;
                        else
                        {
                            functionReturnValue = -1;
                            rsErr = MsgManager.GetMessage("M_6492");
                            goto Function_Err;
                        }
                    }
                }
                catch (Exception exp)
                {
                    rsErr = exp.Message;
                    functionReturnValue = -1;
                    goto Function_Err;
                }
                rsErr = ex.Message;
                functionReturnValue = -1;
                goto Function_Err;
            }
            // Only the normal path reaches this assignment.
            functionReturnValue = 1;
        Function_Err:
            return functionReturnValue;
        }
        #endregion

        #region CompareVersion

        /// <summary>
        /// compares version numbers between two strings
        /// </summary>
        /// <param name="vsClientVersion">client version string</param>
        /// <param name="vsServerVersion">server version string</param>
        /// <returns>-1 if server's version is higher, -2 if client's version is higher and 1 if both versions are same</returns>
        public int CompareVersion(string vsClientVersion, string vsServerVersion, ref string sErr)
        {
            try
            {
                string[] arsClient = vsClientVersion.Split('.');
                string[] arsServer = vsServerVersion.Split('.');
                Int32 iClient = 0;
                Int32 iServer = 0;

                // Exactly four parts are read; a string with fewer than four throws
                // IndexOutOfRange and a non-numeric part throws FormatException, and both end in
                // the catch with -1.
                for (int i = 0; i < 4; i++)
                {
                    //compare version parts in order
                    iServer = Convert.ToInt32(arsServer[i].ToString().Trim());
                    iClient = Convert.ToInt32(arsClient[i].ToString().Trim());
                    // After the loop, iClient and iServer hold the first differing part, or the
                    // fourth part when all four match.
                    if (iServer != iClient)
                        break;
                }

                //compare
                if (iClient < iServer)
                    return -1; //client's file must be updated
                else if (iClient > iServer)
                {
                    //licesnse does not permit using a newer build
                    sErr = MsgManager.GetMessage("M_7390");
                    // Unlike the fifth-part check below, this newer-client case also sets sErr.
                    return -2;
                }
                else if (iClient == iServer)
                {
                    // The fifth part only matters on the server side; a client fifth part is
                    // ignored when the server has none.
                    if (arsServer.Length > 4)
                    {
                        // An "A" fifth part with a number, for example "A3", marks a server
                        // interim build that the client must match.
                        if (arsServer[4].Length > 1 && arsServer[4].Substring(0, 1) == "A") //server is an interim build
                        {
                            // A client without an "A"-numbered fifth part, for example "B2" or
                            // "A", is treated as older; a client with only four parts throws here
                            // and returns -1 through the catch.
                            if (arsClient[4].Length == 1 || arsClient[4].Substring(0, 1) != "A")
                                return -1;
                            // Compares the digits after "A": server "A3" with client "A2" gives -1
                            // and with client "A4" gives -2, in the latter case without an sErr
                            // message.
                            iServer = Convert.ToInt32(arsServer[4].Substring(1));
                            iClient = Convert.ToInt32(arsClient[4].Substring(1));
                            if (iClient < iServer) return -1;
                            else if (iClient > iServer) return -2;
                        }
                    }
                }
                // Equal four parts with no server interim marker, or equal interim numbers, count
                // as the same version.
                return 1;
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), "", "", "Tools", "Shared");
                }
                catch
                { }
                return -1;
            }
        }
        #endregion

        #region CollectVersion

        /// <summary>
        /// collects the version number of a file
        /// </summary>
        /// <param name="vsClientPath">physical file location</param>
        /// <param name="sFileVersion">out parameter for file version</param>
        /// <param name="sErr">out parameter containing error message</param>
        /// <returns>returns boolean value true when successfull, false if failure</returns>
        public bool CollectVersion(string vsClientPath, ref string sFileVersion, ref string sErr)
        {
            // Reads the file version resource of the given file into sFileVersion. Returns false
            // with a composed message when the path is empty or missing, or the resource holds no
            // FileVersion.
            try
            {
                // Cleared first so that a failure leaves an empty string and not an earlier value.
                sFileVersion = string.Empty;
                if (vsClientPath.Length > 0 && File.Exists(vsClientPath))
                {
                    // Kept in the myFileVersion field as well as returned as text.
                    myFileVersion = FileVersionInfo.GetVersionInfo(vsClientPath);
                    sFileVersion = myFileVersion.FileVersion;
                }
                else
                    throw (new Exception("Path is not valid."));

                // A file without a version resource gives null here and is treated the same as an
                // invalid path.
                if (sFileVersion == null || sFileVersion.Length == 0)
                    throw (new Exception(""));

                return true;
            }
            catch (Exception ex)
            {
                // The exception text is not used; the message always names the path and appends
                // the same fixed wording.
                sErr = MsgManager.GetMessage("M_6223") + vsClientPath + " is corrupted or version is not valid.";
                return false;
            }
        }
        #endregion

        #region GetMappingMaster

        /// <summary>
        /// Refreshes the local MappingMaster.xml cache from MAPPING_MASTER using the Tools instance
        /// passed in, not this instance's own oTools field. Any error, including a missing Cache
        /// folder when writing, is swallowed and leaves no cache file.
        /// </summary>
        public void GetMappingMaster(Tools oTools)
        {
            try
            {
                int iReturn = -1;
                String sCachePath = string.Empty;
                string sErr = string.Empty;

                // The cache sits in a Cache folder under the per-user, per-version application
                // data path.
                sCachePath = Path.Combine(Application.LocalUserAppDataPath, "Cache", "MappingMaster.xml");

                // if file exists in cache, delete
                if (File.Exists(sCachePath))
                {
                    // Deleting first makes the check below always true, so each call fetches a
                    // fresh copy from the server.
                    File.Delete(sCachePath);
                }

                // if file not present locally, get it from server
                if (!File.Exists(sCachePath))
                {
                    string[] strQry = new string[1];
                    DataSet oDsMappingMaster = new DataSet();

                    // The last column is the display name with all spaces removed, for example
                    // "Part Number" becomes "PartNumber".
                    strQry[0] = "*, select OBJECT_TYPE,FIELD_NAME,FIELD_NAME_DISPLAY,replace(FIELD_NAME_DISPLAY,' ', '') FIELD_NAME_DISPLAY_NOSPACE " +
                                " from MAPPING_MASTER";

                    // The return code is not checked; the result is judged only by whether the
                    // DataSet came back with columns.
                    iReturn = oTools.GetData(oTools.Native, strQry, ref oDsMappingMaster, ref sErr);

                    // A table with columns but no rows is still written, so an empty mapping is
                    // cached as an empty table.
                    if (oDsMappingMaster != null && oDsMappingMaster.Tables.Count > 0 &&
                        oDsMappingMaster.Tables[0].Columns.Count > 0)
                    {
                        // Writing the schema keeps column types when the file is read back.
                        oDsMappingMaster.WriteXml(sCachePath, System.Data.XmlWriteMode.WriteSchema);
                    }
                }
            }
            catch
            { }
        }

        #endregion

        #region WriteXmlVersion

        /// <summary>
        /// Exports version information to the Version.xml in the Application path
        /// </summary>
        /// <param name="oDsServer">client dataset containg version list</param>
        /// <param name="sTableName">name of the table for the version info</param>
        public void WriteXmlVersion(DataSet oDsServer, string sTableName)
        {
            // Prepares the given table for the client and saves the whole DataSet as Version.xml
            // next to the executable. The caller's DataSet is modified in place.
            try
            {
                // An empty or null name falls back to VERSION_INDEX.
                if (sTableName == null || sTableName.Length == 0)
                    sTableName = "VERSION_INDEX";

                if (oDsServer != null && oDsServer.Tables.Count > 0 && sTableName.Length > 0)
                {
                    // A DataSet without a table of that name makes Tables[sTableName] null, and
                    // the exception is logged in the catch with nothing written.
                    if (oDsServer.Tables[sTableName].Columns.Contains("VI_VAULT_PATH"))
                        oDsServer.Tables[sTableName].Columns.Remove("VI_VAULT_PATH");    //it is not needed in client

                    if (oDsServer.Tables[sTableName].Columns.Contains("VI_REGISTER"))
                        oDsServer.Tables[sTableName].Columns.Remove("VI_REGISTER");      //it is not needed in client

                    // Adds the REQUIRED column only when it is absent, so a second call does not
                    // throw on a duplicate column.
                    if (!oDsServer.Tables[sTableName].Columns.Contains("REQUIRED"))
                        oDsServer.Tables[sTableName].Columns.Add("REQUIRED", typeof(int));

                    foreach (DataRow dr in oDsServer.Tables[sTableName].Rows)
                    {
                        // Every row is marked required, whatever value it held before.
                        dr["REQUIRED"] = 1;
                    }
                    // Commits the column and value changes so the rows are saved as unchanged.
                    oDsServer.AcceptChanges();
                    // Overwrites any existing Version.xml in the startup folder.
                    oDsServer.WriteXml(Application.StartupPath + "\\Version.xml", XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), "", "", "Tools", "Shared");
                }
                catch
                { }
            }
        }

        #endregion

        #region CompileSpecialCharacter

        /// <summary>
        /// Flattens text onto one line and swaps quote characters. Example: "a\r\nb" loses the
        /// newline, and the carriage return becomes a space, giving "a b"; a double quote becomes
        /// two single quotes.
        /// </summary>
        public string CompileSpecialCharacter(string vsInput)
        {
            string sTxt = string.Empty;
            try
            {
                // Empty input comes back as is; a null input throws at the first Replace and the
                // catch returns null.
                if (vsInput == string.Empty)
                    return vsInput;

                sTxt = vsInput;
                // Both real newlines and the two-character text backslash-n are removed, not
                // replaced with a space.
                sTxt = sTxt.Replace("\n", "").Replace("\\n", "");
                // Tabs and the text backslash-t become single spaces.
                sTxt = sTxt.Replace("\t", " ").Replace("\\t", " ");
                sTxt = sTxt.Replace("\r", " ").Replace("\\r", " ");
                sTxt = sTxt.Replace("\r\n", " ");
                // The typographic right single quote becomes a plain apostrophe.
                sTxt = sTxt.Replace("’", "'");
                // One double quote becomes two apostrophes, so the length grows by one for each
                // quote.
                sTxt = sTxt.Replace("\"", "''");
                return sTxt;
            }
            catch (Exception ex)
            {
                // Returns the text as far as it was processed, or null for null input.
                return sTxt;
            }
        }
        #endregion

        #region CompileSQL

        /// <summary>
        /// Makes a value safe to place inside an SQL string literal (N'...')
        /// </summary>
        public string CompileSQL(string vsInput)
        {
            // Removes every pipe, doubles each apostrophe and trims outer whitespace; for example
            // " O'Neil|x " becomes "O''Neilx". A null input throws NullReferenceException to the
            // caller.
            return vsInput.Replace("|", "").Replace("'", "''").Trim();
        }

        #endregion

        #region CreateLocalVersionOfFile

        /// <summary>
        /// Fills FILE_VERSION in each FILE_TYPE 2 row of the table with the version read from the
        /// installed file. Returns false for a missing DataSet or on any exception, and true
        /// otherwise.
        /// </summary>
        public bool CreateLocalVersionOfFile(ref DataSet oDsClient, string sTableName)
        {
            string sFilepath = string.Empty;
            string sFileVersion = string.Empty;
            string sErr = string.Empty;
            try
            {
                // A null table name throws here and ends in the catch with false.
                if (sTableName.Length == 0)
                    sTableName = "VERSION_INDEX";

                if (oDsClient == null || oDsClient.Tables.Count == 0)
                    return false;

                // Builds the filter "FILE_TYPE=2"; a missing table makes Tables[sTableName] null
                // and ends in the catch.
                DataRow[] dr = oDsClient.Tables[sTableName].Select("FILE_TYPE=" + 2);
                if (dr.Length > 0)
                {
                    for (int i = 0; i < dr.Length; i++)
                    {
                        if (dr[i]["VI_TARGET_PATH"].ToString() == "")
                        {
                            // No target path means the component sits directly in the startup
                            // folder.
                            sFilepath = Application.StartupPath + "\\" + dr[i]["VI_COMPONENT"].ToString();
                        }
                        else
                        {
                            // A second character of ':' marks a drive-rooted path such as
                            // "D:\Libs"; a one-character target throws here and the method returns
                            // false.
                            if (dr[i]["VI_TARGET_PATH"].ToString().Substring(1, 1) == ":")
                            {
                                // Absolute target: for example "D:\Libs" with "X.dll" gives
                                // "D:\Libs\X.dll".
                                sFilepath = dr[i]["VI_TARGET_PATH"].ToString() + "\\" + dr[i]["VI_COMPONENT"].ToString();
                            }
                            else
                            {
                                // Relative target: "Plugins" with "X.dll" gives
                                // "<startup>\Plugins\X.dll".
                                sFilepath = Application.StartupPath + "\\" + dr[i]["VI_TARGET_PATH"].ToString() + "\\" + dr[i]["VI_COMPONENT"].ToString();
                            }
                        }
                        // A file that is missing or has no version leaves the row's old
                        // FILE_VERSION in place.
                        if (CollectVersion(sFilepath, ref sFileVersion, ref sErr))
                            dr[i]["FILE_VERSION"] = sFileVersion;
                    }
                }
                // Commits the version edits so the DataSet shows no pending changes.
                oDsClient.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), "", "", "Tools", "Shared");
                }
                catch
                { }
                return false;
            }
        }
        #endregion

        #region IsLicenseExpired
        /// <summary>
        /// Asks the service whether the licence has expired. Returns 1 only when the service
        /// returns 1; both outputs are reset first, so a failed call leaves false and an empty
        /// string unless the service set them before failing.
        /// </summary>
        public int IsLicenseExpired(ref bool bLicenseExp, ref string sErr)
        {
            int iReturn = -1;
            bLicenseExp = false;
            sErr = string.Empty;
            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;
                // Any service result other than 1 gives -1 without an error text from this method.
                if (oTools.IsLicenseExpired(ref bLicenseExp, ref sErr) == 1)
                    iReturn = 1;
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), "", "", "Tools", "Shared");
                }
                catch
                { }
            }
            finally
            { }
            return iReturn;
        }
        #endregion

        #region IsDemoLicence
        /// <summary>
        /// Asks the service whether a demo licence is in use and normalises its result to 1 or -1;
        /// the bool comes back through the ref parameter.
        /// </summary>
        public int IsDemoLicence(ref bool IsDemoLicence, ref string rsErr)
        {
            int iReturn = -1;
            DataSet oDsUsers = new DataSet();
            string[] pms = new string[1];

            try
            {
                if (oTools.Credentials == null && oCredentials != null)
                    oTools.Credentials = oCredentials;

                // The service fills both IsDemoLicence and rsErr.
                iReturn = oTools.IsDemoLicence(ref IsDemoLicence, ref rsErr);
                if (iReturn != 1)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // An exception forces the flag to false and returns the exception message as
                // rsErr.
                IsDemoLicence = false;
                rsErr = ex.Message;
                return -1;
            }
            finally
            {
            }
        }
        #endregion

        #region ShowXrefGenealogy
        /// <summary>
        /// calls the OpenXrefGenealogy event of the clients
        /// </summary>
        /// <param name="enumXrefType"></param>
        public void ShowXrefGenealogy(Enumerators.XrefGenelogyOrgin enumXrefType)
        {
            try
            {
                // The delegate is not null-checked; with no handler the exception is caught and
                // logged.
                oOpenXrefGenealogy(enumXrefType);
            }
            catch (Exception ex)
            {
                try
                {
                    ErrorLog(ex.ToString(), ex.Message, " ", "Tools", "ShowXrefGenealogy");
                }
                catch
                { }
            }
        }
        #endregion

        #region isRootFolder
        /// <summary>
        /// Returns true only when exactly one WS_FOLDER row has the given id and object type and no
        /// LOGIN_NAME. A count of 0 or 2, an empty result or any exception returns false.
        /// </summary>
        public bool isRootFolder(int folderId, string sOBType)
        {
            string sErr = string.Empty;
            int iRet = -1;
            string[] strQry = new string[1];
            DataSet oDsFldr = new DataSet();
            bool bRet = false;

            try
            {
                // Apostrophes in the object type are doubled inside the N'...' literal, and a null
                // type is sent as an empty string; for example "Doc's" becomes N'Doc''s'.
                strQry[0] = "*, SELECT COUNT(*) AS CNT FROM WS_FOLDER WHERE WS_FOLDER_ID = " + folderId.ToString() + " AND WS_OBJECT_TYPE = N'" + (sOBType ?? string.Empty).Replace("'", "''") + "' AND LOGIN_NAME IS NULL";
                // Uses this instance's GetData and Native rather than oTools, and the return code
                // is not checked.
                iRet = GetData(Native, strQry, ref oDsFldr, ref sErr);

                // Missing tables, no rows or a count of zero all return false before the
                // exact-count test.
                if (oDsFldr == null || oDsFldr.Tables.Count == 0 || oDsFldr.Tables[0].Rows.Count == 0 || Convert.ToInt32(oDsFldr.Tables[0].Rows[0]["CNT"]) <= 0)
                    return bRet;
                else
                {
                    // Two or more matching rows are treated as not root.
                    if (Convert.ToInt32(oDsFldr.Tables[0].Rows[0]["CNT"]) == 1) bRet = true; else bRet = false;
                }
                return bRet;
            }
            catch
            { }
            return bRet;
        }
        #endregion

        #region PrintDiagResult
        /// <summary>
        /// Records the current time of day in mdtDiaStart; since it holds no date, it restarts from
        /// zero at midnight.
        /// </summary>
        public void DiagStart()
        {
            mdtDiaStart = DateTime.Now.TimeOfDay;
        }
        /// <summary>
        /// prints a diagnostic message
        /// </summary>
        /// <param name="sMessage"></param>
        public void PrintDiagResult(string sMessage)
        {
            try
            {
                // Forwards with a zero TimeSpan and an empty file path to the three-argument
                // overload.
                PrintDiagResult(sMessage, TimeSpan.Zero, string.Empty);
            }
            catch
            { }
            return;
        }
        /// <summary>
        /// prints a diagnostic message
        /// </summary>
        /// <param name="sMessage"></param>
        /// <param name="sFilePath"></param>
        public void PrintDiagResult(string sMessage, string sFilePath)
        {
            try
            {
                // Forwards with a zero TimeSpan and the caller's file path.
                PrintDiagResult(sMessage, TimeSpan.Zero, sFilePath);
            }
            catch
            { }
            return;
        }
        /// <summary>
        /// prints a diagnostic message
        /// </summary>
        /// <param name="sMessage"></param>
        /// <param name="pmdtDiaStrt"></param>
        public void PrintDiagResult(string sMessage, TimeSpan pmdtDiaStrt)
        {
            try
            {
                // Forwards with the caller's start time and an empty file path.
                PrintDiagResult(sMessage, pmdtDiaStrt, string.Empty);
            }
            catch
            { }
            return;
        }
        #endregion
    }
}
