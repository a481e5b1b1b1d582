/*
 * Client-side SOAP proxy calls for a document viewing service, each exposed three ways: a blocking
 * call, a Begin/End pair on IAsyncResult, and an XxxAsync call that reports through an
 * XxxCompleted event. Every path hands the SoapHttpClientProtocol base class a positional object
 * array and gets back an object array. Slot 0 of that array is the operation's return value, and
 * the later slots hold the ref or out values in declaration order. The event path creates one
 * SendOrPostCallback per operation on first use and reuses it on later calls. That callback wraps
 * the base InvokeCompletedEventArgs in a typed event args class, declared after the proxy class,
 * whose properties index the same result array.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;
namespace Shared.talmerex {
    public partial class TalmeRex : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callbacks for the event-based calls, one per operation. Each starts null and
        /// is assigned on the first XxxAsync call for its operation, after which that same delegate
        /// is passed to every later InvokeAsync for it on this proxy instance.
        /// </summary>
        private System.Threading.SendOrPostCallback CompareDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearCache_ViewerOperationCompleted;
        
        private System.Threading.SendOrPostCallback RaiseReplicationRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback RaiseReplicationRequest_PDFOperationCompleted;
        
        /// <summary>
        /// The 1 suffix here and on the View_Associated1 members comes from the MessageName set on
        /// those web methods further down. The blocking ViewDocuments and View_Associated methods
        /// do not carry it.
        /// </summary>
        private System.Threading.SendOrPostCallback ViewDocuments1OperationCompleted;
        
        private System.Threading.SendOrPostCallback View_Associated1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDirectoriesFilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetJviewSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientIdetificationOperationCompleted;
        
        /// <summary>
        /// Raised at most once per XxxAsync call, when that call's response, failure or
        /// cancellation is delivered. If no handler is attached at that moment, the outcome is
        /// dropped and nothing else reports it.
        /// </summary>
        public event CompareDocumentCompletedEventHandler CompareDocumentCompleted;
        
        public event PrintDocumentCompletedEventHandler PrintDocumentCompleted;
        
        public event ClearCache_ViewerCompletedEventHandler ClearCache_ViewerCompleted;
        
        public event RaiseReplicationRequestCompletedEventHandler RaiseReplicationRequestCompleted;
        
        public event RaiseReplicationRequest_PDFCompletedEventHandler RaiseReplicationRequest_PDFCompleted;
        
        public event ViewDocuments1CompletedEventHandler ViewDocuments1Completed;
        
        public event View_Associated1CompletedEventHandler View_Associated1Completed;
        
        public event GetDirectoriesFilesCompletedEventHandler GetDirectoriesFilesCompleted;
        
        public event SetJviewSettingsCompletedEventHandler SetJviewSettingsCompleted;
        
        public event GetClientIdetificationCompletedEventHandler GetClientIdetificationCompleted;
        
        /// <summary>
        /// Completes a CreateMarkup call started through the base BeginInvoke and unpacks the
        /// response. Slot 0 is the int result, and slots 1 to 5 fill sMacID, scachedUrl, oDsErr,
        /// surl and rsErr in that order. If EndInvoke throws because the call failed, none of the
        /// out parameters are assigned.
        /// </summary>
        public int EndCreateMarkup(System.IAsyncResult asyncResult, out string sMacID, out string scachedUrl,out System.Data.DataSet oDsErr,out string surl,out string rsErr)
        {
            object[] results = this.EndInvoke(asyncResult);
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            // A null slot arrives as null for these reference-typed outputs. Only slot 0, read
            // last, must hold a boxed int, because unboxing null to int throws.
            oDsErr=((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts CreateMarkup with a null user state, so the completion event's UserState is null.
        /// </summary>
        public void CreateMarkupAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.CreateMarkupAsync(iDocID, iRevNo, iVerNo, LoginName, sLoginID, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Sends CreateMarkup without blocking. sMacID, scachedUrl, oDsErr, surl and rsErr go out
        /// as request values only. Their replacements arrive through the completion event's args,
        /// never through these parameters.
        /// </summary>
        public void CreateMarkupAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, string sLoginID, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            // Lazy creation keeps a single delegate per proxy for this operation instead of
            // allocating one on every call.
            if ((this.CreateMarkupOperationCompleted == null)) {
                this.CreateMarkupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateMarkupOperationCompleted);
            }
            // Argument order must match the request wrapper's element order. InvokeAsync returns
            // at once and later runs the callback through the synchronization context captured
            // when the call started, for example a UI thread.
            this.InvokeAsync("CreateMarkup", new object[] {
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
                        rsErr}, this.CreateMarkupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context when the call ends. arg is the base
        /// InvokeCompletedEventArgs, whose Results, Error, Cancelled and UserState are handed
        /// unchanged to the typed args.
        /// </summary>
        private void OnCreateMarkupOperationCompleted(object arg) {
            // The null check matters: raising an event with no subscribers would throw, so an
            // unobserved completion is simply skipped, errors included.
            if ((this.CreateMarkupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateMarkupCompleted(this, new CreateMarkupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped mapping. The parameters become child elements of a
        /// CompareDocument wrapper in the given namespace. The first argument is the SOAPAction
        /// header value, and the response wrapper uses the same namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CompareDocument", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CompareDocument(System.Data.DataSet oDsDocDetails, string LoginName, string sLoginID, int iserveriD, ref string sMacID, ref string[] scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // Blocks until the response arrives. Nine values go out, but only the int return and
            // the five ref parameters come back, so results has six slots. For example, results[2]
            // is the string array that replaces scachedUrl. oDsDocDetails, LoginName, sLoginID and
            // iserveriD are send-only.
            object[] results = this.Invoke("CompareDocument", new object[] {
                        oDsDocDetails,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // Every ref argument is replaced with the value the service returned, so the caller's
            // own values do not survive the call.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string[])(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            // The return value is read after all ref values are assigned. If Invoke throws,
            // control never reaches these lines, so every ref argument keeps the caller's value.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts the CompareDocument exchange on the IAsyncResult pattern. Here the ref parameters
        /// are plain inputs, and the returned handle must later go to EndCompareDocument, which is
        /// where their new values and any failure appear.
        /// </summary>
        public System.IAsyncResult BeginCompareDocument(System.Data.DataSet oDsDocDetails, string LoginName, string sLoginID, int iserveriD, string sMacID, string[] scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CompareDocument", new object[] {
                        oDsDocDetails,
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
        /// Uses the same six-slot layout as the blocking call. Slot 0 is the int result, and slots
        /// 1 to 5 feed sMacID, the scachedUrl array, oDsErr, surl and rsErr.
        /// </summary>
        public int EndCompareDocument(System.IAsyncResult asyncResult, out string sMacID, out string[] scachedUrl, out System.Data.DataSet oDsErr, out string surl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            sMacID = ((string)(results[1]));
            scachedUrl = ((string[])(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based start with a null user state. Results come only through
        /// CompareDocumentCompleted.
        /// </summary>
        public void CompareDocumentAsync(System.Data.DataSet oDsDocDetails, string LoginName, string sLoginID, int iserveriD, string sMacID, string[] scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.CompareDocumentAsync(oDsDocDetails, LoginName, sLoginID, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Sends the same request as CompareDocument without blocking. The values passed for the
        /// ref-style parameters travel one way, and the service's replacements are read from
        /// CompareDocumentCompletedEventArgs.
        /// </summary>
        public void CompareDocumentAsync(System.Data.DataSet oDsDocDetails, string LoginName, string sLoginID, int iserveriD, string sMacID, string[] scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.CompareDocumentOperationCompleted == null)) {
                this.CompareDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompareDocumentOperationCompleted);
            }
            // The nine values keep the same positions as in the blocking call, because the same
            // wrapper element order applies to every path.
            this.InvokeAsync("CompareDocument", new object[] {
                        oDsDocDetails,
                        LoginName,
                        sLoginID,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.CompareDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the untyped completion into CompareDocumentCompletedEventArgs. Its properties
        /// read the six result slots by position.
        /// </summary>
        private void OnCompareDocumentOperationCompleted(object arg) {
            if ((this.CompareDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompareDocumentCompleted(this, new CompareDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Document/literal wrapped mapping for PrintDocument. In this operation iserveriD comes
        /// before sLoginID, the reverse of CompareDocument, and every object array below keeps that
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/PrintDocument", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PrintDocument(int iDocID, string LoginName, int iserveriD, string sLoginID, ref string sMacID, ref string scachedUrl, ref string surl, ref string rsErr) {
            // Eight values go out. The response holds the int result plus the four ref strings, so
            // results has five slots, numbered 0 through 4.
            object[] results = this.Invoke("PrintDocument", new object[] {
                        iDocID,
                        LoginName,
                        iserveriD,
                        sLoginID,
                        sMacID,
                        scachedUrl,
                        surl,
                        rsErr});
            sMacID = ((string)(results[1]));
            // scachedUrl is a single string for this operation, unlike the string array
            // CompareDocument returns in the same slot.
            scachedUrl = ((string)(results[2]));
            surl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            // Reached only when Invoke did not throw. The four ref strings have already been
            // replaced by this point.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of PrintDocument. Pass the returned IAsyncResult to EndPrintDocument to get
        /// the int result and the four strings.
        /// </summary>
        public System.IAsyncResult BeginPrintDocument(int iDocID, string LoginName, int iserveriD, string sLoginID, string sMacID, string scachedUrl, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrintDocument", new object[] {
                        iDocID,
                        LoginName,
                        iserveriD,
                        sLoginID,
                        sMacID,
                        scachedUrl,
                        surl,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the same five-slot layout as the blocking PrintDocument: result, sMacID,
        /// scachedUrl, surl, rsErr.
        /// </summary>
        public int EndPrintDocument(System.IAsyncResult asyncResult, out string sMacID, out string scachedUrl, out string surl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            surl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based start with no user state. Results arrive through PrintDocumentCompleted.
        /// </summary>
        public void PrintDocumentAsync(int iDocID, string LoginName, int iserveriD, string sLoginID, string sMacID, string scachedUrl, string surl, string rsErr) {
            this.PrintDocumentAsync(iDocID, LoginName, iserveriD, sLoginID, sMacID, scachedUrl, surl, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking PrintDocument. The callback is built on the first call and shared by all
        /// later PrintDocumentAsync calls on this proxy.
        /// </summary>
        public void PrintDocumentAsync(int iDocID, string LoginName, int iserveriD, string sLoginID, string sMacID, string scachedUrl, string surl, string rsErr, object userState) {
            if ((this.PrintDocumentOperationCompleted == null)) {
                this.PrintDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintDocumentOperationCompleted);
            }
            this.InvokeAsync("PrintDocument", new object[] {
                        iDocID,
                        LoginName,
                        iserveriD,
                        sLoginID,
                        sMacID,
                        scachedUrl,
                        surl,
                        rsErr}, this.PrintDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base completion in PrintDocumentCompletedEventArgs. It is skipped entirely
        /// when nothing has subscribed to PrintDocumentCompleted.
        /// </summary>
        private void OnPrintDocumentOperationCompleted(object arg) {
            if ((this.PrintDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrintDocumentCompleted(this, new PrintDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Document/literal wrapped mapping for ClearCache_Viewer. rsErr is its only ref parameter,
        /// so the response carries just two values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ClearCache_Viewer", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearCache_Viewer(string sMacId, int iserveriD, string Loginname, string sLoginID, bool isLogoff, ref string rsErr) {
            // Six values go out, including the isLogoff flag and the caller's current rsErr.
            // results[0] is the int status and results[1] the replacement rsErr.
            object[] results = this.Invoke("ClearCache_Viewer", new object[] {
                        sMacId,
                        iserveriD,
                        Loginname,
                        sLoginID,
                        isLogoff,
                        rsErr});
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of ClearCache_Viewer. rsErr is an ordinary input here, and its returned value
        /// comes from EndClearCache_Viewer.
        /// </summary>
        public System.IAsyncResult BeginClearCache_Viewer(string sMacId, int iserveriD, string Loginname, string sLoginID, bool isLogoff, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearCache_Viewer", new object[] {
                        sMacId,
                        iserveriD,
                        Loginname,
                        sLoginID,
                        isLogoff,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Two-slot response: slot 0 is the int result and slot 1 is rsErr.
        /// </summary>
        public int EndClearCache_Viewer(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void ClearCache_ViewerAsync(string sMacId, int iserveriD, string Loginname, string sLoginID, bool isLogoff, string rsErr) {
            this.ClearCache_ViewerAsync(sMacId, iserveriD, Loginname, sLoginID, isLogoff, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking ClearCache_Viewer, reporting through ClearCache_ViewerCompleted. sMacId is
        /// spelled with a lower-case d in this operation's parameters, and the element name on the
        /// wire follows that spelling.
        /// </summary>
        public void ClearCache_ViewerAsync(string sMacId, int iserveriD, string Loginname, string sLoginID, bool isLogoff, string rsErr, object userState) {
            if ((this.ClearCache_ViewerOperationCompleted == null)) {
                this.ClearCache_ViewerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearCache_ViewerOperationCompleted);
            }
            this.InvokeAsync("ClearCache_Viewer", new object[] {
                        sMacId,
                        iserveriD,
                        Loginname,
                        sLoginID,
                        isLogoff,
                        rsErr}, this.ClearCache_ViewerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds ClearCache_ViewerCompletedEventArgs over the two-slot result. Nothing happens
        /// when no handler is attached.
        /// </summary>
        private void OnClearCache_ViewerOperationCompleted(object arg) {
            if ((this.ClearCache_ViewerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearCache_ViewerCompleted(this, new ClearCache_ViewerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Mapping for RaiseReplicationRequest. As with ClearCache_Viewer, only an int and rsErr
        /// come back, so every other argument, including bisForecReplicate, is input only.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/RaiseReplicationRequest", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RaiseReplicationRequest(string vsToken, int viFileID, int viserverId, string vLoginname, string sLoginID, bool bisForecReplicate, ref string rsErr) {
            // Seven values in positional order: vsToken, viFileID, viserverId, vLoginname,
            // sLoginID, bisForecReplicate and rsErr.
            object[] results = this.Invoke("RaiseReplicationRequest", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        bisForecReplicate,
                        rsErr});
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of RaiseReplicationRequest. Finish it with EndRaiseReplicationRequest to read
        /// the int result and rsErr.
        /// </summary>
        public System.IAsyncResult BeginRaiseReplicationRequest(string vsToken, int viFileID, int viserverId, string vLoginname, string sLoginID, bool bisForecReplicate, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RaiseReplicationRequest", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        bisForecReplicate,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Same two-slot layout as the blocking call.
        /// </summary>
        public int EndRaiseReplicationRequest(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void RaiseReplicationRequestAsync(string vsToken, int viFileID, int viserverId, string vLoginname, string sLoginID, bool bisForecReplicate, string rsErr) {
            this.RaiseReplicationRequestAsync(vsToken, viFileID, viserverId, vLoginname, sLoginID, bisForecReplicate, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking RaiseReplicationRequest with a callback created once per proxy instance.
        /// </summary>
        public void RaiseReplicationRequestAsync(string vsToken, int viFileID, int viserverId, string vLoginname, string sLoginID, bool bisForecReplicate, string rsErr, object userState) {
            if ((this.RaiseReplicationRequestOperationCompleted == null)) {
                this.RaiseReplicationRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRaiseReplicationRequestOperationCompleted);
            }
            this.InvokeAsync("RaiseReplicationRequest", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        vLoginname,
                        sLoginID,
                        bisForecReplicate,
                        rsErr}, this.RaiseReplicationRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in RaiseReplicationRequestCompletedEventArgs when a handler is
        /// attached.
        /// </summary>
        private void OnRaiseReplicationRequestOperationCompleted(object arg) {
            if ((this.RaiseReplicationRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RaiseReplicationRequestCompleted(this, new RaiseReplicationRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The wire names differ from the C# name. The SOAPAction, the request and response wrapper
        /// elements and, through the return attribute below, the result element all use the spaced
        /// name. The proxy calls pass RaiseReplicationRequest_PDF to Invoke, BeginInvoke and
        /// InvokeAsync.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/RaiseReplicationRequest with destination path", RequestElementName="RaiseReplicationRequest with destination path", RequestNamespace="http://VelveLix/", ResponseElementName="RaiseReplicationRequest with destination pathResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("RaiseReplicationRequest with destination pathResult")]
        public int RaiseReplicationRequest_PDF(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, string sLoginID, bool bisForecReplicate, ref string rsErr) {
            // Same shape as RaiseReplicationRequest, with sFileDestinationPath inserted after
            // viserverId. Eight values go out and two come back: the int result in slot 0 and
            // rsErr in slot 1.
            object[] results = this.Invoke("RaiseReplicationRequest_PDF", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        sFileDestinationPath,
                        vLoginname,
                        sLoginID,
                        bisForecReplicate,
                        rsErr});
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of RaiseReplicationRequest_PDF, carrying the same eight values in the same
        /// order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginRaiseReplicationRequest_PDF(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, string sLoginID, bool bisForecReplicate, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RaiseReplicationRequest_PDF", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        sFileDestinationPath,
                        vLoginname,
                        sLoginID,
                        bisForecReplicate,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Two-slot response, read the same way as EndRaiseReplicationRequest.
        /// </summary>
        public int EndRaiseReplicationRequest_PDF(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void RaiseReplicationRequest_PDFAsync(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, string sLoginID, bool bisForecReplicate, string rsErr) {
            this.RaiseReplicationRequest_PDFAsync(vsToken, viFileID, viserverId, sFileDestinationPath, vLoginname, sLoginID, bisForecReplicate, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking RaiseReplicationRequest_PDF. Its callback field is separate from
        /// RaiseReplicationRequest's, so the two operations never share a completion event.
        /// </summary>
        public void RaiseReplicationRequest_PDFAsync(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, string sLoginID, bool bisForecReplicate, string rsErr, object userState) {
            if ((this.RaiseReplicationRequest_PDFOperationCompleted == null)) {
                this.RaiseReplicationRequest_PDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRaiseReplicationRequest_PDFOperationCompleted);
            }
            this.InvokeAsync("RaiseReplicationRequest_PDF", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        sFileDestinationPath,
                        vLoginname,
                        sLoginID,
                        bisForecReplicate,
                        rsErr}, this.RaiseReplicationRequest_PDFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in RaiseReplicationRequest_PDFCompletedEventArgs when
        /// RaiseReplicationRequest_PDFCompleted has a handler.
        /// </summary>
        private void OnRaiseReplicationRequest_PDFOperationCompleted(object arg) {
            if ((this.RaiseReplicationRequest_PDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RaiseReplicationRequest_PDFCompleted(this, new RaiseReplicationRequest_PDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// MessageName gives this method the identifier ViewDocuments1, and that identifier, not
        /// ViewDocuments, is the one passed to Invoke, BeginInvoke and InvokeAsync below. The SOAP
        /// attribute maps it onto the ViewDocuments_WEBACCESS request, response and result elements
        /// on the wire.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="ViewDocuments1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ViewDocuments_WEBACCESS", RequestElementName="ViewDocuments_WEBACCESS", RequestNamespace="http://VelveLix/", ResponseElementName="ViewDocuments_WEBACCESSResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ViewDocuments_WEBACCESSResult")]
        public int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, ref  DataSet oDsErr, ref string surl, ref string rsErr) {
            // Nine values go out. Four slots come back: the int result, a DataSet replacing
            // oDsErr, and the surl and rsErr strings. sMacID is sent but, unlike in
            // CompareDocument, not returned.
            object[] results = this.Invoke("ViewDocuments1", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        oDsErr,
                        surl,
                        rsErr});
            // oDsErr, not sMacID, sits in slot 1 for this operation, so slot numbers cannot be
            // copied from CompareDocument.
            oDsErr =  ((System.Data.DataSet)(results[1]));
            surl = ((string)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Named after the message name ViewDocuments1, so it pairs with EndViewDocuments1 rather
        /// than with the blocking ViewDocuments.
        /// </summary>
        public System.IAsyncResult BeginViewDocuments1(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, System.Data.DataSet oDsErr, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ViewDocuments1", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        oDsErr,
                        surl,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Four-slot layout: the int result, oDsErr, surl and rsErr.
        /// </summary>
        public int EndViewDocuments1(System.IAsyncResult asyncResult, out  DataSet oDsErr, out string surl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            oDsErr = ((System.Data.DataSet)(results[1]));
            surl = ((string)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Event-based start with no user state. Results arrive through ViewDocuments1Completed.
        /// </summary>
        public void ViewDocuments1Async(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.ViewDocuments1Async(iDocID, iRevNo, iVerNo, LoginName, iserveriD, sMacID, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking ViewDocuments1. oDsErr, surl and rsErr are sent as request values, and
        /// their replacements come from ViewDocuments1CompletedEventArgs.
        /// </summary>
        public void ViewDocuments1Async(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.ViewDocuments1OperationCompleted == null)) {
                this.ViewDocuments1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewDocuments1OperationCompleted);
            }
            this.InvokeAsync("ViewDocuments1", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        oDsErr,
                        surl,
                        rsErr}, this.ViewDocuments1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in ViewDocuments1CompletedEventArgs, whose properties follow the
        /// four-slot layout.
        /// </summary>
        private void OnViewDocuments1OperationCompleted(object arg) {
            if ((this.ViewDocuments1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ViewDocuments1Completed(this, new ViewDocuments1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Same renaming as ViewDocuments. View_Associated1 is the identifier passed in the proxy
        /// calls, and the wire uses the View_Associated_WEBACCESS request, response and result
        /// elements.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="View_Associated1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/View_Associated_WEBACCESS", RequestElementName="View_Associated_WEBACCESS", RequestNamespace="http://VelveLix/", ResponseElementName="View_Associated_WEBACCESSResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("View_Associated_WEBACCESSResult")]
        public int View_Associated(int iAssociatedID, string LoginName, int iserveriD, string sMacID, ref string surl, ref string rsErr) {
            // Six values go out and three come back: the int result, then surl in slot 1 and rsErr
            // in slot 2. sMacID is input only here.
            object[] results = this.Invoke("View_Associated1", new object[] {
                        iAssociatedID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        rsErr});
            surl = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half for the View_Associated1 message. Complete it with EndView_Associated1.
        /// </summary>
        public System.IAsyncResult BeginView_Associated1(int iAssociatedID, string LoginName, int iserveriD, string sMacID, string surl, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("View_Associated1", new object[] {
                        iAssociatedID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Three-slot layout: result, surl, rsErr.
        /// </summary>
        public int EndView_Associated1(System.IAsyncResult asyncResult, out string surl, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            surl = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        public void View_Associated1Async(int iAssociatedID, string LoginName, int iserveriD, string sMacID, string surl, string rsErr) {
            this.View_Associated1Async(iAssociatedID, LoginName, iserveriD, sMacID, surl, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking View_Associated1 that reports through View_Associated1Completed.
        /// </summary>
        public void View_Associated1Async(int iAssociatedID, string LoginName, int iserveriD, string sMacID, string surl, string rsErr, object userState) {
            if ((this.View_Associated1OperationCompleted == null)) {
                this.View_Associated1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnView_Associated1OperationCompleted);
            }
            this.InvokeAsync("View_Associated1", new object[] {
                        iAssociatedID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        rsErr}, this.View_Associated1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in View_Associated1CompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnView_Associated1OperationCompleted(object arg) {
            if ((this.View_Associated1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.View_Associated1Completed(this, new View_Associated1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mapping for GetDirectoriesFiles. Both arrays are ref parameters, so any arrays the
        /// caller passes are also serialized into the request before the service's lists replace
        /// them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDirectoriesFiles", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDirectoriesFiles(string vsToken, string RootDirectory, ref string[] sDirectories, ref string[] sFiles, ref string rsErr) {
            // Five values go out and four come back: the int result, the directory names in slot
            // 1, the file names in slot 2 and rsErr in slot 3.
            object[] results = this.Invoke("GetDirectoriesFiles", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        sFiles,
                        rsErr});
            sDirectories = ((string[])(results[1]));
            sFiles = ((string[])(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetDirectoriesFiles. The arrays passed here are sent as inputs only.
        /// </summary>
        public System.IAsyncResult BeginGetDirectoriesFiles(string vsToken, string RootDirectory, string[] sDirectories, string[] sFiles, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDirectoriesFiles", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        sFiles,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the same four-slot layout as the blocking call. Both arrays are assigned before
        /// rsErr and the int result.
        /// </summary>
        public int EndGetDirectoriesFiles(System.IAsyncResult asyncResult, out string[] sDirectories, out string[] sFiles, out string rsErr)
        {
            object[] results = this.EndInvoke(asyncResult);
            sDirectories = ((string[])(results[1]));
            sFiles = ((string[])(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        public void GetDirectoriesFilesAsync(string vsToken, string RootDirectory, string[] sDirectories, string[] sFiles, string rsErr) {
            this.GetDirectoriesFilesAsync(vsToken, RootDirectory, sDirectories, sFiles, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking GetDirectoriesFiles. The returned lists come from
        /// GetDirectoriesFilesCompletedEventArgs, not from the arrays passed in.
        /// </summary>
        public void GetDirectoriesFilesAsync(string vsToken, string RootDirectory, string[] sDirectories, string[] sFiles, string rsErr, object userState) {
            if ((this.GetDirectoriesFilesOperationCompleted == null)) {
                this.GetDirectoriesFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectoriesFilesOperationCompleted);
            }
            this.InvokeAsync("GetDirectoriesFiles", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        sFiles,
                        rsErr}, this.GetDirectoriesFilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in GetDirectoriesFilesCompletedEventArgs for any attached handler.
        /// </summary>
        private void OnGetDirectoriesFilesOperationCompleted(object arg) {
            if ((this.GetDirectoriesFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDirectoriesFilesCompleted(this, new GetDirectoriesFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// Mapping for SetJviewSettings. SfileIni, sSecetion, sKey and Svalue are sent as-is, and
        /// only rsErr returns alongside the int result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SetJviewSettings", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetJviewSettings(string SfileIni, string sSecetion, string sKey, string Svalue, ref string rsErr) {
            // Five values in positional order. The response holds two slots: the int result, then
            // rsErr.
            object[] results = this.Invoke("SetJviewSettings", new object[] {
                        SfileIni,
                        sSecetion,
                        sKey,
                        Svalue,
                        rsErr});
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of SetJviewSettings. Read the outcome through EndSetJviewSettings.
        /// </summary>
        public System.IAsyncResult BeginSetJviewSettings(string SfileIni, string sSecetion, string sKey, string Svalue, string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetJviewSettings", new object[] {
                        SfileIni,
                        sSecetion,
                        sKey,
                        Svalue,
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Two-slot layout, the same as the blocking call.
        /// </summary>
        public int EndSetJviewSettings(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void SetJviewSettingsAsync(string SfileIni, string sSecetion, string sKey, string Svalue, string rsErr) {
            this.SetJviewSettingsAsync(SfileIni, sSecetion, sKey, Svalue, rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking SetJviewSettings with its own lazily created callback.
        /// </summary>
        public void SetJviewSettingsAsync(string SfileIni, string sSecetion, string sKey, string Svalue, string rsErr, object userState) {
            if ((this.SetJviewSettingsOperationCompleted == null)) {
                this.SetJviewSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetJviewSettingsOperationCompleted);
            }
            this.InvokeAsync("SetJviewSettings", new object[] {
                        SfileIni,
                        sSecetion,
                        sKey,
                        Svalue,
                        rsErr}, this.SetJviewSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in SetJviewSettingsCompletedEventArgs when
        /// SetJviewSettingsCompleted has a handler.
        /// </summary>
        private void OnSetJviewSettingsOperationCompleted(object arg) {
            if ((this.SetJviewSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetJviewSettingsCompleted(this, new SetJviewSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The only operation here whose return value is a string rather than an int. Its single
        /// parameter, rsErr, travels both ways.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetClientIdetification", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetClientIdetification(ref string rsErr) {
            // One value goes out. results[0] is the string result and results[1] the replacement
            // rsErr.
            object[] results = this.Invoke("GetClientIdetification", new object[] {
                        rsErr});
            rsErr = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetClientIdetification, sending rsErr as its only input.
        /// </summary>
        public System.IAsyncResult BeginGetClientIdetification(string rsErr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetClientIdetification", new object[] {
                        rsErr}, callback, asyncState);
        }
        
        /// <summary>
        /// Slot 0 is cast to string here, not int, matching the blocking call.
        /// </summary>
        public string EndGetClientIdetification(System.IAsyncResult asyncResult, out string rsErr) {
            object[] results = this.EndInvoke(asyncResult);
            rsErr = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void GetClientIdetificationAsync(string rsErr) {
            this.GetClientIdetificationAsync(rsErr, null);
        }
        
        /// <summary>
        /// Non-blocking GetClientIdetification. The string result is read from
        /// GetClientIdetificationCompletedEventArgs.Result.
        /// </summary>
        public void GetClientIdetificationAsync(string rsErr, object userState) {
            if ((this.GetClientIdetificationOperationCompleted == null)) {
                this.GetClientIdetificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientIdetificationOperationCompleted);
            }
            this.InvokeAsync("GetClientIdetification", new object[] {
                        rsErr}, this.GetClientIdetificationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in GetClientIdetificationCompletedEventArgs when a handler is
        /// attached.
        /// </summary>
        private void OnGetClientIdetificationOperationCompleted(object arg) {
            if ((this.GetClientIdetificationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetClientIdetificationCompleted(this, new GetClientIdetificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for CompareDocumentCompleted. The proxy passes itself as sender.
    /// </summary>
    public delegate void CompareDocumentCompletedEventHandler(object sender, CompareDocumentCompletedEventArgs e);
    
    public partial class CompareDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The raw response array from the base class, in the same slot order as
        /// EndCompareDocument. It is read only through the guarded properties below.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can construct these args. The exception, the
        /// cancellation flag and the user state go to AsyncCompletedEventArgs.
        /// </summary>
        internal CompareDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Every getter calls RaiseExceptionIfNecessary first. That call throws a
        /// TargetInvocationException wrapping Error when the call failed, and an
        /// InvalidOperationException when it was cancelled, so no slot is read in either case.
        /// </summary>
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
        /// A string array here, matching the ref string[] of CompareDocument, unlike
        /// PrintDocument's single string.
        /// </summary>
        public string[] scachedUrl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
        /// <summary>
        /// Slot 3 holds the DataSet the service returned for oDsErr.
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
    /// Handler signature for PrintDocumentCompleted.
    /// </summary>
    public delegate void PrintDocumentCompletedEventHandler(object sender, PrintDocumentCompletedEventArgs e);
    
    public partial class PrintDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Five-slot array: result, sMacID, scachedUrl, surl, rsErr.
        /// </summary>
        private object[] results;
        
        internal PrintDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Guarded like every other property, so reading Result after a failed or cancelled call
        /// throws instead of returning a value.
        /// </summary>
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
        /// A single string in slot 2, matching PrintDocument's ref string.
        /// </summary>
        public string scachedUrl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string surl {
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
    /// Handler signature for ClearCache_ViewerCompleted.
    /// </summary>
    public delegate void ClearCache_ViewerCompletedEventHandler(object sender, ClearCache_ViewerCompletedEventArgs e);
    
    public partial class ClearCache_ViewerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot array: the int result, then rsErr.
        /// </summary>
        private object[] results;
        
        internal ClearCache_ViewerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        /// rsErr is slot 1, right after the result, because it is the operation's only ref
        /// parameter.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for RaiseReplicationRequestCompleted.
    /// </summary>
    public delegate void RaiseReplicationRequestCompletedEventHandler(object sender, RaiseReplicationRequestCompletedEventArgs e);
    
    public partial class RaiseReplicationRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot array with the same layout as EndRaiseReplicationRequest.
        /// </summary>
        private object[] results;
        
        internal RaiseReplicationRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    /// Handler signature for RaiseReplicationRequest_PDFCompleted.
    /// </summary>
    public delegate void RaiseReplicationRequest_PDFCompletedEventHandler(object sender, RaiseReplicationRequest_PDFCompletedEventArgs e);
    
    public partial class RaiseReplicationRequest_PDFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot array: result and rsErr. sFileDestinationPath is not returned.
        /// </summary>
        private object[] results;
        
        internal RaiseReplicationRequest_PDFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    /// Handler signature for ViewDocuments1Completed.
    /// </summary>
    public delegate void ViewDocuments1CompletedEventHandler(object sender, ViewDocuments1CompletedEventArgs e);
    
    public partial class ViewDocuments1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Four-slot array: result, oDsErr, surl, rsErr.
        /// </summary>
        private object[] results;
        
        internal ViewDocuments1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        /// oDsErr is read from slot 1 here, whereas CompareDocumentCompletedEventArgs reads it from
        /// slot 3.
        /// </summary>
        public System.Data.DataSet oDsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        public string surl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for View_Associated1Completed.
    /// </summary>
    public delegate void View_Associated1CompletedEventHandler(object sender, View_Associated1CompletedEventArgs e);
    
    public partial class View_Associated1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Three-slot array: result, surl, rsErr.
        /// </summary>
        private object[] results;
        
        internal View_Associated1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public string surl {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for GetDirectoriesFilesCompleted.
    /// </summary>
    public delegate void GetDirectoriesFilesCompletedEventHandler(object sender, GetDirectoriesFilesCompletedEventArgs e);
    
    public partial class GetDirectoriesFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Four-slot array: result, the directories array, the files array, rsErr.
        /// </summary>
        private object[] results;
        
        internal GetDirectoriesFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        /// The directory names returned by the service. They are independent of any array passed to
        /// GetDirectoriesFilesAsync.
        /// </summary>
        public string[] sDirectories {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[1]));
            }
        }
        
        public string[] sFiles {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[2]));
            }
        }
        
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Handler signature for SetJviewSettingsCompleted.
    /// </summary>
    public delegate void SetJviewSettingsCompletedEventHandler(object sender, SetJviewSettingsCompletedEventArgs e);
    
    public partial class SetJviewSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot array: the int result and rsErr.
        /// </summary>
        private object[] results;
        
        internal SetJviewSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    /// Handler signature for GetClientIdetificationCompleted.
    /// </summary>
    public delegate void GetClientIdetificationCompletedEventHandler(object sender, GetClientIdetificationCompletedEventArgs e);
    
    public partial class GetClientIdetificationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Two-slot array whose slot 0 is a string, not an int.
        /// </summary>
        private object[] results;
        
        internal GetClientIdetificationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed as string, unlike every other Result property here, because GetClientIdetification
        /// returns a string.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        /// <summary>
        /// rsErr sits in slot 1, the operation's only ref value.
        /// </summary>
        public string rsErr {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

}
