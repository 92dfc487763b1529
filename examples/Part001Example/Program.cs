// Example: does the host program's part for plug-in 001. It lays out the native objects the
// plug-in reads (HostLayout, HostObjects), puts the stand-in controls into their sites, calls the
// plug-in's entry functions as the host would and prints what comes back, job by job.
// Run: xvfb-run -a mono examples/Part001Example/bin/Debug/net48/Part001Example.exe [screenshot dir]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NationalInstruments.NetworkVariable;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;

internal static unsafe class Program
{
    private static string shots;

    [STAThread]
    private static int Main(string[] args)
    {
        shots = args.Length > 0 ? args[0] : null;
        int failed = 0;
        foreach (KeyValuePair<string, Action> job in new Dictionary<string, Action>
        {
            ["1 event viewer"] = EventViewerJob,
            ["2 table tool"] = TableToolJob,
            ["3 designer"] = DesignerJob,
            ["4 shared variables"] = SharedVariableJob,
            ["5 plug-item descriptors"] = DescriptorJob,
            ["6 Excel helpers and data bridge"] = ExcelAndBridgeJob,
            ["7 base viewer tool"] = BaseViewerToolJob,
            ["8 display and data view tools"] = DisplayToolsJob,
            ["9 module lifecycle"] = LifecycleJob,
        })
        {
            Console.WriteLine("== job " + job.Key);
            HostCalls.Log.Clear();
            try
            {
                job.Value();
            }
            catch (Exception caught)
            {
                Exception e = caught is TargetInvocationException ? caught.InnerException : caught;
                failed++;
                Console.WriteLine("   FAILED: " + e.GetType().Name + ": " + e.Message);
                Console.WriteLine("   at " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
            }
            foreach (string call in HostCalls.Log)
            {
                Console.WriteLine("   host asked: " + call);
            }
        }
        Console.WriteLine(failed == 0 ? "all jobs ran" : failed + " job(s) failed");
        return failed;
    }

    private static void Print(string what, object value) => Console.WriteLine("   " + what + ": " + value);

    /// <summary>Takes a screenshot of the screen when a directory was given.</summary>
    private static void Shot(string name)
    {
        if (shots == null || name == null)
        {
            return;
        }
        Application.DoEvents();
        Process.Start("import", "-window root " + Path.Combine(shots, name + ".png")).WaitForExit();
        Print("screenshot", Path.Combine(shots, name + ".png"));
    }

    /// <summary>Answers the next modal dialog the plug-in opens: types the machine name and presses OK.</summary>
    private static void AnswerDialog(string machineName, string shot)
    {
        var timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            AddMachine dialog = Application.OpenForms.OfType<AddMachine>().FirstOrDefault();
            if (dialog == null)
            {
                return;
            }
            timer.Dispose();
            dialog.MachineName = machineName;
            Print("dialog", dialog.Text);
            Shot(shot);
            dialog.DialogResult = DialogResult.OK;
        };
        timer.Start();
    }

