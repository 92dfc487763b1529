// Stand-in for the host program's automation server (the COM server behind the
// ExpressWorkbenchControls interfaces). The host program is not rebuilt: these classes only keep
// what they are told, and are found by ProgId through Microsoft.VisualBasic's Interaction.CreateObject.
namespace ExpressWorkbenchServer {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using ExpressWorkbenchControls;

    /// <summary>What a stand-in object was told, in order.</summary>
    public abstract class RecordingServer {
        public readonly List<string> Calls = new List<string>();

        protected void Record(string call) {
            Calls.Add(call);
        }
    }

    [ComVisible(true)]
    [ProgId("ExpressWorkbench.exwbProject")]
    public class ProjectServer : RecordingServer, exwbProject {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public readonly Dictionary<uint, string> StepMessages = new Dictionary<uint, string>();
        public string OpenedProject;
        public int Runs;
        public bool Running;
        public string Clipboard;

        public void RunOnce(int wait) { Record("RunOnce " + wait); Runs++; }
        public void RunContinuously() { Record("RunContinuously"); Running = true; }
        public void StopExecution(int wait) { Record("StopExecution " + wait); Running = false; }
        public void AbortExecution(int wait) { Record("AbortExecution " + wait); Running = false; }
        public string GetValueAsText(string name) {
            Record("GetValueAsText " + name);
            return Values.TryGetValue(name, out string value) ? value : null;
        }
        /// <summary>Opens a project file: its name=value lines become the values the project holds.</summary>
        public void OpenProject(string projectFileName) {
            Record("OpenProject " + projectFileName);
            OpenedProject = projectFileName;
            Values.Clear();
            foreach (string line in System.IO.File.ReadAllLines(projectFileName)) {
                int eq = line.IndexOf('=');
                if (eq > 0) {
                    Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }
        public void ViewStepConfiguration(uint stepIndex, string stepName, int viewAsDlg) {
            Record("ViewStepConfiguration " + stepIndex + " " + stepName + " " + viewAsDlg);
        }
        public void ViewProjectConfiguration(int viewAsDlg) { Record("ViewProjectConfiguration " + viewAsDlg); }
        public void SetStepMessage(uint stepIndex, string stepName, int isError, string messageTag, string message, int isCHMFile) {
            Record("SetStepMessage " + stepIndex + " " + stepName + " " + isError + " " + messageTag + " " + isCHMFile);
            StepMessages[stepIndex] = message;
        }
        public void CopyValue(string name) {
            Record("CopyValue " + name);
            Clipboard = GetValueAsText(name);
        }
    }

    [ComVisible(true)]
    [ProgId("ExpressWorkbench.exwbDataViewer")]
    public class DataViewerServer : RecordingServer, exwbDataViewer {
        public string OpenedProject;
        public string ViewedData;

        public void ViewData(string dataName) { Record("ViewData " + dataName); ViewedData = dataName; }
        public void ViewProject() { Record("ViewProject"); }
        public void ViewStepConfiguration(uint stepIndex, string stepName) { Record("ViewStepConfiguration " + stepIndex + " " + stepName); }
        public void OpenProject(string projectFileName) { Record("OpenProject " + projectFileName); OpenedProject = projectFileName; }
    }

    /// <summary>
    /// The window wrapper, the event source of _IexwbWndWrapperEvents: one connection point, whose
    /// sinks are kept by cookie.
    /// </summary>
    [ComVisible(true)]
    [ProgId("ExpressWorkbench.exwbWndWrapper")]
    public class WndWrapperServer : RecordingServer, exwbWndWrapper, IConnectionPointContainer, IConnectionPoint {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        int nextCookie;
        public int SwitchedTo;

        public void SwitchTo(int hWnd) { Record("SwitchTo " + hWnd); SwitchedTo = hWnd; }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
            if (riid != typeof(_IexwbWndWrapperEvents).GUID) {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_IexwbWndWrapperEvents).GUID; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++nextCookie;
            Sinks.Add(pdwCookie, pUnkSink);
            Record("Advise " + pdwCookie);
        }
        public void Unadvise(int dwCookie) {
            if (!Sinks.Remove(dwCookie)) {
                throw new COMException("Unknown cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
            Record("Unadvise " + dwCookie);
        }
        public void EnumConnections(out IEnumConnections ppEnum) {
            throw new NotImplementedException();
        }
    }
}
