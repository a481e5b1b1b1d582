using System;

namespace Shared
{
    /// <summary>For raising events common accros modules of the application.
    /// <remarks>Event call back mechamisam from the core modules to the parent module of the applicaiton. References for this source file will come from the shell or the EXE source and the call backs will be serviced by the source file reffering the modules using these event call backs.
    /// </remarks></summary>
    public class UIOperations
    {
        /// <summary>
        /// All events in this class are static. A subscribed handler, and the object it belongs to,
        /// stay referenced for the life of the process until removed with -=.
        /// </summary>
        public delegate void EH_ShowDesktop(object sender, EventArgs e);
        //Event as there can be another window open for the current process.
        public static event EH_ShowDesktop EO_ShowDesktop = null;

        public delegate void EH_SetActiveGroup(int iSelectedFolderId);
        public static event EH_SetActiveGroup EO_SetActiveGroup = null;

        public enum ExpViewOprTypes
        {
            RefreshDeskTop = 0,
            FillSearchCombo = 1,
            FillExplorer = 2,
            RefreshSelectedItems = 3,
        }

        /// <summary>
        /// With no handler attached this does nothing; the request is not kept for a later
        /// subscriber.
        /// </summary>
        public static void ExplorerViewOperations(ExpViewOprTypes oExpOprTypes)
        {
            if (EO_ExplorerOpr != null)
            {
                EO_ExplorerOpr(oExpOprTypes);
            }
        }

        public delegate void EH_ExplorerOpr(ExpViewOprTypes oExpOprTypes);
        public static event EH_ExplorerOpr EO_ExplorerOpr = null;

        /// <summary>
        /// Enumurator for the changemenu controls to be fired to all the sources
        /// </summary>
        public enum UIOperationTypes : int
        {
            Load = 0,
            Minimize = 1,
            Close = 2,
            ClearTaskBar = 3,
            Rename = 4,
            Open = 5,
            RenameToolstrip = 6,
            RenameApplication = 7,
            RecentItems = 8
        }

        /// <summary>
        /// Enumarator for the UI Type
        /// </summary>
        public enum UITypes : int
        {
            Project = 0,
            WBS = 1,
            Document = 2,
            Part = 3,
            Task = 4,
            ChangeNote = 5,
            ChangeRequest = 6,
            DCN = 7
        }

        /// <summary>
        /// Encapsulation of all the UI event members
        /// </summary>
        public class UIEventArgs : System.EventArgs
        {
            /// <summary>
            /// After the parameterless constructor, ObjectCode is a boxed 0. CurrentForm stays null
            /// unless a Form constructor was used, and CloseReason stays empty unless the
            /// three-argument constructor was used.
            /// </summary>
            private System.Windows.Forms.Form oForm;
            private object oObjectCode = 0;
            private bool IsNew = true;
            private EventArgs e = null;
            private string sCloseReason = string.Empty;

            public UIEventArgs(object _ObjectCode, EventArgs e)
            {
                this.oObjectCode = _ObjectCode;
                this.e = e;
            }

            public UIEventArgs(object _ObjectCode, System.Windows.Forms.Form _Form)
            {
                this.oObjectCode = _ObjectCode;
                this.oForm = _Form;
            }
            public UIEventArgs(object _ObjectCode, System.Windows.Forms.Form _Form, string _sCloseReason)
            {
                this.oObjectCode = _ObjectCode;
                this.oForm = _Form;
                this.sCloseReason = _sCloseReason;
            }

            public UIEventArgs()
            {
            }

            public object ObjectCode
            {
                get { return oObjectCode; }
            }

            /// <summary>
            /// Typed as object although it holds a Form, so handlers cast it back.
            /// </summary>
            public object CurrentForm
            {
                get { return this.oForm; }
            }

            /// <summary>
            /// Settable so that a Load handler can report whether the form is new; Load copies this
            /// value to its ref argument.
            /// </summary>
            public bool IsNewForm
            {
                get { return IsNew; }
                set { IsNew = value; }
            }

            public string CloseReason
            {
                get { return sCloseReason; }
            }
        }

        /// <summary>
        /// This delegate has no parameter for the operation kind. Every raiser therefore passes the
        /// UIOperationTypes value as sender, and a handler tells Load, Close, Rename and the rest
        /// apart by casting sender back to UIOperationTypes. The args go by ref, so a handler may
        /// replace the UIEventArgs instance, and the raiser then reads the replacement.
        /// </summary>
        public delegate void EH_UIOperations(object sender, ref UIEventArgs e);

        /// <summary>
        /// Control for event of Execution of UI Operations.
        /// </summary>
        public static event EH_UIOperations EO_UIOperations = null;

