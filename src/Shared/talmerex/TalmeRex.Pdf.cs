/*
 * Calls eleven operations of a remote SOAP service over HTTP, using the document/literal wrapped
 * style. Most operations are offered three ways: a blocking call, a Begin/End pair and an
 * event-based Async method. Each way packs its arguments, in signature order, into an object array
 * for the inherited Invoke, BeginInvoke or InvokeAsync. Each reply comes back as an object array
 * with the int return value at index 0, followed by the server's values for the ref parameters in
 * declaration order. Event-based completions pass through lazily created callback fields into
 * typed EventArgs classes that expose those same reply slots.
 */
namespace Shared.talmerex {
    using System.Data;
    
    
    public partial class TalmeRex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// One completion callback per operation. It is created on the first event-based call and
        /// reused by every later call on this instance. It turns the base class's untyped
        /// completion into the matching typed event.
        /// </summary>
        private System.Threading.SendOrPostCallback GetTempFilePathOperationCompleted;
        
        /// <summary>
        /// The same lazily created completion adapter, here for IsFileExistInSatelliteVault.
        /// </summary>
        private System.Threading.SendOrPostCallback IsFileExistInSatelliteVaultOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePDFSOnDemandOperationCompleted;
        
        private System.Threading.SendOrPostCallback InvokePublisingServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePDFOnDemandOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePDFRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback BulkcopyWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback ViewDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ViewMarkupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback View_AssociatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateMarkupOperationCompleted;
        
        /// <summary>
        /// Raised once for each event-based call when it finishes, fails or is cancelled. If no
        /// handler is subscribed, the outcome of that call, including any error, is discarded.
        /// </summary>
        public event GetTempFilePathCompletedEventHandler GetTempFilePathCompleted;
        
        public event IsFileExistInSatelliteVaultCompletedEventHandler IsFileExistInSatelliteVaultCompleted;
        
        public event CreatePDFSOnDemandCompletedEventHandler CreatePDFSOnDemandCompleted;
        
        public event InvokePublisingServerCompletedEventHandler InvokePublisingServerCompleted;
        
        public event CreatePDFOnDemandCompletedEventHandler CreatePDFOnDemandCompleted;
        
        public event CreatePDFRequestCompletedEventHandler CreatePDFRequestCompleted;
        
        public event BulkcopyWebCompletedEventHandler BulkcopyWebCompleted;
        
        public event ViewDocumentsCompletedEventHandler ViewDocumentsCompleted;
        
        public event ViewMarkupsCompletedEventHandler ViewMarkupsCompleted;
        
        public event View_AssociatedCompletedEventHandler View_AssociatedCompleted;
        
        public event CreateMarkupCompletedEventHandler CreateMarkupCompleted;
        