    private static void EventViewerJob()
    {
        var viewer = new EventViewer { Dock = DockStyle.Fill };
        var form = new Form { Text = "Event viewer", Width = 560, Height = 320 };
        form.Controls.Add(viewer);
        string[] messages = { "Step started", "Acquisition done", "Buffer overflow", "Step finished", "User note", "Debug trace" };
        EventType[] types = { EventType.StepStarted, EventType.Information, EventType.Error, EventType.StepFinished, EventType.User, EventType.Debug };
        for (int i = 0; i < messages.Length; i++)
        {
            viewer.Add(new EventItem { Type = types[i], Message = messages[i], SourceItem = new EventSource { Unknown = 100 + i } });
        }
        CmxwEventView* view = HostObjects.EventView(viewer, 7, out CmxwBaseEventViewer* tool);
        form.Show();

        Print("filter", viewer.ViewOnly);
        Module1.EventViewToggleDebug(view);
        Print("toggle debug", viewer.ViewOnly);
        Module1.EventViewToggleWarning(view);
        Print("toggle warning", viewer.ViewOnly);
        Module1.EventViewToggleInformation(view);
        Print("toggle information", viewer.ViewOnly);
        Module1.EventViewToggleSteps(view);
        Print("toggle steps", viewer.ViewOnly);
        Module1.EventViewToggleError(view);
        Print("toggle error", viewer.ViewOnly);
        Module1.EventViewToggleUser(view);
        Print("toggle user", viewer.ViewOnly);
        Module1.EventViewToggleDebug(view);
        Module1.EventViewToggleSteps(view);
        Module1.EventViewToggleUser(view);
        Print("debug, steps, user back on", viewer.ViewOnly + " -> " + viewer.VisibleItems.Count() + " rows shown");
        Module1.EventViewSetShowSummary(view, true);
        Print("show summary", viewer.ShowSummary);
        Module1.EventViewToggleSummary(view);
        Print("toggle summary", viewer.ShowSummary);
        Module1.EventViewToggleSummary(view);
        Module1.EventViewSetLogSize(view, 4);
        Print("log size 4", viewer.LogSize + ", events kept " + viewer.Items.Count);
        Module1.EventViewShowProperties(view);
        Print("properties shown", viewer.PropertiesShown);
        viewer.SelectedItem = viewer.Items[1];
        Module1.EventViewGoToSelectedSource(view);
        Print("go to source of", viewer.Items[1].Message + " (id " + viewer.Items[1].SourceItem.Unknown + ")");
        Module1.EventViewOnFocus(view, null);
        Shot("eventviewer");
        Module1.BaseEventViewerClear(tool);
        Print("clear", viewer.Items.Count + " events left, then hint " + Module1.EventViewerHints.Last().Hint);
        Module1.EventViewOnDestroy(view);
        Print("events hooked after destroy", Hooked(viewer, "GoToItemSource", "ViewCleared", "ItemDoubleClicked")
            + ", window destroyed " + Module1.DestroyedWindows.Contains((uint)view));
        form.Close();
    }

    private static void TableToolJob()
    {
        var channels = new ChannelView { ExcelFileName = Path.Combine(Path.GetTempPath(), "part001-table.xls") };
        channels.AvailableViewTypes.AddRange(new object[] { "Table", "Chart", "Graph" });
        channels.VisibleViewType = "Table";
        CmxwTableToolView* view = HostObjects.TableToolView(channels);
        Module1.SelectViewType(view, 2);
        Print("select view type 2", channels.VisibleViewType);
        Module1.SelectViewType(view, 5);
        Print("select view type 5 (past the list)", channels.VisibleViewType);
        AnswerDialog("rack-pc-01", "addmachine");
        Module1.TableToolViewAddMachine(view);
        AnswerDialog("bench-pc-02", null);
        Module1.TableToolViewAddMachine(view);
        Print("machines after Add Machine twice", string.Join(", ", channels.SharedVarTable.Machines));
        Module1.ExportTableToExcel(view);
        Print("exported " + channels.ExcelFileName, File.ReadAllText(channels.ExcelFileName).Replace("\n", " | ").Replace("\t", ","));
        AnswerDialog("rack-pc-01", null);
        Module1.TableToolViewRemoveMachine(view);
        Print("machines after Remove Machine", string.Join(", ", channels.SharedVarTable.Machines));
        Module1.ImportTableFromExcel(view);
        Print("rows after import from Excel", channels.Controls.OfType<DataGridView>().Single().Rows.Count);
        Module1.WindowRects[(uint)view] = new Module1.WindowRect { X = 40, Y = 30, Width = 200, Height = 100 };
        Print("resize to default returns", Module1.ResizeToDefault(view, 0, 0));
        Module1.WindowRect rect = Module1.WindowRects[(uint)view];
        Print("window after resize", $"at {rect.X},{rect.Y} size {rect.Width}x{rect.Height}");
        Module1.TableToolViewRefresh(HostObjects.ToolViewInterface(view));
        Print("validate returns", Module1.TableToolViewGetStatus(HostObjects.ToolViewInterface(view)) + ", validated " + channels.ValidateCount + " times");
    }

