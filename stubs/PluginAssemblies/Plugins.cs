// Stand-ins for the host program's managed plug-in controls and dialogs (WinForms) that part 001
// hosts in its control sites: only the members the part calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace NationalInstruments.SignalExpress.Plugins
{
    public class ChannelView : UserControl
    {
        public List<object> AvailableViewTypes { get; } = new List<object>();
        public object VisibleViewType { get; set; }
        public SharedVarTable SharedVarTable { get; } = new SharedVarTable();
        public void ExportToExcel() { }
        public void ImportFromExcel() { }
        public void ValidateState() { }
    }

    public class SharedVarTable
    {
        public void AddMachine(string machineName) { }
        public void RemoveMachine(string machineName) { }
    }

    public class DataView : UserControl { }

    public class DataView1OrN : DataView { }

    public class PropertyView : UserControl { }

    public class Toolbox : UserControl
    {
        public event EventHandler ActivateMe;
    }

    [Flags]
    public enum EventType
    {
        Debug = 1,
        Warning = 2,
        Information = 4,
        StepStarted = 8,
        StepFinished = 16,
        Error = 32,
        User = 64,
    }

    public class EventSource
    {
        public long Unknown { get; set; }
    }

    public class EventItem
    {
        public delegate void GoToEventSourceHandler(object sender, long id);
        public EventSource SourceItem { get; set; }
    }

    public class EventViewer : UserControl
    {
        public event EventItem.GoToEventSourceHandler GoToItemSource;
        public event EventHandler ViewCleared;
        public event EventHandler ItemDoubleClicked;
        public EventType ViewOnly { get; set; }
        public bool ShowSummary { get; set; }
        public int LogSize { get; set; }
        public EventItem SelectedItem { get; set; }
        public void Clear() { }
        public void ViewProperties() { }
    }

    public class OptionsDlg : Form { }

    public class AddMachine : Form
    {
        public string MachineName { get; set; }
        public bool DeleteDialog { get; set; }
    }

    public static class ExcelExporter
    {
        public static bool IsExcelInstalled() => false;
        public static int GetRowLimit() => 0;
        public static bool IsCellRangeValid(string rangeName) => false;
    }

    public class mxwSharedVariableView : UserControl
    {
        public delegate void MouseEnterEventHandler(object sender, EventArgs e);
        public event EventHandler ApplyEvent;
        public event MouseEnterEventHandler MouseEnterEvent;
        public string[] NetworkPathList { get; set; }
        public double UpdateRate { get; set; }
        public void Destroy() { }
    }

    public static class DotNetCSHelpers
    {
        public static void Uninitialize() { }
    }
}

namespace NationalInstruments.SignalExpress.Plugins.Designer
{
    public class DesignerView : UserControl
    {
        public void DoSelect() { }
        public void ValidateState() { }
        public void GlobalInvoke(CommandID command) { }
    }
}
