using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using ExpressWorkbenchControls;
using ExpressWorkbenchServer;
using Microsoft.VisualBasic;
using Xunit;

public class ExpressWorkbenchControlsTests {
    [Fact]
    public void ProjectRoundTripThroughItsInterface() {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "Amplitude=2.5\n");
        var project = (IexwbProject)Interaction.CreateObject("ExpressWorkbench.exwbProject");
        project.OpenProject(file);
        project.RunOnce(1);
        project.RunContinuously();
        project.StopExecution(0);
        project.SetStepMessage(3, "Step", 1, "T", "failed", 0);
        project.CopyValue("Amplitude");
        var server = (ProjectServer)project;
        Assert.Equal("2.5", project.GetValueAsText("Amplitude"));
        Assert.Null(project.GetValueAsText("Unknown"));
        Assert.Equal("2.5", server.Clipboard);
        Assert.Equal(1, server.Runs);
        Assert.False(server.Running);
        Assert.Equal("failed", server.StepMessages[3]);
    }

    [Fact]
    public void DataViewerAndWindowWrapperRoundTrip() {
        var viewer = (IexwbDataViewer)Interaction.CreateObject("ExpressWorkbench.exwbDataViewer");
        viewer.OpenProject("p.exwb");
        viewer.ViewData("Voltage");
        Assert.Equal("p.exwb", ((DataViewerServer)viewer).OpenedProject);
        Assert.Equal("Voltage", ((DataViewerServer)viewer).ViewedData);
        var wrapper = (IexwbWndWrapper)Interaction.CreateObject("ExpressWorkbench.exwbWndWrapper");
        wrapper.SwitchTo(77);
        Assert.Equal(77, ((WndWrapperServer)wrapper).SwitchedTo);
    }

    [Fact]
    public void EventProviderConnectsByIidAndDisposeUnadvisesEverySink() {
        var server = new WndWrapperServer();
        var provider = new _IexwbWndWrapperEvents_EventProvider(server);
        typeof(_IexwbWndWrapperEvents_EventProvider).GetMethod("Init", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(provider, null);
        var cp = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)typeof(_IexwbWndWrapperEvents_EventProvider)
            .GetField("m_ConnectionPoint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
        var sinks = (System.Collections.ArrayList)typeof(_IexwbWndWrapperEvents_EventProvider)
            .GetField("m_aEventSinkHelpers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
        Assert.Same(server, cp);
        for (int i = 0; i < 2; i++) {
            var sink = new _IexwbWndWrapperEvents_SinkHelper();
            cp.Advise(sink, out sink.m_dwCookie);
            sinks.Add(sink);
        }
        Assert.Equal(2, server.Sinks.Count);

        provider.Dispose();

        Assert.Empty(server.Sinks);
        Assert.Empty(sinks);
    }

    [Fact]
    public void EventProviderRejectsAContainerWithoutTheEventSource() {
        var provider = new _IexwbWndWrapperEvents_EventProvider(new OtherSource());
        var e = Assert.Throws<TargetInvocationException>(() => typeof(_IexwbWndWrapperEvents_EventProvider)
            .GetMethod("Init", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(provider, null));
        Assert.Equal(unchecked((int)0x80040200), ((COMException)e.InnerException).ErrorCode);
        provider.Dispose();
    }

    class OtherSource : System.Runtime.InteropServices.ComTypes.IConnectionPointContainer {
        public void EnumConnectionPoints(out System.Runtime.InteropServices.ComTypes.IEnumConnectionPoints ppEnum) { ppEnum = null; }
        public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP) {
            throw new COMException("none", unchecked((int)0x80040200));
        }
    }
}
