using System;
using ExpressWorkbenchControls;
using Microsoft.VisualBasic;

/// <summary>
/// Creates each automation object by its ProgId, as a caller under Mono reaches a COM class, and
/// prints what the server returns.
/// </summary>
static class Program {
    static void Main(string[] args) {
        // The first argument must name the project file; with no arguments this line throws
        // IndexOutOfRangeException.
        string projectFile = args[0];

        // CreateObject finds the class by its ProgId, so the server must be registered under
        // exactly this name.
        IexwbProject project = (IexwbProject)Interaction.CreateObject("ExpressWorkbench.exwbProject");
        project.OpenProject(projectFile);
        project.RunOnce(1);
        project.RunContinuously();
        project.StopExecution(1);
        project.AbortExecution(0);
        project.ViewStepConfiguration(2, "Acquire", 1);
        project.ViewProjectConfiguration(1);
        project.SetStepMessage(2, "Acquire", 1, "E42", "Device not found", 0);
        project.CopyValue("Amplitude");
        // The ?? keeps a missing value visible as "null" in the output.
        Console.WriteLine("GetValueAsText(Amplitude) = " + (project.GetValueAsText("Amplitude") ?? "null"));
        Console.WriteLine("GetValueAsText(Missing) = " + (project.GetValueAsText("Missing") ?? "null"));
        // These casts reach the server's own classes; they throw InvalidCastException if
        // CreateObject hands back any other type.
        Console.WriteLine("copied: " + ((ExpressWorkbenchServer.ProjectServer)project).Clipboard);
        Console.WriteLine("project calls: " + string.Join("; ", ((ExpressWorkbenchServer.RecordingServer)project).Calls));

        IexwbDataViewer viewer = (IexwbDataViewer)Interaction.CreateObject("ExpressWorkbench.exwbDataViewer");
        viewer.OpenProject(projectFile);
        viewer.ViewData("Voltage");
        viewer.ViewProject();
        viewer.ViewStepConfiguration(3, "Filter");
        Console.WriteLine("viewer calls: " + string.Join("; ", ((ExpressWorkbenchServer.RecordingServer)viewer).Calls));

        IexwbWndWrapper wrapper = (IexwbWndWrapper)Interaction.CreateObject("ExpressWorkbench.exwbWndWrapper");
        wrapper.SwitchTo(0x1234);
        Console.WriteLine("wrapper calls: " + string.Join("; ", ((ExpressWorkbenchServer.RecordingServer)wrapper).Calls));
    }
}