        /// <summary>
        /// Blocking call. It sends the token, direction and target name together with the current
        /// rsTempFilePath and rsErr. It waits for the reply, then overwrites both ref strings with
        /// the server's values and returns the server's int. Under wrapped literal, the request is
        /// one element named after the operation, with one child element per parameter in
        /// declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetTempFilePath", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTempFilePath(string vsToken, int viDirection, string vsTargetFileName, ref string rsTempFilePath, ref string rsErr) {
            // This string must equal the C# method's name, because the base class looks up the
            // attribute and parameter metadata by that name. The array order must match the
            // parameter list, ref parameters included.
            object[] results = this.Invoke("GetTempFilePath", new object[] {
                        vsToken,
                        viDirection,
                        vsTargetFileName,
                        rsTempFilePath,
                        rsErr});
            // The reply holds only the return value and the ref parameters: slot 0 is the int
            // return, slot 1 rsTempFilePath, slot 2 rsErr. vsToken, viDirection and
            // vsTargetFileName are not echoed back.
            rsTempFilePath = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            // Unboxes slot 0 into the method's int return value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The ref strings become plain inputs here,
        /// because their returned values can only be collected through EndGetTempFilePath's out
        /// parameters. The callback runs when the reply arrives, and asyncState travels on the
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetTempFilePath(string vsToken, int viDirection, string vsTargetFileName, string rsTempFilePath, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTempFilePath", new object[] {
                        vsToken,
                        viDirection,
                        vsTargetFileName,
                        rsTempFilePath,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginGetTempFilePath. EndInvoke blocks until the reply is in
        /// and rethrows any transport error or SoapException. It then reads the same three slots as
        /// the blocking call.
        /// </summary>
        public int EndGetTempFilePath(System.IAsyncResult asyncResult, out string rsTempFilePath, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsTempFilePath = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the completion event carries no
        /// caller token.
        /// </summary>
        public void GetTempFilePathAsync(string vsToken, int viDirection, string vsTargetFileName, string rsTempFilePath, string rsErr) {
            this.GetTempFilePathAsync(vsToken, viDirection, vsTargetFileName, rsTempFilePath, rsErr, null);
        }
        
        /// <summary>
        /// Event-based start that returns at once. GetTempFilePathCompleted fires later on the
        /// synchronization context captured here, such as a UI thread.
        /// </summary>
        public void GetTempFilePathAsync(string vsToken, int viDirection, string vsTargetFileName, string rsTempFilePath, string rsErr, object userState) {
            // One-time lazy creation. Every later call reuses this delegate, so concurrent calls
            // share one adapter and are told apart only by their userState.
            if ((this.GetTempFilePathOperationCompleted == null)) {
                this.GetTempFilePathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTempFilePathOperationCompleted);
            }
            // The base class runs the request in the background and posts the outcome, with
            // userState attached, to the callback above.
            this.InvokeAsync("GetTempFilePath", new object[] {
                        vsToken,
                        viDirection,
                        vsTargetFileName,
                        rsTempFilePath,
                        rsErr}, this.GetTempFilePathOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context. It receives an InvokeCompletedEventArgs carrying the raw
        /// reply array, any exception, the cancelled flag and the userState.
        /// </summary>
        private void OnGetTempFilePathOperationCompleted(object arg) {
            // With no subscriber the finished call is dropped, including any error it produced.
            if ((this.GetTempFilePathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on unread. Its slots are unpacked, and any stored error is
                // thrown, only when a handler reads a property of the event args.
                this.GetTempFilePathCompleted(this, new GetTempFilePathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call. It sends viFileId and vsFilePath plus the current rsFileName and rsErr,
        /// then replaces both ref strings with the server's values. The int it returns comes from
        /// slot 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsFileExistInSatelliteVault", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsFileExistInSatelliteVault(int viFileId, string vsFilePath, ref string rsFileName, ref string rsErr) {
            object[] results = this.Invoke("IsFileExistInSatelliteVault", new object[] {
                        viFileId,
                        vsFilePath,
                        rsFileName,
                        rsErr});
            // Slot 1 is rsFileName and slot 2 is rsErr. The two input-only arguments are not in
            // the reply.
            rsFileName = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. The ref strings go out as plain values, and the server's values come
        /// back through the out parameters of EndIsFileExistInSatelliteVault.
        /// </summary>
        public System.IAsyncResult BeginIsFileExistInSatelliteVault(int viFileId, string vsFilePath, string rsFileName, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsFileExistInSatelliteVault", new object[] {
                        viFileId,
                        vsFilePath,
                        rsFileName,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from the matching Begin call. EndInvoke waits for the reply or
        /// rethrows its failure, and then the same three slots are read.
        /// </summary>
        public int EndIsFileExistInSatelliteVault(System.IAsyncResult asyncResult, out string rsFileName, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsFileName = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Overload that starts the event-based call with a null userState.
        /// </summary>
        public void IsFileExistInSatelliteVaultAsync(int viFileId, string vsFilePath, string rsFileName, string rsErr) {
            this.IsFileExistInSatelliteVaultAsync(viFileId, vsFilePath, rsFileName, rsErr, null);
        }
        
        /// <summary>
        /// Returns immediately. The outcome arrives through IsFileExistInSatelliteVaultCompleted on
        /// the context captured at this call.
        /// </summary>
        public void IsFileExistInSatelliteVaultAsync(int viFileId, string vsFilePath, string rsFileName, string rsErr, object userState) {
            if ((this.IsFileExistInSatelliteVaultOperationCompleted == null)) {
                this.IsFileExistInSatelliteVaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsFileExistInSatelliteVaultOperationCompleted);
            }
            // The argument order must match the blocking method's parameter list, because the same
            // method metadata drives serialization on every path.
            this.InvokeAsync("IsFileExistInSatelliteVault", new object[] {
                        viFileId,
                        vsFilePath,
                        rsFileName,
                        rsErr}, this.IsFileExistInSatelliteVaultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapter that turns the untyped completion into the typed event. It does nothing when the
        /// event has no handler.
        /// </summary>
        private void OnIsFileExistInSatelliteVaultOperationCompleted(object arg) {
            if ((this.IsFileExistInSatelliteVaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsFileExistInSatelliteVaultCompleted(this, new IsFileExistInSatelliteVaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call whose only ref value is rsErr. iServerID, sLoginName, the QueIDs array and
        /// sPublishURL are sent one way. The reply carries back the int and rsErr.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CreatePDFSOnDemand", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePDFSOnDemand(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, ref string rsErr) {
            // The string array takes a single slot in the argument array. The serializer writes it
            // as one parameter element containing an item element for each string.
            object[] results = this.Invoke("CreatePDFSOnDemand", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr});
            // With a single ref parameter the reply is two slots long: 0 for the int return, 1 for
            // rsErr.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking. rsErr is sent with its current value, and the returned
        /// value is read in EndCreatePDFSOnDemand.
        /// </summary>
        public System.IAsyncResult BeginCreatePDFSOnDemand(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreatePDFSOnDemand", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply arrives, rethrows any failure, then reads slots 0 and 1 exactly
        /// as the blocking method does.
        /// </summary>
        public int EndCreatePDFSOnDemand(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based call with no userState.
        /// </summary>
        public void CreatePDFSOnDemandAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr) {
            this.CreatePDFSOnDemandAsync(iServerID, sLoginName, QueIDs, sPublishURL, rsErr, null);
        }
        
        /// <summary>
        /// Wires OnCreatePDFSOnDemandOperationCompleted once, then queues the request.
        /// CreatePDFSOnDemandCompleted reports the outcome later.
        /// </summary>
        public void CreatePDFSOnDemandAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr, object userState) {
            if ((this.CreatePDFSOnDemandOperationCompleted == null)) {
                this.CreatePDFSOnDemandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePDFSOnDemandOperationCompleted);
            }
            this.InvokeAsync("CreatePDFSOnDemand", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr}, this.CreatePDFSOnDemandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Rewraps the base-class completion as CreatePDFSOnDemandCompletedEventArgs, but only when
        /// a handler is attached.
        /// </summary>
        private void OnCreatePDFSOnDemandOperationCompleted(object arg) {
            if ((this.CreatePDFSOnDemandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePDFSOnDemandCompleted(this, new CreatePDFSOnDemandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter list and reply shape as CreatePDFSOnDemand, but it calls a separate
        /// remote operation selected by its own SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/InvokePublisingServer", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InvokePublisingServer(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, ref string rsErr) {
            // The operation name is spelled exactly as the C# method, which is what the base class
            // matches on.
            object[] results = this.Invoke("InvokePublisingServer", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr});
            // Slot 0 is the int return and slot 1 is rsErr. Nothing else comes back.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. Collect rsErr and the int through EndInvokePublisingServer.
        /// </summary>
        public System.IAsyncResult BeginInvokePublisingServer(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InvokePublisingServer", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and unpacks the reply of the matching Begin call. A server-side SoapException
        /// surfaces here as a thrown exception, not through rsErr.
        /// </summary>
        public int EndInvokePublisingServer(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void InvokePublisingServerAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr) {
            this.InvokePublisingServerAsync(iServerID, sLoginName, QueIDs, sPublishURL, rsErr, null);
        }
        
        /// <summary>
        /// Creates the completion adapter lazily, then queues the request with the caller's
        /// userState.
        /// </summary>
        public void InvokePublisingServerAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr, object userState) {
            if ((this.InvokePublisingServerOperationCompleted == null)) {
                this.InvokePublisingServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvokePublisingServerOperationCompleted);
            }
            this.InvokeAsync("InvokePublisingServer", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr}, this.InvokePublisingServerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InvokePublisingServerCompleted only when something is subscribed.
        /// </summary>
        private void OnInvokePublisingServerOperationCompleted(object arg) {
            if ((this.InvokePublisingServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvokePublisingServerCompleted(this, new InvokePublisingServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call with mixed parameters. vsPSFilePath, viDocId, vsUserName and
        /// riProcessPrioritySequenceNumber are sent one way. rsOutputPDFPath, QueueId and rsErr are
        /// sent and then overwritten with the server's values. Because a by-value argument sits
        /// between ref ones, reply slot numbers do not match argument positions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CreatePDFOnDemand", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePDFOnDemand(string vsPSFilePath, int viDocId, string vsUserName, ref string rsOutputPDFPath, ref int QueueId, int riProcessPrioritySequenceNumber, ref string rsErr) {
            // Seven argument slots in signature order. riProcessPrioritySequenceNumber is at index
            // 5 even though the server does not echo it.
            object[] results = this.Invoke("CreatePDFOnDemand", new object[] {
                        vsPSFilePath,
                        viDocId,
                        vsUserName,
                        rsOutputPDFPath,
                        QueueId,
                        riProcessPrioritySequenceNumber,
                        rsErr});
            // Worked mapping: arguments 0 to 6 are vsPSFilePath, viDocId, vsUserName,
            // rsOutputPDFPath, QueueId, riProcessPrioritySequenceNumber and rsErr. The reply keeps
            // only the return value plus the three ref values, so slot 1 is argument 3, slot 2 is
            // argument 4, and slot 3 is argument 6.
            rsOutputPDFPath = ((string)(results[1]));
            // Unboxes the int that the server returned for QueueId, replacing the value the caller
            // sent.
            QueueId = ((int)(results[2]));
            rsErr = ((string)(results[3]));
            // The int return value is read last, but it always lives in slot 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// QueueId and the other ref-style values are passed by value here. The server's updates
        /// are only visible through EndCreatePDFOnDemand.
        /// </summary>
        public System.IAsyncResult BeginCreatePDFOnDemand(string vsPSFilePath, int viDocId, string vsUserName, string rsOutputPDFPath, int QueueId, int riProcessPrioritySequenceNumber, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreatePDFOnDemand", new object[] {
                        vsPSFilePath,
                        viDocId,
                        vsUserName,
                        rsOutputPDFPath,
                        QueueId,
                        riProcessPrioritySequenceNumber,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the three out parameters using the same four-slot layout as the blocking call,
        /// then returns slot 0.
        /// </summary>
        public int EndCreatePDFOnDemand(System.IAsyncResult asyncResult, out string rsOutputPDFPath, out int QueueId, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsOutputPDFPath = ((string)(results[1]));
            QueueId = ((int)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based call with a null userState.
        /// </summary>
        public void CreatePDFOnDemandAsync(string vsPSFilePath, int viDocId, string vsUserName, string rsOutputPDFPath, int QueueId, int riProcessPrioritySequenceNumber, string rsErr) {
            this.CreatePDFOnDemandAsync(vsPSFilePath, viDocId, vsUserName, rsOutputPDFPath, QueueId, riProcessPrioritySequenceNumber, rsErr, null);
        }
        
        /// <summary>
        /// The ref-style values are sent as given. The updated path, QueueId and rsErr arrive on
        /// CreatePDFOnDemandCompletedEventArgs.
        /// </summary>
        public void CreatePDFOnDemandAsync(string vsPSFilePath, int viDocId, string vsUserName, string rsOutputPDFPath, int QueueId, int riProcessPrioritySequenceNumber, string rsErr, object userState) {
            if ((this.CreatePDFOnDemandOperationCompleted == null)) {
                this.CreatePDFOnDemandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePDFOnDemandOperationCompleted);
            }
            this.InvokeAsync("CreatePDFOnDemand", new object[] {
                        vsPSFilePath,
                        viDocId,
                        vsUserName,
                        rsOutputPDFPath,
                        QueueId,
                        riProcessPrioritySequenceNumber,
                        rsErr}, this.CreatePDFOnDemandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw reply for CreatePDFOnDemandCompleted when a handler exists.
        /// </summary>
        private void OnCreatePDFOnDemandOperationCompleted(object arg) {
            if ((this.CreatePDFOnDemandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePDFOnDemandCompleted(this, new CreatePDFOnDemandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call sending iFileID and iRunMode plus the current rsErr. It receives the
        /// server's int and an updated rsErr.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CreatePDFRequest", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePDFRequest(int iFileID, int iRunMode, ref string rsErr) {
            // Three arguments, of which only rsErr is ref, so the reply has two slots.
            object[] results = this.Invoke("CreatePDFRequest", new object[] {
                        iFileID,
                        iRunMode,
                        rsErr});
            // Slot 1 is rsErr. iFileID and iRunMode are not returned.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. Results are collected with EndCreatePDFRequest.
        /// </summary>
        public System.IAsyncResult BeginCreatePDFRequest(int iFileID, int iRunMode, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreatePDFRequest", new object[] {
                        iFileID,
                        iRunMode,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits on the IAsyncResult, rethrows any failure, then maps slot 1 to rsErr and returns
        /// slot 0.
        /// </summary>
        public int EndCreatePDFRequest(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of the event-based call.
        /// </summary>
        public void CreatePDFRequestAsync(int iFileID, int iRunMode, string rsErr) {
            this.CreatePDFRequestAsync(iFileID, iRunMode, rsErr, null);
        }
        
        /// <summary>
        /// Creates the adapter once, then queues the call. CreatePDFRequestCompleted reports the
        /// result.
        /// </summary>
        public void CreatePDFRequestAsync(int iFileID, int iRunMode, string rsErr, object userState) {
            if ((this.CreatePDFRequestOperationCompleted == null)) {
                this.CreatePDFRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePDFRequestOperationCompleted);
            }
            this.InvokeAsync("CreatePDFRequest", new object[] {
                        iFileID,
                        iRunMode,
                        rsErr}, this.CreatePDFRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to CreatePDFRequestCompleted if it is subscribed.
        /// </summary>
        private void OnCreatePDFRequestOperationCompleted(object arg) {
            if ((this.CreatePDFRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePDFRequestCompleted(this, new CreatePDFRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// On the wire, the request element is BulkcopyofdocumentforWeb and the response element is
        /// BulkcopyofdocumentforWebResponse, overriding the method name. The return attribute names
        /// the result element BulkcopyofdocumentforWebResult. Renaming the C# method therefore
        /// leaves the wire format unchanged, but the Invoke strings must change with it. All four
        /// parameters, the DataSet included, are ref.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/BulkcopyofdocumentforWeb", RequestElementName="BulkcopyofdocumentforWeb", RequestNamespace="http://VelveLix/", ResponseElementName="BulkcopyofdocumentforWebResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("BulkcopyofdocumentforWebResult")]
        public int BulkcopyWeb(ref System.Data.DataSet oDsFileTocopy, ref string rsZipname, ref string webAccessLoginName, ref string rsErr) {
            // Passes the C# name BulkcopyWeb, not the wire name, because the base class resolves
            // metadata through the client method.
            object[] results = this.Invoke("BulkcopyWeb", new object[] {
                        oDsFileTocopy,
                        rsZipname,
                        webAccessLoginName,
                        rsErr});
            // Every parameter is ref, so the reply has five slots that follow argument order
            // shifted by one: 1 is the DataSet, 2 rsZipname, 3 webAccessLoginName, 4 rsErr. The
            // caller's DataSet reference is replaced by the object deserialized from the reply.
            oDsFileTocopy = ((System.Data.DataSet)(results[1]));
            rsZipname = ((string)(results[2]));
            webAccessLoginName = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. All four values are sent as inputs, and the server's versions are
        /// read in EndBulkcopyWeb.
        /// </summary>
        public System.IAsyncResult BeginBulkcopyWeb(System.Data.DataSet oDsFileTocopy, string rsZipname, string webAccessLoginName, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BulkcopyWeb", new object[] {
                        oDsFileTocopy,
                        rsZipname,
                        webAccessLoginName,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// After EndInvoke has waited for the reply, fills all four out parameters from slots 1 to
        /// 4.
        /// </summary>
        public int EndBulkcopyWeb(System.IAsyncResult asyncResult, out System.Data.DataSet oDsFileTocopy, out string rsZipname, out string webAccessLoginName, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            oDsFileTocopy = ((System.Data.DataSet)(results[1]));
            rsZipname = ((string)(results[2]));
            webAccessLoginName = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based bulk copy with a null userState.
        /// </summary>
        public void BulkcopyWebAsync(System.Data.DataSet oDsFileTocopy, string rsZipname, string webAccessLoginName, string rsErr) {
            this.BulkcopyWebAsync(oDsFileTocopy, rsZipname, webAccessLoginName, rsErr, null);
        }
        
        /// <summary>
        /// Lazily creates the adapter, then queues the call. Results arrive on
        /// BulkcopyWebCompletedEventArgs.
        /// </summary>
        public void BulkcopyWebAsync(System.Data.DataSet oDsFileTocopy, string rsZipname, string webAccessLoginName, string rsErr, object userState) {
            if ((this.BulkcopyWebOperationCompleted == null)) {
                this.BulkcopyWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBulkcopyWebOperationCompleted);
            }
            this.InvokeAsync("BulkcopyWeb", new object[] {
                        oDsFileTocopy,
                        rsZipname,
                        webAccessLoginName,
                        rsErr}, this.BulkcopyWebOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises BulkcopyWebCompleted only when a handler is attached.
        /// </summary>
        private void OnBulkcopyWebOperationCompleted(object arg) {
            if ((this.BulkcopyWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BulkcopyWebCompleted(this, new BulkcopyWebCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call with six by-value inputs (iDocID, iRevNo, iVerNo, LoginName, sLoginID,
        /// iserveriD) and five ref values that the server overwrites: sMacID, scachedUrl, the
        /// oDsErr DataSet, surl and rsErr.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ViewDocuments", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // Eleven argument slots. The ref values occupy indices 6 to 10, so reply slot n holds
            // the server's value for argument n+5.
            object[] results = this.Invoke("ViewDocuments", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // For example, reply slot 1 is sMacID (argument 6) and slot 5 is rsErr (argument 10).
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            // oDsErr is replaced by the DataSet deserialized from the reply, not merged into the
            // caller's instance.
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            // The int return is at slot 0, ahead of the five ref values.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. The five ref-style values are sent as they are, and the server's
        /// versions come back through EndViewDocuments.
        /// </summary>
        public System.IAsyncResult BeginViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ViewDocuments", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the six-slot layout of the blocking call to fill the five out parameters after the
        /// reply arrives.
        /// </summary>
        public int EndViewDocuments(System.IAsyncResult asyncResult, out string sMacID, out string scachedUrl, out System.Data.DataSet oDsErr, out string surl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based call with no userState.
        /// </summary>
        public void ViewDocumentsAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.ViewDocumentsAsync(iDocID, iRevNo, iVerNo, LoginName, sLoginID, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Lazily wires the adapter, then queues all eleven arguments. ViewDocumentsCompleted
        /// reports the outcome.
        /// </summary>
        public void ViewDocumentsAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.ViewDocumentsOperationCompleted == null)) {
                this.ViewDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewDocumentsOperationCompleted);
            }
            this.InvokeAsync("ViewDocuments", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.ViewDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Rewraps the completion as ViewDocumentsCompletedEventArgs when a handler exists.
        /// </summary>
        private void OnViewDocumentsOperationCompleted(object arg) {
            if ((this.ViewDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ViewDocumentsCompleted(this, new ViewDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like ViewDocuments, but with the viMarkupID int array inserted as the fourth argument.
        /// That makes seven by-value inputs ahead of the same five ref values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ViewMarkups", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ViewMarkups(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // Twelve slots. The ref values start at index 7, so reply slot n holds the server's
            // value for argument n+6.
            object[] results = this.Invoke("ViewMarkups", new object[] {
                        viDocID,
                        viRevNo,
                        viAssoVerNo,
                        viMarkupID,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // The reply layout is identical to ViewDocuments: 1 sMacID, 2 scachedUrl, 3 oDsErr, 4
            // surl, 5 rsErr.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. The markup id array and all ref-style values go out as plain inputs.
        /// </summary>
        public System.IAsyncResult BeginViewMarkups(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ViewMarkups", new object[] {
                        viDocID,
                        viRevNo,
                        viAssoVerNo,
                        viMarkupID,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the six-slot reply of the matching BeginViewMarkups and fills the out
        /// parameters.
        /// </summary>
        public int EndViewMarkups(System.IAsyncResult asyncResult, out string sMacID, out string scachedUrl, out System.Data.DataSet oDsErr, out string surl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based overload with a null userState.
        /// </summary>
        public void ViewMarkupsAsync(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.ViewMarkupsAsync(viDocID, viRevNo, viAssoVerNo, viMarkupID, LoginName, sLoginID, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Creates the adapter once per instance, then queues the request for ViewMarkupsCompleted.
        /// </summary>
        public void ViewMarkupsAsync(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.ViewMarkupsOperationCompleted == null)) {
                this.ViewMarkupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewMarkupsOperationCompleted);
            }
            this.InvokeAsync("ViewMarkups", new object[] {
                        viDocID,
                        viRevNo,
                        viAssoVerNo,
                        viMarkupID,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.ViewMarkupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ViewMarkupsCompleted only when it has subscribers.
        /// </summary>
        private void OnViewMarkupsOperationCompleted(object arg) {
            if ((this.ViewMarkupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ViewMarkupsCompleted(this, new ViewMarkupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five by-value inputs and four ref strings, with no DataSet. Unlike ViewDocuments, the
        /// ref order is sMacID, surl, scachedUrl, rsErr.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/View_Associated", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int View_Associated(int iAssociatedID, int iAssoVer, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string surl, ref string scachedUrl, ref string rsErr) {
            // Nine argument slots. The ref values start at index 5, so reply slot n holds the
            // server's value for argument n+4.
            object[] results = this.Invoke("View_Associated", new object[] {
                        iAssociatedID,
                        iAssoVer,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        surl,
                        scachedUrl,
                        rsErr});
            // Slot 2 is surl and slot 3 is scachedUrl, the reverse of the ViewDocuments layout.
            // Code shared between the two must check these indices.
            sMacID = ((string)(results[1]));
            surl = ((string)(results[2]));
            scachedUrl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. The four ref-style strings are sent as plain inputs.
        /// </summary>
        public System.IAsyncResult BeginView_Associated(int iAssociatedID, int iAssoVer, string LoginName, string sLoginID, int iserveriD, string sMacID, string surl, string scachedUrl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("View_Associated", new object[] {
                        iAssociatedID,
                        iAssoVer,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        surl,
                        scachedUrl,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the five-slot reply in the same order as the blocking call, with surl before
        /// scachedUrl.
        /// </summary>
        public int EndView_Associated(System.IAsyncResult asyncResult, out string sMacID, out string surl, out string scachedUrl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            sMacID = ((string)(results[1]));
            surl = ((string)(results[2]));
            scachedUrl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based overload with a null userState.
        /// </summary>
        public void View_AssociatedAsync(int iAssociatedID, int iAssoVer, string LoginName, string sLoginID, int iserveriD, string sMacID, string surl, string scachedUrl, string rsErr) {
            this.View_AssociatedAsync(iAssociatedID, iAssoVer, LoginName, sLoginID, iserveriD, sMacID, surl, scachedUrl, rsErr, null);
        }
        
        /// <summary>
        /// Lazily creates the adapter, then queues the call. View_AssociatedCompleted reports the
        /// outcome.
        /// </summary>
        public void View_AssociatedAsync(int iAssociatedID, int iAssoVer, string LoginName, string sLoginID, int iserveriD, string sMacID, string surl, string scachedUrl, string rsErr, object userState) {
            if ((this.View_AssociatedOperationCompleted == null)) {
                this.View_AssociatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnView_AssociatedOperationCompleted);
            }
            this.InvokeAsync("View_Associated", new object[] {
                        iAssociatedID,
                        iAssoVer,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        surl,
                        scachedUrl,
                        rsErr}, this.View_AssociatedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to View_AssociatedCompleted when a handler exists.
        /// </summary>
        private void OnView_AssociatedOperationCompleted(object arg) {
            if ((this.View_AssociatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.View_AssociatedCompleted(this, new View_AssociatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter list and six-slot reply layout as ViewDocuments, but it calls its own
        /// remote operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CreateMarkup", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateMarkup(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // Eleven slots. As in ViewDocuments, the ref values sit at indices 6 to 10.
            object[] results = this.Invoke("CreateMarkup", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // Slot 1 is sMacID, 2 scachedUrl, 3 oDsErr, 4 surl, 5 rsErr. The int return is at slot
            // 0.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of CreateMarkup. The returned IAsyncResult is what EndInvoke needs to
        /// collect the six-slot reply.
        /// </summary>
        public System.IAsyncResult BeginCreateMarkup(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateMarkup", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, callback, asyncState);
        }
    }
    
    /// <summary>
    /// Handler signature for GetTempFilePathCompleted. The sender is the proxy instance.
    /// </summary>
    public delegate void GetTempFilePathCompletedEventHandler(object sender, GetTempFilePathCompletedEventArgs e);
    
    public partial class GetTempFilePathCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Raw reply array, left unparsed until a property is read. Every getter checks Error and
        /// Cancelled first, so the array is never indexed after a failed or cancelled call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only the proxy builds these. The exception, cancelled flag and userState go
        /// to the base class, which exposes them as Error, Cancelled and UserState.
        /// </summary>
        internal GetTempFilePathCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The operation's int return value, taken from slot 0.
        /// </summary>
        public int Result {
            get {
                // Throws a TargetInvocationException wrapping Error if the call failed, or an
                // InvalidOperationException if it was cancelled. Handlers should test e.Error and
                // e.Cancelled before reading any result property.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The server's value for rsTempFilePath, from slot 1.
        /// </summary>
        public string rsTempFilePath {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// The server's rsErr, from slot 2.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for IsFileExistInSatelliteVaultCompleted.
    /// </summary>
    public delegate void IsFileExistInSatelliteVaultCompletedEventHandler(object sender, IsFileExistInSatelliteVaultCompletedEventArgs e);
    
    public partial class IsFileExistInSatelliteVaultCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Reply layout: 0 is the int, 1 rsFileName, 2 rsErr.
        /// </summary>
        private object[] results;
        
        internal IsFileExistInSatelliteVaultCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Slot 0, available only after the success check passes.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The server's rsFileName from slot 1.
        /// </summary>
        public string rsFileName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// The server's rsErr from slot 2.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for CreatePDFSOnDemandCompleted.
    /// </summary>
    public delegate void CreatePDFSOnDemandCompletedEventHandler(object sender, CreatePDFSOnDemandCompletedEventArgs e);
    
    public partial class CreatePDFSOnDemandCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot reply: 0 is the int return, 1 is rsErr.
        /// </summary>
        private object[] results;
        
        internal CreatePDFSOnDemandCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Slot 1, the only ref value this operation returns.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for InvokePublisingServerCompleted.
    /// </summary>
    public delegate void InvokePublisingServerCompletedEventHandler(object sender, InvokePublisingServerCompletedEventArgs e);
    
    public partial class InvokePublisingServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot reply, laid out like CreatePDFSOnDemand's: 0 is the int, 1 is rsErr.
        /// </summary>
        private object[] results;
        
        internal InvokePublisingServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for CreatePDFOnDemandCompleted.
    /// </summary>
    public delegate void CreatePDFOnDemandCompletedEventHandler(object sender, CreatePDFOnDemandCompletedEventArgs e);
    
    public partial class CreatePDFOnDemandCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Four slots, laid out as in the blocking call: 0 is the int, 1 rsOutputPDFPath, 2
        /// QueueId, 3 rsErr.
        /// </summary>
        private object[] results;
        
        internal CreatePDFOnDemandCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Slot 1, the server's output path.
        /// </summary>
        public string rsOutputPDFPath {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Unboxed from slot 2. It holds the server's QueueId, not the one sent.
        /// </summary>
        public int QueueId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        /// <summary>
        /// Slot 3, since the by-value priority argument has no reply slot.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for CreatePDFRequestCompleted.
    /// </summary>
    public delegate void CreatePDFRequestCompletedEventHandler(object sender, CreatePDFRequestCompletedEventArgs e);
    
    public partial class CreatePDFRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot reply: 0 is the int, 1 is rsErr.
        /// </summary>
        private object[] results;
        
        internal CreatePDFRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for BulkcopyWebCompleted.
    /// </summary>
    public delegate void BulkcopyWebCompletedEventHandler(object sender, BulkcopyWebCompletedEventArgs e);
    
    public partial class BulkcopyWebCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Five slots: 0 is the int, then the four ref values in parameter order.
        /// </summary>
        private object[] results;
        
        internal BulkcopyWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The DataSet deserialized from slot 1. Every read returns the same instance held in the
        /// array.
        /// </summary>
        public System.Data.DataSet oDsFileTocopy {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        public string rsZipname {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <summary>
        /// The server's webAccessLoginName from slot 3.
        /// </summary>
        public string webAccessLoginName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        /// <summary>
        /// The server's rsErr from slot 4.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ViewDocumentsCompleted.
    /// </summary>
    public delegate void ViewDocumentsCompletedEventHandler(object sender, ViewDocumentsCompletedEventArgs e);
    
    public partial class ViewDocumentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Six slots: 0 is the int, then sMacID, scachedUrl, oDsErr, surl and rsErr.
        /// </summary>
        private object[] results;
        
        internal ViewDocumentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string sMacID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string scachedUrl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <summary>
        /// The DataSet from slot 3. Reads share one instance.
        /// </summary>
        public System.Data.DataSet oDsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[3]));
            }
        }
        
        public string surl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <summary>
        /// Slot 5, the last entry in the reply.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ViewMarkupsCompleted.
    /// </summary>
    public delegate void ViewMarkupsCompletedEventHandler(object sender, ViewMarkupsCompletedEventArgs e);
    
    public partial class ViewMarkupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Six slots, in the same order as ViewDocumentsCompletedEventArgs.
        /// </summary>
        private object[] results;
        
        internal ViewMarkupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string sMacID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string scachedUrl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <summary>
        /// The DataSet from slot 3.
        /// </summary>
        public System.Data.DataSet oDsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[3]));
            }
        }
        
        public string surl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for View_AssociatedCompleted.
    /// </summary>
    public delegate void View_AssociatedCompletedEventHandler(object sender, View_AssociatedCompletedEventArgs e);
    
    public partial class View_AssociatedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Five slots: 0 is the int, 1 sMacID, 2 surl, 3 scachedUrl, 4 rsErr. Note that surl comes
        /// before scachedUrl here.
        /// </summary>
        private object[] results;
        
        internal View_AssociatedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string sMacID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Slot 2, unlike ViewDocuments, where surl is at 4.
        /// </summary>
        public string surl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <summary>
        /// Slot 3, unlike ViewDocuments, where scachedUrl is at 2.
        /// </summary>
        public string scachedUrl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for CreateMarkupCompleted.
    /// </summary>
    public delegate void CreateMarkupCompletedEventHandler(object sender, CreateMarkupCompletedEventArgs e);
    
    public partial class CreateMarkupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Six slots, in the same order as the CreateMarkup blocking call: 0 is the int, then
        /// sMacID, scachedUrl, oDsErr, surl and rsErr.
        /// </summary>
        private object[] results;
        
        internal CreateMarkupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string sMacID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string scachedUrl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <summary>
        /// The DataSet from slot 3.
        /// </summary>
        public System.Data.DataSet oDsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[3]));
            }
        }
        
        public string surl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        /// <summary>
        /// The server's rsErr from slot 5.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
    }
}