    private static void DesignerJob()
    {
        var designer = new DesignerView();
        CmxwDesignerToolView* view = HostObjects.DesignerToolView(designer);
        Module1.DesignerToolViewOnEditCut(view);
        Module1.DesignerToolViewOnEditCopy(view);
        Module1.DesignerToolViewOnEditPaste(view);
        Module1.DesignerToolViewOnEditSelectAll(view);
        Module1.DesignerToolViewOnEditDelete(view);
        Print("commands invoked", string.Join(", ", designer.Invoked.Select(c => c.ID)));
        Module1.DesignerToolViewOnFocus(view, null);
        Print("selected on focus", designer.SelectCount);
        Print("validate returns", Module1.DesignerToolViewGetStatus(HostObjects.ToolViewInterface(view)) + ", validated " + designer.ValidateCount);
        byte* tool = HostObjects.ToolWithState(128, 56);
        Module1.StateHandleSet((ToolStateHandle*)(tool + 56), new byte[] { 1, 2, 3 });
        Print("get state", string.Join(",", Module1.DesignerToolGetState((CmxwDesignerTool*)tool)));
        Print("save state returns", Module1.DesignerToolSaveState((CmxwDesignerTool*)tool, (IniStream*)HostLayout.Alloc(16)));
        Print("save all state returns", Module1.DesignerToolSaveAllState((CmxwDesignerTool*)tool, (IniStream*)HostLayout.Alloc(16)));
    }

    private static void SharedVariableJob()
    {
        CSharedVariableBlock* variables = HostObjects.SharedVariableBlock(out byte* block);
        foreach (string path in new[] { @"\\localhost\lib\temperature", @"\\localhost\lib\pressure", @"\\localhost\lib\flow" })
        {
            Module1.addVariable(variables, HostLayout.Chars(path));
        }
        Module1.removeVariable(variables, HostLayout.Chars(@"\\localhost\lib\pressure"));
        uint count;
        Module1.getVariableNumber(variables, &count);
        Print("variables after 3 adds and 1 remove", count);
        Module1.setUpdateRate(variables, 250.0);
        double rate;
        Module1.getUpdateRate(variables, &rate);
        Print("update rate", rate + " (block notified " + Module1.SharedVariableChanges[(uint)block] + " time)");
        var control = new mxwSharedVariableView();
        CSharedVariableBlockView* view = HostObjects.SharedVariableView(control, block);
        Module1.UpdateView(view, default);
        Print("view path list", control.NetworkPathList == null ? "(none)" : string.Join(", ", control.NetworkPathList));
        Print("view update rate", control.UpdateRate);
        byte* data = HostLayout.Alloc(8);
        Module1.GetUInt32Data(variables, data, new NetworkVariableData<object>(42u));
        Print("read uint value", *(uint*)data);
        Module1.GetBooleanData(variables, data, new NetworkVariableData<object>(true));
        Print("read bool value", *(bool*)data);
        Module1.clearVariableList(variables);
        Module1.getVariableNumber(variables, &count);
        Print("variables after clear", count);
        Module1.OnDestroy(view);
        Print("view destroyed, events hooked", control.Destroyed + ", " + Hooked(control, "ApplyEvent", "MouseEnterEvent"));
    }

    private static string Text(Func<IntPtr, int> getter)
    {
        char* text = null;
        int hr = getter((IntPtr)(&text));
        return text == null ? "(null, hr " + hr + ")" : new string(text);
    }

