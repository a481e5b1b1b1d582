/*
 * Wraps a remote SOAP web service so callers can reach it through ordinary C# methods. The
 * operations cover document viewing, saving markup DataSets, file-system queries, running
 * string-array requests for a DataSet or byte array, and listing servers. Every operation is
 * offered three ways: a blocking call, a Begin/End pair built on IAsyncResult, and an event-based
 * Async method whose result arrives through a Completed event. In every form the request is an
 * object array in parameter order, and the response is an object array. Element 0 of the response
 * is the return value, followed by the ref values in declared order. The Async form caches a
 * SendOrPostCallback field on first use and routes completion through an On…OperationCompleted
 * method, which wraps the raw results in a typed CompletedEventArgs.
 */
namespace Shared.talmerex {
    
    
    public partial class TalmeRex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Holds the completion callback for ViewDocuments2Async. It stays null until the first
        /// asynchronous call creates it, and later calls reuse the same delegate instead of
        /// allocating a new one.
        /// </summary>
        private System.Threading.SendOrPostCallback ViewDocuments2OperationCompleted;
        
        /// <summary>
        /// Cached completion callback for the first SaveMarkup overload, whose message name is
        /// SaveMarkup. It is created lazily by SaveMarkupAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback SaveMarkupOperationCompleted;
        
        /// <summary>
        /// Cached completion callback for the second SaveMarkup overload, which travels under the
        /// message name SaveMarkup1 and is therefore kept apart from the field above.
        /// </summary>
        private System.Threading.SendOrPostCallback SaveMarkup1OperationCompleted;
        
        /// <summary>
        /// Lazily created callback that CreateDirectoryAsync hands to InvokeAsync. It stays null
        /// until that method first runs.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateDirectoryOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for GetDrivesAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetDrivesOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for GetDirectoriesAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetDirectoriesOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for GetFilesAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFilesOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for IsDirectoryExistsAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback IsDirectoryExistsOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for IsFileExistsAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback IsFileExistsOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for GetDataAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetDataOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for GetDataZippedAsync.
        /// </summary>
        private System.Threading.SendOrPostCallback GetDataZippedOperationCompleted;
        
        /// <summary>
        /// Lazily created callback for GetServerListAsync. It is filled in the first time that
        /// method runs.
        /// </summary>
        private System.Threading.SendOrPostCallback GetServerListOperationCompleted;
        
        /// <remarks/>
        public event ViewDocuments2CompletedEventHandler ViewDocuments2Completed;
        
        /// <remarks/>
        public event SaveMarkupCompletedEventHandler SaveMarkupCompleted;
        
        /// <remarks/>
        public event SaveMarkup1CompletedEventHandler SaveMarkup1Completed;
        
        /// <remarks/>
        public event CreateDirectoryCompletedEventHandler CreateDirectoryCompleted;
        
        /// <remarks/>
        public event GetDrivesCompletedEventHandler GetDrivesCompleted;
        
        /// <remarks/>
        public event GetDirectoriesCompletedEventHandler GetDirectoriesCompleted;
        
        /// <remarks/>
        public event GetFilesCompletedEventHandler GetFilesCompleted;
        
        /// <remarks/>
        public event IsDirectoryExistsCompletedEventHandler IsDirectoryExistsCompleted;
        
        /// <remarks/>
        public event IsFileExistsCompletedEventHandler IsFileExistsCompleted;
        
        /// <remarks/>
        public event GetDataCompletedEventHandler GetDataCompleted;
        
        /// <remarks/>
        public event GetDataZippedCompletedEventHandler GetDataZippedCompleted;
        
