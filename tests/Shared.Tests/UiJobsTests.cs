/*
 * Tests the UI helpers of Tools, along with WidowsXP and UIOperations. UiJobsTests works on hidden
 * forms, plain controls and DevExpress grids and charts. It writes Localization.XML,
 * MessageMap.xml or a manifest only around the call under test and then checks captions, enabled
 * and visible states, colours, events, callbacks, key filtering and the zoom file. UiFormJobsTests
 * shows real forms and needs the logged-in fixture for the progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Shared;
using Xunit;

namespace Shared.Tests
{
    // J67–J73, J77, J78: the UI helpers of Tools that need no server. Forms stay hidden (none of these jobs needs one shown).
    // Localize and GetMessage read their files from Application.StartupPath, which here is the test host's folder:
    // a test writes the file there and deletes it.
    public class UiJobsTests
    {
        /// <summary>
        /// Writes sXml to a file of that name in Application.StartupPath and returns the path; with
        /// null it only builds the path. Callers delete the file in a finally block so later tests
        /// find no file.
        /// </summary>
        private static string StartupFile(string sName, string sXml)
        {
            string sPath = Path.Combine(Application.StartupPath, sName);
            if (sXml != null)
                File.WriteAllText(sPath, sXml);
            return sPath;
        }

        /// <summary>
        /// Four CONTROLS rows belong to FORM_ID 13 and one to 14. The row for 14 reuses the name
        /// btnOK with the text "Autre", so the "Valider" assertions show the lookup keys on the
        /// form as well as on the control name. lblNote has CTRL_ENABLE 0 and colNo has
        /// CTRL_VISIBLE 0.
        /// </summary>
        private const string LOCALIZATION =
            "<LOCALIZATION>" +
            "<CONTROLS><FORM_ID>13</FORM_ID><CTRL_NAME>frmOrder</CTRL_NAME><CTRL_TEXT>Commande</CTRL_TEXT><CTRL_VISIBLE>1</CTRL_VISIBLE><CTRL_STATE>0</CTRL_STATE></CONTROLS>" +
            "<CONTROLS><FORM_ID>13</FORM_ID><CTRL_NAME>btnOK</CTRL_NAME><CTRL_TEXT>Valider</CTRL_TEXT><CTRL_VISIBLE>1</CTRL_VISIBLE><CTRL_ENABLE>1</CTRL_ENABLE><CTRL_STATE>1</CTRL_STATE></CONTROLS>" +
            "<CONTROLS><FORM_ID>13</FORM_ID><CTRL_NAME>lblNote</CTRL_NAME><CTRL_TEXT>Remarque</CTRL_TEXT><CTRL_VISIBLE>1</CTRL_VISIBLE><CTRL_ENABLE>0</CTRL_ENABLE><CTRL_STATE>0</CTRL_STATE></CONTROLS>" +
            "<CONTROLS><FORM_ID>13</FORM_ID><CTRL_NAME>colNo</CTRL_NAME><CTRL_TEXT>Numéro</CTRL_TEXT><CTRL_VISIBLE>0</CTRL_VISIBLE><CTRL_STATE>0</CTRL_STATE></CONTROLS>" +
            "<CONTROLS><FORM_ID>14</FORM_ID><CTRL_NAME>btnOK</CTRL_NAME><CTRL_TEXT>Autre</CTRL_TEXT><CTRL_VISIBLE>1</CTRL_VISIBLE><CTRL_STATE>1</CTRL_STATE></CONTROLS>" +
            "<FORMS><FORM_ID>13</FORM_ID><FORM_NAME>frmOrder</FORM_NAME></FORMS>" +
            "</LOCALIZATION>";

        #region J67 Localize

        [Fact]
        public void LocalizeSetsTheCaptionsOfTheFormItsControlsAndGridColumns()
        {
            // lblNote sits inside a panel and colNo is a grid column rather than a control. The
            // assertions therefore require Localize to walk nested controls and grid views.
            using (Form oForm = new Form { Name = "frmOrder", Text = "Order" })
            {
                Button btnOK = new Button { Name = "btnOK", Text = "OK" };
                Label lblNote = new Label { Name = "lblNote", Text = "Note" };
                Panel pnlBody = new Panel { Name = "pnlBody" };
                GridView oView = new GridView();
                GridControl grdLines = new GridControl { Name = "grdLines" };
                oView.Columns.Add(new GridColumn { Name = "colNo", Caption = "No", VisibleIndex = 0 });
                grdLines.Views.Add(oView);
                pnlBody.Controls.Add(lblNote);
                oForm.Controls.AddRange(new Control[] { btnOK, pnlBody, grdLines });
                Tools oTools = new Tools();

                oTools.Localize(oForm, Enumerators.FormID.frmOrder);     // no file: nothing changes
                Assert.Equal("OK", btnOK.Text);

                string sFile = StartupFile("Localization.XML", LOCALIZATION);
                try
                {
                    oTools.Localize(oForm, Enumerators.FormID.frmOrder);
                }
                finally
                {
                    // The file is removed right after the call and before the assertions, so a
                    // failing assert never leaves it behind.
                    File.Delete(sFile);
                }
                Assert.Equal("Commande", oForm.Text);
                Assert.Equal("Valider", btnOK.Text);
                Assert.Equal("Remarque", lblNote.Text);
                // CTRL_ENABLE 1 keeps btnOK enabled and 0 disables lblNote.
                Assert.True(btnOK.Enabled);
                Assert.False(lblNote.Enabled);
                Assert.Equal("Numéro", oView.Columns[0].Caption);
                // colNo's CTRL_VISIBLE 0 hides the column, which shows as VisibleIndex -1.
                Assert.Equal(-1, oView.Columns[0].VisibleIndex);
            }
        }

        [Fact]
        public void LocalizeGivesTheCaptionOfAControlInAState()
        {
            string sCaption = "OK", sFile = StartupFile("Localization.XML", LOCALIZATION);
            Tools oTools = new Tools();
            try
            {
                // State 1 matches btnOK's CTRL_STATE 1, giving "Valider". State 2 matches no row,
                // and the caption becomes empty rather than keeping "Valider".
                oTools.Localize(Enumerators.FormID.frmOrder, "btnOK", 1, ref sCaption);
                Assert.Equal("Valider", sCaption);
                oTools.Localize(Enumerators.FormID.frmOrder, "btnOK", 2, ref sCaption);
                Assert.Equal("", sCaption);
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void GetMessageReadsTheMessageMapOrKeepsTheDefault()
        {
            Tools oTools = new Tools();
            // Without a map the default comes back trimmed: " Saved " gives "Saved".
            Assert.Equal("Saved", oTools.GetMessage(" Saved ", 100, true));      // no MessageMap.xml

            string sFile = StartupFile("MessageMap.xml",
                "<MESSAGE_MAP><MESSAGES><MESSAGE_ID>100</MESSAGE_ID><MESSAGE>Enregistré\\nAu revoir</MESSAGE></MESSAGES>" +
                "<MESSAGES><MESSAGE_ID>101</MESSAGE_ID><MESSAGE></MESSAGE></MESSAGES><LANGUAGE><NAME>fr</NAME></LANGUAGE></MESSAGE_MAP>");
            try
            {
                // Passing true prefixes "[100]:" and two spaces, and the literal backslash-n from
                // the file becomes a real newline. Passing false returns the bare text.
                Assert.Equal("[100]:  Enregistré\nAu revoir", oTools.GetMessage("Saved", 100, true));
                Assert.Equal("Enregistré\nAu revoir", oTools.GetMessage("Saved", 100, false));
                // An empty MESSAGE falls back to the trimmed default but still gets the id prefix;
                // id 102, absent from the map, gets no prefix.
                Assert.Equal("[101]:  Empty", oTools.GetMessage(" Empty ", 101, true));
                Assert.Equal("Unknown", oTools.GetMessage("Unknown ", 102, true));
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        #endregion

        #region J68 changeColour

        [Fact]
        public void ChangeColourPaintsLeafControlsGridRowsAndChartAxes()
        {
            // Expects black text on a bright GradientActiveCaption and white otherwise. The test
            // holds under any system colour scheme.
            Color cText = SystemColors.GradientActiveCaption.GetBrightness() > 0.5 ? Color.Black : Color.White;
            Label lblInner = new Label { ForeColor = Color.Red };
            Panel pnlInner = new Panel();
            XYDiagram oDiagram = new XYDiagram();
            GridView oView = new GridView();
            string sErr = "";
            pnlInner.Controls.Add(lblInner);
            using (Panel pnlOuter = new Panel())
            {
                pnlOuter.Controls.Add(pnlInner);
                pnlOuter.Controls.Add(new ChartControl { Diagram = oDiagram });

                // The grid view is passed separately, outside the control tree. The label is
                // nested two panels deep and the chart's diagram axes are reached through the
                // ChartControl.
                Assert.Equal(1, new Tools().changeColour(pnlOuter, oView, ref sErr));
            }
            // lblInner started red, so this shows a nested leaf control was repainted.
            Assert.Equal(cText, lblInner.ForeColor);
            Assert.Equal(cText, oView.Appearance.Row.ForeColor);
            Assert.Equal(cText, oView.Appearance.GroupRow.ForeColor);
            Assert.Equal(new[] { cText, cText, cText, cText },
                new[] { oDiagram.AxisX.Label.TextColor, oDiagram.AxisX.Title.TextColor, oDiagram.AxisY.Label.TextColor, oDiagram.AxisY.Title.TextColor });

            // A null control gives -1 and a non-empty error text.
            Assert.Equal(-1, new Tools().changeColour(null, null, ref sErr));
            Assert.NotEqual("", sErr);
        }

        #endregion

        #region J69 DisposeDevExpressObjects

        private class FormWithButton : Form
        {
            private Button btnSave = new Button();
            public Button SaveButton { get { return btnSave; } }
        }

        [Fact]
        public void DisposeDevExpressObjectsDisposesTheFormsControlFields()
        {
            using (FormWithButton oForm = new FormWithButton())
            {
                Button btnSave = oForm.SaveButton;
                new Tools().DisposeDevExpressObjects(oForm);
                Assert.True(btnSave.IsDisposed);
            }
            // A null form returns without throwing.
            new Tools().DisposeDevExpressObjects(null);                       // returns silently
        }

        #endregion

        #region J70 XPVisualize

        [Fact]
        public void XPVisualizeGivesButtonsTheSystemStyleOnlyWhenTheManifestExists()
        {
            // The manifest is looked for next to the running executable, here the test host.
            string sManifest = Application.ExecutablePath + ".manifest";
            using (Form oForm = new Form())
            {
                Button btnTop = new Button();
                Button btnInner = new Button();
                Panel pnlInner = new Panel();
                pnlInner.Controls.Add(btnInner);
                oForm.Controls.AddRange(new Control[] { btnTop, pnlInner });

                WidowsXP.XPVisualize(oForm);
                Assert.Equal(FlatStyle.Standard, btnTop.FlatStyle);            // no manifest: unchanged

                // A minimal manifest file is enough. Afterwards both the top-level button and the
                // one inside the panel get FlatStyle.System.
                File.WriteAllText(sManifest, "<assembly xmlns=\"urn:schemas-microsoft-com:asm.v1\" manifestVersion=\"1.0\"/>");
                try
                {
                    WidowsXP.XPVisualize(oForm);
                }
                finally
                {
                    File.Delete(sManifest);
                }
                Assert.Equal(FlatStyle.System, btnTop.FlatStyle);
                Assert.Equal(FlatStyle.System, btnInner.FlatStyle);
            }
        }

        #endregion

        #region J71 change and revision events

        [Fact]
        public void RaiseDocumentCR_EventHandsTheIdsToTheReviseDocHandler()
        {
            Tools oTools = new Tools();
            Assert.Throws<NullReferenceException>(() => oTools.RaiseDocumentCR_Event(5, 1));   // no subscriber
            object oSender = null;
            DCRArgs oArgs = null;
            int[] iSaved = null;
            oTools.ReviseDoc += (s, e) => { oSender = s; oArgs = e; };
            // SavePartCustom handlers take the first two arguments; the third argument of
            // RaiseSavePartCustom_Event is not handed on.
            oTools.SavePartCustom += (iPart, iRev) => iSaved = new[] { iPart, iRev };

            oTools.RaiseDocumentCR_Event(5, 1);
            oTools.RaiseSavePartCustom_Event(7, 2, 0);

            // The handler's sender is the Tools instance itself.
            Assert.Same(oTools, oSender);
            Assert.Equal(5, oArgs.viObject_ID);
            Assert.Equal(1, oArgs.viCalledFrom);
            Assert.Equal(new[] { 7, 2 }, iSaved);
        }

        #endregion

        #region J72 navigation, show and refresh events

        [Fact]
        public void ShowCNRaisesOpenCNWithObjectRevisionAndType()
        {
            Tools oTools = new Tools();
            // Without a subscriber ShowCN returns without throwing.
            oTools.ShowCN(1, 2, 3);                                            // no subscriber: nothing
            ToolsDCNArgs oArgs = null;
            oTools.oOpenCN += (s, e) => oArgs = e;

            oTools.ShowCN(1, 2, 3);

            Assert.Equal(new[] { 1, 2, 3 }, new[] { oArgs.viObject_ID, oArgs.viRevision_no, oArgs.viObject_Type });
        }

        [Fact]
        public void GotoObjectRaisesTheGotoEventItTests()
        {
            Tools oTools = new Tools();
            oTools.GotoObject(this, 7, 42, 1);                                 // no subscriber: nothing
            Tools.GotoObjectEventArgs oArgs = null;
            oTools.GotoEvent += (s, e) => oArgs = e;

            oTools.GotoObject(this, 7, 42, 1);

            Assert.Equal(new[] { 7, 42, 1 }, new[] { oArgs.Obj, oArgs.ObjId, oArgs.FromWS });
        }

        /// <summary>
        /// Records every call as a string so the final assertion checks the arguments and the order
        /// in one comparison.
        /// </summary>
        private class HostExplorer : IExplorer
        {
            public readonly List<string> Calls = new List<string>();
            public void FillExplorer(DataSet roDs) { Calls.Add("FillExplorer"); }
            public void ShowNotification(string sMessage, DataSet oDsDetails) { Calls.Add("ShowNotification " + sMessage + " " + oDsDetails.DataSetName); }
            public void PlantDetails(string sPlantName) { Calls.Add("PlantDetails " + sPlantName); }
            public void OpenCR(int iObjId, int iObjectKey, string sObjNo) { Calls.Add("OpenCR " + iObjId + " " + iObjectKey + " " + sObjNo); }
        }

        [Fact]
        public void ExplorerCallsReachTheHostsExplorer()
        {
            Tools oTools = new Tools();
            Assert.Throws<NullReferenceException>(() => oTools.PlantDetails("P1"));   // no explorer handed in
            HostExplorer oExplorer = new HostExplorer();
            oTools.oExplorer = oExplorer;

            oTools.ShowNotification("Saved", new DataSet("DETAILS"));
            oTools.PlantDetails("P1");
            oTools.OpenCR(1, 2, "CR-1");

            Assert.Equal(new[] { "ShowNotification Saved DETAILS", "PlantDetails P1", "OpenCR 1 2 CR-1" }, oExplorer.Calls);
        }

        #endregion

        #region J73 background routing, mailing and timer callbacks

        /// <summary>
        /// Each Plant method adds one counter handler to one Tools event. With every counter
        /// expected at exactly 1 after one call each, a double subscription or a missing raise
        /// would show.
        /// </summary>
        private class HostMainForm
        {
            private readonly Tools moTools;
            public int iTimer, iRouting, iMailing;
            public HostMainForm(Tools oTools) { moTools = oTools; }
            public void PlantTimerEvent() { moTools.ePostTimer += () => iTimer++; }
            public void PlantRoutingEvent() { moTools.eBackgroundRouting += () => iRouting++; }
            public void PlantMailingEvent() { moTools.eBackgroundMailing += () => iMailing++; }
        }

        [Fact]
        public void CallbacksPlantTheirEventOnTheMainFormAndRaiseItOnce()
        {
            Tools oTools = new Tools();
            // With neither a subscriber nor a main form, the call does nothing and does not throw.
            oTools.InvokeTimer();                                              // no subscriber, no main form: nothing
            HostMainForm oMain = new HostMainForm(oTools);
            oTools.MainFormObject = oMain;

            oTools.InvokeTimer();
            oTools.CallBackgroundRouting_Event();
            oTools.CallBackGoroundMailing();

            Assert.Equal(new[] { 1, 1, 1 }, new[] { oMain.iTimer, oMain.iRouting, oMain.iMailing });
        }

        #endregion

        #region J77 numeric key filter

        /// <summary>
        /// Runs the static filter with a null sender and returns the resulting KeyChar; '\0' means
        /// the key was blocked.
        /// </summary>
        private static char KeyThrough(char cKey, bool bAllowDecimal)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(cKey);
            Tools.AllowOnlyNumbersOnKeyPress(null, e, bAllowDecimal);
            return e.KeyChar;
        }

        [Fact]
        public void AllowOnlyNumbersLetsDigitsThroughAndBlanksOtherKeys()
        {
            // Letters are blocked even when decimals are allowed. Digits and backspace pass, and
            // '.' passes only when bAllowDecimal is true.
            Assert.Equal('\0', KeyThrough('a', true));
            Assert.Equal('5', KeyThrough('5', false));
            Assert.Equal('\b', KeyThrough('\b', false));
            Assert.Equal('.', KeyThrough('.', true));
            Assert.Equal('\0', KeyThrough('.', false));
        }

        #endregion

        #region J78 zoom level

        [Fact]
        public void ZoomLevelIsWrittenAndReadBackOr70WithoutFile()
        {
            string sDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Zoom" + Guid.NewGuid().ToString("N"))).FullName;
            // ApplicationPath points at a fresh temp folder, so the zoom file is created and
            // deleted there.
            Tools oTools = new Tools { ApplicationPath = sDir };
            int iZoom = 0;
            string sErr = "";
            try
            {
                // Mode 0 reads. With no file it yields 70 and still returns 1.
                Assert.Equal(1, oTools.ReadWriteWFZoomLevel(0, ref iZoom, ref sErr));
                Assert.Equal(70, iZoom);                                       // no file

                iZoom = 85;
                // Mode 1 writes 85, and the following read returns it.
                Assert.Equal(1, oTools.ReadWriteWFZoomLevel(1, ref iZoom, ref sErr));
                iZoom = 0;
                Assert.Equal(1, oTools.ReadWriteWFZoomLevel(0, ref iZoom, ref sErr));
                Assert.Equal(85, iZoom);
            }
            finally
            {
                Directory.Delete(sDir, true);
            }
        }

        #endregion
    }

    // J75, J76: jobs that show forms. Application.OpenForms is one list for the whole process, so these run in the
    // server collection, one at a time with the other tests that show a form (J76 needs the server anyway).
    [Collection("TalmeRexServer")]
    public class UiFormJobsTests
    {
        private readonly TalmeRexServerFixture moServer;

        public UiFormJobsTests(TalmeRexServerFixture voServer)
        {
            moServer = voServer;
        }

        #region J75 open-form lookups

        [Fact]
        public void OpenFormLookupsFindFocusAndDisposeAShownForm()
        {
            UIOperations oUI = new UIOperations();
            // ShowInTaskbar false keeps the shown forms out of the taskbar.
            using (Form oForm = new Form { Text = "Doc 5", Name = "frmDoc5", ShowInTaskbar = false })
            using (Form oTrans = new Form { Text = "Trans 5", ShowInTaskbar = false })
            {
                // The forms must be shown, since the lookups search the forms that are open.
                oForm.Show();
                oTrans.Show();

                // Lookups by Text return 1 or the form for "Doc 5", and -1 or null for an unknown
                // text; GetExistingFormObjectByName matches the Name instead.
                Assert.Equal(1, oUI.ShowExistingForm("Doc 5"));
                Assert.Same(oForm, oUI.GetExistingFormObject("Doc 5"));
                Assert.Same(oForm, oUI.GetExistingFormObjectByName("frmDoc5"));
                Assert.Equal(-1, oUI.ShowExistingForm("Doc 6"));
                Assert.Null(oUI.GetExistingFormObject("Doc 6"));

                Assert.Equal(1, oUI.DisposeExistingForm("Doc 5"));
                Assert.True(oForm.IsDisposed);
                Assert.Equal(1, oUI.DisposeExistingTransForm("Trans 5"));
                Assert.True(oTrans.IsDisposed);
                // Once disposed, the form is no longer open, so a second DisposeExistingForm
                // returns -1.
                Assert.Equal(-1, oUI.DisposeExistingForm("Doc 5"));
            }
        }

        #endregion

        #region J76 progress dialog

        /// <summary>
        /// Reads the non-public instance field oThread by reflection, so the name must match the
        /// field in Tools. It returns null while no thread was started.
        /// </summary>
        private static Thread ProgressThread(Tools oTools)
        {
            return (Thread)typeof(Tools).GetField("oThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oTools);
        }

        /// <summary>
        /// The form is created on another thread, so OpenForms is polled every 50 ms for up to ten
        /// seconds. InvalidOperationException is swallowed because the collection can change while
        /// it is enumerated. The method returns null on timeout.
        /// </summary>
        private static frmProgressBar ShownProgressForm()
        {
            for (DateTime dtEnd = DateTime.Now.AddSeconds(10); DateTime.Now < dtEnd; Thread.Sleep(50))
            {
                try
                {
                    frmProgressBar oForm = Application.OpenForms.OfType<frmProgressBar>().FirstOrDefault();
                    if (oForm != null)
                        return oForm;
                }
                catch (InvalidOperationException)
                {
                }
            }
            return null;
        }

        [Fact]
        public void ShowProgressBarShowsTheFormOnItsOwnThreadUntilSetFalse()
        {
            Tools oTools = moServer.LoggedInTools();
            string sErr = "";
            try
            {
                // On a logged-in Tools, setting true starts the thread that shows frmProgressBar.
                oTools.ShowProgressBar = true;
                Thread oThread = ProgressThread(oTools);
                frmProgressBar oForm = ShownProgressForm();

                Assert.NotNull(oForm);
                Assert.True(oThread.IsAlive);

                oTools.ShowProgressBar = false;                                // joins the thread
                // Right after the setter returns, the thread has ended and the form is disposed.
                Assert.False(oThread.IsAlive);
                Assert.True(oForm.IsDisposed);
            }
            finally
            {
                // Setting false again in finally stops a thread left running by a failed assertion
                // before the logout.
                oTools.ShowProgressBar = false;
                oTools.LogOut(ref sErr);
            }
        }

        [Fact]
        public void ShowProgressBarBeforeLoginStartsNoThread()
        {
            Tools oTools = moServer.NewTools();
            // The Tools is not logged in, so setting true leaves oThread null.
            oTools.ShowProgressBar = true;
            Assert.Null(ProgressThread(oTools));
            oTools.ShowProgressBar = false;
        }

        #endregion
    }
}
