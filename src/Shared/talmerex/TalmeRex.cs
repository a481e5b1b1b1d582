#pragma warning disable 1591

namespace Shared.talmerex {
    [System.Web.Services.WebServiceBindingAttribute(Name="TalmeRexSoap", Namespace="http://VelveLix/")]
    public partial class TalmeRex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion delegate used only by GetVersionIndexAsync. It stays null until the first
        /// Async call, which creates it once, and every later call on this instance reuses it. The
        /// thirteen fields below follow the same rule, each for its own operation.
        /// </summary>
        private System.Threading.SendOrPostCallback GetVersionIndexOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogOutOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLastAccessOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLICTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearLICTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClrUsersFrm_LIC_TableOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckLICTableIsActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExecuteSQLOperationCompleted;
        
        private System.Threading.SendOrPostCallback DBTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTimeOutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUniqueIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrivateDBLinkOperationCompleted;
        
        /// <summary>
        /// Raised only when a GetVersionIndexAsync call finishes, whether it succeeds, fails or is
        /// cancelled; the blocking and Begin/End forms never raise it. Each event below is tied the
        /// same way to its own Async method and to no other path.
        /// </summary>
        public event GetVersionIndexCompletedEventHandler GetVersionIndexCompleted;
        
        public event LoginCompletedEventHandler LoginCompleted;
        
        public event LogOutCompletedEventHandler LogOutCompleted;
        
        public event UpdateLastAccessCompletedEventHandler UpdateLastAccessCompleted;
        
        public event GetLICTableCompletedEventHandler GetLICTableCompleted;
        
        public event ClearLICTableCompletedEventHandler ClearLICTableCompleted;
        
        public event ClrUsersFrm_LIC_TableCompletedEventHandler ClrUsersFrm_LIC_TableCompleted;
        
        public event CheckLICTableIsActiveCompletedEventHandler CheckLICTableIsActiveCompleted;
        
        public event ExecuteSQLCompletedEventHandler ExecuteSQLCompleted;
        
        public event DBTransactionCompletedEventHandler DBTransactionCompleted;
        
        public event SetTimeOutCompletedEventHandler SetTimeOutCompleted;
        
        public event GetUniqueIDCompletedEventHandler GetUniqueIDCompleted;
        
        public event GetDateCompletedEventHandler GetDateCompleted;
        
        public event GetPrivateDBLinkCompletedEventHandler GetPrivateDBLinkCompleted;
        