    private static void DescriptorJob()
    {
        // Every graph, chart, log table and tool item descriptor, with the strings the host set at
        // the offsets of its kind; each getter of the part is asked for its string.
        var offsets = new Dictionary<string, int> { ["IconFileName"] = 56, ["Name"] = 20, ["Menu"] = 48, ["Text"] = 76 };
        foreach (IGrouping<Type, MethodInfo> getters in typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(m => m.Name.StartsWith("Get") && m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType == typeof(char**)
                && m.GetParameters()[0].ParameterType.IsPointer && m.GetParameters()[0].ParameterType.GetElementType().Name.EndsWith("Item")
                && m.GetParameters()[0].ParameterType.GetElementType().Name != "DataFilePlugItem")
            .GroupBy(m => m.GetParameters()[0].ParameterType.GetElementType()))
        {
            string kind = System.Text.RegularExpressions.Regex.Replace(getters.Key.Name.Replace("PlugItem", "").Replace("ToolItem", ""), "(?<=[a-z])(?=[A-Z])", " ");
            bool toolItem = getters.Key.Name.EndsWith("ToolItem");
            var strings = toolItem ? new Dictionary<int, string> { [56] = kind.Replace(" ", "") + ".ico" }
                : new Dictionary<int, string> { [20] = kind, [48] = "&" + kind, [76] = "Shows a " + kind.ToLowerInvariant() };
            byte* item = HostObjects.Descriptor(toolItem ? 12 : 16, strings);
            var answers = new List<string>();
            foreach (MethodInfo getter in getters)
            {
                char** text = (char**)HostLayout.Alloc(8);
                getter.Invoke(null, new object[] { (IntPtr)item, (IntPtr)text });
                string field = offsets.Keys.First(k => getter.Name.EndsWith(k));
                string answer = *text == null ? null : new string(*text);
                answers.Add(field + (answer == strings[offsets[field]] ? " \"" + answer + "\"" : " WRONG: " + (answer ?? "null")));
            }
            Print(getters.Key.Name, string.Join(", ", answers));
        }
        DataFilePlugItem* file = HostObjects.Descriptor<DataFilePlugItem>(16, new Dictionary<int, string>
        {
            [84] = "Text File", [112] = "Tab-separated measurement text", [140] = "Text files (*.txt)|*.txt", [168] = "txt",
            [424] = "1", [452] = "tab", [480] = "UTF-8",
        }, "5a3e2d10-7f11-4c0b-9a55-0123456789ab", "6b4f3e21-8022-4d1c-ab66-123456789abc");
        Print("data file name", Text(p => Module1.GetDataFileName(file, (char**)p)));
        Print("data file description", Text(p => Module1.GetDataFileDescription(file, (char**)p)));
        Print("data file filter", Text(p => Module1.GetDataFileFilter(file, (char**)p)));
        Print("data file extension", Text(p => Module1.GetDataFileExtension(file, (char**)p)));
        Print("data file values", Text(p => Module1.GetDataFileFirstValue(file, (char**)p)) + ", "
            + Text(p => Module1.GetDataFileSecondValue(file, (char**)p)) + ", " + Text(p => Module1.GetDataFileThirdValue(file, (char**)p)));
        _GUID* ids = null;
        uint count = 0;
        Module1.GetDataFileCategoryIds(file, &ids, &count);
        var guids = new List<Guid>();
        for (int i = 0; ids != null && i < count; i++)
        {
            guids.Add(Module1.FromGUID(ids + i));
        }
        Print("data file category ids", count + ": " + string.Join(", ", guids));
    }

    private static void ExcelAndBridgeJob()
    {
        bool installed = true;
        Module1.IsExcelInstalled(&installed);
        Print("Excel installed", installed);
        int rows;
        Module1.ExcelGetRowLimit(&rows);
        Print("row limit", rows);
        Print("range A1:C10 valid (0 = yes)", Module1.ExcelIsRangeValid(HostLayout.Chars("A1:C10")));
        Print("range A0:ZZZZ1 valid (0 = yes)", Module1.ExcelIsRangeValid(HostLayout.Chars("A0:ZZZZ1")));
        Module1.CopyToExcel(null, HostLayout.Chars("Sheet1"));
        Print("copied to Excel sheets", string.Join(", ", NationalInstruments.SignalExpress.Shared.Helpers.Copies.Select(c => c.Key)));
        byte* change = HostLayout.Alloc(16);
        byte* data = HostLayout.Alloc(8);
        *(double*)(change + 8) = 2.5;
        Module1.DoubleDotNetChangeCopyData((CmxwDoubleDotNetChange*)change, data, null);
        Print("double copied", *(double*)data);
        *(change + 8) = 7;
        Module1.BoolDotNetChangeCopyData((CmxwBoolDotNetChange*)change, data, null);
        Print("bool copied (flag 7)", *data);
        *(uint*)(change + 8) = 4000000000u;
        Module1.UINTDotNetChangeCopyData((CmxwUINTDotNetChange*)change, data, null);
        Print("uint copied", *(uint*)data);
        *(short*)(change + 8) = -12;
        Module1.ShortDotNetChangeCopyData((CmxwShortDotNetChange*)change, data, null);
        Print("short copied", *(short*)data);
    }

