#pragma warning disable 1591
namespace Shared.talmerex {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class TalmeRex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for ValidateDocDetailsInsertXrefVersionsAsync, created on the first
        /// call to that method and reused afterwards. Each operation whose Async method appears
        /// below keeps its own field of this kind, so one operation's completion is not routed to
        /// another operation's event.
        /// </summary>
        private System.Threading.SendOrPostCallback ValidateDocDetailsInsertXrefVersionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Create_RelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateSecDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSecurityOperationCompleted;
        
        private System.Threading.SendOrPostCallback BulkSendExternalMailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecieveFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback SilentLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback WIndowsLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFileAttributesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfigureMemberServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextServerIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateMemberServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeFileAttributesOperationCompleted;
        
        /// <summary>
        /// Raised after ValidateDocDetailsInsertXrefVersionsAsync completes, through the
        /// synchronization context that was current when the call started. If no handler is
        /// attached at that moment, the outcome is discarded, errors included.
        /// </summary>
        public event ValidateDocDetailsInsertXrefVersionsCompletedEventHandler ValidateDocDetailsInsertXrefVersionsCompleted;
        
        public event Create_RelationCompletedEventHandler Create_RelationCompleted;
        
        public event GenerateSecDataSetCompletedEventHandler GenerateSecDataSetCompleted;
        
        public event SaveSecurityCompletedEventHandler SaveSecurityCompleted;
        
        public event BulkSendExternalMailsCompletedEventHandler BulkSendExternalMailsCompleted;
        
        public event RecieveFileCompletedEventHandler RecieveFileCompleted;
        
        public event SilentLoginCompletedEventHandler SilentLoginCompleted;
        
        public event WIndowsLoginCompletedEventHandler WIndowsLoginCompleted;
        
        public event GetFileAttributesCompletedEventHandler GetFileAttributesCompleted;
        
        public event ConfigureMemberServerCompletedEventHandler ConfigureMemberServerCompleted;
        
        public event GetNextServerIDCompletedEventHandler GetNextServerIDCompleted;
        
        public event ValidateMemberServerCompletedEventHandler ValidateMemberServerCompleted;
        
        public event ChangeFileAttributesCompletedEventHandler ChangeFileAttributesCompleted;
        