        /// <summary>
        /// Completion callback for the GetServerList operation: it wraps the base class's result in
        /// GetServerListCompletedEventArgs and raises GetServerListCompleted.
        /// </summary>
        private void OnGetServerListOperationCompleted(object arg) {
            // With no subscriber the completion is dropped silently; invoking a null event field
            // would throw a NullReferenceException instead.
            if ((this.GetServerListCompleted != null)) {
                // InvokeAsync always passes an InvokeCompletedEventArgs here, so the cast holds;
                // Results is null when Error is set, and the typed args never read it in that
                // case.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerListCompleted(this, new GetServerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds the method to a SOAPAction and a wrapped literal body: the request is one element
        /// named after the operation, with one child per parameter in order, and the response wraps
        /// the return value and the ref values the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetVersionIndex", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetVersionIndex(ref System.Data.DataSet roDS, ref string rsErr) {
            // Blocks until the response arrives. If the server returns a fault or the transport
            // fails, Invoke throws, and roDS and rsErr keep the values they had before the call.
            object[] results = this.Invoke("GetVersionIndex", new object[] {
                        roDS,
                        rsErr});
            // The response array is ordered return value first, then ref parameters in declaration
            // order, so roDS is results[1] and rsErr is results[2].
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            // The int status is always at index 0; this proxy does not interpret it, so callers
            // must check it together with rsErr.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The ref parameters become plain inputs here,
        /// and their returned values can be read only through EndGetVersionIndex.
        /// </summary>
        public System.IAsyncResult BeginGetVersionIndex(System.Data.DataSet roDS, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetVersionIndex", new object[] {
                        roDS,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by BeginGetVersionIndex. EndInvoke waits if the
        /// call has not finished and rethrows any fault, so the out values are set only on success.
        /// </summary>
        public int EndGetVersionIndex(System.IAsyncResult asyncResult, out System.Data.DataSet roDS, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState; a call started this way carries no
        /// token that CancelAsync could match.
        /// </summary>
        public void GetVersionIndexAsync(System.Data.DataSet roDS, string rsErr) {
            this.GetVersionIndexAsync(roDS, rsErr, null);
        }
        
        /// <summary>
        /// Event-based form: it returns at once, and the result arrives through
        /// GetVersionIndexCompleted on the synchronization context that was current when this
        /// method was called.
        /// </summary>
        public void GetVersionIndexAsync(System.Data.DataSet roDS, string rsErr, object userState) {
            // The delegate is built on first use only, so repeated Async calls share one callback
            // object instead of allocating a new one each time.
            if ((this.GetVersionIndexOperationCompleted == null)) {
                this.GetVersionIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVersionIndexOperationCompleted);
            }
            // userState comes back unchanged as UserState on the event args; it lets a handler
            // tell concurrent calls apart and lets CancelAsync target this call.
            this.InvokeAsync("GetVersionIndex", new object[] {
                        roDS,
                        rsErr}, this.GetVersionIndexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync (the UI thread in a WinForms app, for
        /// example), so handlers can update controls without marshalling.
        /// </summary>
        private void OnGetVersionIndexOperationCompleted(object arg) {
            if ((this.GetVersionIndexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error and Cancelled are passed through untouched; the typed args decide
                // later, when a property is read, whether to throw.
                this.GetVersionIndexCompleted(this, new GetVersionIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/Login", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Login(System.Data.DataSet roDs, int iMODE, ref bool bAvailable, ref string sToken, ref string rsErr) {
            // The five values are sent in this exact order; the wrapped request element takes its
            // children from this array, so the order must match the parameter list.
            object[] results = this.Invoke("Login", new object[] {
                        roDs,
                        iMODE,
                        bAvailable,
                        sToken,
                        rsErr});
            // Worked mapping: the response holds [status, bAvailable, sToken, rsErr], so index 1
            // is bAvailable even though it is the third parameter.
            bAvailable = ((bool)(results[1]));
            // sToken is overwritten by the service's value; the other operations here that take
            // vsToken receive it as an input.
            sToken = ((string)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// All five inputs go out, including the starting values of the ref-style bAvailable,
        /// sToken and rsErr, which this overload takes by value.
        /// </summary>
        public System.IAsyncResult BeginLogin(System.Data.DataSet roDs, int iMODE, bool bAvailable, string sToken, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        roDs,
                        iMODE,
                        bAvailable,
                        sToken,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Only the three values that Login returns are surfaced as out parameters; roDs and iMODE
        /// are not echoed.
        /// </summary>
        public int EndLogin(System.IAsyncResult asyncResult, out bool bAvailable, out string sToken, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            bAvailable = ((bool)(results[1]));
            sToken = ((string)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completion handler sees UserState as null.
        /// </summary>
        public void LoginAsync(System.Data.DataSet roDs, int iMODE, bool bAvailable, string sToken, string rsErr) {
            this.LoginAsync(roDs, iMODE, bAvailable, sToken, rsErr, null);
        }
        
        /// <summary>
        /// The six-argument form; pass a distinct userState if several logins may be pending at
        /// once, because CancelAsync matches on that object.
        /// </summary>
        public void LoginAsync(System.Data.DataSet roDs, int iMODE, bool bAvailable, string sToken, string rsErr, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        roDs,
                        iMODE,
                        bAvailable,
                        sToken,
                        rsErr}, this.LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LoginCompleted with typed access to bAvailable, sToken and rsErr; reading them
        /// after a failed call throws instead of returning defaults.
        /// </summary>
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/LogOut", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int LogOut(string vsToken, ref string rsErr) {
            object[] results = this.Invoke("LogOut", new object[] {
                        vsToken,
                        rsErr});
            // Index 1 is rsErr because vsToken is not part of the response.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// rsErr here is only the value sent in the request; the returned one is read through
        /// EndLogOut.
        /// </summary>
        public System.IAsyncResult BeginLogOut(string vsToken, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogOut", new object[] {
                        vsToken,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// It reads index 1 for the same reason as the blocking form: the single input vsToken is
        /// not echoed.
        /// </summary>
        public int EndLogOut(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void LogOutAsync(string vsToken, string rsErr) {
            this.LogOutAsync(vsToken, rsErr, null);
        }
        
        /// <summary>
        /// Starts LogOut without blocking; the result is delivered through LogOutCompleted.
        /// </summary>
        public void LogOutAsync(string vsToken, string rsErr, object userState) {
            if ((this.LogOutOperationCompleted == null)) {
                this.LogOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogOutOperationCompleted);
            }
            this.InvokeAsync("LogOut", new object[] {
                        vsToken,
                        rsErr}, this.LogOutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in LogOutCompletedEventArgs, whose properties are Result and rsErr.
        /// </summary>
        private void OnLogOutOperationCompleted(object arg) {
            if ((this.LogOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogOutCompleted(this, new LogOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/UpdateLastAccess", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateLastAccess(string vsToken, ref string rsErr) {
            object[] results = this.Invoke("UpdateLastAccess", new object[] {
                        vsToken,
                        rsErr});
            // rsErr sits at results[1]; if a later version of the operation added another ref
            // parameter before it, this index would shift.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; pair it with EndUpdateLastAccess using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateLastAccess(string vsToken, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateLastAccess", new object[] {
                        vsToken,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// It rethrows any fault from the call before touching rsErr.
        /// </summary>
        public int EndUpdateLastAccess(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void UpdateLastAccessAsync(string vsToken, string rsErr) {
            this.UpdateLastAccessAsync(vsToken, rsErr, null);
        }
        
        /// <summary>
        /// The callback field is set on first use here and reused by later UpdateLastAccessAsync
        /// calls on this instance.
        /// </summary>
        public void UpdateLastAccessAsync(string vsToken, string rsErr, object userState) {
            if ((this.UpdateLastAccessOperationCompleted == null)) {
                this.UpdateLastAccessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLastAccessOperationCompleted);
            }
            this.InvokeAsync("UpdateLastAccess", new object[] {
                        vsToken,
                        rsErr}, this.UpdateLastAccessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateLastAccessCompleted only if a handler is attached at the moment the
        /// completion runs.
        /// </summary>
        private void OnUpdateLastAccessOperationCompleted(object arg) {
            if ((this.UpdateLastAccessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLastAccessCompleted(this, new UpdateLastAccessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetLICTable", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLICTable(string vsToken, ref System.Data.DataSet oDsLIC, ref string rsErr) {
            // The DataSet is serialized as part of the request body, so a large oDsLIC passed in
            // adds to the request size even when the caller only wants the returned table.
            object[] results = this.Invoke("GetLICTable", new object[] {
                        vsToken,
                        oDsLIC,
                        rsErr});
            // results[1] is the returned DataSet and results[2] is rsErr; vsToken is skipped
            // because it is by value.
            oDsLIC = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The DataSet passed here is sent as is; the replacement comes back only through
        /// EndGetLICTable.
        /// </summary>
        public System.IAsyncResult BeginGetLICTable(string vsToken, System.Data.DataSet oDsLIC, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLICTable", new object[] {
                        vsToken,
                        oDsLIC,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Retrieves the returned DataSet and error text; it throws if the remote call faulted.
        /// </summary>
        public int EndGetLICTable(System.IAsyncResult asyncResult, out System.Data.DataSet oDsLIC, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            oDsLIC = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void GetLICTableAsync(string vsToken, System.Data.DataSet oDsLIC, string rsErr) {
            this.GetLICTableAsync(vsToken, oDsLIC, rsErr, null);
        }
        
        /// <summary>
        /// Starts GetLICTable without blocking; GetLICTableCompletedEventArgs later exposes the
        /// returned DataSet as oDsLIC.
        /// </summary>
        public void GetLICTableAsync(string vsToken, System.Data.DataSet oDsLIC, string rsErr, object userState) {
            if ((this.GetLICTableOperationCompleted == null)) {
                this.GetLICTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLICTableOperationCompleted);
            }
            this.InvokeAsync("GetLICTable", new object[] {
                        vsToken,
                        oDsLIC,
                        rsErr}, this.GetLICTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GetLICTableCompleted handlers.
        /// </summary>
        private void OnGetLICTableOperationCompleted(object arg) {
            if ((this.GetLICTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLICTableCompleted(this, new GetLICTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ClearLICTable", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearLICTable(ref string rsErr) {
            // The argument array has a single element because ClearLICTable takes no other
            // parameters.
            object[] results = this.Invoke("ClearLICTable", new object[] {
                        rsErr});
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends only rsErr; no token is passed to this operation.
        /// </summary>
        public System.IAsyncResult BeginClearLICTable(string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearLICTable", new object[] {
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Index 1 is rsErr, the only value returned besides the status.
        /// </summary>
        public int EndClearLICTable(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void ClearLICTableAsync(string rsErr) {
            this.ClearLICTableAsync(rsErr, null);
        }
        
        /// <summary>
        /// Lazily creates the ClearLICTable callback, then starts the call.
        /// </summary>
        public void ClearLICTableAsync(string rsErr, object userState) {
            if ((this.ClearLICTableOperationCompleted == null)) {
                this.ClearLICTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearLICTableOperationCompleted);
            }
            this.InvokeAsync("ClearLICTable", new object[] {
                        rsErr}, this.ClearLICTableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in ClearLICTableCompletedEventArgs and raises
        /// ClearLICTableCompleted.
        /// </summary>
        private void OnClearLICTableOperationCompleted(object arg) {
            if ((this.ClearLICTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearLICTableCompleted(this, new ClearLICTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ClrUsersFrm_LIC_Table", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClrUsersFrm_LIC_Table(System.Data.DataTable oDtUsersStat, ref string sErr) {
            // The DataTable is serialized into the request body; nothing in it is sent back.
            object[] results = this.Invoke("ClrUsersFrm_LIC_Table", new object[] {
                        oDtUsersStat,
                        sErr});
            // sErr is at index 1 because the table is not echoed.
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of ClrUsersFrm_LIC_Table; the error text comes back only through the matching
        /// End call.
        /// </summary>
        public System.IAsyncResult BeginClrUsersFrm_LIC_Table(System.Data.DataTable oDtUsersStat, string sErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClrUsersFrm_LIC_Table", new object[] {
                        oDtUsersStat,
                        sErr}, callback, asyncState);
        }

        /// <summary>
        /// Returns the status and copies results[1] into sErr.
        /// </summary>
        public int EndClrUsersFrm_LIC_Table(System.IAsyncResult asyncResult, out string sErr) {
            object[] results = this.EndInvoke(asyncResult);
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void ClrUsersFrm_LIC_TableAsync(System.Data.DataTable oDtUsersStat, string sErr) {
            this.ClrUsersFrm_LIC_TableAsync(oDtUsersStat, sErr, null);
        }
        
        /// <summary>
        /// Event-based form; the handler receives the status and sErr through
        /// ClrUsersFrm_LIC_TableCompletedEventArgs.
        /// </summary>
        public void ClrUsersFrm_LIC_TableAsync(System.Data.DataTable oDtUsersStat, string sErr, object userState) {
            if ((this.ClrUsersFrm_LIC_TableOperationCompleted == null)) {
                this.ClrUsersFrm_LIC_TableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClrUsersFrm_LIC_TableOperationCompleted);
            }
            this.InvokeAsync("ClrUsersFrm_LIC_Table", new object[] {
                        oDtUsersStat,
                        sErr}, this.ClrUsersFrm_LIC_TableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ClrUsersFrm_LIC_TableCompleted if any handler is attached.
        /// </summary>
        private void OnClrUsersFrm_LIC_TableOperationCompleted(object arg) {
            if ((this.ClrUsersFrm_LIC_TableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClrUsersFrm_LIC_TableCompleted(this, new ClrUsersFrm_LIC_TableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CheckLICTableIsActive", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckLICTableIsActive(ref string rsErr) {
            object[] results = this.Invoke("CheckLICTableIsActive", new object[] {
                        rsErr});
            // rsErr is overwritten with the server's value from index 1.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts CheckLICTableIsActive without blocking.
        /// </summary>
        public System.IAsyncResult BeginCheckLICTableIsActive(string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckLICTableIsActive", new object[] {
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Reads results[1] into rsErr after EndInvoke succeeds.
        /// </summary>
        public int EndCheckLICTableIsActive(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void CheckLICTableIsActiveAsync(string rsErr) {
            this.CheckLICTableIsActiveAsync(rsErr, null);
        }
        
        /// <summary>
        /// Lazily creates the callback for CheckLICTableIsActive and starts the call.
        /// </summary>
        public void CheckLICTableIsActiveAsync(string rsErr, object userState) {
            if ((this.CheckLICTableIsActiveOperationCompleted == null)) {
                this.CheckLICTableIsActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckLICTableIsActiveOperationCompleted);
            }
            this.InvokeAsync("CheckLICTableIsActive", new object[] {
                        rsErr}, this.CheckLICTableIsActiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in CheckLICTableIsActiveCompletedEventArgs for the event.
        /// </summary>
        private void OnCheckLICTableIsActiveOperationCompleted(object arg) {
            if ((this.CheckLICTableIsActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckLICTableIsActiveCompleted(this, new CheckLICTableIsActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ExecuteSQL", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ExecuteSQL(string vsToken, string[] vsSqls, int iOnTran, ref int[] rsStatus, ref string rsErr) {
            // The order here fixes the XML child order: token, statements, iOnTran, rsStatus,
            // rsErr.
            object[] results = this.Invoke("ExecuteSQL", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        rsStatus,
                        rsErr});
            // Worked mapping: with inputs (token, sqls, iOnTran, rsStatus, rsErr) the response is
            // [status, rsStatus, rsErr], so rsStatus is index 1 and rsErr is index 2.
            rsStatus = ((int[])(results[1]));
            // rsErr comes after rsStatus because it is declared after it.
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The caller's rsStatus array is sent as an input here; the array the service returns is
        /// available only from EndExecuteSQL.
        /// </summary>
        public System.IAsyncResult BeginExecuteSQL(string vsToken, string[] vsSqls, int iOnTran, int[] rsStatus, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExecuteSQL", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        rsStatus,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// The cast to int[] assumes the service returns an integer array; a null element in the
        /// response gives a null rsStatus rather than an exception.
        /// </summary>
        public int EndExecuteSQL(System.IAsyncResult asyncResult, out int[] rsStatus, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsStatus = ((int[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void ExecuteSQLAsync(string vsToken, string[] vsSqls, int iOnTran, int[] rsStatus, string rsErr) {
            this.ExecuteSQLAsync(vsToken, vsSqls, iOnTran, rsStatus, rsErr, null);
        }
        
        /// <summary>
        /// Starts ExecuteSQL without blocking; ExecuteSQLCompletedEventArgs later exposes rsStatus
        /// and rsErr.
        /// </summary>
        public void ExecuteSQLAsync(string vsToken, string[] vsSqls, int iOnTran, int[] rsStatus, string rsErr, object userState) {
            if ((this.ExecuteSQLOperationCompleted == null)) {
                this.ExecuteSQLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteSQLOperationCompleted);
            }
            this.InvokeAsync("ExecuteSQL", new object[] {
                        vsToken,
                        vsSqls,
                        iOnTran,
                        rsStatus,
                        rsErr}, this.ExecuteSQLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to ExecuteSQLCompleted handlers on the captured context.
        /// </summary>
        private void OnExecuteSQLOperationCompleted(object arg) {
            if ((this.ExecuteSQLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExecuteSQLCompleted(this, new ExecuteSQLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/DBTransaction", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DBTransaction(string vsToken, string vsTransation, ref string rsErr) {
            object[] results = this.Invoke("DBTransaction", new object[] {
                        vsToken,
                        vsTransation,
                        rsErr});
            // Index 1 is rsErr because neither string input is echoed.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking DBTransaction; vsTransation is sent exactly as given.
        /// </summary>
        public System.IAsyncResult BeginDBTransaction(string vsToken, string vsTransation, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DBTransaction", new object[] {
                        vsToken,
                        vsTransation,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Copies results[1] into rsErr once the call has completed without a fault.
        /// </summary>
        public int EndDBTransaction(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void DBTransactionAsync(string vsToken, string vsTransation, string rsErr) {
            this.DBTransactionAsync(vsToken, vsTransation, rsErr, null);
        }
        
        /// <summary>
        /// Lazily sets up the DBTransaction callback and starts the call.
        /// </summary>
        public void DBTransactionAsync(string vsToken, string vsTransation, string rsErr, object userState) {
            if ((this.DBTransactionOperationCompleted == null)) {
                this.DBTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDBTransactionOperationCompleted);
            }
            this.InvokeAsync("DBTransaction", new object[] {
                        vsToken,
                        vsTransation,
                        rsErr}, this.DBTransactionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DBTransactionCompleted with Result and rsErr.
        /// </summary>
        private void OnDBTransactionOperationCompleted(object arg) {
            if ((this.DBTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DBTransactionCompleted(this, new DBTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SetTimeOut", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetTimeOut(int iCommandTimeOut, ref string rsErr) {
            object[] results = this.Invoke("SetTimeOut", new object[] {
                        iCommandTimeOut,
                        rsErr});
            // rsErr is at index 1, after the status.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of SetTimeOut.
        /// </summary>
        public System.IAsyncResult BeginSetTimeOut(int iCommandTimeOut, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetTimeOut", new object[] {
                        iCommandTimeOut,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// It rethrows any fault before reading rsErr.
        /// </summary>
        public int EndSetTimeOut(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void SetTimeOutAsync(int iCommandTimeOut, string rsErr) {
            this.SetTimeOutAsync(iCommandTimeOut, rsErr, null);
        }
        
        /// <summary>
        /// Starts SetTimeOut without blocking; the outcome arrives through SetTimeOutCompleted.
        /// </summary>
        public void SetTimeOutAsync(int iCommandTimeOut, string rsErr, object userState) {
            if ((this.SetTimeOutOperationCompleted == null)) {
                this.SetTimeOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTimeOutOperationCompleted);
            }
            this.InvokeAsync("SetTimeOut", new object[] {
                        iCommandTimeOut,
                        rsErr}, this.SetTimeOutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in SetTimeOutCompletedEventArgs.
        /// </summary>
        private void OnSetTimeOutOperationCompleted(object arg) {
            if ((this.SetTimeOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTimeOutCompleted(this, new SetTimeOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetUniqueID", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetUniqueID(string vsToken, string vsIDName, ref string rsErr) {
            object[] results = this.Invoke("GetUniqueID", new object[] {
                        vsToken,
                        vsIDName,
                        rsErr});
            // rsErr is index 1; the int returned from index 0 is the only other value this
            // operation provides.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetUniqueID.
        /// </summary>
        public System.IAsyncResult BeginGetUniqueID(string vsToken, string vsIDName, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUniqueID", new object[] {
                        vsToken,
                        vsIDName,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Returns results[0] as the int result after copying rsErr.
        /// </summary>
        public int EndGetUniqueID(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void GetUniqueIDAsync(string vsToken, string vsIDName, string rsErr) {
            this.GetUniqueIDAsync(vsToken, vsIDName, rsErr, null);
        }
        
        /// <summary>
        /// Event-based GetUniqueID; handlers read Result and rsErr from
        /// GetUniqueIDCompletedEventArgs.
        /// </summary>
        public void GetUniqueIDAsync(string vsToken, string vsIDName, string rsErr, object userState) {
            if ((this.GetUniqueIDOperationCompleted == null)) {
                this.GetUniqueIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUniqueIDOperationCompleted);
            }
            this.InvokeAsync("GetUniqueID", new object[] {
                        vsToken,
                        vsIDName,
                        rsErr}, this.GetUniqueIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetUniqueIDCompleted if any handler is attached.
        /// </summary>
        private void OnGetUniqueIDOperationCompleted(object arg) {
            if ((this.GetUniqueIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUniqueIDCompleted(this, new GetUniqueIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDate", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDate(ref string rsDate, ref string rsErr) {
            object[] results = this.Invoke("GetDate", new object[] {
                        rsDate,
                        rsErr});
            // rsDate is results[1] and rsErr is results[2], following declaration order.
            rsDate = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The rsDate value passed here is only the request value; the service's string comes back
        /// through EndGetDate.
        /// </summary>
        public System.IAsyncResult BeginGetDate(string rsDate, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDate", new object[] {
                        rsDate,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Copies both returned strings after EndInvoke succeeds.
        /// </summary>
        public int EndGetDate(System.IAsyncResult asyncResult, out string rsDate, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsDate = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void GetDateAsync(string rsDate, string rsErr) {
            this.GetDateAsync(rsDate, rsErr, null);
        }
        
        /// <summary>
        /// Starts GetDate without blocking; GetDateCompletedEventArgs exposes rsDate.
        /// </summary>
        public void GetDateAsync(string rsDate, string rsErr, object userState) {
            if ((this.GetDateOperationCompleted == null)) {
                this.GetDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDateOperationCompleted);
            }
            this.InvokeAsync("GetDate", new object[] {
                        rsDate,
                        rsErr}, this.GetDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GetDateCompleted handlers.
        /// </summary>
        private void OnGetDateOperationCompleted(object arg) {
            if ((this.GetDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDateCompleted(this, new GetDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetPrivateDBLink", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPrivateDBLink(ref string rsCS, ref string rsErr) {
            object[] results = this.Invoke("GetPrivateDBLink", new object[] {
                        rsCS,
                        rsErr});
            // rsCS is index 1 and rsErr is index 2.
            rsCS = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetPrivateDBLink.
        /// </summary>
        public System.IAsyncResult BeginGetPrivateDBLink(string rsCS, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPrivateDBLink", new object[] {
                        rsCS,
                        rsErr}, callback, asyncState);
        }

        /// <summary>
        /// Copies rsCS and rsErr from the response once the call succeeds.
        /// </summary>
        public int EndGetPrivateDBLink(System.IAsyncResult asyncResult, out string rsCS, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsCS = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void GetPrivateDBLinkAsync(string rsCS, string rsErr) {
            this.GetPrivateDBLinkAsync(rsCS, rsErr, null);
        }
        
        /// <summary>
        /// Lazily creates the GetPrivateDBLink callback and starts the call.
        /// </summary>
        public void GetPrivateDBLinkAsync(string rsCS, string rsErr, object userState) {
            if ((this.GetPrivateDBLinkOperationCompleted == null)) {
                this.GetPrivateDBLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrivateDBLinkOperationCompleted);
            }
            this.InvokeAsync("GetPrivateDBLink", new object[] {
                        rsCS,
                        rsErr}, this.GetPrivateDBLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPrivateDBLinkCompleted with the typed Result, rsCS and rsErr.
        /// </summary>
        private void OnGetPrivateDBLinkOperationCompleted(object arg) {
            if ((this.GetPrivateDBLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrivateDBLinkCompleted(this, new GetPrivateDBLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetFileInfo", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFileInfo(string vsPath, ref string sName, ref string sDir, ref long iFileSize, ref string rsErr) {
            object[] results = this.Invoke("GetFileInfo", new object[] {
                        vsPath,
                        sName,
                        sDir,
                        iFileSize,
                        rsErr});
            // Worked mapping: the response is [status, sName, sDir, iFileSize, rsErr], so the
            // index runs one ahead of the ref parameter's position among the ref parameters.
            sName = ((string)(results[1]));
            sDir = ((string)(results[2]));
            // The cast to long matches the long parameter; the response must carry this value as a
            // 64-bit integer or the unboxing cast throws InvalidCastException.
            iFileSize = ((long)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ExecSQLOutOfTrans", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ExecSQLOutOfTrans(string vsSQL, ref System.Data.DataSet roDS, ref string rsErr) {
            object[] results = this.Invoke("ExecSQLOutOfTrans", new object[] {
                        vsSQL,
                        roDS,
                        rsErr});
            // roDS is index 1 and rsErr is index 2, since vsSQL is not echoed.
            roDS = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/BulkCopy", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int BulkCopy(string vsToken, string[] vsSQLs, int iOnTran, ref int[] rsStatus, System.Data.DataSet oDsBulkCopy, string sDestinationTableName, ref string rsErr) {
            // Array order must follow the parameter list; oDsBulkCopy and sDestinationTableName
            // sit between the ref values in the request but are absent from the response.
            object[] results = this.Invoke("BulkCopy", new object[] {
                        vsToken,
                        vsSQLs,
                        iOnTran,
                        rsStatus,
                        oDsBulkCopy,
                        sDestinationTableName,
                        rsErr});
            // Worked mapping: the response is [status, rsStatus, rsErr]. oDsBulkCopy does not
            // shift rsErr to a later index because by-value inputs are never echoed.
            rsStatus = ((int[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SendExternalMails", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendExternalMails(System.Data.DataSet oDsMail, ref string sErr) {
            object[] results = this.Invoke("SendExternalMails", new object[] {
                        oDsMail,
                        sErr});
            // sErr is index 1.
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetThumbnails", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetThumbnails(System.Data.DataSet oDsThumbNails, ref string sFilePath, ref string sErr) {
            object[] results = this.Invoke("GetThumbnails", new object[] {
                        oDsThumbNails,
                        sFilePath,
                        sErr});
            // sFilePath is index 1 and sErr is index 2.
            sFilePath = ((string)(results[1]));
            sErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GenerateThumbnails", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GenerateThumbnails(System.Data.DataSet oDsFileInfo, ref string sFilePath, ref string sErr) {
            object[] results = this.Invoke("GenerateThumbnails", new object[] {
                        oDsFileInfo,
                        sFilePath,
                        sErr});
            // sFilePath and sErr come from indices 1 and 2, in declaration order.
            sFilePath = ((string)(results[1]));
            sErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ContentSearch", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ContentSearch(string vsSearchStr, int viStart, int viCount, ref System.Data.DataSet rdsResults, ref string rsErr) {
            object[] results = this.Invoke("ContentSearch", new object[] {
                        vsSearchStr,
                        viStart,
                        viCount,
                        rdsResults,
                        rsErr});
            // rdsResults is index 1 and rsErr is index 2; the three search inputs are not echoed.
            rdsResults = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/DesktopSearch", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DesktopSearch(string vsSearchStr, int viCount, ref System.Data.DataSet rdsResults, ref string rsErr) {
            object[] results = this.Invoke("DesktopSearch", new object[] {
                        vsSearchStr,
                        viCount,
                        rdsResults,
                        rsErr});
            // rdsResults comes from index 1 and rsErr from index 2.
            rdsResults = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsLicenseExpired", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsLicenseExpired(ref bool bLicenseExp, ref string sErr) {
            object[] results = this.Invoke("IsLicenseExpired", new object[] {
                        bLicenseExp,
                        sErr});
            // Unboxing to bool throws InvalidCastException if the response element did not
            // deserialize as a bool.
            bLicenseExp = ((bool)(results[1]));
            sErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsDemoLicence", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsDemoLicence(ref bool IsDemoLicence, ref string rsErr) {
            object[] results = this.Invoke("IsDemoLicence", new object[] {
                        IsDemoLicence,
                        rsErr});
            // The bool parameter is index 1 and rsErr is index 2.
            IsDemoLicence = ((bool)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetServerTimeZone", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetServerTimeZone(ref string vtsServerTime, ref string servertimezone_stdname, ref string rsErr) {
            object[] results = this.Invoke("GetServerTimeZone", new object[] {
                        vtsServerTime,
                        servertimezone_stdname,
                        rsErr});
            // Indices 1, 2 and 3 map to vtsServerTime, servertimezone_stdname and rsErr, in that
            // order.
            vtsServerTime = ((string)(results[1]));
            servertimezone_stdname = ((string)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetServerDetails", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetServerDetails(ref string sEncryptedMachineName, ref string sEncryptedPluginPath) {
            object[] results = this.Invoke("GetServerDetails", new object[] {
                        sEncryptedMachineName,
                        sEncryptedPluginPath});
            // The two strings come from indices 1 and 2.
            sEncryptedMachineName = ((string)(results[1]));
            sEncryptedPluginPath = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CheckTransmittalNeededForGenealogy", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckTransmittalNeededForGenealogy(string vsToken, int iGENO_KEY, ref int isTransNeeded, ref string[] rlError) {
            object[] results = this.Invoke("CheckTransmittalNeededForGenealogy", new object[] {
                        vsToken,
                        iGENO_KEY,
                        isTransNeeded,
                        rlError});
            // isTransNeeded is index 1 and rlError is index 2; a null array element in the
            // response leaves rlError null.
            isTransNeeded = ((int)(results[1]));
            rlError = ((string[])(results[2]));
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SaveCustomChar", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveCustomChar(string vsToken, int ObjID, int ObjType, int iRev_NO, ref System.Data.DataSet oDsCharValues, ref string[] rlError) {
            object[] results = this.Invoke("SaveCustomChar", new object[] {
                        vsToken,
                        ObjID,
                        ObjType,
                        iRev_NO,
                        oDsCharValues,
                        rlError});
            // oDsCharValues is index 1 and rlError is index 2; the four leading inputs are not
            // echoed.
            oDsCharValues = ((System.Data.DataSet)(results[1]));
            rlError = ((string[])(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Hides the base class's protected CancelAsync with a public one. It cancels the pending
        /// Async call started with this same userState object, and that call's Completed event then
        /// reports Cancelled.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <summary>
    /// Handler signature for GetVersionIndexCompleted; the sender is the proxy instance that
    /// started the call.
    /// </summary>
    public delegate void GetVersionIndexCompletedEventHandler(object sender, GetVersionIndexCompletedEventArgs e);
    
    public partial class GetVersionIndexCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The raw response array from the base class: the status at index 0, then the ref values.
        /// It is null when the call failed, which is why each getter checks for an error first.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only this assembly constructs it, from the callback that handles the
        /// GetVersionIndex completion.
        /// </summary>
        internal GetVersionIndexCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int status. Like every getter here, it throws instead of returning a value when the
        /// call failed or was cancelled.
        /// </summary>
        public int Result {
            get {
                // Throws TargetInvocationException wrapping Error if the call failed, or
                // InvalidOperationException if it was cancelled. This guard is what keeps the cast
                // below from running on a null array.
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The DataSet returned by the service, which the blocking form would have written into
        /// roDS.
        /// </summary>
        public System.Data.DataSet roDS {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Error text returned at index 2, after the DataSet.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for LoginCompleted.
    /// </summary>
    public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);
    
    public partial class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, bAvailable, sToken, rsErr].
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Built only by the Login completion callback.
        /// </summary>
        internal LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status code from index 0, available only after a successful call.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The availability flag from index 1.
        /// </summary>
        public bool bAvailable {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        /// <summary>
        /// The token returned at index 2; the session operations take this value as vsToken.
        /// </summary>
        public string sToken {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        /// <summary>
        /// Error text at index 3, the last ref parameter of Login.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for LogOutCompleted.
    /// </summary>
    public delegate void LogOutCompletedEventHandler(object sender, LogOutCompletedEventArgs e);
    
    public partial class LogOutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsErr].
        /// </summary>
        private object[] results;
        
        internal LogOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws for a failed or cancelled logout before reading index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for UpdateLastAccessCompleted.
    /// </summary>
    public delegate void UpdateLastAccessCompletedEventHandler(object sender, UpdateLastAccessCompletedEventArgs e);
    
    public partial class UpdateLastAccessCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsErr].
        /// </summary>
        private object[] results;
        
        internal UpdateLastAccessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0 after the error check.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetLICTableCompleted.
    /// </summary>
    public delegate void GetLICTableCompletedEventHandler(object sender, GetLICTableCompletedEventArgs e);
    
    public partial class GetLICTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, DataSet, rsErr].
        /// </summary>
        private object[] results;
        
        internal GetLICTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The DataSet that the blocking form would have written into oDsLIC.
        /// </summary>
        public System.Data.DataSet oDsLIC {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Error text at index 2.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ClearLICTableCompleted.
    /// </summary>
    public delegate void ClearLICTableCompletedEventHandler(object sender, ClearLICTableCompletedEventArgs e);
    
    public partial class ClearLICTableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsErr].
        /// </summary>
        private object[] results;
        
        internal ClearLICTableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ClrUsersFrm_LIC_TableCompleted.
    /// </summary>
    public delegate void ClrUsersFrm_LIC_TableCompletedEventHandler(object sender, ClrUsersFrm_LIC_TableCompletedEventArgs e);
    
    public partial class ClrUsersFrm_LIC_TableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, sErr]; the DataTable that was sent is not included.
        /// </summary>
        private object[] results;
        
        internal ClrUsersFrm_LIC_TableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Named sErr to match this operation's parameter name, not rsErr as elsewhere.
        /// </summary>
        public string sErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for CheckLICTableIsActiveCompleted.
    /// </summary>
    public delegate void CheckLICTableIsActiveCompletedEventHandler(object sender, CheckLICTableIsActiveCompletedEventArgs e);
    
    public partial class CheckLICTableIsActiveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsErr].
        /// </summary>
        private object[] results;
        
        internal CheckLICTableIsActiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for ExecuteSQLCompleted.
    /// </summary>
    public delegate void ExecuteSQLCompletedEventHandler(object sender, ExecuteSQLCompletedEventArgs e);
    
    public partial class ExecuteSQLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsStatus array, rsErr].
        /// </summary>
        private object[] results;
        
        internal ExecuteSQLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The integer array returned for the submitted SQL strings; it may be null if the service
        /// sent none.
        /// </summary>
        public int[] rsStatus {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[1]));
            }
        }
        
        /// <summary>
        /// Error text at index 2, after the status array.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for DBTransactionCompleted.
    /// </summary>
    public delegate void DBTransactionCompletedEventHandler(object sender, DBTransactionCompletedEventArgs e);
    
    public partial class DBTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsErr].
        /// </summary>
        private object[] results;
        
        internal DBTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for SetTimeOutCompleted.
    /// </summary>
    public delegate void SetTimeOutCompletedEventHandler(object sender, SetTimeOutCompletedEventArgs e);
    
    public partial class SetTimeOutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsErr].
        /// </summary>
        private object[] results;
        
        internal SetTimeOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetUniqueIDCompleted.
    /// </summary>
    public delegate void GetUniqueIDCompletedEventHandler(object sender, GetUniqueIDCompletedEventArgs e);
    
    public partial class GetUniqueIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [int result, rsErr].
        /// </summary>
        private object[] results;
        
        internal GetUniqueIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The int returned by GetUniqueID, read from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// Error text at index 1.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetDateCompleted.
    /// </summary>
    public delegate void GetDateCompletedEventHandler(object sender, GetDateCompletedEventArgs e);
    
    public partial class GetDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsDate, rsErr].
        /// </summary>
        private object[] results;
        
        internal GetDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The date string exactly as the service returned it.
        /// </summary>
        public string rsDate {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Error text at index 2.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetPrivateDBLinkCompleted.
    /// </summary>
    public delegate void GetPrivateDBLinkCompletedEventHandler(object sender, GetPrivateDBLinkCompletedEventArgs e);
    
    public partial class GetPrivateDBLinkCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The response laid out as [status, rsCS, rsErr].
        /// </summary>
        private object[] results;
        
        internal GetPrivateDBLinkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Status from index 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        /// <summary>
        /// The string that the blocking form would have written into rsCS.
        /// </summary>
        public string rsCS {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <summary>
        /// Error text at index 2.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
}

#pragma warning restore 1591