    private static void BaseViewerToolJob()
    {
        byte* tool = HostObjects.ToolWithState(256, 188);
        CmxwBaseViewerTool* self = (CmxwBaseViewerTool*)tool;
        HostViewerHelper list = HostViewerHelper.Of(tool + 4);
        for (int i = 1; i <= 3; i++)
        {
            list.Items.Add((IntPtr)HostLayout.Alloc(16));
            list.Names[list.Items[i - 1]] = "Channel " + i;
        }
        Module1.BaseViewerToolSetState(self, new byte[] { 9, 8, 7 });
        Print("state get", string.Join(",", Module1.BaseViewerToolGetState(self)));
        Print("state save returns", Module1.BaseViewerToolSaveState(self, (IniStream*)HostLayout.Alloc(16)));
        ImxwEData** items;
        uint count;
        Module1.BaseViewerToolGetItemList(self, 1, 0, &items, &count);
        Print("item list", count + " items");
        list.Selected = list.Items[0];
        Module1.BaseViewerToolToggleBookmark(self);
        list.Selected = list.Items[2];
        Module1.BaseViewerToolToggleBookmark(self);
        ImxwEData** marks = (ImxwEData**)HostLayout.Alloc(4 * IntPtr.Size);
        Module1.BaseViewerToolGetBookmarkList(self, marks, 4);
        Print("bookmarks", string.Join(", ", Enumerable.Range(0, list.Bookmarks.Count).Select(i => list.Names[(IntPtr)marks[i]])));
        Module1.BaseViewerToolMoveFirstBookmark(self);
        Print("after move first, has next bookmark", Module1.BaseViewerToolHasNextBookmark(self));
        Module1.BaseViewerToolMoveLastBookmark(self);
        Print("after move last, has next bookmark", Module1.BaseViewerToolHasNextBookmark(self));
        Module1.BaseViewerToolSetBookmarkList(self, marks, 1);
        Print("bookmarks after set list of 1", list.Bookmarks.Count);
        char* text = null;
        Module1.BaseViewerToolGetExportText(self, &text);
        Print("export text", new string(text).Replace("\r\n", " | "));
        Marshal.FreeCoTaskMem((IntPtr)text);
        HostViewerHelper copy = HostViewerHelper.Of(tool + 56);
        copy.Items.AddRange(list.Items);
        foreach (KeyValuePair<IntPtr, string> name in list.Names)
        {
            copy.Names[name.Key] = name.Value;
        }
        Module1.BaseViewerToolCopyText(self);
        Print("copied text", copy.Copied.Replace("\r\n", " | "));
        Print("can drag item", Module1.BaseViewerToolCanDragItem(self, (ImxwEData*)copy.Items[1]));
        Module1.BaseViewerToolUpdate(self, null);
        Print("helper updates", HostViewerHelper.Of(tool + 8).Updates);
    }