        /// <remarks/>
        public event GetServerListCompletedEventHandler GetServerListCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ViewDocuments witf fileid", RequestElementName="ViewDocuments witf fileid", RequestNamespace="http://VelveLix/", ResponseElementName="ViewDocuments witf fileidResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ViewDocuments witf fileidResult")]
        [System.Web.Services.WebMethodAttribute(MessageName="ViewDocuments2")]
        public int ViewDocuments(int iFileId, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, ref string sUrl, ref string rsErr) {
            // The name passed to Invoke is the WebMethod MessageName "ViewDocuments2", not the C#
            // method name ViewDocuments. The Begin, End and Async members use that name too. The
            // array must list the arguments in the same order as the parameters. The ref strings
            // are sent with their current values as well as being read back.
            object[] results = this.Invoke("ViewDocuments2", new object[] {
                        iFileId,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        sSerCacheFilePath,
                        sUrl,
                        rsErr});
            // SoapHttpClientProtocol returns the method result at index 0 and the ref parameters
            // after it, in declared order. So index 1 is sMacID, 2 is sSerCacheFilePath, 3 is sUrl
            // and 4 is rsErr. Reordering the parameters would shift these indices.
            sMacID = ((string)(results[1]));
            sSerCacheFilePath = ((string)(results[2]));
            sUrl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            // Unboxing to int needs a non-null boxed int in results[0]. The caller's ref variables
            // have already been overwritten by this point.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginViewDocuments2(int iFileId, string LoginName, string sLoginID, int iserveriD, string sMacID, string sSerCacheFilePath, string sUrl, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Because IAsyncResult methods cannot carry ref parameters, the four ref values of
            // ViewDocuments are taken here as plain inputs. Their updated values come back only
            // from EndViewDocuments2.
            return this.BeginInvoke("ViewDocuments2", new object[] {
                        iFileId,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        sSerCacheFilePath,
                        sUrl,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndViewDocuments2(System.IAsyncResult asyncResult, out string sMacID, out string sSerCacheFilePath, out string sUrl, out string rsErr) {
            // Waits for the call started by BeginViewDocuments2 if it has not yet finished.
            // EndInvoke throws here if the call failed, so the unpacking below runs only on
            // success.
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same index layout as the synchronous ViewDocuments, with out parameters in
            // place of ref ones.
            sMacID = ((string)(results[1]));
            sSerCacheFilePath = ((string)(results[2]));
            sUrl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ViewDocuments2Async(int iFileId, string LoginName, string sLoginID, int iserveriD, string sMacID, string sSerCacheFilePath, string sUrl, string rsErr) {
            // Passes a null userState. Handlers therefore cannot tell overlapping calls made
            // through this overload apart.
            this.ViewDocuments2Async(iFileId, LoginName, sLoginID, iserveriD, sMacID, sSerCacheFilePath, sUrl, rsErr, null);
        }
        
        /// <remarks/>
        public void ViewDocuments2Async(int iFileId, string LoginName, string sLoginID, int iserveriD, string sMacID, string sSerCacheFilePath, string sUrl, string rsErr, object userState) {
            // The callback is built once and kept in the field. Every later ViewDocuments2Async
            // call on this instance shares it.
            if ((this.ViewDocuments2OperationCompleted == null)) {
                this.ViewDocuments2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewDocuments2OperationCompleted);
            }
            // InvokeAsync returns at once. The ref-style values come back only through
            // ViewDocuments2CompletedEventArgs, never through these parameters.
            this.InvokeAsync("ViewDocuments2", new object[] {
                        iFileId,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        sSerCacheFilePath,
                        sUrl,
                        rsErr}, this.ViewDocuments2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs that InvokeAsync passes to the SendOrPostCallback.
        /// It turns them into the typed event for ViewDocuments2.
        /// </summary>
        private void OnViewDocuments2OperationCompleted(object arg) {
            // With no subscriber, the response and any error are dropped without notice.
            if ((this.ViewDocuments2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands over the raw Results array unchanged, so the event-args properties read
                // the same indices as the synchronous method. Error and Cancelled are forwarded so
                // that reading a property can rethrow.
                this.ViewDocuments2Completed(this, new ViewDocuments2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SaveMarkup", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveMarkup(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, ref System.Data.DataSet oDsMakups, ref string rsErr) {
            // Invoked under "SaveMarkup", the method name itself, because this overload's
            // attribute sets no MessageName. The DataSet and rsErr are sent as arguments along
            // with the ten leading values.
            object[] results = this.Invoke("SaveMarkup", new object[] {
                        vsToken,
                        iDocID,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        oDsMakups,
                        rsErr});
            // Results hold the int return at 0, then the DataSet at 1, then rsErr at 2. The
            // caller's oDsMakups reference is reassigned to whatever DataSet the response carried.
            oDsMakups = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveMarkup(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, System.Data.DataSet oDsMakups, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin variant of the SaveMarkup overload that has no object type. oDsMakups and
            // rsErr are taken by value, and their updated values are collected by EndSaveMarkup.
            return this.BeginInvoke("SaveMarkup", new object[] {
                        vsToken,
                        iDocID,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        oDsMakups,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSaveMarkup(System.IAsyncResult asyncResult, out System.Data.DataSet oDsMakups, out string rsErr) {
            // Throws if the remote call failed or the response could not be read. Otherwise it
            // unpacks the same three result slots as the synchronous call.
            object[] results = this.EndInvoke(asyncResult);
            oDsMakups = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveMarkupAsync(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, System.Data.DataSet oDsMakups, string rsErr) {
            // Convenience overload that forwards with a null userState.
            this.SaveMarkupAsync(vsToken, iDocID, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, sLoginID, oDsMakups, rsErr, null);
        }
        
        /// <remarks/>
        public void SaveMarkupAsync(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, System.Data.DataSet oDsMakups, string rsErr, object userState) {
            // Builds the SaveMarkup callback on the first use of this instance and reuses it
            // afterwards.
            if ((this.SaveMarkupOperationCompleted == null)) {
                this.SaveMarkupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMarkupOperationCompleted);
            }
            // Starts the SaveMarkup message without blocking. The outcome arrives through
            // SaveMarkupCompleted.
            this.InvokeAsync("SaveMarkup", new object[] {
                        vsToken,
                        iDocID,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        oDsMakups,
                        rsErr}, this.SaveMarkupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion arguments into SaveMarkupCompletedEventArgs, but only
        /// when a handler is attached.
        /// </summary>
        private void OnSaveMarkupOperationCompleted(object arg) {
            if ((this.SaveMarkupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is passed through unchanged, so SaveMarkupCompletedEventArgs
                // indexes it exactly as the synchronous SaveMarkup does.
                this.SaveMarkupCompleted(this, new SaveMarkupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SaveMarkupForCR", RequestElementName="SaveMarkupForCR", RequestNamespace="http://VelveLix/", ResponseElementName="SaveMarkupForCRResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SaveMarkupForCRResult")]
        [System.Web.Services.WebMethodAttribute(MessageName="SaveMarkup1")]
        public int SaveMarkup(string vsToken, int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, ref System.Data.DataSet oDsMakups, ref string rsErr) {
            // This second SaveMarkup overload differs from the first by the extra iObjectID and
            // iLinkObjectType and by its MessageName "SaveMarkup1". Invoke locates it by that
            // message name. On the wire it uses the SaveMarkupForCR element and action.
            object[] results = this.Invoke("SaveMarkup1", new object[] {
                        vsToken,
                        iObjectID,
                        iLinkObjectType,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        oDsMakups,
                        rsErr});
            // The response layout matches the other overload: return code at 0, DataSet at 1,
            // rsErr at 2.
            oDsMakups = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSaveMarkup1(string vsToken, int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, System.Data.DataSet oDsMakups, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form under the SaveMarkup1 name. It sends the same fourteen values in the same
            // order as the synchronous overload.
            return this.BeginInvoke("SaveMarkup1", new object[] {
                        vsToken,
                        iObjectID,
                        iLinkObjectType,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        oDsMakups,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndSaveMarkup1(System.IAsyncResult asyncResult, out System.Data.DataSet oDsMakups, out string rsErr) {
            // EndInvoke must receive the IAsyncResult that BeginSaveMarkup1 returned. It rethrows
            // any failure before the out values are set.
            object[] results = this.EndInvoke(asyncResult);
            oDsMakups = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveMarkup1Async(string vsToken, int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, System.Data.DataSet oDsMakups, string rsErr) {
            // Forwards with a null userState.
            this.SaveMarkup1Async(vsToken, iObjectID, iLinkObjectType, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, sLoginID, oDsMakups, rsErr, null);
        }
        
        /// <remarks/>
        public void SaveMarkup1Async(string vsToken, int iObjectID, int iLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, string sLoginID, System.Data.DataSet oDsMakups, string rsErr, object userState) {
            // Lazily creates the SaveMarkup1 callback. This field is separate from the SaveMarkup
            // one, so completions of the two overloads never cross.
            if ((this.SaveMarkup1OperationCompleted == null)) {
                this.SaveMarkup1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMarkup1OperationCompleted);
            }
            // Fire-and-notify call. The SaveMarkup1Completed event delivers the results.
            this.InvokeAsync("SaveMarkup1", new object[] {
                        vsToken,
                        iObjectID,
                        iLinkObjectType,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        oDsMakups,
                        rsErr}, this.SaveMarkup1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion for SaveMarkup1. It does nothing when no handler is subscribed.
        /// </summary>
        private void OnSaveMarkup1OperationCompleted(object arg) {
            if ((this.SaveMarkup1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveMarkup1Completed(this, new SaveMarkup1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CreateDirectory", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateDirectory(string vsToken, string vsDirectoryName, ref string rsErr) {
            // rsErr is passed in as well as read back, because a ref parameter is part of both the
            // request and the response.
            object[] results = this.Invoke("CreateDirectory", new object[] {
                        vsToken,
                        vsDirectoryName,
                        rsErr});
            // With one ref parameter, the response holds only two slots: the int return at 0 and
            // rsErr at 1.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateDirectory(string vsToken, string vsDirectoryName, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form for CreateDirectory. rsErr is taken by value.
            return this.BeginInvoke("CreateDirectory", new object[] {
                        vsToken,
                        vsDirectoryName,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCreateDirectory(System.IAsyncResult asyncResult, out string rsErr) {
            // Rethrows any call failure, then returns the code and sets rsErr from slot 1.
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CreateDirectoryAsync(string vsToken, string vsDirectoryName, string rsErr) {
            // Forwards with a null userState.
            this.CreateDirectoryAsync(vsToken, vsDirectoryName, rsErr, null);
        }
        
        /// <remarks/>
        public void CreateDirectoryAsync(string vsToken, string vsDirectoryName, string rsErr, object userState) {
            // Builds the CreateDirectory callback on first use.
            if ((this.CreateDirectoryOperationCompleted == null)) {
                this.CreateDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDirectoryOperationCompleted);
            }
            // Non-blocking CreateDirectory. Its result comes back through
            // CreateDirectoryCompleted.
            this.InvokeAsync("CreateDirectory", new object[] {
                        vsToken,
                        vsDirectoryName,
                        rsErr}, this.CreateDirectoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateDirectoryCompleted with typed arguments when a handler is attached.
        /// </summary>
        private void OnCreateDirectoryOperationCompleted(object arg) {
            if ((this.CreateDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDirectoryCompleted(this, new CreateDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDrives", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDrives(string vsToken, ref string[] sLogicalDrives, ref string rsErr) {
            // sLogicalDrives is sent with its current contents and is then replaced from the
            // response. A null array is simply sent as null.
            object[] results = this.Invoke("GetDrives", new object[] {
                        vsToken,
                        sLogicalDrives,
                        rsErr});
            // Slot 1 holds the string array and slot 2 holds rsErr. Slot 0 holds the int return
            // value.
            sLogicalDrives = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDrives(string vsToken, string[] sLogicalDrives, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetDrives. The array and rsErr are taken by value.
            return this.BeginInvoke("GetDrives", new object[] {
                        vsToken,
                        sLogicalDrives,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetDrives(System.IAsyncResult asyncResult, out string[] sLogicalDrives, out string rsErr) {
            // Rethrows failures, then unpacks the drive array and rsErr.
            object[] results = this.EndInvoke(asyncResult);
            sLogicalDrives = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrivesAsync(string vsToken, string[] sLogicalDrives, string rsErr) {
            // Forwards with a null userState.
            this.GetDrivesAsync(vsToken, sLogicalDrives, rsErr, null);
        }
        
        /// <remarks/>
        public void GetDrivesAsync(string vsToken, string[] sLogicalDrives, string rsErr, object userState) {
            // Creates the GetDrives callback once per instance.
            if ((this.GetDrivesOperationCompleted == null)) {
                this.GetDrivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrivesOperationCompleted);
            }
            // Starts GetDrives without blocking. GetDrivesCompletedEventArgs.sLogicalDrives
            // carries the array.
            this.InvokeAsync("GetDrives", new object[] {
                        vsToken,
                        sLogicalDrives,
                        rsErr}, this.GetDrivesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for GetDrives. It is skipped when there is no subscriber.
        /// </summary>
        private void OnGetDrivesOperationCompleted(object arg) {
            if ((this.GetDrivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrivesCompleted(this, new GetDrivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDirectories", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDirectories(string vsToken, string RootDirectory, ref string[] sDirectories, ref string rsErr) {
            // RootDirectory is input only. sDirectories and rsErr are ref values, so they are both
            // sent and read back.
            object[] results = this.Invoke("GetDirectories", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        rsErr});
            // Only the ref parameters appear in the response, so RootDirectory has no slot.
            // sDirectories is at 1 and rsErr is at 2.
            sDirectories = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDirectories(string vsToken, string RootDirectory, string[] sDirectories, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetDirectories, with the ref parameters passed by value.
            return this.BeginInvoke("GetDirectories", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetDirectories(System.IAsyncResult asyncResult, out string[] sDirectories, out string rsErr) {
            // Rethrows failures, then fills the out parameters from slots 1 and 2.
            object[] results = this.EndInvoke(asyncResult);
            sDirectories = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDirectoriesAsync(string vsToken, string RootDirectory, string[] sDirectories, string rsErr) {
            // Forwards with a null userState.
            this.GetDirectoriesAsync(vsToken, RootDirectory, sDirectories, rsErr, null);
        }
        
        /// <remarks/>
        public void GetDirectoriesAsync(string vsToken, string RootDirectory, string[] sDirectories, string rsErr, object userState) {
            // Creates the GetDirectories callback on first use.
            if ((this.GetDirectoriesOperationCompleted == null)) {
                this.GetDirectoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectoriesOperationCompleted);
            }
            // Non-blocking GetDirectories. The directory list is delivered in
            // GetDirectoriesCompleted.
            this.InvokeAsync("GetDirectories", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        rsErr}, this.GetDirectoriesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the GetDirectories completion for subscribers.
        /// </summary>
        private void OnGetDirectoriesOperationCompleted(object arg) {
            if ((this.GetDirectoriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDirectoriesCompleted(this, new GetDirectoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetFiles", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFiles(string vsToken, string DirectoryName, ref string[] sFileNames, ref string rsErr) {
            // DirectoryName is input only. sFileNames and rsErr are ref values, sent and then
            // replaced.
            object[] results = this.Invoke("GetFiles", new object[] {
                        vsToken,
                        DirectoryName,
                        sFileNames,
                        rsErr});
            // The layout mirrors GetDirectories: the array at 1 and rsErr at 2.
            sFileNames = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFiles(string vsToken, string DirectoryName, string[] sFileNames, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetFiles.
            return this.BeginInvoke("GetFiles", new object[] {
                        vsToken,
                        DirectoryName,
                        sFileNames,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetFiles(System.IAsyncResult asyncResult, out string[] sFileNames, out string rsErr) {
            // Rethrows failures, then returns the file names and rsErr as out values.
            object[] results = this.EndInvoke(asyncResult);
            sFileNames = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetFilesAsync(string vsToken, string DirectoryName, string[] sFileNames, string rsErr) {
            // Forwards with a null userState.
            this.GetFilesAsync(vsToken, DirectoryName, sFileNames, rsErr, null);
        }
        
        /// <remarks/>
        public void GetFilesAsync(string vsToken, string DirectoryName, string[] sFileNames, string rsErr, object userState) {
            // Creates the GetFiles callback on first use.
            if ((this.GetFilesOperationCompleted == null)) {
                this.GetFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilesOperationCompleted);
            }
            // Non-blocking GetFiles. The file names arrive in GetFilesCompleted.
            this.InvokeAsync("GetFiles", new object[] {
                        vsToken,
                        DirectoryName,
                        sFileNames,
                        rsErr}, this.GetFilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for GetFiles, raised only when a handler is attached.
        /// </summary>
        private void OnGetFilesOperationCompleted(object arg) {
            if ((this.GetFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilesCompleted(this, new GetFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsDirectoryExists", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsDirectoryExists(string vsToken, string DirectoryName) {
            // This method has no ref parameters, so the response array carries only the bool
            // result.
            object[] results = this.Invoke("IsDirectoryExists", new object[] {
                        vsToken,
                        DirectoryName});
            // Unboxing requires slot 0 to hold a boolean. No error string is returned by this
            // operation.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsDirectoryExists(string vsToken, string DirectoryName, System.AsyncCallback callback, object asyncState) {
            // Begin form for IsDirectoryExists.
            return this.BeginInvoke("IsDirectoryExists", new object[] {
                        vsToken,
                        DirectoryName}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsDirectoryExists(System.IAsyncResult asyncResult) {
            // Rethrows any failure, then returns the bool from slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsDirectoryExistsAsync(string vsToken, string DirectoryName) {
            // Forwards with a null userState.
            this.IsDirectoryExistsAsync(vsToken, DirectoryName, null);
        }
        
        /// <remarks/>
        public void IsDirectoryExistsAsync(string vsToken, string DirectoryName, object userState) {
            // Creates the IsDirectoryExists callback on first use.
            if ((this.IsDirectoryExistsOperationCompleted == null)) {
                this.IsDirectoryExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDirectoryExistsOperationCompleted);
            }
            // Non-blocking existence check. The answer is read from
            // IsDirectoryExistsCompletedEventArgs.Result.
            this.InvokeAsync("IsDirectoryExists", new object[] {
                        vsToken,
                        DirectoryName}, this.IsDirectoryExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsDirectoryExistsCompleted when a handler is subscribed.
        /// </summary>
        private void OnIsDirectoryExistsOperationCompleted(object arg) {
            if ((this.IsDirectoryExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsDirectoryExistsCompleted(this, new IsDirectoryExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsFileExists", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsFileExists(string vsToken, string FileName) {
            // Same shape as IsDirectoryExists: two inputs and a single bool back.
            object[] results = this.Invoke("IsFileExists", new object[] {
                        vsToken,
                        FileName});
            // Slot 0 is the only element. It holds the boolean answer.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsFileExists(string vsToken, string FileName, System.AsyncCallback callback, object asyncState) {
            // Begin form for IsFileExists.
            return this.BeginInvoke("IsFileExists", new object[] {
                        vsToken,
                        FileName}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndIsFileExists(System.IAsyncResult asyncResult) {
            // Rethrows any failure, then unboxes the bool.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsFileExistsAsync(string vsToken, string FileName) {
            // Forwards with a null userState.
            this.IsFileExistsAsync(vsToken, FileName, null);
        }
        
        /// <remarks/>
        public void IsFileExistsAsync(string vsToken, string FileName, object userState) {
            // Creates the IsFileExists callback on first use.
            if ((this.IsFileExistsOperationCompleted == null)) {
                this.IsFileExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsFileExistsOperationCompleted);
            }
            // Non-blocking IsFileExists.
            this.InvokeAsync("IsFileExists", new object[] {
                        vsToken,
                        FileName}, this.IsFileExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for IsFileExists.
        /// </summary>
        private void OnIsFileExistsOperationCompleted(object arg) {
            if ((this.IsFileExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsFileExistsCompleted(this, new IsFileExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetData", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetData(string vsToken, string[] vsSqls, int iOnTran, ref System.Data.DataSet roDS, ref string rsErr, ref int userstate) {
            // vsSqls and iOnTran are inputs only. roDS, rsErr and the int userstate are ref
            // values, sent with their current values and read back.
            object[] results = this.Invoke("GetData", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        roDS,
                        rsErr,
                        userstate});
            // Slots 1 to 3 follow the ref parameter order: roDS, then rsErr, then userstate. Slot
            // 0 holds the int return value.
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            // Unboxing requires slot 3 to hold an int.
            userstate = ((int)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetData(string vsToken, string[] vsSqls, int iOnTran, System.Data.DataSet roDS, string rsErr, int userstate, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetData. The int userstate is part of the SOAP payload here, and
            // asyncState is the separate caller token.
            return this.BeginInvoke("GetData", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        roDS,
                        rsErr,
                        userstate}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetData(System.IAsyncResult asyncResult, out System.Data.DataSet roDS, out string rsErr, out int userstate) {
            // Rethrows failures, then unpacks the DataSet, error string and int userstate in the
            // same order as the synchronous call.
            object[] results = this.EndInvoke(asyncResult);
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            userstate = ((int)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataAsync(string vsToken, string[] vsSqls, int iOnTran, System.Data.DataSet roDS, string rsErr, int userstate) {
            // Forwards with a null object userState. The int userstate is still sent to the
            // service.
            this.GetDataAsync(vsToken, vsSqls, iOnTran, roDS, rsErr, userstate, null);
        }
        
        /// <remarks/>
        public void GetDataAsync(string vsToken, string[] vsSqls, int iOnTran, System.Data.DataSet roDS, string rsErr, int userstate, object userState) {
            // Creates the GetData callback on first use.
            if ((this.GetDataOperationCompleted == null)) {
                this.GetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataOperationCompleted);
            }
            // Names differ only by case: userstate (int) goes into the request array, while
            // userState (object) is the async token handed to InvokeAsync. Swapping them would
            // send the token to the service.
            this.InvokeAsync("GetData", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        roDS,
                        rsErr,
                        userstate}, this.GetDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the GetData completion. Handlers read the int through
        /// GetDataCompletedEventArgs.userstate and the token through the inherited UserState.
        /// </summary>
        private void OnGetDataOperationCompleted(object arg) {
            if ((this.GetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataCompleted(this, new GetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDataZipped", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDataZipped(string vsToken, string[] vsSqls, int iOnTran, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] rbData, ref string rsErr) {
            // The XmlElement DataType "base64Binary" makes rbData travel as base64 text in the
            // XML. It is decoded back to bytes on return.
            object[] results = this.Invoke("GetDataZipped", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        rbData,
                        rsErr});
            // Slot 1 holds the byte array and slot 2 holds rsErr. Unlike GetData, no DataSet or
            // int userstate comes back.
            rbData = ((byte[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDataZipped(string vsToken, string[] vsSqls, int iOnTran, byte[] rbData, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetDataZipped. rbData is taken by value and sent with the request.
            return this.BeginInvoke("GetDataZipped", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        rbData,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetDataZipped(System.IAsyncResult asyncResult, out byte[] rbData, out string rsErr) {
            // Rethrows failures, then returns the bytes and rsErr as out values.
            object[] results = this.EndInvoke(asyncResult);
            rbData = ((byte[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataZippedAsync(string vsToken, string[] vsSqls, int iOnTran, byte[] rbData, string rsErr) {
            // Forwards with a null userState.
            this.GetDataZippedAsync(vsToken, vsSqls, iOnTran, rbData, rsErr, null);
        }
        
        /// <remarks/>
        public void GetDataZippedAsync(string vsToken, string[] vsSqls, int iOnTran, byte[] rbData, string rsErr, object userState) {
            // Creates the GetDataZipped callback on first use.
            if ((this.GetDataZippedOperationCompleted == null)) {
                this.GetDataZippedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataZippedOperationCompleted);
            }
            // Non-blocking GetDataZipped. The bytes arrive via
            // GetDataZippedCompletedEventArgs.rbData.
            this.InvokeAsync("GetDataZipped", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        rbData,
                        rsErr}, this.GetDataZippedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDataZippedCompleted when a handler is attached.
        /// </summary>
        private void OnGetDataZippedOperationCompleted(object arg) {
            if ((this.GetDataZippedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataZippedCompleted(this, new GetDataZippedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetServerList", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetServerList(ref System.Data.DataSet roDS, ref string rsErr) {
            // The only operation here that sends no vsToken. The request consists of just the two
            // ref values.
            object[] results = this.Invoke("GetServerList", new object[] {
                        roDS,
                        rsErr});
            // The DataSet is at slot 1 and rsErr at slot 2. Slot 0 holds the int return value.
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServerList(System.Data.DataSet roDS, string rsErr, System.AsyncCallback callback, object asyncState) {
            // Begin form for GetServerList.
            return this.BeginInvoke("GetServerList", new object[] {
                        roDS,
                        rsErr}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetServerList(System.IAsyncResult asyncResult, out System.Data.DataSet roDS, out string rsErr) {
            // Rethrows failures, then unpacks the DataSet and rsErr.
            object[] results = this.EndInvoke(asyncResult);
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerListAsync(System.Data.DataSet roDS, string rsErr) {
            // Forwards with a null userState.
            this.GetServerListAsync(roDS, rsErr, null);
        }
        
        /// <remarks/>
        public void GetServerListAsync(System.Data.DataSet roDS, string rsErr, object userState) {
            // Creates the GetServerList callback on first use, bound to
            // OnGetServerListOperationCompleted.
            if ((this.GetServerListOperationCompleted == null)) {
                this.GetServerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerListOperationCompleted);
            }
            // Non-blocking GetServerList. Its outcome is reported through GetServerListCompleted.
            this.InvokeAsync("GetServerList", new object[] {
                        roDS,
                        rsErr}, this.GetServerListOperationCompleted, userState);
        }
    }
    
    /// <remarks/>
    public delegate void ViewDocuments2CompletedEventHandler(object sender, ViewDocuments2CompletedEventArgs e);
    
    /// <remarks/>
    public partial class ViewDocuments2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The raw response array, with the return value at 0 and the four ref strings at 1 to 4.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly, such as OnViewDocuments2OperationCompleted,
        /// creates these arguments.
        /// </summary>
        internal ViewDocuments2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            // Each property first calls RaiseExceptionIfNecessary. If the call failed, that call
            // throws a TargetInvocationException wrapping Error, and if it was cancelled it throws
            // InvalidOperationException. Reading a value is therefore safe only after checking
            // Error and Cancelled, or inside a try block.
            get {
                this.RaiseExceptionIfNecessary();
                // The int returned by the remote ViewDocuments operation.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string sMacID {
            get {
                this.RaiseExceptionIfNecessary();
                // The updated sMacID value from slot 1.
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string sSerCacheFilePath {
            get {
                this.RaiseExceptionIfNecessary();
                // The updated sSerCacheFilePath value from slot 2.
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public string sUrl {
            get {
                this.RaiseExceptionIfNecessary();
                // The updated sUrl value from slot 3.
                return ((string)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 4, the last slot in this layout.
                return ((string)(this.results[4]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void SaveMarkupCompletedEventHandler(object sender, SaveMarkupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SaveMarkupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for SaveMarkup: the int at 0, the DataSet at 1 and rsErr at 2.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created only by OnSaveMarkupOperationCompleted inside this assembly.
        /// </summary>
        internal SaveMarkupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                // Throws instead of returning when the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet oDsMakups {
            get {
                this.RaiseExceptionIfNecessary();
                // The DataSet sent back by the service for the SaveMarkup message.
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The error string from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void SaveMarkup1CompletedEventHandler(object sender, SaveMarkup1CompletedEventArgs e);
    
    /// <remarks/>
    public partial class SaveMarkup1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for the SaveMarkup1 message. It has the same three-slot layout as
        /// SaveMarkup.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnSaveMarkup1OperationCompleted.
        /// </summary>
        internal SaveMarkup1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                // Guards the read with RaiseExceptionIfNecessary, like every property in these
                // classes.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet oDsMakups {
            get {
                this.RaiseExceptionIfNecessary();
                // The DataSet returned for SaveMarkup1.
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void CreateDirectoryCompletedEventHandler(object sender, CreateDirectoryCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateDirectoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for CreateDirectory, which holds only two slots.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnCreateDirectoryOperationCompleted.
        /// </summary>
        internal CreateDirectoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result from slot 0.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // Here rsErr sits at index 1, not 2, because CreateDirectory has a single ref
                // parameter.
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetDrivesCompletedEventHandler(object sender, GetDrivesCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDrivesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for GetDrives: the int at 0, the string array at 1 and rsErr at 2.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnGetDrivesOperationCompleted.
        /// </summary>
        internal GetDrivesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result of GetDrives.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] sLogicalDrives {
            get {
                this.RaiseExceptionIfNecessary();
                // The drive array returned by the service.
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetDirectoriesCompletedEventHandler(object sender, GetDirectoriesCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDirectoriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for GetDirectories.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnGetDirectoriesOperationCompleted.
        /// </summary>
        internal GetDirectoriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result of GetDirectories.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] sDirectories {
            get {
                this.RaiseExceptionIfNecessary();
                // The directory names returned for the requested RootDirectory.
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetFilesCompletedEventHandler(object sender, GetFilesCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for GetFiles.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnGetFilesOperationCompleted.
        /// </summary>
        internal GetFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result of GetFiles.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string[] sFileNames {
            get {
                this.RaiseExceptionIfNecessary();
                // The file names returned for the requested DirectoryName.
                return ((string[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void IsDirectoryExistsCompletedEventHandler(object sender, IsDirectoryExistsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class IsDirectoryExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for IsDirectoryExists, which holds a single bool.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnIsDirectoryExistsOperationCompleted.
        /// </summary>
        internal IsDirectoryExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A bool rather than an int, because this operation returns no status code or
                // error string.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void IsFileExistsCompletedEventHandler(object sender, IsFileExistsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class IsFileExistsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for IsFileExists, which holds a single bool.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnIsFileExistsOperationCompleted.
        /// </summary>
        internal IsFileExistsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // True or false as answered by the service. It throws first if the call failed.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetDataCompletedEventHandler(object sender, GetDataCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for GetData, with four slots: the int, the DataSet, rsErr and the int
        /// userstate.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnGetDataOperationCompleted.
        /// </summary>
        internal GetDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result of GetData.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet roDS {
            get {
                this.RaiseExceptionIfNecessary();
                // The DataSet returned by GetData.
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
        
        /// <remarks/>
        public int userstate {
            // This int from slot 3 is the service's userstate value. It is distinct from the
            // inherited object property UserState, which holds the caller's async token.
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetDataZippedCompletedEventHandler(object sender, GetDataZippedCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDataZippedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for GetDataZipped: the int, the byte array and rsErr.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Created by OnGetDataZippedOperationCompleted.
        /// </summary>
        internal GetDataZippedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result of GetDataZipped.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public byte[] rbData {
            get {
                this.RaiseExceptionIfNecessary();
                // The bytes already decoded from base64 by the XML serializer.
                return ((byte[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void GetServerListCompletedEventHandler(object sender, GetServerListCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetServerListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Response array for GetServerList: the int, the DataSet and rsErr.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Built from the InvokeCompletedEventArgs of a GetServerList call.
        /// </summary>
        internal GetServerListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The int result of GetServerList.
                return ((int)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet roDS {
            get {
                this.RaiseExceptionIfNecessary();
                // The DataSet returned by GetServerList.
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                // The rsErr value from slot 2.
                return ((string)(this.results[2]));
            }
        }
    }

}