        /// <summary>
        /// The attribute supplies the SOAPAction header value and the namespace of the request and
        /// response wrapper elements. With Literal use and Wrapped style, the parameters become
        /// child elements of one element named after the operation, so renaming a C# parameter
        /// changes the element names sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ValidateDocDetailsInsertXrefVersions", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ValidateDocDetailsInsertXrefVersions(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocumentDetails, ref string[] rlMsg) {
            // Invoke serializes the four arguments in this order, sends the request and returns
            // the response parts. Because rlMsg is a ref parameter, it is also sent as input.
            // DataSet arguments are written with their schema and a diffgram. A SOAP fault
            // surfaces as an exception from Invoke before either out value is assigned.
            object[] results = this.Invoke("ValidateDocDetailsInsertXrefVersions", new object[] {
                        vsToken,
                        oDsXrefs,
                        oDsDocumentDetails,
                        rlMsg});
            // The caller's rlMsg now refers to the array taken from the response, or to null if
            // slot 1 is null, and no longer to the array it passed in.
            rlMsg = ((string[])(results[1]));
            // Unboxing slot 0 to int is what gives the call its result, for example a response of
            // {1, msgs} returns 1 and sets rlMsg to msgs.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. rlMsg is passed by value here, so its updated
        /// contents can only be read back through EndValidateDocDetailsInsertXrefVersions. The
        /// callback of this path is not posted through a synchronization context, unlike the Async
        /// method.
        /// </summary>
        public System.IAsyncResult BeginValidateDocDetailsInsertXrefVersions(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocumentDetails, string[] rlMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateDocDetailsInsertXrefVersions", new object[] {
                        vsToken,
                        oDsXrefs,
                        oDsDocumentDetails,
                        rlMsg}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. It waits for the
        /// response, rethrows any failure, and then unpacks slot 0 as the return value and slot 1
        /// into rlMsg, the same mapping the blocking method uses.
        /// </summary>
        public int EndValidateDocDetailsInsertXrefVersions(System.IAsyncResult asyncResult, out string[] rlMsg) {
            object[] results = this.EndInvoke(asyncResult);
            rlMsg = ((string[])(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so handlers of the completed event cannot tell overlapping
        /// calls apart by their state object.
        /// </summary>
        public void ValidateDocDetailsInsertXrefVersionsAsync(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocumentDetails, string[] rlMsg) {
            this.ValidateDocDetailsInsertXrefVersionsAsync(vsToken, oDsXrefs, oDsDocumentDetails, rlMsg, null);
        }
        
        /// <summary>
        /// The userState given here is handed back unchanged in the event args, and it is the key
        /// the base class's CancelAsync uses to abort this pending call, so overlapping calls need
        /// distinct state objects.
        /// </summary>
        public void ValidateDocDetailsInsertXrefVersionsAsync(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocumentDetails, string[] rlMsg, object userState) {
            // The delegate is built only on the first Async call for this proxy instance and is
            // kept in the field for later calls.
            if ((this.ValidateDocDetailsInsertXrefVersionsOperationCompleted == null)) {
                this.ValidateDocDetailsInsertXrefVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateDocDetailsInsertXrefVersionsOperationCompleted);
            }
            // InvokeAsync sends the request. When the call finishes, it posts the cached callback
            // with an InvokeCompletedEventArgs carrying the result array, the error, the cancel
            // flag and the userState.
            this.InvokeAsync("ValidateDocDetailsInsertXrefVersions", new object[] {
                        vsToken,
                        oDsXrefs,
                        oDsDocumentDetails,
                        rlMsg}, this.ValidateDocDetailsInsertXrefVersionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the posted completion. The null check means that, with no subscriber, nothing is
        /// raised and any error stays unobserved.
        /// </summary>
        private void OnValidateDocDetailsInsertXrefVersionsOperationCompleted(object arg) {
            if ((this.ValidateDocDetailsInsertXrefVersionsCompleted != null)) {
                // The argument posted by InvokeAsync is an InvokeCompletedEventArgs, so the cast
                // gives access to the raw result array and the status fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The result array is forwarded unread. A server error or cancellation is stored
                // in the args and is only thrown when a handler reads Result or rlMsg.
                this.ValidateDocDetailsInsertXrefVersionsCompleted(this, new ValidateDocDetailsInsertXrefVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same binding settings as the other operations apply; only the action string and the
        /// wrapper element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/Create_Relation", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Create_Relation(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocDetails, bool bClearXrefPath, ref string[] rlMsg) {
            // Five arguments go out in declaration order, and bClearXrefPath is sent as an XML
            // boolean. Only rlMsg is ref, so the response has two slots: the int result in slot 0
            // and the message array in slot 1.
            object[] results = this.Invoke("Create_Relation", new object[] {
                        vsToken,
                        oDsXrefs,
                        oDsDocDetails,
                        bClearXrefPath,
                        rlMsg});
            // rlMsg is reassigned from the response before the return value is unboxed, so it is
            // updated whenever Invoke returns normally.
            rlMsg = ((string[])(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The non-blocking form. Its arguments match the blocking call except that rlMsg is passed
        /// by value, and results are read through EndCreate_Relation.
        /// </summary>
        public System.IAsyncResult BeginCreate_Relation(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocDetails, bool bClearXrefPath, string[] rlMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Create_Relation", new object[] {
                        vsToken,
                        oDsXrefs,
                        oDsDocDetails,
                        bClearXrefPath,
                        rlMsg}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginCreate_Relation. It blocks until completion, rethrows failures, and
        /// reads slot 1 into rlMsg and slot 0 as the result.
        /// </summary>
        public int EndCreate_Relation(System.IAsyncResult asyncResult, out string[] rlMsg) {
            object[] results = this.EndInvoke(asyncResult);
            rlMsg = ((string[])(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null userState.
        /// </summary>
        public void Create_RelationAsync(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocDetails, bool bClearXrefPath, string[] rlMsg) {
            this.Create_RelationAsync(vsToken, oDsXrefs, oDsDocDetails, bClearXrefPath, rlMsg, null);
        }
        
        /// <summary>
        /// The event-driven form. Completion is reported through Create_RelationCompleted, not
        /// through a return value.
        /// </summary>
        public void Create_RelationAsync(string vsToken, System.Data.DataSet oDsXrefs, System.Data.DataSet oDsDocDetails, bool bClearXrefPath, string[] rlMsg, object userState) {
            // The callback is created lazily and cached, the same as for the other Async methods.
            if ((this.Create_RelationOperationCompleted == null)) {
                this.Create_RelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreate_RelationOperationCompleted);
            }
            // The argument order must match the blocking call, because the response slots are
            // interpreted by the same positions.
            this.InvokeAsync("Create_Relation", new object[] {
                        vsToken,
                        oDsXrefs,
                        oDsDocDetails,
                        bClearXrefPath,
                        rlMsg}, this.Create_RelationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted by the base class when the Create_Relation request finishes. If no handler is
        /// attached, it does nothing.
        /// </summary>
        private void OnCreate_RelationOperationCompleted(object arg) {
            if ((this.Create_RelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw result array so that handlers read typed Result and rlMsg values.
                // Any error is raised only when those are read.
                this.Create_RelationCompleted(this, new Create_RelationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/GenerateSecDataSet", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GenerateSecDataSet(string vsToken, ref System.Data.DataSet oDssecurity, int iObject_Type, int iSecurity_Res_Type, ref string[] rlMsg) {
            // oDssecurity is ref, so it is both sent and returned, and the response has three
            // slots: [0] bool result, [1] DataSet, [2] message array. For example, slots {true,
            // ds, msgs} set oDssecurity to ds, set rlMsg to msgs and return true.
            object[] results = this.Invoke("GenerateSecDataSet", new object[] {
                        vsToken,
                        oDssecurity,
                        iObject_Type,
                        iSecurity_Res_Type,
                        rlMsg});
            // The caller's variable is replaced by the DataSet deserialized from the response.
            // Other references to the DataSet passed in are not touched by this assignment.
            oDssecurity = ((System.Data.DataSet)(results[1]));
            // The messages sit in slot 2 here, not in slot 1 as in the int-returning operations
            // above, because the DataSet takes slot 1.
            rlMsg = ((string[])(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Both oDssecurity and rlMsg are passed by value on this path. Their returned values come
        /// only from the out parameters of EndGenerateSecDataSet.
        /// </summary>
        public System.IAsyncResult BeginGenerateSecDataSet(string vsToken, System.Data.DataSet oDssecurity, int iObject_Type, int iSecurity_Res_Type, string[] rlMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GenerateSecDataSet", new object[] {
                        vsToken,
                        oDssecurity,
                        iObject_Type,
                        iSecurity_Res_Type,
                        rlMsg}, callback, asyncState);
        }
        
        /// <summary>
        /// It unpacks two out values in slot order, DataSet then messages, before returning the
        /// bool in slot 0. Swapping the two assignments would throw an InvalidCastException.
        /// </summary>
        public bool EndGenerateSecDataSet(System.IAsyncResult asyncResult, out System.Data.DataSet oDssecurity, out string[] rlMsg) {
            object[] results = this.EndInvoke(asyncResult);
            oDssecurity = ((System.Data.DataSet)(results[1]));
            rlMsg = ((string[])(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GenerateSecDataSetAsync(string vsToken, System.Data.DataSet oDssecurity, int iObject_Type, int iSecurity_Res_Type, string[] rlMsg) {
            this.GenerateSecDataSetAsync(vsToken, oDssecurity, iObject_Type, iSecurity_Res_Type, rlMsg, null);
        }
        
        /// <summary>
        /// Sends the request with the cached completion callback. The DataSet passed here is
        /// serialized at send time.
        /// </summary>
        public void GenerateSecDataSetAsync(string vsToken, System.Data.DataSet oDssecurity, int iObject_Type, int iSecurity_Res_Type, string[] rlMsg, object userState) {
            if ((this.GenerateSecDataSetOperationCompleted == null)) {
                this.GenerateSecDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGenerateSecDataSetOperationCompleted);
            }
            this.InvokeAsync("GenerateSecDataSet", new object[] {
                        vsToken,
                        oDssecurity,
                        iObject_Type,
                        iSecurity_Res_Type,
                        rlMsg}, this.GenerateSecDataSetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only raises GenerateSecDataSetCompleted when a handler exists. Otherwise the returned
        /// DataSet and any error are discarded.
        /// </summary>
        private void OnGenerateSecDataSetOperationCompleted(object arg) {
            if ((this.GenerateSecDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args give typed access to all three slots, with the same positions as
                // the blocking call.
                this.GenerateSecDataSetCompleted(this, new GenerateSecDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/SaveSecurity", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSecurity(string vsToken, System.Data.DataSet oDsGroupSecurity, System.Data.DataSet oDsUserSecurity, System.Data.DataSet oDsDefaultPropert, ref string[] rlMsg) {
            // Three DataSets are sent, and none of them is ref, so no changes to them come back.
            // The response holds only the bool result in slot 0 and rlMsg in slot 1.
            object[] results = this.Invoke("SaveSecurity", new object[] {
                        vsToken,
                        oDsGroupSecurity,
                        oDsUserSecurity,
                        oDsDefaultPropert,
                        rlMsg});
            // rlMsg is replaced with the array from the response, for example slots {false, msgs}
            // set rlMsg to msgs and return false.
            rlMsg = ((string[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The non-blocking form of SaveSecurity. Results are read through EndSaveSecurity.
        /// </summary>
        public System.IAsyncResult BeginSaveSecurity(string vsToken, System.Data.DataSet oDsGroupSecurity, System.Data.DataSet oDsUserSecurity, System.Data.DataSet oDsDefaultPropert, string[] rlMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveSecurity", new object[] {
                        vsToken,
                        oDsGroupSecurity,
                        oDsUserSecurity,
                        oDsDefaultPropert,
                        rlMsg}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool from slot 0 after copying the message array from slot 1. A failed
        /// request is rethrown here, not at Begin.
        /// </summary>
        public bool EndSaveSecurity(System.IAsyncResult asyncResult, out string[] rlMsg) {
            object[] results = this.EndInvoke(asyncResult);
            rlMsg = ((string[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SaveSecurityAsync(string vsToken, System.Data.DataSet oDsGroupSecurity, System.Data.DataSet oDsUserSecurity, System.Data.DataSet oDsDefaultPropert, string[] rlMsg) {
            this.SaveSecurityAsync(vsToken, oDsGroupSecurity, oDsUserSecurity, oDsDefaultPropert, rlMsg, null);
        }
        
        /// <summary>
        /// Event-driven form; the outcome arrives in SaveSecurityCompleted.
        /// </summary>
        public void SaveSecurityAsync(string vsToken, System.Data.DataSet oDsGroupSecurity, System.Data.DataSet oDsUserSecurity, System.Data.DataSet oDsDefaultPropert, string[] rlMsg, object userState) {
            if ((this.SaveSecurityOperationCompleted == null)) {
                this.SaveSecurityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSecurityOperationCompleted);
            }
            this.InvokeAsync("SaveSecurity", new object[] {
                        vsToken,
                        oDsGroupSecurity,
                        oDsUserSecurity,
                        oDsDefaultPropert,
                        rlMsg}, this.SaveSecurityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveSecurityCompleted only for attached handlers, with the raw result array
        /// wrapped in the typed args.
        /// </summary>
        private void OnSaveSecurityOperationCompleted(object arg) {
            if ((this.SaveSecurityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSecurityCompleted(this, new SaveSecurityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/BulkSendExternalMails", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void BulkSendExternalMails(string sLoginName) {
            // The return value of Invoke is ignored because the operation returns nothing. The
            // call still blocks until the response arrives, and a SOAP fault is still thrown.
            this.Invoke("BulkSendExternalMails", new object[] {
                        sLoginName});
        }
        
        /// <summary>
        /// Starts the request without blocking; the only argument is the login name.
        /// </summary>
        public System.IAsyncResult BeginBulkSendExternalMails(string sLoginName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BulkSendExternalMails", new object[] {
                        sLoginName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any failure. No values are unpacked because the response
        /// carries none.
        /// </summary>
        public void EndBulkSendExternalMails(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void BulkSendExternalMailsAsync(string sLoginName) {
            this.BulkSendExternalMailsAsync(sLoginName, null);
        }
        
        /// <summary>
        /// Same lazy callback caching as the other Async methods, with one argument.
        /// </summary>
        public void BulkSendExternalMailsAsync(string sLoginName, object userState) {
            if ((this.BulkSendExternalMailsOperationCompleted == null)) {
                this.BulkSendExternalMailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBulkSendExternalMailsOperationCompleted);
            }
            this.InvokeAsync("BulkSendExternalMails", new object[] {
                        sLoginName}, this.BulkSendExternalMailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// No typed args class exists for this operation, because there is no result to expose.
        /// </summary>
        private void OnBulkSendExternalMailsOperationCompleted(object arg) {
            if ((this.BulkSendExternalMailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs, so handlers get only the error, the
                // cancel flag and the userState and must check Error themselves.
                this.BulkSendExternalMailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/RecieveFile", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecieveFile(string vsToken, string sLocalPath, string sURL, string sRemotePath, ref string rsErr) {
            // The two paths and the URL are passed as plain strings; nothing in this proxy reads
            // or writes files. rsErr is ref, so the response carries it in slot 1 beside the int
            // result in slot 0.
            object[] results = this.Invoke("RecieveFile", new object[] {
                        vsToken,
                        sLocalPath,
                        sURL,
                        sRemotePath,
                        rsErr});
            // rsErr takes the string from the response. A null slot leaves the caller's variable
            // null.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. rsErr is passed by value, and the returned text is read through
        /// EndRecieveFile.
        /// </summary>
        public System.IAsyncResult BeginRecieveFile(string vsToken, string sLocalPath, string sURL, string sRemotePath, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecieveFile", new object[] {
                        vsToken,
                        sLocalPath,
                        sURL,
                        sRemotePath,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads slot 1 into rsErr and slot 0 as the result, after rethrowing any failure of the
        /// request.
        /// </summary>
        public int EndRecieveFile(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void RecieveFileAsync(string vsToken, string sLocalPath, string sURL, string sRemotePath, string rsErr) {
            this.RecieveFileAsync(vsToken, sLocalPath, sURL, sRemotePath, rsErr, null);
        }
        
        /// <summary>
        /// Event-driven form; the int result and rsErr arrive through
        /// RecieveFileCompletedEventArgs.
        /// </summary>
        public void RecieveFileAsync(string vsToken, string sLocalPath, string sURL, string sRemotePath, string rsErr, object userState) {
            if ((this.RecieveFileOperationCompleted == null)) {
                this.RecieveFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecieveFileOperationCompleted);
            }
            this.InvokeAsync("RecieveFile", new object[] {
                        vsToken,
                        sLocalPath,
                        sURL,
                        sRemotePath,
                        rsErr}, this.RecieveFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RecieveFileCompleted only when a handler is attached.
        /// </summary>
        private void OnRecieveFileOperationCompleted(object arg) {
            if ((this.RecieveFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecieveFileCompleted(this, new RecieveFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/SilentLogin", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SilentLogin(string sWinDomain, string sWinUserName, string[] sGroupName, ref string sErr) {
            // Unlike most operations here, no token argument is sent. The group names go as an
            // array, and only sErr is ref, so it comes back in slot 1 beside the int result in
            // slot 0.
            object[] results = this.Invoke("SilentLogin", new object[] {
                        sWinDomain,
                        sWinUserName,
                        sGroupName,
                        sErr});
            // sErr is replaced by the response text. The group array is not returned, so the
            // caller's array is unchanged by this method.
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form with the same argument order. sErr is passed by value.
        /// </summary>
        public System.IAsyncResult BeginSilentLogin(string sWinDomain, string sWinUserName, string[] sGroupName, string sErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SilentLogin", new object[] {
                        sWinDomain,
                        sWinUserName,
                        sGroupName,
                        sErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks sErr from slot 1 and returns slot 0 once the request has finished.
        /// </summary>
        public int EndSilentLogin(System.IAsyncResult asyncResult, out string sErr) {
            object[] results = this.EndInvoke(asyncResult);
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SilentLoginAsync(string sWinDomain, string sWinUserName, string[] sGroupName, string sErr) {
            this.SilentLoginAsync(sWinDomain, sWinUserName, sGroupName, sErr, null);
        }
        
        /// <summary>
        /// Event-driven form; completion is reported through SilentLoginCompleted.
        /// </summary>
        public void SilentLoginAsync(string sWinDomain, string sWinUserName, string[] sGroupName, string sErr, object userState) {
            if ((this.SilentLoginOperationCompleted == null)) {
                this.SilentLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSilentLoginOperationCompleted);
            }
            this.InvokeAsync("SilentLogin", new object[] {
                        sWinDomain,
                        sWinUserName,
                        sGroupName,
                        sErr}, this.SilentLoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only dispatches to SilentLoginCompleted when it has subscribers.
        /// </summary>
        private void OnSilentLoginOperationCompleted(object arg) {
            if ((this.SilentLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SilentLoginCompleted(this, new SilentLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/WIndowsLogin", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int WIndowsLogin(string sDomainName, string sLoginName, string sPassword, ref string rsErr) {
            // No token argument is sent. The domain, login name and password go into the request
            // body exactly as given, and only rsErr comes back with the int result.
            object[] results = this.Invoke("WIndowsLogin", new object[] {
                        sDomainName,
                        sLoginName,
                        sPassword,
                        rsErr});
            // rsErr is overwritten from slot 1 before slot 0 is returned.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form with the same argument order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginWIndowsLogin(string sDomainName, string sLoginName, string sPassword, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WIndowsLogin", new object[] {
                        sDomainName,
                        sLoginName,
                        sPassword,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure, then reads rsErr from slot 1 and returns slot 0.
        /// </summary>
        public int EndWIndowsLogin(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void WIndowsLoginAsync(string sDomainName, string sLoginName, string sPassword, string rsErr) {
            this.WIndowsLoginAsync(sDomainName, sLoginName, sPassword, rsErr, null);
        }
        
        /// <summary>
        /// Event-driven form, with the same lazily cached callback pattern.
        /// </summary>
        public void WIndowsLoginAsync(string sDomainName, string sLoginName, string sPassword, string rsErr, object userState) {
            if ((this.WIndowsLoginOperationCompleted == null)) {
                this.WIndowsLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWIndowsLoginOperationCompleted);
            }
            this.InvokeAsync("WIndowsLogin", new object[] {
                        sDomainName,
                        sLoginName,
                        sPassword,
                        rsErr}, this.WIndowsLoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises WIndowsLoginCompleted only when a handler exists. Otherwise the result and any
        /// error are dropped.
        /// </summary>
        private void OnWIndowsLoginOperationCompleted(object arg) {
            if ((this.WIndowsLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WIndowsLoginCompleted(this, new WIndowsLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/GetFileAttributes", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFileAttributes(string vsToken, string sFilePath, ref System.Data.DataSet oDsAttributeInfo) {
            // oDsAttributeInfo is ref, so it is sent and then replaced. This operation returns no
            // error string, so the response has just two slots: the int result and the DataSet.
            object[] results = this.Invoke("GetFileAttributes", new object[] {
                        vsToken,
                        sFilePath,
                        oDsAttributeInfo});
            // The caller's variable now refers to the DataSet from the response, which may differ
            // from the one passed in.
            oDsAttributeInfo = ((System.Data.DataSet)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. The DataSet is passed by value, and the returned one is read through
        /// EndGetFileAttributes.
        /// </summary>
        public System.IAsyncResult BeginGetFileAttributes(string vsToken, string sFilePath, System.Data.DataSet oDsAttributeInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFileAttributes", new object[] {
                        vsToken,
                        sFilePath,
                        oDsAttributeInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DataSet from slot 1 into the out parameter and returns the int in slot 0.
        /// </summary>
        public int EndGetFileAttributes(System.IAsyncResult asyncResult, out System.Data.DataSet oDsAttributeInfo) {
            object[] results = this.EndInvoke(asyncResult);
            oDsAttributeInfo = ((System.Data.DataSet)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFileAttributesAsync(string vsToken, string sFilePath, System.Data.DataSet oDsAttributeInfo) {
            this.GetFileAttributesAsync(vsToken, sFilePath, oDsAttributeInfo, null);
        }
        
        /// <summary>
        /// Event-driven form; the returned DataSet is exposed as oDsAttributeInfo on the event
        /// args.
        /// </summary>
        public void GetFileAttributesAsync(string vsToken, string sFilePath, System.Data.DataSet oDsAttributeInfo, object userState) {
            if ((this.GetFileAttributesOperationCompleted == null)) {
                this.GetFileAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileAttributesOperationCompleted);
            }
            this.InvokeAsync("GetFileAttributes", new object[] {
                        vsToken,
                        sFilePath,
                        oDsAttributeInfo}, this.GetFileAttributesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches to GetFileAttributesCompleted only when subscribed.
        /// </summary>
        private void OnGetFileAttributesOperationCompleted(object arg) {
            if ((this.GetFileAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileAttributesCompleted(this, new GetFileAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ConfigureMemberServer", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ConfigureMemberServer(string vsToken, int iNextServerID, int iPublisherID, ref string rsErr) {
            // Both ints are sent by value and are not returned. Only rsErr is ref, so the response
            // holds the int result in slot 0 and rsErr in slot 1.
            object[] results = this.Invoke("ConfigureMemberServer", new object[] {
                        vsToken,
                        iNextServerID,
                        iPublisherID,
                        rsErr});
            // rsErr takes the text from the response. The two ints passed in are left as they
            // were.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginConfigureMemberServer(string vsToken, int iNextServerID, int iPublisherID, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConfigureMemberServer", new object[] {
                        vsToken,
                        iNextServerID,
                        iPublisherID,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads rsErr from slot 1 and returns slot 0, after rethrowing any failure.
        /// </summary>
        public int EndConfigureMemberServer(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ConfigureMemberServerAsync(string vsToken, int iNextServerID, int iPublisherID, string rsErr) {
            this.ConfigureMemberServerAsync(vsToken, iNextServerID, iPublisherID, rsErr, null);
        }
        
        /// <summary>
        /// Event-driven form; the outcome arrives through ConfigureMemberServerCompleted.
        /// </summary>
        public void ConfigureMemberServerAsync(string vsToken, int iNextServerID, int iPublisherID, string rsErr, object userState) {
            if ((this.ConfigureMemberServerOperationCompleted == null)) {
                this.ConfigureMemberServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfigureMemberServerOperationCompleted);
            }
            this.InvokeAsync("ConfigureMemberServer", new object[] {
                        vsToken,
                        iNextServerID,
                        iPublisherID,
                        rsErr}, this.ConfigureMemberServerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ConfigureMemberServerCompleted only if a handler is attached.
        /// </summary>
        private void OnConfigureMemberServerOperationCompleted(object arg) {
            if ((this.ConfigureMemberServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfigureMemberServerCompleted(this, new ConfigureMemberServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/GetNextServerID", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetNextServerID(string vsToken, ref int iNextServerID, ref string rsErr) {
            // iNextServerID and rsErr are both ref, so the response has three slots: [0] int
            // result, [1] the new iNextServerID, [2] rsErr. For example, slots {r, 7, msg} set
            // iNextServerID to 7 and rsErr to msg and return r.
            object[] results = this.Invoke("GetNextServerID", new object[] {
                        vsToken,
                        iNextServerID,
                        rsErr});
            // Unboxes slot 1 into the caller's int, so the value passed in is replaced by the one
            // from the response.
            iNextServerID = ((int)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. Both ref values are passed by value here and come back through
        /// EndGetNextServerID.
        /// </summary>
        public System.IAsyncResult BeginGetNextServerID(string vsToken, int iNextServerID, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNextServerID", new object[] {
                        vsToken,
                        iNextServerID,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the int from slot 1 and the text from slot 2 in that order. Reading slot 2 as
        /// int would throw an InvalidCastException.
        /// </summary>
        public int EndGetNextServerID(System.IAsyncResult asyncResult, out int iNextServerID, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            iNextServerID = ((int)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetNextServerIDAsync(string vsToken, int iNextServerID, string rsErr) {
            this.GetNextServerIDAsync(vsToken, iNextServerID, rsErr, null);
        }
        
        /// <summary>
        /// Event-driven form; the new value is exposed as iNextServerID on the event args.
        /// </summary>
        public void GetNextServerIDAsync(string vsToken, int iNextServerID, string rsErr, object userState) {
            if ((this.GetNextServerIDOperationCompleted == null)) {
                this.GetNextServerIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextServerIDOperationCompleted);
            }
            this.InvokeAsync("GetNextServerID", new object[] {
                        vsToken,
                        iNextServerID,
                        rsErr}, this.GetNextServerIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNextServerIDCompleted only when a handler exists.
        /// </summary>
        private void OnGetNextServerIDOperationCompleted(object arg) {
            if ((this.GetNextServerIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextServerIDCompleted(this, new GetNextServerIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ValidateMemberServer", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ValidateMemberServer(string vsToken, ref System.Data.DataSet oDsServerList, ref string rsErr) {
            // oDsServerList and rsErr are both ref, giving three response slots: [0] int result,
            // [1] DataSet, [2] rsErr.
            object[] results = this.Invoke("ValidateMemberServer", new object[] {
                        vsToken,
                        oDsServerList,
                        rsErr});
            // The caller's DataSet variable is replaced by the list from the response before rsErr
            // is read from slot 2.
            oDsServerList = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. The DataSet and rsErr are passed by value, and the updated ones come
        /// from EndValidateMemberServer.
        /// </summary>
        public System.IAsyncResult BeginValidateMemberServer(string vsToken, System.Data.DataSet oDsServerList, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateMemberServer", new object[] {
                        vsToken,
                        oDsServerList,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the DataSet from slot 1 and the text from slot 2, then returns slot 0.
        /// </summary>
        public int EndValidateMemberServer(System.IAsyncResult asyncResult, out System.Data.DataSet oDsServerList, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            oDsServerList = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ValidateMemberServerAsync(string vsToken, System.Data.DataSet oDsServerList, string rsErr) {
            this.ValidateMemberServerAsync(vsToken, oDsServerList, rsErr, null);
        }
        
        /// <summary>
        /// Event-driven form; the DataSet is exposed as oDsServerList on the event args.
        /// </summary>
        public void ValidateMemberServerAsync(string vsToken, System.Data.DataSet oDsServerList, string rsErr, object userState) {
            if ((this.ValidateMemberServerOperationCompleted == null)) {
                this.ValidateMemberServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateMemberServerOperationCompleted);
            }
            this.InvokeAsync("ValidateMemberServer", new object[] {
                        vsToken,
                        oDsServerList,
                        rsErr}, this.ValidateMemberServerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches to ValidateMemberServerCompleted only when subscribed.
        /// </summary>
        private void OnValidateMemberServerOperationCompleted(object arg) {
            if ((this.ValidateMemberServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateMemberServerCompleted(this, new ValidateMemberServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// fileAttribute is this namespace's own FileAttributes enum, not System.IO.FileAttributes,
        /// because System.IO is not imported, so a System.IO value needs an explicit cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ChangeFileAttributes", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ChangeFileAttributes(string vsToken, string filePath, FileAttributes fileAttribute, ref string rsErr) {
            // The flags value is serialized by XmlSerializer as a space-separated list of member
            // names; for example, ReadOnly | Hidden (value 3) is written as "ReadOnly Hidden".
            // rsErr comes back in slot 1 beside the int result in slot 0.
            object[] results = this.Invoke("ChangeFileAttributes", new object[] {
                        vsToken,
                        filePath,
                        fileAttribute,
                        rsErr});
            // rsErr is replaced by the response text before slot 0 is unboxed and returned.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form with the same argument order. The enum is serialized when the request
        /// is sent.
        /// </summary>
        public System.IAsyncResult BeginChangeFileAttributes(string vsToken, string filePath, FileAttributes fileAttribute, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ChangeFileAttributes", new object[] {
                        vsToken,
                        filePath,
                        fileAttribute,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginChangeFileAttributes. It rethrows any failure, reads rsErr from slot 1
        /// and returns slot 0.
        /// </summary>
        public int EndChangeFileAttributes(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
    }
    
    /// <summary>
    /// Handler signature for ValidateDocDetailsInsertXrefVersionsCompleted. The sender is the proxy
    /// that ran the call.
    /// </summary>
    public delegate void ValidateDocDetailsInsertXrefVersionsCompletedEventHandler(object sender, ValidateDocDetailsInsertXrefVersionsCompletedEventArgs e);
    
    public partial class ValidateDocDetailsInsertXrefVersionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response array exactly as the base class delivered it. The slot positions match the
        /// blocking method.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the proxy's completion handler, creates
        /// these args.
        /// </summary>
        internal ValidateDocDetailsInsertXrefVersionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed view of slot 0.
        /// </summary>
        public int Result {
            get {
                // RaiseExceptionIfNecessary throws an InvalidOperationException if the call was
                // cancelled, or a TargetInvocationException wrapping Error if it failed, so the
                // slots are read only after a successful call.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Typed view of slot 1, with the same error check as Result.
        /// </summary>
        public string[] rlMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for Create_RelationCompleted.
    /// </summary>
    public delegate void Create_RelationCompletedEventHandler(object sender, Create_RelationCompletedEventArgs e);
    
    public partial class Create_RelationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the int result and the message array, in slots 0 and 1.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes the error, the cancel flag and the userState to the base class, which exposes
        /// them as Error, Cancelled and UserState.
        /// </summary>
        internal Create_RelationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws, as described above, when the call failed or was cancelled; otherwise it unboxes
        /// slot 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The message array from slot 1, guarded the same way.
        /// </summary>
        public string[] rlMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GenerateSecDataSetCompleted.
    /// </summary>
    public delegate void GenerateSecDataSetCompletedEventHandler(object sender, GenerateSecDataSetCompletedEventArgs e);
    
    public partial class GenerateSecDataSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Three slots: the bool result, the DataSet and the message array.
        /// </summary>
        private object[] results;
        
        internal GenerateSecDataSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Unboxes slot 0 as bool. Reading it on a failed call throws instead.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The DataSet from slot 1, matching the ref parameter of the blocking call.
        /// </summary>
        public System.Data.DataSet oDssecurity {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <summary>
        /// The message array is in slot 2 here, shifted by the DataSet in slot 1.
        /// </summary>
        public string[] rlMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for SaveSecurityCompleted.
    /// </summary>
    public delegate void SaveSecurityCompletedEventHandler(object sender, SaveSecurityCompletedEventArgs e);
    
    public partial class SaveSecurityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the bool result and the message array.
        /// </summary>
        private object[] results;
        
        internal SaveSecurityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The bool from slot 0, available only after a successful call.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The message array from slot 1.
        /// </summary>
        public string[] rlMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// BulkSendExternalMails returns nothing, so its handler takes the base AsyncCompletedEventArgs
    /// and there is no custom args class.
    /// </summary>
    public delegate void BulkSendExternalMailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Handler signature for RecieveFileCompleted.
    /// </summary>
    public delegate void RecieveFileCompletedEventHandler(object sender, RecieveFileCompletedEventArgs e);
    
    public partial class RecieveFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the int result and the rsErr string.
        /// </summary>
        private object[] results;
        
        internal RecieveFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0, guarded by the error and cancel check.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The string from slot 1, which may be null if the response carried none.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for SilentLoginCompleted.
    /// </summary>
    public delegate void SilentLoginCompletedEventHandler(object sender, SilentLoginCompletedEventArgs e);
    
    public partial class SilentLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the int result and sErr. The group names are not returned.
        /// </summary>
        private object[] results;
        
        internal SilentLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The sErr string from slot 1.
        /// </summary>
        public string sErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for WIndowsLoginCompleted.
    /// </summary>
    public delegate void WIndowsLoginCompletedEventHandler(object sender, WIndowsLoginCompletedEventArgs e);
    
    public partial class WIndowsLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the int result and rsErr.
        /// </summary>
        private object[] results;
        
        internal WIndowsLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0. Reading it rethrows any failure of the request.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The rsErr string from slot 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetFileAttributesCompleted.
    /// </summary>
    public delegate void GetFileAttributesCompletedEventHandler(object sender, GetFileAttributesCompletedEventArgs e);
    
    public partial class GetFileAttributesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the int result and the returned DataSet. There is no error string for this
        /// operation.
        /// </summary>
        private object[] results;
        
        internal GetFileAttributesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The DataSet from slot 1.
        /// </summary>
        public System.Data.DataSet oDsAttributeInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ConfigureMemberServerCompleted.
    /// </summary>
    public delegate void ConfigureMemberServerCompletedEventHandler(object sender, ConfigureMemberServerCompletedEventArgs e);
    
    public partial class ConfigureMemberServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the int result and rsErr. The two int arguments are not returned.
        /// </summary>
        private object[] results;
        
        internal ConfigureMemberServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The rsErr string from slot 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetNextServerIDCompleted.
    /// </summary>
    public delegate void GetNextServerIDCompletedEventHandler(object sender, GetNextServerIDCompletedEventArgs e);
    
    public partial class GetNextServerIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Three slots: the int result, the returned iNextServerID and rsErr.
        /// </summary>
        private object[] results;
        
        internal GetNextServerIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The result from slot 0. Compare with iNextServerID, which is a separate int in slot 1.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Unboxes slot 1; it corresponds to the ref int of the blocking call.
        /// </summary>
        public int iNextServerID {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <summary>
        /// The rsErr string, in slot 2 because slot 1 holds the int.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ValidateMemberServerCompleted.
    /// </summary>
    public delegate void ValidateMemberServerCompletedEventHandler(object sender, ValidateMemberServerCompletedEventArgs e);
    
    public partial class ValidateMemberServerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Three slots: the int result, the server list DataSet and rsErr.
        /// </summary>
        private object[] results;
        
        internal ValidateMemberServerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The DataSet from slot 1, matching the ref parameter of the blocking call.
        /// </summary>
        public System.Data.DataSet oDsServerList {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <summary>
        /// The rsErr string from slot 2.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature taking ChangeFileAttributesCompletedEventArgs. Its layout matches the two
    /// response slots of ChangeFileAttributes.
    /// </summary>
    public delegate void ChangeFileAttributesCompletedEventHandler(object sender, ChangeFileAttributesCompletedEventArgs e);
    
    public partial class ChangeFileAttributesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two slots: the int result and rsErr.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes the status to the base class and keeps the raw array for the typed getters.
        /// </summary>
        internal ChangeFileAttributesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int from slot 0, read only after the error and cancel check.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The rsErr string from slot 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Flags means members combine by bitwise OR; for example, Hidden | Archive is 2 + 32 = 34. The
    /// XmlType attribute sets the XML namespace in which the enum's names are written.
    /// </summary>
    [System.FlagsAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://WrenchGlobal/")]
    public enum FileAttributes {
        
        /// <summary>
        /// Each member is a single bit, so a combined value can be tested with HasFlag or a bitwise
        /// AND.
        /// </summary>
        ReadOnly = 1,
        
        Hidden = 2,
        
        System = 4,
        
        /// <summary>
        /// Combined with ReadOnly, this gives 16 | 1 = 17, which XmlSerializer writes as the two
        /// names separated by a space.
        /// </summary>
        Directory = 16,
        
        Archive = 32,
        
        Device = 64,
        
        /// <summary>
        /// Normal is its own bit (128), not zero, so a value of 0 matches no member name here.
        /// </summary>
        Normal = 128,
        
        Temporary = 256,
        
        SparseFile = 512,
        
        ReparsePoint = 1024,
        
        Compressed = 2048,
        
        Offline = 4096,
        
        NotContentIndexed = 8192,
        
        Encrypted = 16384,
        
        IntegrityStream = 32768,
        
        /// <summary>
        /// The largest member; 131072 is 2 to the power 17, so every defined value fits in an int.
        /// </summary>
        NoScrubData = 131072
    }
}

#pragma warning restore 1591