    private static void DisplayToolsJob()
    {
        byte* dialog = HostLayout.Alloc(160);
        Module1.DataViewClosedDlgToggleCheck((CmxwDataViewClosedDlg*)dialog);
        Print("data-view-closed check box after toggle", *(int*)(dialog + 148));
        Module1.DataViewClosedDlgToggleCheck((CmxwDataViewClosedDlg*)dialog);
        Print("after second toggle", *(int*)(dialog + 148));

        // Each display tool creates its views (the views point back at the tool at +128) and its
        // view finds the data view hosted 216 bytes in.
        var displays = new (string name, Func<IntPtr, IntPtr, int> create, Func<IntPtr, DataView> dataView)[]
        {
            ("gauge", (t, v) => Module1.GaugeToolCreateToolViews((CmxwGaugeTool*)t, null, null, (IUnknown**)v), w => Module1.GaugeToolViewGetDataView((CmxwGaugeToolView*)w)),
            ("meter", (t, v) => Module1.MeterToolCreateToolViews((CmxwMeterTool*)t, null, null, (IUnknown**)v), w => Module1.MeterToolViewGetDataView((CmxwMeterToolView*)w)),
            ("LED", (t, v) => Module1.LEDToolCreateToolViews((CmxwLEDTool*)t, null, null, (IUnknown**)v), w => Module1.LEDToolViewGetDataView((CmxwLEDToolView*)w)),
            ("tank", (t, v) => Module1.TankToolCreateToolViews((CmxwTankTool*)t, null, null, (IUnknown**)v), w => Module1.TankToolViewGetDataView((CmxwTankToolView*)w)),
            ("thermometer", (t, v) => Module1.ThermometerToolCreateToolViews((CmxwThermometerTool*)t, null, null, (IUnknown**)v), w => Module1.ThermometerToolViewGetDataView((CmxwThermometerToolView*)w)),
            ("slider", (t, v) => Module1.SliderToolCreateToolViews((CmxwSliderTool*)t, null, null, (IUnknown**)v), w => Module1.SliderToolViewGetDataView((CmxwSliderToolView*)w)),
            ("large display", (t, v) => Module1.LargeDisplayToolCreateToolViews((CmxwLargeDisplayTool*)t, null, null, (IUnknown**)v), w => Module1.LargeDisplayToolViewGetDataView((CmxwLargeDisplayToolView*)w)),
            ("table display", (t, v) => Module1.TableDisplayToolCreateToolViews((CmxwTableDisplayTool*)t, null, null, (IUnknown**)v), w => Module1.TableDisplayToolViewGetDataView((CmxwTableDisplayToolView*)w)),
        };
        foreach (var display in displays)
        {
            byte* tool = HostLayout.Alloc(512);
            IUnknown* views = null;
            int hr = display.create((IntPtr)(tool + 4), (IntPtr)(&views));
            var dataView = new DataView1OrN();
            byte* window = HostLayout.Alloc(400);
            HostLayout.PlaceControl(window + 216, dataView);
            Print(display.name, "create views " + hr + (views == null ? ", no views" : ", views point back " + (*(int*)((byte*)views + 128) == (int)tool))
                + ", data view found " + (display.dataView((IntPtr)window) == dataView));
        }
        var others = new (string name, Func<IntPtr, IntPtr, int> create)[]
        {
            ("data view", (t, v) => Module1.DataViewToolCreateToolViews((CmxwDataViewTool*)t, null, null, (IUnknown**)v)),
            ("toolbox", (t, v) => Module1.ToolboxToolCreateToolViews((CmxwToolboxTool*)t, null, null, (IUnknown**)v)),
            ("designer", (t, v) => Module1.DesignerToolCreateToolViews((CmxwDesignerTool*)t, null, null, (IUnknown**)v)),
            ("table", (t, v) => Module1.TableToolCreateToolViews((CmxwTableTool*)t, null, null, (IUnknown**)v)),
            ("event viewer", (t, v) => Module1.BaseEventViewerCreateToolViews((CmxwBaseEventViewer*)t, null, null, (IUnknown**)v)),
        };
        foreach (var other in others)
        {
            byte* tool = HostLayout.Alloc(512);
            IUnknown* views = null;
            int hr = other.create((IntPtr)(tool + 4), (IntPtr)(&views));
            Print(other.name, "create views " + hr + (views == null ? ", no views" : ", views point back " + (*(int*)((byte*)views + 128) == (int)tool)));
        }

        var properties = new PropertyView();
        byte* propertiesView = HostLayout.Alloc(400);
        HostLayout.PlaceControl(propertiesView + 172, properties);
        var propertiesForm = new Form();
        propertiesForm.Controls.Add(properties);
        propertiesForm.Show();
        Module1.PropertiesToolViewOnFocus((CmxwPropertiesToolView*)propertiesView, null);
        Print("properties view focused", properties.ContainsFocus);
        Module1.PropertiesToolViewOnDestroy((CmxwPropertiesToolView*)propertiesView);
        propertiesForm.Close();

        var toolbox = new Toolbox();
        byte* toolboxView = HostLayout.Alloc(400);
        HostLayout.PlaceControl(toolboxView + 180, toolbox);
        *(int*)(toolboxView + 180 + 32) = 1;
        ToolboxToolViewProxyHandle* slot = (ToolboxToolViewProxyHandle*)(toolboxView + 144);
        Module1.ToolboxToolViewProxyCreate(slot);
        var proxy = new CmxwToolboxToolView.delegate_proxy_type((CmxwToolboxToolView*)toolboxView);
        Module1.ToolboxToolViewProxySet(slot, proxy);
        toolbox.ActivateMe += proxy.OnActivateMe;
        var toolboxForm = new Form();
        toolboxForm.Controls.Add(toolbox);
        toolboxForm.Show();
        Module1.ToolboxToolViewOnFocus((CmxwToolboxToolView*)toolboxView, null);
        Print("toolbox focused", toolbox.ContainsFocus);
        Module1.ToolboxToolViewOnDestroy((CmxwToolboxToolView*)toolboxView);
        Print("toolbox destroyed, ActivateMe hooked", Hooked(toolbox, "ActivateMe"));
        toolboxForm.Close();
    }

