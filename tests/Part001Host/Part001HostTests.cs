using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NationalInstruments.NetworkVariable;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;
using Xunit;

// Part 001's jobs through its own entry functions, on native objects laid out as the host example
// lays them out (HostLayout, HostObjects). The part's native heap and the stand-ins' records are
// shared statics, so these run alone.
[CollectionDefinition("Part001Host", DisableParallelization = true)]
public class Part001HostCollection { }

[Collection("Part001Host")]
public unsafe class Part001HostTests
{
    public Part001HostTests() => HostCalls.Log.Clear();

    private static bool Hooked(object control, string name) =>
        control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control) != null;

    private static EventViewer Viewer()
    {
        var viewer = new EventViewer();
        EventType[] types = { EventType.Debug, EventType.Warning, EventType.Information, EventType.StepStarted, EventType.Error, EventType.User };
        for (int i = 0; i < types.Length; i++)
        {
            viewer.Add(new EventItem { Type = types[i], Message = "e" + i, SourceItem = new EventSource { Unknown = 40 + i } });
        }
        return viewer;
    }

    [Fact]
    public void EventViewerFiltersClearsAndGoesToTheSelectedSource()
    {
        EventViewer viewer = Viewer();
        CmxwEventView* view = HostObjects.EventView(viewer, 5, out CmxwBaseEventViewer* tool);
        var toggles = new Dictionary<EventType, Action>
        {
            [EventType.Debug] = () => Module1.EventViewToggleDebug(view),
            [EventType.Warning] = () => Module1.EventViewToggleWarning(view),
            [EventType.Information] = () => Module1.EventViewToggleInformation(view),
            [EventType.StepStarted | EventType.StepFinished] = () => Module1.EventViewToggleSteps(view),
            [EventType.Error] = () => Module1.EventViewToggleError(view),
            [EventType.User] = () => Module1.EventViewToggleUser(view),
        };
        foreach (KeyValuePair<EventType, Action> toggle in toggles)
        {
            EventType before = viewer.ViewOnly;
            toggle.Value();
            Assert.Equal(before ^ toggle.Key, viewer.ViewOnly);
        }
        Assert.Empty(viewer.VisibleItems);

        Module1.EventViewSetLogSize(view, 3);
        Assert.Equal(new[] { "e3", "e4", "e5" }, viewer.Items.Select(i => i.Message));
        Module1.EventViewToggleSummary(view);
        Assert.False(viewer.ShowSummary);
        Module1.EventViewShowProperties(view);
        Assert.Equal(1, viewer.PropertiesShown);

        Module1.EventViewGoToSelectedSource(view);
        Assert.Empty(HostCalls.Log);
        viewer.ViewOnly = (EventType)127;
        viewer.SelectedItem = viewer.Items[1];
        // A double click on the list: the part goes to the item's source, once.
        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(viewer.Controls.OfType<ListView>().Single(), new object[] { EventArgs.Empty });
        Assert.Equal(new[] { "GoToItem(5, 44)" }, HostCalls.Log);

        *((byte*)view + 304) = 0;
        Module1.BaseEventViewerClear(tool);
        Assert.Equal(3, viewer.Items.Count);
        *((byte*)view + 304) = 1;
        Module1.BaseEventViewerClear(tool);
        Assert.Empty(viewer.Items);
        Assert.Equal(((uint)tool, 219u), Module1.EventViewerHints.Last());

        Module1.EventViewOnDestroy(view);
        Assert.False(Hooked(viewer, "GoToItemSource") || Hooked(viewer, "ViewCleared") || Hooked(viewer, "ItemDoubleClicked"));
        Assert.Contains((uint)view, Module1.DestroyedWindows);
    }

    private static void Answer(string name, DialogResult result)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            AddMachine dialog = Application.OpenForms.OfType<AddMachine>().FirstOrDefault();
            if (dialog != null)
            {
                timer.Dispose();
                dialog.MachineName = name;
                dialog.DialogResult = result;
            }
        };
        timer.Start();
    }

    [Fact]
    public void TableToolSelectsViewsRunsMachineDialogsAndExports()
    {
        var channels = new ChannelView { ExcelFileName = Path.GetTempFileName() };
        channels.AvailableViewTypes.AddRange(new object[] { "Table", "Chart" });
        CmxwTableToolView* view = HostObjects.TableToolView(channels);
        Module1.SelectViewType(view, 1);
        Assert.Equal("Chart", channels.VisibleViewType);
        Module1.SelectViewType(view, 2);
        Assert.Equal("Chart", channels.VisibleViewType);

        Answer("rig-a", DialogResult.OK);
        Module1.TableToolViewAddMachine(view);
        Answer("rig-b", DialogResult.Cancel);
        Module1.TableToolViewAddMachine(view);
        Assert.Equal(new[] { "rig-a" }, channels.SharedVarTable.Machines);
        Module1.ExportTableToExcel(view);
        Answer("rig-a", DialogResult.OK);
        Module1.TableToolViewRemoveMachine(view);
        Assert.Empty(channels.SharedVarTable.Machines);
        Module1.ImportTableFromExcel(view);
        Assert.Equal("rig-a", channels.Controls.OfType<DataGridView>().Single().Rows[0].Cells[0].Value);

        Module1.WindowRects[(uint)view] = new Module1.WindowRect { X = 3, Y = 4, Width = 10, Height = 10 };
        Assert.Equal(1, Module1.ResizeToDefault(view, 0, 0));
        Module1.WindowRect rect = Module1.WindowRects[(uint)view];
        Assert.Equal((3, 4, 500, 500), (rect.X, rect.Y, rect.Width, rect.Height));
        Assert.Equal(0, Module1.TableToolViewGetStatus(HostObjects.ToolViewInterface(view)));
        Assert.Equal(1, channels.ValidateCount);
    }

    [Fact]
    public void DesignerCommandsReachGlobalInvokeAndStateComesBack()
    {
        var designer = new DesignerView();
        CmxwDesignerToolView* view = HostObjects.DesignerToolView(designer);
        Module1.DesignerToolViewOnEditCut(view);
        Module1.DesignerToolViewOnEditCopy(view);
        Module1.DesignerToolViewOnEditPaste(view);
        Module1.DesignerToolViewOnEditSelectAll(view);
        Module1.DesignerToolViewOnEditDelete(view);
        Assert.Equal(new[] { StandardCommands.Cut, StandardCommands.Copy, StandardCommands.Paste, StandardCommands.SelectAll, StandardCommands.Delete },
            designer.Invoked);
        Module1.DesignerToolViewOnFocus(view, null);
        Assert.Equal(1, designer.SelectCount);

        byte* tool = HostObjects.ToolWithState(128, 56);
        Assert.Null(Module1.DesignerToolGetState((CmxwDesignerTool*)tool));
        Module1.StateHandleSet((ToolStateHandle*)(tool + 56), new byte[] { 4, 5 });
        Assert.Equal(new byte[] { 4, 5 }, Module1.DesignerToolGetState((CmxwDesignerTool*)tool));
        Assert.Equal(0, Module1.DesignerToolSaveState((CmxwDesignerTool*)tool, null));
        Assert.Equal(new[] { "Tool.SaveState(0)" }, HostCalls.Log);
    }

    [Fact]
    public void SharedVariableBlockKeepsItsListAndRateAndTheViewUnhooks()
    {
        CSharedVariableBlock* variables = HostObjects.SharedVariableBlock(out byte* block);
        uint count;
        Module1.addVariable(variables, HostLayout.Chars("a"));
        Module1.addVariable(variables, HostLayout.Chars("b"));
        Module1.addVariable(variables, HostLayout.Chars("a"));
        Module1.removeVariable(variables, HostLayout.Chars("a"));
        Module1.removeVariable(variables, HostLayout.Chars("zz"));
        Module1.getVariableNumber(variables, &count);
        Assert.Equal(2u, count);
        Module1.setUpdateRate(variables, 125.5);
        double rate;
        Module1.getUpdateRate(variables, &rate);
        Assert.Equal(125.5, rate);
        Assert.Equal(1, Module1.SharedVariableChanges[(uint)block]);
        var control = new mxwSharedVariableView();
        CSharedVariableBlockView* view = HostObjects.SharedVariableView(control, block);
        Module1.UpdateView(view, default);
        Assert.Equal(new[] { "b", "a" }, control.NetworkPathList);
        Assert.Equal(125.5, control.UpdateRate);
        byte* data = HostLayout.Alloc(8);
        Module1.GetUInt32Data(variables, data, new NetworkVariableData<object>(7u));
        Assert.Equal(7u, *(uint*)data);
        Module1.clearVariableList(variables);
        Module1.getVariableNumber(variables, &count);
        Assert.Equal(0u, count);

        Module1.OnDestroy(view);
        Assert.True(control.Destroyed);
        Assert.False(Hooked(control, "ApplyEvent") || Hooked(control, "MouseEnterEvent"));
    }

    private static string Bstr(Func<IntPtr, int> getter)
    {
        char* text = null;
        Assert.Equal(0, getter((IntPtr)(&text)));
        return new string(text);
    }

    [Fact]
    public void PlugItemDescriptorsReturnTheHostsStringsInlineOrOnTheHeap()
    {
        NyquistGraphPlugItem* graph = HostObjects.Descriptor<NyquistGraphPlugItem>(16,
            new Dictionary<int, string> { [20] = "Nyquist", [48] = "Nyquist Graph", [76] = "" });
        Assert.Equal("Nyquist", Bstr(p => Module1.GetNyquistGraphName(graph, (char**)p)));
        Assert.Equal("Nyquist Graph", Bstr(p => Module1.GetNyquistGraphMenu(graph, (char**)p)));
        Assert.Equal("", Bstr(p => Module1.GetNyquistGraphText(graph, (char**)p)));
        ScalarGraphToolItem* tool = HostObjects.Descriptor<ScalarGraphToolItem>(12, new Dictionary<int, string> { [56] = "s.ico" });
        Assert.Equal("s.ico", Bstr(p => Module1.GetScalarGraphToolIconFileName(tool, (char**)p)));
        DataFilePlugItem* file = HostObjects.Descriptor<DataFilePlugItem>(16,
            new Dictionary<int, string> { [84] = "CSV file", [140] = "*.csv", [168] = "csv", [480] = "third" });
        Assert.Equal("CSV file", Bstr(p => Module1.GetDataFileName(file, (char**)p)));
        Assert.Equal("*.csv", Bstr(p => Module1.GetDataFileFilter(file, (char**)p)));
        Assert.Equal("csv", Bstr(p => Module1.GetDataFileExtension(file, (char**)p)));
        Assert.Equal("third", Bstr(p => Module1.GetDataFileThirdValue(file, (char**)p)));
        DataFilePlugItem* typed = HostObjects.Descriptor<DataFilePlugItem>(16, new Dictionary<int, string>(),
            "00000001-0000-0000-0000-000000000000", "00000002-0000-0000-0000-000000000000");
        _GUID* ids;
        uint count;
        Module1.GetDataFileCategoryIds(typed, &ids, &count);
        Assert.Equal(2u, count);
        Assert.Equal(new Guid("00000002-0000-0000-0000-000000000000"), Module1.FromGUID(ids + 1));
    }

    [Fact]
    public void ExcelHelpersAndDataBridgeCopies()
    {
        bool installed = true;
        int rows = 0;
        Assert.Equal(0, Module1.IsExcelInstalled(&installed));
        Assert.False(installed);
        Module1.ExcelGetRowLimit(&rows);
        Assert.Equal(ExcelExporter.RowLimit, rows);
        Assert.Equal(0, Module1.ExcelIsRangeValid(HostLayout.Chars("B2:XFD1048576")));
        Assert.Equal(1, Module1.ExcelIsRangeValid(HostLayout.Chars("B2:XFE3")));
        Assert.Equal(0, Module1.CopyToExcel(null, HostLayout.Chars("Results")));
        Assert.Equal("Results", NationalInstruments.SignalExpress.Shared.Helpers.Copies.Last().Key);

        byte* change = HostLayout.Alloc(16);
        byte* data = HostLayout.Alloc(8);
        *(double*)(change + 8) = -0.25;
        Module1.DoubleDotNetChangeCopyData((CmxwDoubleDotNetChange*)change, data, null);
        Assert.Equal(-0.25, *(double*)data);
        *(change + 8) = 200;
        Module1.BoolDotNetChangeCopyData((CmxwBoolDotNetChange*)change, data, null);
        Assert.Equal(1, *data);
        *(int*)(change + 8) = -1;
        Module1.UINTDotNetChangeCopyData((CmxwUINTDotNetChange*)change, data, null);
        Assert.Equal(uint.MaxValue, *(uint*)data);
        *(short*)(change + 8) = short.MinValue;
        Module1.ShortDotNetChangeCopyData((CmxwShortDotNetChange*)change, data, null);
        Assert.Equal(short.MinValue, *(short*)data);
    }

    [Fact]
    public void BaseViewerToolStateBookmarksAndText()
    {
        byte* tool = HostObjects.ToolWithState(256, 188);
        CmxwBaseViewerTool* self = (CmxwBaseViewerTool*)tool;
        HostViewerHelper helper = HostViewerHelper.Of(tool + 4);
        helper.Items.AddRange(new[] { (IntPtr)0x100, (IntPtr)0x200 });
        helper.Names[(IntPtr)0x100] = "x";
        helper.Names[(IntPtr)0x200] = "y";
        Module1.BaseViewerToolSetState(self, new byte[] { 1 });
        Assert.Equal(new byte[] { 1 }, Module1.BaseViewerToolGetState(self));

        ImxwEData** items;
        uint count;
        Module1.BaseViewerToolGetItemList(self, 0, 1, &items, &count);
        Assert.Equal(2u, count);
        Assert.Equal((IntPtr)0x200, (IntPtr)items[1]);
        Assert.NotEqual(0, Module1.BaseViewerToolToggleBookmark(self));
        helper.Selected = (IntPtr)0x200;
        Module1.BaseViewerToolToggleBookmark(self);
        Module1.BaseViewerToolMoveFirstBookmark(self);
        Assert.Equal(0, Module1.BaseViewerToolHasNextBookmark(self));
        char* text;
        Module1.BaseViewerToolGetExportText(self, &text);
        Assert.Equal("x\r\ny", new string(text));
    }

    [Fact]
    public void DisplayToolsFindTheirViewsToggleTheCheckBoxAndUnhook()
    {
        byte* dialog = HostLayout.Alloc(160);
        Module1.DataViewClosedDlgToggleCheck((CmxwDataViewClosedDlg*)dialog);
        Assert.Equal(1, *(int*)(dialog + 148));
        Module1.DataViewClosedDlgToggleCheck((CmxwDataViewClosedDlg*)dialog);
        Assert.Equal(0, *(int*)(dialog + 148));

        var meter = new DataView1OrN();
        byte* meterView = HostLayout.Alloc(400);
        Assert.Null(Module1.MeterToolViewGetDataView((CmxwMeterToolView*)meterView));
        HostLayout.PlaceControl(meterView + 216, meter);
        Assert.Same(meter, Module1.MeterToolViewGetDataView((CmxwMeterToolView*)meterView));

        var toolbox = new Toolbox();
        byte* view = HostLayout.Alloc(400);
        HostLayout.PlaceControl(view + 180, toolbox);
        Module1.ToolboxToolViewProxyCreate((ToolboxToolViewProxyHandle*)(view + 144));
        var proxy = new CmxwToolboxToolView.delegate_proxy_type((CmxwToolboxToolView*)view);
        Module1.ToolboxToolViewProxySet((ToolboxToolViewProxyHandle*)(view + 144), proxy);
        toolbox.ActivateMe += proxy.OnActivateMe;
        Module1.ToolboxToolViewOnDestroy((CmxwToolboxToolView*)view);
        Assert.True(Hooked(toolbox, "ActivateMe"));
        *(int*)(view + 180 + 32) = 1;
        Module1.ToolboxToolViewOnDestroy((CmxwToolboxToolView*)view);
        Assert.False(Hooked(toolbox, "ActivateMe"));
    }

    [Fact]
    public void ModuleLockCountRegistrationAndFinalize()
    {
        ATL.CAtlModule* module = (ATL.CAtlModule*)HostLayout.Alloc(64);
        Module1.AtlModuleLock(module);
        Module1.AtlModuleLock(module);
        Module1.AtlModuleUnlock(module);
        Assert.Equal(1, Module1.AtlModuleGetLockCount(module));
        Assert.Equal(unchecked((int)0x80004005), Module1.ppy((ATL.CComModule*)module, 1u, 1, null));
        CmxwTankTool* tank = (CmxwTankTool*)HostLayout.Alloc(512);
        Module1.InitTankTool(tank);
        Assert.True(Module1.ToolInitInfos.ContainsKey((uint)tank));
        Module1.DestroyTankToolObject((TankToolObject*)tank);
        Assert.False(Module1.ToolInitInfos.ContainsKey((uint)tank));
        Assert.Contains(("TankTool", (uint)tank), Module1.DestroyedObjects);
        int before = DotNetCSHelpers.UninitializeCount;
        Module1.mxwFinalize();
        Assert.Equal(before + 1, DotNetCSHelpers.UninitializeCount);
        Assert.Equal(new[] { "SetNetUIManager(0)", "FinalCleanup" }, HostCalls.Log);
    }
}