        /// <summary>
        /// This function load a form and creates a window in the vault for explorer view.
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void Load(object _ObjectCode, System.Windows.Forms.Form _Form, ref bool IsNew)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.Load, ref UIUtil);

                // IsNew is copied back only when a handler is attached; with no subscriber the
                // caller's value stays as it was. A handler that never sets IsNewForm leaves the
                // UIEventArgs default of true. A throwing handler propagates out of Load before
                // this line, so IsNew is not updated.
                IsNew = UIUtil.IsNewForm;
            }
        }

        /// <summary>
        /// Performs Minimize operation of a form in the Vault
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void Minimize(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.Minimize, ref UIUtil);
            }
        }

        /// <summary>
        /// Performs Rename operation of a form in the Vault
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void Rename(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.Rename, ref UIUtil);
            }
        }


        /// <summary>
        /// Performs the closing operation of a form in the vault
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void Close(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.Close, ref UIUtil);
            }
        }

        /// <summary>
        /// Deletes a window and deallocates memory space for the corresponding window.
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void ClearTaskBar(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.ClearTaskBar, ref UIUtil);
            }
        }

        /// <summary>
        /// Function for setting the active folder and refershing the grid
        /// </summary>
        /// <param name="iSelectedFolderId"></param>
        /// <param name="_ObjectCode"></param>
        /// <param name="e"></param>
        public static void SetActiveGroup(int iSelectedFolderId, object _ObjectCode, EventArgs e)
        {
            // The order is fixed: EO_ShowDesktop fires first, with _ObjectCode as its sender, and
            // then EO_SetActiveGroup. Each event is checked on its own, so either one may fire
            // alone.
            if (EO_ShowDesktop != null)
            {
                EO_ShowDesktop(_ObjectCode, e);
            }
            if (EO_SetActiveGroup != null)
            {
                EO_SetActiveGroup(iSelectedFolderId);
            }
        }

        /// <summary>
        /// Performs Open operation of a form in the Vault
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void Open(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.Open, ref UIUtil);
            }
        }

        /// <summary>
        /// Performs Renaming of a toolstrip menu for the application
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void RenameToolstrip(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.RenameToolstrip, ref UIUtil);
            }
        }

        /// <summary>
        /// Performs the closing operation of a form in the vault
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void Close(object _ObjectCode, System.Windows.Forms.Form _Form, string _sCloseReason)
        {
            if (EO_UIOperations != null)
            {
                // Only this overload fills CloseReason; the two-argument Close leaves it empty.
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form, _sCloseReason);
                EO_UIOperations(UIOperationTypes.Close, ref UIUtil);
            }
        }

        /// <summary>
        /// Performs Renaming of a toolstrip menu for the application (On selection of an object in the Desktop Explorer)
        /// </summary>
        /// <param name="_ObjectCode"></param>
        /// <param name="_Form"></param>
        public static void RenameApplication(object _ObjectCode, System.Windows.Forms.Form _Form)
        {
            if (EO_UIOperations != null)
            {
                UIEventArgs UIUtil = new UIEventArgs(_ObjectCode, _Form);
                EO_UIOperations(UIOperationTypes.RenameApplication, ref UIUtil);
            }
        }

        /// <summary>
        /// Task bar modification for the latest status change.
        /// </summary>
        public delegate void ShowTaskBarMessage(string sMessage, Enumerators.Mail.MailOperation oMailOperation);

        /// <summary>
        /// Control for showinmg the tes based on the statusr and notification of the same.
        /// </summary>
        public static event ShowTaskBarMessage eShowTaskBarMessage = null;

        /// <summary>
        /// An exception from a handler is caught and dropped. The caller is never told, and
        /// handlers later in the same invocation list do not run.
        /// </summary>
        public static void showTaskBarMessage(string sMessage, Enumerators.Mail.MailOperation oMail)
        {
            try
            {
                if (eShowTaskBarMessage != null)
                {
                    eShowTaskBarMessage(sMessage, oMail);
                }
            }
            catch (System.Exception Ex) { }
        }


        public delegate void ShowOutBoxPendingItem(bool isHide);
        public static event ShowOutBoxPendingItem eShowOutBoxPendingItem = null;

        public static void ShowOutBoxPending(bool isHide)
        {
            try
            {
                if (eShowOutBoxPendingItem != null)
                {
                    eShowOutBoxPendingItem(isHide);
                }
            }
            catch (System.Exception Ex) { }
        }

        public delegate void ShowMessageOnTaskBar(string sMessage, Enumerators.TaskBarMessage eTaskBarMessage);
        public static event ShowMessageOnTaskBar eShowMessageOnTaskBar = null;

        /// <summary>
        /// This has the same name as the overload above. The enum type of the second argument
        /// decides which event fires: Mail.MailOperation goes to eShowTaskBarMessage, and
        /// TaskBarMessage goes to eShowMessageOnTaskBar.
        /// </summary>
        public static void showTaskBarMessage(string sMessage, Enumerators.TaskBarMessage eTaskBarMessage)
        {
            try
            {
                if (eShowMessageOnTaskBar != null)
                {
                    eShowMessageOnTaskBar(sMessage, eTaskBarMessage);
                }
            }
            catch (System.Exception Ex) { }
        }

        #region UI_Check
        /// <summary>
        /// The UI_Check methods are instance members, unlike the static events, so callers need a
        /// UIOperations instance.
        /// </summary>
        public int ShowExistingForm(string sFormText)
        {
            int iRet = -1;
            try
            {
                // String == is an ordinal, case-sensitive comparison, so "Mail" does not match
                // "mail". Only the first matching form is brought forward. The method returns 1 on
                // a match, and -1 on no match or any exception.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Text == sFormText)
                    {
                        form.Focus();
                        // Setting Normal also restores a maximized form to normal size, not only a
                        // minimized one.
                        form.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        iRet = 1;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// Matches on the caption Text and returns the first match, or null. There is no try/catch,
        /// so exceptions reach the caller.
        /// </summary>
        public System.Windows.Forms.Form GetExistingFormObject(string sFormText)
        {
            System.Windows.Forms.Form oForm = null;
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form.Text == sFormText)
                {
                    oForm = form;
                    break;
                }
            }
            return oForm;
        }

        /// <summary>
        /// Despite the parameter name, this matches Form.Name, not the caption.
        /// </summary>
        public System.Windows.Forms.Form GetExistingFormObjectByName(string sFormText)
        {
            System.Windows.Forms.Form oForm = null;
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (form.Name == sFormText)
                {
                    oForm = form;
                    break;
                }
            }
            return oForm;
        }

        public int DisposeExistingTransForm(string sFormText)
        {
            // Returns 1 when a form with exactly this text was found, and -1 when none was. An
            // exception thrown after a match still returns 1, because iRet is already set.
            int iRet = -1;
            System.Windows.Forms.Form oFormToDispose = null; ;

            try
            {
                // There is no break here. When several open forms share the text, the last one in
                // OpenForms is the one picked, and only that one is disposed. Disposing inside the
                // loop would change OpenForms while it is being enumerated, and the enumerator
                // rejects that with an exception, so disposal waits until after the loop.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Text == sFormText)
                    {
                        oFormToDispose = form;
                        iRet = 1;
                    }
                    else
                    {
                    }
                }
                if (oFormToDispose != null)
                {
                    // Close is raised while the form is still alive, with its Text as the object
                    // code and "UserClosing" as CloseReason, so handlers can still read the form
                    // before Dispose runs. If a Close handler throws, the catch below returns 1
                    // and the form is not disposed.
                    Close(oFormToDispose.Text, oFormToDispose, "UserClosing");
                    oFormToDispose.Dispose();
                    oFormToDispose = null;
                }
                return iRet;
            }
            catch
            {
                return iRet;
            }

        }
        public int DisposeExistingForm(string sFormText)
        {
            // Return codes are the same as DisposeExistingTransForm: 1 when found, -1 when not
            // found, and 1 if a failure comes after the match.
            int iRet = -1;
            System.Windows.Forms.Form oFormToDispose = null; ;

            try
            {
                // This uses the same last-match search as DisposeExistingTransForm, for the same
                // enumeration reason. Unlike that method, it disposes without raising Close, so
                // EO_UIOperations handlers are not told.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Text == sFormText)
                    {
                        oFormToDispose = form;
                        iRet = 1;
                    }
                    else
                    {
                    }
                }

                if (oFormToDispose != null)
                {
                    oFormToDispose.Dispose();
                    oFormToDispose = null;
                }
                return iRet;
            }
            catch
            {
                return iRet;
            }

        }
        #endregion

        public delegate void CheckMinimizedUIName(string sFormName, ref int iRet);
        public static event CheckMinimizedUIName eCheckMinimizedUIName = null;

        /// <summary>
        /// iRet travels by ref, and each handler in the invocation list sees the value the previous
        /// one left. With no handler, or a first handler that throws before writing it, the caller
        /// gets its own value back, because the exception is swallowed.
        /// </summary>
        public static void CheckMinimizedFormName(string sFormName, ref int iRet)
        {
            try
            {
                if (eCheckMinimizedUIName != null)
                {
                    eCheckMinimizedUIName(sFormName, ref iRet);
                }
            }
            catch (System.Exception Ex) { }
        }
    }
}