    private static void LifecycleJob()
    {
        ATL.CAtlModule* module = (ATL.CAtlModule*)HostLayout.Alloc(64);
        Module1.AtlModuleLock(module);
        Module1.AtlModuleLock(module);
        Module1.AtlModuleUnlock(module);
        Print("lock count after 2 locks and 1 unlock", Module1.AtlModuleGetLockCount(module));
        Print("register returns", Module1.ComModuleUpdateRegistryFromResource((ATL.CComModule*)module, 101u, 1, null));
        Print("registry updates", string.Join(", ", Module1.RegistryUpdates.Select(u => u.Resource + (u.Register ? " registered" : " unregistered"))));
        Print("unregister (ppy) returns", Module1.ppy((ATL.CComModule*)module, 101u, 0, null).ToString("X8"));
        // Each tool is initialised (its init info attached), then destroyed through its object at
        // the same address, which releases the info; the other objects are destroyed on their own.
        BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic;
        var tools = new List<string>();
        var destroyed = new HashSet<string>();
        foreach (MethodInfo init in typeof(Module1).GetMethods(statics).Where(m => m.Name.StartsWith("Init")
            && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsPointer))
        {
            IntPtr tool = (IntPtr)HostLayout.Alloc(1024);
            init.Invoke(null, new object[] { tool });
            bool attached = Module1.ToolInitInfos.ContainsKey((uint)tool);
            string destroy = "Destroy" + init.Name.Substring(4) + "Object";
            typeof(Module1).GetMethod(destroy, statics).Invoke(null, new object[] { tool });
            destroyed.Add(destroy);
            tools.Add(init.Name.Substring(4) + (attached && !Module1.ToolInitInfos.ContainsKey((uint)tool) ? "" : " (init info not attached and released)"));
        }
        Print("initialised and destroyed " + tools.Count + " tools", string.Join(", ", tools));
        foreach (MethodInfo destroy in typeof(Module1).GetMethods(statics).Where(m => m.Name.StartsWith("Destroy")
            && m.Name.EndsWith("Object") && m.GetParameters().Length == 1 && !destroyed.Contains(m.Name)))
        {
            destroy.Invoke(null, new object[] { (IntPtr)HostLayout.Alloc(1024) });
        }
        Print("objects destroyed in all", Module1.DestroyedObjects.Count);
        Module1.mxwFinalize();
        Print("finalize: Uninitialize calls, UI manager", NationalInstruments.SignalExpress.Plugins.DotNetCSHelpers.UninitializeCount + ", " + HostCalls.NetUIManager);
    }

    /// <summary>The named events of the control that still have handlers.</summary>
    private static string Hooked(object control, params string[] events)
    {
        IEnumerable<string> hooked = events.Where(name =>
            control.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(control) != null);
        return hooked.Any() ? string.Join(", ", hooked) : "none";
    }
}
