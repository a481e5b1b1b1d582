/*
 * Calls a remote SOAP service to read, write, delete and copy files, set access rights and test
 * the connection. Most operations have a blocking form using Invoke, a Begin/End pair, and an
 * event-based Async form. The Async form completes through a cached SendOrPostCallback field,
 * which leads to an On...OperationCompleted method that raises a Completed event. In every form
 * the framework returns an object array: index 0 holds the return value and later indexes hold the
 * ref parameters in declaration order. End needs the IAsyncResult from its own Begin, and Async
 * results reach only handlers attached beforehand.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Shared.talmerex
{
#pragma warning disable 1591

    public partial class TalmeRex : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        /// <summary>
        /// Cached completion delegate for ApplyWindowsSecurityToDirectoryAsync. It stays null until
        /// the first asynchronous call, is then created once, and is reused for every later call on
        /// this instance; it always points at OnApplyWindowsSecurityToDirectoryOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback ApplyWindowsSecurityToDirectoryOperationCompleted;

        /// <summary>
        /// Same lazy, create-once caching, used by ApplyWindowsSecurityToFileAsync to reach
        /// OnApplyWindowsSecurityToFileOperationCompleted.
        /// </summary>
        private System.Threading.SendOrPostCallback ApplyWindowsSecurityToFileOperationCompleted;

        /// <summary>
        /// Completion delegate for GetFileDirectAsync, built on its first use and kept for later
        /// calls.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFileDirectOperationCompleted;

        /// <summary>
        /// Completion delegate for TestConnectionAsync, built on its first use and kept for later
        /// calls.
        /// </summary>
        private System.Threading.SendOrPostCallback TestConnectionOperationCompleted;

        /// <summary>
        /// Completion delegate for GetFileAsync; null until GetFileAsync runs for the first time.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFileOperationCompleted;

        /// <summary>
        /// Completion delegate for GetFileNewAsync; null until GetFileNewAsync runs for the first
        /// time.
        /// </summary>
        private System.Threading.SendOrPostCallback GetFileNewOperationCompleted;

        /// <summary>
        /// Completion delegate for PutFileAsync, created lazily like the others.
        /// </summary>
        private System.Threading.SendOrPostCallback PutFileOperationCompleted;

        /// <summary>
        /// Completion delegate for PutFileNewAsync, created lazily like the others.
        /// </summary>
        private System.Threading.SendOrPostCallback PutFileNewOperationCompleted;

        /// <summary>
        /// Completion delegate for PutFileNew2Async, separate from the PutFileNew one so each
        /// operation raises its own event.
        /// </summary>
        private System.Threading.SendOrPostCallback PutFileNew2OperationCompleted;

        /// <summary>
        /// Completion delegate for PutFileChunksAsync, created on first use.
        /// </summary>
        private System.Threading.SendOrPostCallback PutFileChunksOperationCompleted;

        /// <summary>
        /// Completion delegate for KillFileAsync, created on first use.
        /// </summary>
        private System.Threading.SendOrPostCallback KillFileOperationCompleted;

        /// <summary>
        /// Completion delegate for CloneFileAsync, created on first use.
        /// </summary>
        private System.Threading.SendOrPostCallback CloneFileOperationCompleted;

        /// <remarks/>
        public event ApplyWindowsSecurityToDirectoryCompletedEventHandler ApplyWindowsSecurityToDirectoryCompleted;

        /// <remarks/>
        public event ApplyWindowsSecurityToFileCompletedEventHandler ApplyWindowsSecurityToFileCompleted;

        /// <remarks/>
        public event GetFileDirectCompletedEventHandler GetFileDirectCompleted;

        /// <remarks/>
        public event TestConnectionCompletedEventHandler TestConnectionCompleted;

        /// <remarks/>
        public event GetFileCompletedEventHandler GetFileCompleted;

        /// <remarks/>
        public event GetFileNewCompletedEventHandler GetFileNewCompleted;

        /// <remarks/>
        public event PutFileCompletedEventHandler PutFileCompleted;

        /// <remarks/>
        public event PutFileNewCompletedEventHandler PutFileNewCompleted;

        /// <remarks/>
        public event PutFileNew2CompletedEventHandler PutFileNew2Completed;

        /// <remarks/>
        public event PutFileChunksCompletedEventHandler PutFileChunksCompleted;

        /// <remarks/>
        public event KillFileCompletedEventHandler KillFileCompleted;

        /// <remarks/>
        public event CloneFileCompletedEventHandler CloneFileCompleted;

        /// <summary>
        /// Forwards with a null userState, so the completion event args carry null in UserState.
        /// Callers who start several calls at once and need to tell them apart should use the
        /// overload that takes userState.
        /// </summary>
        public void ChangeFileAttributesAsync(string vsToken, string filePath, FileAttributes fileAttribute, string rsErr)
        {
            this.ChangeFileAttributesAsync(vsToken, filePath, fileAttribute, rsErr, null);
        }

        /// <remarks/>
        public void ChangeFileAttributesAsync(string vsToken, string filePath, FileAttributes fileAttribute, string rsErr, object userState)
        {
            // The delegate is built only on the first asynchronous call and then stays in the
            // field, so repeated calls reuse one instance instead of allocating a new one each
            // time.
            if ((this.ChangeFileAttributesOperationCompleted == null))
            {
                this.ChangeFileAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeFileAttributesOperationCompleted);
            }
            // Arguments are sent in exactly this order, matching the wrapped request elements.
            // rsErr goes out as a plain value, so any value the service sends back can only reach
            // the caller through the completion event.
            this.InvokeAsync("ChangeFileAttributes", new object[] {
                        vsToken,
                        filePath,
                        fileAttribute,
                        rsErr}, this.ChangeFileAttributesOperationCompleted, userState);
        }

        /// <summary>
        /// InvokeAsync calls this through the cached SendOrPostCallback once the request has
        /// finished or failed; arg carries the framework's untyped completion data.
        /// </summary>
        private void OnChangeFileAttributesOperationCompleted(object arg)
        {
            // With no subscriber attached, the outcome, including any error, is dropped without
            // being observed.
            if ((this.ChangeFileAttributesCompleted != null))
            {
                // The cast holds because InvokeAsync always hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the untyped results, error, cancel flag and userState into the operation's
                // own args type, then raises the event with this client as sender.
                this.ChangeFileAttributesCompleted(this, new ChangeFileAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ApplyWindowsSecurityToDirectory", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApplyWindowsSecurityToDirectory(string vsToken, string directoryPath, string account, int winRight, AccessControlType controlType, ref string sErr)
        {
            // Blocks until the response arrives; a SOAP fault surfaces as a SoapException from
            // Invoke, and in that case sErr is left as it was. controlType is written by the XML
            // serializer as its member name, Allow or Deny, not as its number.
            object[] results = this.Invoke("ApplyWindowsSecurityToDirectory", new object[] {
                        vsToken,
                        directoryPath,
                        account,
                        winRight,
                        controlType,
                        sErr});
            // Index 1 is the only ref parameter, sErr, because index 0 is reserved for the return
            // value. For example, a response of 0 with the text "ok" sets sErr to "ok" and returns
            // 0.
            sErr = ((string)(results[1]));
            // The return code is unboxed and handed back as received, with no interpretation in
            // this client.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginApplyWindowsSecurityToDirectory(string vsToken, string directoryPath, string account, int winRight, Shared.talmerex.AccessControlType controlType, string sErr, System.AsyncCallback callback, object asyncState)
        {
            // Starts the same request without blocking. sErr is passed by value here because its
            // returned value is collected later through EndApplyWindowsSecurityToDirectory. The
            // callback runs on completion, and asyncState travels in the returned IAsyncResult.
            return this.BeginInvoke("ApplyWindowsSecurityToDirectory", new object[] {
                        vsToken,
                        directoryPath,
                        account,
                        winRight,
                        controlType,
                        sErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndApplyWindowsSecurityToDirectory(System.IAsyncResult asyncResult, out string sErr)
        {
            // Pass the IAsyncResult from BeginApplyWindowsSecurityToDirectory. EndInvoke waits if
            // the call is still running and rethrows any failure it met.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking call, so the out parameter replaces the ref one: index 1
            // is sErr and index 0 is the return value.
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Shorthand for the overload below, with null as userState.
        /// </summary>
        public void ApplyWindowsSecurityToDirectoryAsync(string vsToken, string directoryPath, string account, int winRight, AccessControlType controlType, string sErr)
        {
            this.ApplyWindowsSecurityToDirectoryAsync(vsToken, directoryPath, account, winRight, controlType, sErr, null);
        }

        /// <remarks/>
        public void ApplyWindowsSecurityToDirectoryAsync(string vsToken, string directoryPath, string account, int winRight, AccessControlType controlType, string sErr, object userState)
        {
            // The callback is created once, on first use, and reused afterwards.
            if ((this.ApplyWindowsSecurityToDirectoryOperationCompleted == null))
            {
                this.ApplyWindowsSecurityToDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplyWindowsSecurityToDirectoryOperationCompleted);
            }
            // Returns at once; the result is delivered later to
            // OnApplyWindowsSecurityToDirectoryOperationCompleted and never to this caller
            // directly.
            this.InvokeAsync("ApplyWindowsSecurityToDirectory", new object[] {
                        vsToken,
                        directoryPath,
                        account,
                        winRight,
                        controlType,
                        sErr}, this.ApplyWindowsSecurityToDirectoryOperationCompleted, userState);
        }

        /// <summary>
        /// Bridges the framework's untyped completion to the typed
        /// ApplyWindowsSecurityToDirectoryCompleted event.
        /// </summary>
        private void OnApplyWindowsSecurityToDirectoryOperationCompleted(object arg)
        {
            // Attach a handler to ApplyWindowsSecurityToDirectoryCompleted before calling the
            // Async method; otherwise the outcome is lost here.
            if ((this.ApplyWindowsSecurityToDirectoryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is only stored in the args, not thrown here. It is thrown later, when the
                // handler reads Result or sErr.
                this.ApplyWindowsSecurityToDirectoryCompleted(this, new ApplyWindowsSecurityToDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ApplyWindowsSecurityToFile", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ApplyWindowsSecurityToFile(string vsToken, string filePath, string account, int winRight, AccessControlType controlType, ref string sErr)
        {
            // Same request shape as the directory variant, but it sends filePath and targets the
            // ApplyWindowsSecurityToFile action. Faults are raised as SoapException before sErr is
            // touched.
            object[] results = this.Invoke("ApplyWindowsSecurityToFile", new object[] {
                        vsToken,
                        filePath,
                        account,
                        winRight,
                        controlType,
                        sErr});
            // results[1] is the returned sErr; for example, a results array of {2, "denied"} sets
            // sErr to "denied" and returns 2.
            sErr = ((string)(results[1]));
            // The integer status is unboxed from index 0 and returned unchanged.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginApplyWindowsSecurityToFile(string vsToken, string filePath, string account, int winRight, Shared.talmerex.AccessControlType controlType, string sErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start. The sErr value is sent, but the server's sErr comes back only
            // through EndApplyWindowsSecurityToFile.
            return this.BeginInvoke("ApplyWindowsSecurityToFile", new object[] {
                        vsToken,
                        filePath,
                        account,
                        winRight,
                        controlType,
                        sErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndApplyWindowsSecurityToFile(System.IAsyncResult asyncResult, out string sErr)
        {
            // Needs the IAsyncResult from BeginApplyWindowsSecurityToFile. It blocks until the
            // call is done and rethrows any failure from the call.
            object[] results = this.EndInvoke(asyncResult);
            // Copies the returned sErr from index 1 into the out parameter.
            sErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void ApplyWindowsSecurityToFileAsync(string vsToken, string filePath, string account, int winRight, AccessControlType controlType, string sErr)
        {
            this.ApplyWindowsSecurityToFileAsync(vsToken, filePath, account, winRight, controlType, sErr, null);
        }

        /// <remarks/>
        public void ApplyWindowsSecurityToFileAsync(string vsToken, string filePath, string account, int winRight, AccessControlType controlType, string sErr, object userState)
        {
            // Builds the completion delegate only on the first asynchronous call.
            if ((this.ApplyWindowsSecurityToFileOperationCompleted == null))
            {
                this.ApplyWindowsSecurityToFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplyWindowsSecurityToFileOperationCompleted);
            }
            // Queues the request and returns; completion goes to
            // OnApplyWindowsSecurityToFileOperationCompleted.
            this.InvokeAsync("ApplyWindowsSecurityToFile", new object[] {
                        vsToken,
                        filePath,
                        account,
                        winRight,
                        controlType,
                        sErr}, this.ApplyWindowsSecurityToFileOperationCompleted, userState);
        }

        /// <summary>
        /// Raises ApplyWindowsSecurityToFileCompleted from the framework's completion data.
        /// </summary>
        private void OnApplyWindowsSecurityToFileOperationCompleted(object arg)
        {
            // Nothing is raised, and the result is discarded, when no handler is attached.
            if ((this.ApplyWindowsSecurityToFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep the results array intact, so Result reads index 0 and sErr
                // reads index 1.
                this.ApplyWindowsSecurityToFileCompleted(this, new ApplyWindowsSecurityToFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetFileDirect", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetFileDirect(string vsSource, ref string rsErr)
        {
            // Unlike most operations here, this request sends no token, only the source and rsErr.
            // The return value is the file content itself rather than a status code.
            object[] results = this.Invoke("GetFileDirect", new object[] {
                        vsSource,
                        rsErr});
            // The server's error text is at index 1, after the byte array at index 0.
            rsErr = ((string)(results[1]));
            // The serializer has already decoded the base64 element into bytes, so this is a plain
            // cast. The whole content is held in memory at once.
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetFileDirect(string vsSource, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Starts the download without blocking; rsErr's returned value comes only from
            // EndGetFileDirect.
            return this.BeginInvoke("GetFileDirect", new object[] {
                        vsSource,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndGetFileDirect(System.IAsyncResult asyncResult, out string rsErr)
        {
            // Waits for the call started by BeginGetFileDirect and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            // Index 1 is rsErr, because index 0 holds the returned bytes.
            rsErr = ((string)(results[1]));
            // Returns the decoded content, which may be large, because it is the whole file's
            // bytes.
            return ((byte[])(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetFileDirectAsync(string vsSource, string rsErr)
        {
            this.GetFileDirectAsync(vsSource, rsErr, null);
        }

        /// <remarks/>
        public void GetFileDirectAsync(string vsSource, string rsErr, object userState)
        {
            // Creates the GetFileDirect completion delegate once and caches it.
            if ((this.GetFileDirectOperationCompleted == null))
            {
                this.GetFileDirectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileDirectOperationCompleted);
            }
            // Queues the request; the bytes arrive later in
            // GetFileDirectCompletedEventArgs.Result.
            this.InvokeAsync("GetFileDirect", new object[] {
                        vsSource,
                        rsErr}, this.GetFileDirectOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the framework's completion into a GetFileDirectCompleted event.
        /// </summary>
        private void OnGetFileDirectOperationCompleted(object arg)
        {
            // Without a subscriber, the downloaded bytes and any error are discarded.
            if ((this.GetFileDirectCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the untyped results array on intact, so Result reads the bytes at index 0
                // and rsErr reads index 1.
                this.GetFileDirectCompleted(this, new GetFileDirectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/TestConnection", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TestConnection(ref string vsValue, ref string rsErr)
        {
            // Both vsValue and rsErr travel to the server and back. The response therefore has
            // three entries: the status, then vsValue, then rsErr.
            object[] results = this.Invoke("TestConnection", new object[] {
                        vsValue,
                        rsErr});
            // vsValue is overwritten with whatever the server returned. For example, results {0,
            // "pong", ""} sets vsValue to "pong" and rsErr to "".
            vsValue = ((string)(results[1]));
            // rsErr sits at index 2 because vsValue, the earlier ref parameter, takes index 1.
            rsErr = ((string)(results[2]));
            // Returns the status unboxed from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginTestConnection(string vsValue, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking form. Both ref values are sent by value, and their returned values come
            // back only through EndTestConnection.
            return this.BeginInvoke("TestConnection", new object[] {
                        vsValue,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndTestConnection(System.IAsyncResult asyncResult, out string vsValue, out string rsErr)
        {
            // Needs the IAsyncResult from BeginTestConnection; EndInvoke blocks until the call
            // finishes.
            object[] results = this.EndInvoke(asyncResult);
            // Same index layout as the blocking form: vsValue at 1 and rsErr at 2.
            vsValue = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void TestConnectionAsync(string vsValue, string rsErr)
        {
            this.TestConnectionAsync(vsValue, rsErr, null);
        }

        /// <remarks/>
        public void TestConnectionAsync(string vsValue, string rsErr, object userState)
        {
            // Lazy, one-time creation of the TestConnection callback.
            if ((this.TestConnectionOperationCompleted == null))
            {
                this.TestConnectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestConnectionOperationCompleted);
            }
            // Queues the request; the returned vsValue is read later from
            // TestConnectionCompletedEventArgs.vsValue.
            this.InvokeAsync("TestConnection", new object[] {
                        vsValue,
                        rsErr}, this.TestConnectionOperationCompleted, userState);
        }

        /// <summary>
        /// Raises TestConnectionCompleted when the framework reports completion.
        /// </summary>
        private void OnTestConnectionOperationCompleted(object arg)
        {
            // The outcome is ignored when nobody subscribes.
            if ((this.TestConnectionCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The three-entry results array is handed over intact for the typed properties.
                this.TestConnectionCompleted(this, new TestConnectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetFile", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFile(string vsToken, string vsPath, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] ref byte[] rbFile, ref string rsErr)
        {
            // rbFile is ref, so any non-null array passed in is encoded as base64 into the request
            // as well as being replaced by the response.
            object[] results = this.Invoke("GetFile", new object[] {
                        vsToken,
                        vsPath,
                        rbFile,
                        rsErr});
            // The caller's array reference is replaced by the server's array, not filled in place.
            // Any other reference to the old array keeps the old contents.
            rbFile = ((byte[])(results[1]));
            // rsErr comes after rbFile, so it sits at index 2.
            rsErr = ((string)(results[2]));
            // Returns the status code from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetFile(string vsToken, string vsPath, byte[] rbFile, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Starts GetFile without blocking. Both rbFile and rsErr are sent as values, and their
            // new values come from EndGetFile.
            return this.BeginInvoke("GetFile", new object[] {
                        vsToken,
                        vsPath,
                        rbFile,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndGetFile(System.IAsyncResult asyncResult, out byte[] rbFile, out string rsErr)
        {
            // Waits for the BeginGetFile call and rethrows any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            // Delivers the server's bytes through the out parameter.
            rbFile = ((byte[])(results[1]));
            // Delivers the server's error text from index 2.
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void GetFileAsync(string vsToken, string vsPath, byte[] rbFile, string rsErr)
        {
            this.GetFileAsync(vsToken, vsPath, rbFile, rsErr, null);
        }

        /// <remarks/>
        public void GetFileAsync(string vsToken, string vsPath, byte[] rbFile, string rsErr, object userState)
        {
            // Builds the GetFile completion callback only once.
            if ((this.GetFileOperationCompleted == null))
            {
                this.GetFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileOperationCompleted);
            }
            // Queues the request; the bytes come back later through
            // GetFileCompletedEventArgs.rbFile.
            this.InvokeAsync("GetFile", new object[] {
                        vsToken,
                        vsPath,
                        rbFile,
                        rsErr}, this.GetFileOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetFileCompleted from the framework's completion data.
        /// </summary>
        private void OnGetFileOperationCompleted(object arg)
        {
            // Skips raising, and so loses the bytes, when no handler is attached.
            if ((this.GetFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the four-slot layout over intact: status, bytes, position-free rsErr at 2.
                this.GetFileCompleted(this, new GetFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetFileNew", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFileNew(string vsToken, string vsPath, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] ref byte[] rbFile, ref int riPos, int viSize, ref string rsErr)
        {
            // riPos is sent and also returned, while viSize is only sent. The response holds four
            // entries: status, rbFile, riPos and rsErr.
            object[] results = this.Invoke("GetFileNew", new object[] {
                        vsToken,
                        vsPath,
                        rbFile,
                        riPos,
                        viSize,
                        rsErr});
            // The returned array replaces the caller's reference.
            rbFile = ((byte[])(results[1]));
            // riPos takes whatever the server sent. For example, calling with riPos 0 and a
            // response whose third entry is 4096 leaves riPos at 4096 after the call.
            riPos = ((int)(results[2]));
            // rsErr is the last ref parameter, so it sits at index 3.
            rsErr = ((string)(results[3]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetFileNew(string vsToken, string vsPath, byte[] rbFile, int riPos, int viSize, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start; rbFile, riPos and rsErr are sent by value and come back only
            // through EndGetFileNew.
            return this.BeginInvoke("GetFileNew", new object[] {
                        vsToken,
                        vsPath,
                        rbFile,
                        riPos,
                        viSize,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndGetFileNew(System.IAsyncResult asyncResult, out byte[] rbFile, out int riPos, out string rsErr)
        {
            // Waits for BeginGetFileNew's call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same four-slot layout as the blocking call.
            rbFile = ((byte[])(results[1]));
            // The updated position comes back through the out parameter.
            riPos = ((int)(results[2]));
            // The error text comes from index 3.
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void GetFileNewAsync(string vsToken, string vsPath, byte[] rbFile, int riPos, int viSize, string rsErr)
        {
            this.GetFileNewAsync(vsToken, vsPath, rbFile, riPos, viSize, rsErr, null);
        }

        /// <remarks/>
        public void GetFileNewAsync(string vsToken, string vsPath, byte[] rbFile, int riPos, int viSize, string rsErr, object userState)
        {
            // Creates the GetFileNew callback on first use only.
            if ((this.GetFileNewOperationCompleted == null))
            {
                this.GetFileNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileNewOperationCompleted);
            }
            // Queues the request; the new riPos value arrives in
            // GetFileNewCompletedEventArgs.riPos.
            this.InvokeAsync("GetFileNew", new object[] {
                        vsToken,
                        vsPath,
                        rbFile,
                        riPos,
                        viSize,
                        rsErr}, this.GetFileNewOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetFileNewCompleted when the framework reports completion.
        /// </summary>
        private void OnGetFileNewOperationCompleted(object arg)
        {
            // The result is dropped when the event has no subscriber.
            if ((this.GetFileNewCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four-entry results array is passed through unchanged.
                this.GetFileNewCompleted(this, new GetFileNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/PutFile", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PutFile(string vsToken, string vsPath, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] vbFile, ref string rsErr)
        {
            // vbFile is sent only, so the bytes never come back. The response holds just the
            // status and rsErr.
            object[] results = this.Invoke("PutFile", new object[] {
                        vsToken,
                        vsPath,
                        vbFile,
                        rsErr});
            // rsErr is the only ref parameter, at index 1.
            rsErr = ((string)(results[1]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginPutFile(string vsToken, string vsPath, byte[] vbFile, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Starts the upload without blocking; the server's rsErr comes from EndPutFile.
            return this.BeginInvoke("PutFile", new object[] {
                        vsToken,
                        vsPath,
                        vbFile,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndPutFile(System.IAsyncResult asyncResult, out string rsErr)
        {
            // Waits for BeginPutFile's call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Index 1 holds the server's rsErr.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PutFileAsync(string vsToken, string vsPath, byte[] vbFile, string rsErr)
        {
            this.PutFileAsync(vsToken, vsPath, vbFile, rsErr, null);
        }

        /// <remarks/>
        public void PutFileAsync(string vsToken, string vsPath, byte[] vbFile, string rsErr, object userState)
        {
            // Builds the PutFile callback only once.
            if ((this.PutFileOperationCompleted == null))
            {
                this.PutFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutFileOperationCompleted);
            }
            // Queues the upload; the status is read later from PutFileCompletedEventArgs.Result.
            this.InvokeAsync("PutFile", new object[] {
                        vsToken,
                        vsPath,
                        vbFile,
                        rsErr}, this.PutFileOperationCompleted, userState);
        }

        /// <summary>
        /// Raises PutFileCompleted from the framework's completion data.
        /// </summary>
        private void OnPutFileOperationCompleted(object arg)
        {
            // With no handler attached, the upload's status and any error go unseen.
            if ((this.PutFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the two-slot result for the typed event.
                this.PutFileCompleted(this, new PutFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/PutFileNew", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PutFileNew(string vsToken, string vsPath, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, ref string rsErr)
        {
            // Sends the bytes along with IsLastAttempt and iFileSizeOnClient, all as plain inputs.
            // Only rsErr is returned besides the status.
            object[] results = this.Invoke("PutFileNew", new object[] {
                        vsToken,
                        vsPath,
                        vbFile,
                        IsLastAttempt,
                        iFileSizeOnClient,
                        rsErr});
            // rsErr is at index 1, because IsLastAttempt and iFileSizeOnClient produce no result
            // entries.
            rsErr = ((string)(results[1]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginPutFileNew(string vsToken, string vsPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start; rsErr's returned value comes from EndPutFileNew.
            return this.BeginInvoke("PutFileNew", new object[] {
                        vsToken,
                        vsPath,
                        vbFile,
                        IsLastAttempt,
                        iFileSizeOnClient,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndPutFileNew(System.IAsyncResult asyncResult, out string rsErr)
        {
            // Waits for BeginPutFileNew's call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the server's rsErr through the out parameter.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PutFileNewAsync(string vsToken, string vsPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, string rsErr)
        {
            this.PutFileNewAsync(vsToken, vsPath, vbFile, IsLastAttempt, iFileSizeOnClient, rsErr, null);
        }

        /// <remarks/>
        public void PutFileNewAsync(string vsToken, string vsPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, string rsErr, object userState)
        {
            // Creates the PutFileNew callback on first use.
            if ((this.PutFileNewOperationCompleted == null))
            {
                this.PutFileNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutFileNewOperationCompleted);
            }
            // Queues the request; completion goes to OnPutFileNewOperationCompleted.
            this.InvokeAsync("PutFileNew", new object[] {
                        vsToken,
                        vsPath,
                        vbFile,
                        IsLastAttempt,
                        iFileSizeOnClient,
                        rsErr}, this.PutFileNewOperationCompleted, userState);
        }

        /// <summary>
        /// Raises PutFileNewCompleted from the framework's completion data.
        /// </summary>
        private void OnPutFileNewOperationCompleted(object arg)
        {
            // The outcome is discarded when nothing is subscribed.
            if ((this.PutFileNewCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the two-slot result through to the typed args.
                this.PutFileNewCompleted(this, new PutFileNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/PutFileNew2", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PutFileNew2(string vsToken, string vsPath, string vsTempPath, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, ref string rsErr)
        {
            // Same as PutFileNew with an extra vsTempPath, which is sent as the third element.
            // Argument order must match the service's request exactly.
            object[] results = this.Invoke("PutFileNew2", new object[] {
                        vsToken,
                        vsPath,
                        vsTempPath,
                        vbFile,
                        IsLastAttempt,
                        iFileSizeOnClient,
                        rsErr});
            // rsErr at index 1 is the only value returned besides the status.
            rsErr = ((string)(results[1]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginPutFileNew2(string vsToken, string vsPath, string vsTempPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start with the same seven inputs; rsErr comes back from EndPutFileNew2.
            return this.BeginInvoke("PutFileNew2", new object[] {
                        vsToken,
                        vsPath,
                        vsTempPath,
                        vbFile,
                        IsLastAttempt,
                        iFileSizeOnClient,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndPutFileNew2(System.IAsyncResult asyncResult, out string rsErr)
        {
            // Waits for BeginPutFileNew2's call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the server's rsErr from index 1.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PutFileNew2Async(string vsToken, string vsPath, string vsTempPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, string rsErr)
        {
            this.PutFileNew2Async(vsToken, vsPath, vsTempPath, vbFile, IsLastAttempt, iFileSizeOnClient, rsErr, null);
        }

        /// <remarks/>
        public void PutFileNew2Async(string vsToken, string vsPath, string vsTempPath, byte[] vbFile, bool IsLastAttempt, int iFileSizeOnClient, string rsErr, object userState)
        {
            // Builds the PutFileNew2 callback only once.
            if ((this.PutFileNew2OperationCompleted == null))
            {
                this.PutFileNew2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutFileNew2OperationCompleted);
            }
            // Queues the request; the result reaches PutFileNew2Completed handlers.
            this.InvokeAsync("PutFileNew2", new object[] {
                        vsToken,
                        vsPath,
                        vsTempPath,
                        vbFile,
                        IsLastAttempt,
                        iFileSizeOnClient,
                        rsErr}, this.PutFileNew2OperationCompleted, userState);
        }

        /// <summary>
        /// Raises PutFileNew2Completed when the framework reports completion.
        /// </summary>
        private void OnPutFileNew2OperationCompleted(object arg)
        {
            // Without a subscriber, the result is lost.
            if ((this.PutFileNew2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results through unchanged.
                this.PutFileNew2Completed(this, new PutFileNew2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/PutFileChunks", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PutFileChunks(string vsToken, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] byteChunk, string vsPath, int viFileSize, int viAttemptCount, bool IsLastAttempt, ref int riFileSizeOnServer, ref string rsErr)
        {
            // byteChunk precedes vsPath here, unlike the other upload calls. riFileSizeOnServer is
            // both sent and returned, so the response holds status, riFileSizeOnServer and rsErr.
            object[] results = this.Invoke("PutFileChunks", new object[] {
                        vsToken,
                        byteChunk,
                        vsPath,
                        viFileSize,
                        viAttemptCount,
                        IsLastAttempt,
                        riFileSizeOnServer,
                        rsErr});
            // Overwrites riFileSizeOnServer with the server's value. For example, results {0,
            // 8192, ""} leaves it at 8192.
            riFileSizeOnServer = ((int)(results[1]));
            // rsErr follows the size at index 2.
            rsErr = ((string)(results[2]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginPutFileChunks(string vsToken, byte[] byteChunk, string vsPath, int viFileSize, int viAttemptCount, bool IsLastAttempt, int riFileSizeOnServer, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start; riFileSizeOnServer and rsErr are sent by value and come back
            // only through EndPutFileChunks.
            return this.BeginInvoke("PutFileChunks", new object[] {
                        vsToken,
                        byteChunk,
                        vsPath,
                        viFileSize,
                        viAttemptCount,
                        IsLastAttempt,
                        riFileSizeOnServer,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndPutFileChunks(System.IAsyncResult asyncResult, out int riFileSizeOnServer, out string rsErr)
        {
            // Waits for BeginPutFileChunks' call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // The server's size value comes back through the out parameter from index 1.
            riFileSizeOnServer = ((int)(results[1]));
            // The error text is at index 2.
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PutFileChunksAsync(string vsToken, byte[] byteChunk, string vsPath, int viFileSize, int viAttemptCount, bool IsLastAttempt, int riFileSizeOnServer, string rsErr)
        {
            this.PutFileChunksAsync(vsToken, byteChunk, vsPath, viFileSize, viAttemptCount, IsLastAttempt, riFileSizeOnServer, rsErr, null);
        }

        /// <remarks/>
        public void PutFileChunksAsync(string vsToken, byte[] byteChunk, string vsPath, int viFileSize, int viAttemptCount, bool IsLastAttempt, int riFileSizeOnServer, string rsErr, object userState)
        {
            // Creates the PutFileChunks callback on first use.
            if ((this.PutFileChunksOperationCompleted == null))
            {
                this.PutFileChunksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutFileChunksOperationCompleted);
            }
            // Queues the request; the updated size is read later from
            // PutFileChunksCompletedEventArgs.riFileSizeOnServer.
            this.InvokeAsync("PutFileChunks", new object[] {
                        vsToken,
                        byteChunk,
                        vsPath,
                        viFileSize,
                        viAttemptCount,
                        IsLastAttempt,
                        riFileSizeOnServer,
                        rsErr}, this.PutFileChunksOperationCompleted, userState);
        }

        /// <summary>
        /// Raises PutFileChunksCompleted from the framework's completion data.
        /// </summary>
        private void OnPutFileChunksOperationCompleted(object arg)
        {
            // Nothing is raised, and the size is lost, when no handler is attached.
            if ((this.PutFileChunksCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Keeps the three-slot results layout for the typed properties.
                this.PutFileChunksCompleted(this, new PutFileChunksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/KillFile", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int KillFile(string vsToken, string vsPath, ref string rsErr)
        {
            // Sends the token, path and rsErr; the response holds the status and rsErr.
            object[] results = this.Invoke("KillFile", new object[] {
                        vsToken,
                        vsPath,
                        rsErr});
            // Index 1 holds the server's rsErr.
            rsErr = ((string)(results[1]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginKillFile(string vsToken, string vsPath, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start; the server's rsErr comes from EndKillFile.
            return this.BeginInvoke("KillFile", new object[] {
                        vsToken,
                        vsPath,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndKillFile(System.IAsyncResult asyncResult, out string rsErr)
        {
            // Waits for BeginKillFile's call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Copies rsErr from index 1.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void KillFileAsync(string vsToken, string vsPath, string rsErr)
        {
            this.KillFileAsync(vsToken, vsPath, rsErr, null);
        }

        /// <remarks/>
        public void KillFileAsync(string vsToken, string vsPath, string rsErr, object userState)
        {
            // Builds the KillFile callback once.
            if ((this.KillFileOperationCompleted == null))
            {
                this.KillFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKillFileOperationCompleted);
            }
            // Queues the request; the status arrives in KillFileCompletedEventArgs.Result.
            this.InvokeAsync("KillFile", new object[] {
                        vsToken,
                        vsPath,
                        rsErr}, this.KillFileOperationCompleted, userState);
        }

        /// <summary>
        /// Raises KillFileCompleted when the framework reports completion.
        /// </summary>
        private void OnKillFileOperationCompleted(object arg)
        {
            // The outcome is dropped when there is no subscriber.
            if ((this.KillFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the two-slot result for the typed event.
                this.KillFileCompleted(this, new KillFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CloneFile", RequestNamespace = "http://VelveLix/", ResponseNamespace = "http://VelveLix/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CloneFile(string vsToken, string vsSourcePath, string vsTargetPath, ref string rsErr)
        {
            // Source path goes before target path; swapping the two arguments changes which path
            // the service reads from.
            object[] results = this.Invoke("CloneFile", new object[] {
                        vsToken,
                        vsSourcePath,
                        vsTargetPath,
                        rsErr});
            // rsErr is the only returned ref value, at index 1.
            rsErr = ((string)(results[1]));
            // Returns the status from index 0.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCloneFile(string vsToken, string vsSourcePath, string vsTargetPath, string rsErr, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start; the server's rsErr comes back from EndCloneFile.
            return this.BeginInvoke("CloneFile", new object[] {
                        vsToken,
                        vsSourcePath,
                        vsTargetPath,
                        rsErr}, callback, asyncState);
        }

        /// <remarks/>
        public int EndCloneFile(System.IAsyncResult asyncResult, out string rsErr)
        {
            // Waits for BeginCloneFile's call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Reads rsErr from index 1.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }

        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void CloneFileAsync(string vsToken, string vsSourcePath, string vsTargetPath, string rsErr)
        {
            this.CloneFileAsync(vsToken, vsSourcePath, vsTargetPath, rsErr, null);
        }

        /// <remarks/>
        public void CloneFileAsync(string vsToken, string vsSourcePath, string vsTargetPath, string rsErr, object userState)
        {
            // Creates the CloneFile callback on first use.
            if ((this.CloneFileOperationCompleted == null))
            {
                this.CloneFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloneFileOperationCompleted);
            }
            // Queues the request; the result goes to CloneFileCompleted handlers.
            this.InvokeAsync("CloneFile", new object[] {
                        vsToken,
                        vsSourcePath,
                        vsTargetPath,
                        rsErr}, this.CloneFileOperationCompleted, userState);
        }

        /// <summary>
        /// Raises CloneFileCompleted from the framework's completion data.
        /// </summary>
        private void OnCloneFileOperationCompleted(object arg)
        {
            // Without a handler, the result and any error are discarded.
            if ((this.CloneFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the two-slot results through to the typed args.
                this.CloneFileCompleted(this, new CloneFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    public delegate void ApplyWindowsSecurityToDirectoryCompletedEventHandler(object sender, ApplyWindowsSecurityToDirectoryCompletedEventArgs e);

    /// <remarks/>
    public partial class ApplyWindowsSecurityToDirectoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        /// <summary>
        /// Holds the results array in the same layout as the blocking call: index 0 is the status
        /// and index 1 is sErr.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so handlers receive instances but cannot build them. The base class keeps the
        /// error, the cancel flag and userState.
        /// </summary>
        internal ApplyWindowsSecurityToDirectoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // RaiseExceptionIfNecessary throws InvalidOperationException when the call was
                // cancelled, and TargetInvocationException wrapping Error when it failed. Check
                // e.Error and e.Cancelled first to read the outcome without an exception.
                this.RaiseExceptionIfNecessary();
                // Reached only after a successful, uncancelled call; it unboxes the status.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string sErr
        {
            get
            {
                // The same guard runs for every property, so sErr is never read from a failed
                // call.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void ApplyWindowsSecurityToFileCompletedEventHandler(object sender, ApplyWindowsSecurityToFileCompletedEventArgs e);

    /// <remarks/>
    public partial class ApplyWindowsSecurityToFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Stores the array; the base class keeps the error, cancel flag and userState.
        /// </summary>
        internal ApplyWindowsSecurityToFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws for a cancelled or failed call before the array is indexed.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string sErr
        {
            get
            {
                // Guards the read of sErr the same way as Result.
                this.RaiseExceptionIfNecessary();
                // Server's sErr from index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetFileDirectCompletedEventHandler(object sender, GetFileDirectCompletedEventArgs e);

    /// <remarks/>
    public partial class GetFileDirectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the two-entry array of bytes and rsErr.
        /// </summary>
        internal GetFileDirectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public byte[] Result
        {
            get
            {
                // Throws when the download failed or was cancelled, so a failed call never yields
                // bytes.
                this.RaiseExceptionIfNecessary();
                // Result here is the file content itself, not a status code.
                return ((byte[])(this.results[0]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded like Result.
                this.RaiseExceptionIfNecessary();
                // Error text from index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void TestConnectionCompletedEventHandler(object sender, TestConnectionCompletedEventArgs e);

    /// <remarks/>
    public partial class TestConnectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the three-entry array of status, vsValue and rsErr.
        /// </summary>
        internal TestConnectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string vsValue
        {
            get
            {
                // Guarded read of the echoed value.
                this.RaiseExceptionIfNecessary();
                // The server's vsValue from index 1.
                return ((string)(this.results[1]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr is at index 2, after vsValue.
                return ((string)(this.results[2]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetFileCompletedEventHandler(object sender, GetFileCompletedEventArgs e);

    /// <remarks/>
    public partial class GetFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the array of status, bytes and rsErr.
        /// </summary>
        internal GetFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws for a failed or cancelled call before the array is indexed.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public byte[] rbFile
        {
            get
            {
                // Guarded read of the returned bytes.
                this.RaiseExceptionIfNecessary();
                // The server's array from index 1.
                return ((byte[])(this.results[1]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 2.
                return ((string)(this.results[2]));
            }
        }
    }

    /// <remarks/>
    public delegate void GetFileNewCompletedEventHandler(object sender, GetFileNewCompletedEventArgs e);

    /// <remarks/>
    public partial class GetFileNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the four-entry array of status, bytes, position and rsErr.
        /// </summary>
        internal GetFileNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public byte[] rbFile
        {
            get
            {
                // Guarded read of the bytes.
                this.RaiseExceptionIfNecessary();
                // Bytes from index 1.
                return ((byte[])(this.results[1]));
            }
        }

        /// <remarks/>
        public int riPos
        {
            get
            {
                // Guarded read of the returned position.
                this.RaiseExceptionIfNecessary();
                // The server's riPos from index 2.
                return ((int)(this.results[2]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr is last, at index 3.
                return ((string)(this.results[3]));
            }
        }
    }

    /// <remarks/>
    public delegate void PutFileCompletedEventHandler(object sender, PutFileCompletedEventArgs e);

    /// <remarks/>
    public partial class PutFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the two-entry array of status and rsErr.
        /// </summary>
        internal PutFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws for a failed or cancelled upload.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void PutFileNewCompletedEventHandler(object sender, PutFileNewCompletedEventArgs e);

    /// <remarks/>
    public partial class PutFileNewCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the status and rsErr array for PutFileNew.
        /// </summary>
        internal PutFileNewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded like Result.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void PutFileNew2CompletedEventHandler(object sender, PutFileNew2CompletedEventArgs e);

    /// <remarks/>
    public partial class PutFileNew2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the status and rsErr array for PutFileNew2.
        /// </summary>
        internal PutFileNew2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws for a failed or cancelled call.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void PutFileChunksCompletedEventHandler(object sender, PutFileChunksCompletedEventArgs e);

    /// <remarks/>
    public partial class PutFileChunksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the array of status, size and rsErr.
        /// </summary>
        internal PutFileChunksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public int riFileSizeOnServer
        {
            get
            {
                // Guarded read of the returned size.
                this.RaiseExceptionIfNecessary();
                // The server's riFileSizeOnServer from index 1.
                return ((int)(this.results[1]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 2, after the size.
                return ((string)(this.results[2]));
            }
        }
    }

    /// <remarks/>
    public delegate void KillFileCompletedEventHandler(object sender, KillFileCompletedEventArgs e);

    /// <remarks/>
    public partial class KillFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the status and rsErr array for KillFile.
        /// </summary>
        internal KillFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws for a failed or cancelled call.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded like Result.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    public delegate void CloneFileCompletedEventHandler(object sender, CloneFileCompletedEventArgs e);

    /// <remarks/>
    public partial class CloneFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        /// <summary>
        /// Keeps the status and rsErr array for CloneFile.
        /// </summary>
        internal CloneFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public int Result
        {
            get
            {
                // Throws first if the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                // Status from index 0.
                return ((int)(this.results[0]));
            }
        }

        /// <remarks/>
        public string rsErr
        {
            get
            {
                // Guarded read of the error text.
                this.RaiseExceptionIfNecessary();
                // rsErr at index 1.
                return ((string)(this.results[1]));
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://VelveLix/")]
    public enum AccessControlType
    {

        /// <remarks/>
        Allow = 0,

        /// <remarks/>
        Deny = 1
    }


#pragma warning restore 1591
}
