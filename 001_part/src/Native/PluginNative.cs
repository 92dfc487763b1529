// The plug-in's own native code that the part's other files call but do not hold: object
// destructors, interface queries, the tool init info, message maps, start-up values, view layouts,
// the shared variable block's notify, path list and rate, the event viewer refresh and the event
// handlers the managed delegate proxies forward to.
// Layouts this code relies on (all read by the part as well): a WinForms control host keeps its
// control site at +108, the site its events helper handle at +240; the shared variable block's
// interface at +80 holds the variable list handle at +76 and the update rate at +80; a view keeps
// its block at +28; an event viewer keeps its view at +52.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NationalInstruments.SignalExpress.Plugins;

internal unsafe partial class Module1
{
    internal const int S_OK = 0;
    internal const int E_NOINTERFACE = unchecked((int)0x80004002);
    internal const int E_POINTER = unchecked((int)0x80004003);

    // {00000000-0000-0000-C000-000000000046}
    internal static _GUID IID_IUnknown = NewGuid(0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);

    // Objects destroyed, by kind and address; the init info of each tool initialised, by tool.
    internal static readonly List<(string Kind, uint Address)> DestroyedObjects = new List<(string, uint)>();
    internal static readonly Dictionary<uint, uint> ToolInitInfos = new Dictionary<uint, uint>();
    // Update hints raised for event viewers, changes notified by shared variable blocks, and the
    // registered window messages the start-up values hold.
    internal static readonly List<(uint Viewer, uint Hint)> EventViewerHints = new List<(uint, uint)>();
    internal static readonly Dictionary<uint, int> SharedVariableChanges = new Dictionary<uint, int>();
    internal static readonly Dictionary<string, uint> RegisteredMessages = new Dictionary<string, uint>();
    internal static readonly List<(uint Tool, _GUID Id)> ToolCreationRequests = new List<(uint, _GUID)>();

    private static _GUID NewGuid(uint a, ushort b, ushort c, params byte[] d)
    {
        _GUID g = default;
        g.Data1 = a;
        g.Data2 = b;
        g.Data3 = c;
        for (int i = 0; i < 8; i++)
        {
            g.Data4[i] = d[i];
        }
        return g;
    }

    // ---- destructors ----

    // Releases what the object owns here (the init info its tool registration attached) and
    // records the destruction.
    private static void DestroyPluginObject(void* obj, string kind)
    {
        if (ToolInitInfos.TryGetValue((uint)obj, out uint info))
        {
            ToolInitInfos.Remove((uint)obj);
            WideTidy((std.bt*)(info + 8), true, 0);
            delete((void*)info);
        }
        DestroyedObjects.Add((kind, (uint)obj));
    }

    internal static void DestroyAnalyzer(CmxwAnalyzer* p0) => DestroyPluginObject(p0, "Analyzer");
    internal static void DestroyChannelViewStyle(CmxwChannelViewStyle* p0) => DestroyPluginObject(p0, "ChannelViewStyle");
    internal static void DestroyConfigurationViewSubclass(CewbConfigurationViewSubclass* p0) => DestroyPluginObject(p0, "ConfigurationViewSubclass");
    internal static void DestroyConfigurationViewToolItem(ConfigurationViewToolItem* p0) => DestroyPluginObject(p0, "ConfigurationViewToolItem");
    internal static void DestroyCustomToolItem(CustomToolItem* p0) => DestroyPluginObject(p0, "CustomToolItem");
    internal static void DestroyDataViewTool(CmxwDataViewTool* p0) => DestroyPluginObject(p0, "DataViewTool");
    internal static void DestroyDesignerTool(CmxwDesignerTool* p0) => DestroyPluginObject(p0, "DesignerTool");
    internal static void DestroyDigitalGraphSubclass(CewbDigitalGraphSubclass* p0) => DestroyPluginObject(p0, "DigitalGraphSubclass");
    internal static void DestroyDigitalGraphToolItem(DigitalGraphToolItem* p0) => DestroyPluginObject(p0, "DigitalGraphToolItem");
    internal static void DestroyEventViewer(CmxwEventViewer* p0) => DestroyPluginObject(p0, "EventViewer");
    internal static void DestroyFrequencyGraphSubclass(CewbFrequencyGraphSubclass* p0) => DestroyPluginObject(p0, "FrequencyGraphSubclass");
    internal static void DestroyFrequencyGraphToolItem(FrequencyGraphToolItem* p0) => DestroyPluginObject(p0, "FrequencyGraphToolItem");
    internal static void DestroyGaugeTool(CmxwGaugeTool* p0) => DestroyPluginObject(p0, "GaugeTool");
    internal static void DestroyHWTableTool(CmxwHWTableTool* p0) => DestroyPluginObject(p0, "HWTableTool");
    internal static void DestroyHistogramGraphToolItem(HistogramGraphToolItem* p0) => DestroyPluginObject(p0, "HistogramGraphToolItem");
    internal static void DestroyLEDTool(CmxwLEDTool* p0) => DestroyPluginObject(p0, "LEDTool");
    internal static void DestroyLargeDisplayTool(CmxwLargeDisplayTool* p0) => DestroyPluginObject(p0, "LargeDisplayTool");
    internal static void DestroyLogEventViewer(CmxwLogEventViewer* p0) => DestroyPluginObject(p0, "LogEventViewer");
    internal static void DestroyLogTableTool(CmxwLogTableTool* p0) => DestroyPluginObject(p0, "LogTableTool");
    internal static void DestroyMainViewer(CewbMainViewer* p0) => DestroyPluginObject(p0, "MainViewer");
    internal static void DestroyMeterTool(CmxwMeterTool* p0) => DestroyPluginObject(p0, "MeterTool");
    internal static void DestroyNyquistGraphToolItem(NyquistGraphToolItem* p0) => DestroyPluginObject(p0, "NyquistGraphToolItem");
    internal static void DestroyPropertiesTool(CmxwPropertiesTool* p0) => DestroyPluginObject(p0, "PropertiesTool");
    internal static void DestroyReplacementContainerSubclass(CewbReplacementContainerSubclass* p0) => DestroyPluginObject(p0, "ReplacementContainerSubclass");
    internal static void DestroyReplacementContainerToolItem(ReplacementContainerToolItem* p0) => DestroyPluginObject(p0, "ReplacementContainerToolItem");
    internal static void DestroyScalarChartSubclass(CewbScalarChartSubclass* p0) => DestroyPluginObject(p0, "ScalarChartSubclass");
    internal static void DestroyScalarChartToolItem(ScalarChartToolItem* p0) => DestroyPluginObject(p0, "ScalarChartToolItem");
    internal static void DestroyScalarGraphSubclass(CewbScalarGraphSubclass* p0) => DestroyPluginObject(p0, "ScalarGraphSubclass");
    internal static void DestroyScalarGraphToolItem(ScalarGraphToolItem* p0) => DestroyPluginObject(p0, "ScalarGraphToolItem");
    internal static void DestroyScalarXYGraphToolItem(ScalarXYGraphToolItem* p0) => DestroyPluginObject(p0, "ScalarXYGraphToolItem");
    internal static void DestroySharedVariableBlock(CSharedVariableBlock* p0) => DestroyPluginObject(p0, "SharedVariableBlock");
    internal static void DestroySliderTool(CmxwSliderTool* p0) => DestroyPluginObject(p0, "SliderTool");
    internal static void DestroyTableDisplayTool(CmxwTableDisplayTool* p0) => DestroyPluginObject(p0, "TableDisplayTool");
    internal static void DestroyTankTool(CmxwTankTool* p0) => DestroyPluginObject(p0, "TankTool");
    internal static void DestroyThermometerTool(CmxwThermometerTool* p0) => DestroyPluginObject(p0, "ThermometerTool");
    internal static void DestroyTimeWaveformGraphSubclass(CewbTimeWaveformGraphSubclass* p0) => DestroyPluginObject(p0, "TimeWaveformGraphSubclass");
    internal static void DestroyTimeWaveformGraphToolItem(TimeWaveformGraphToolItem* p0) => DestroyPluginObject(p0, "TimeWaveformGraphToolItem");
    internal static void DestroyTimeXYGraphToolItem(TimeXYGraphToolItem* p0) => DestroyPluginObject(p0, "TimeXYGraphToolItem");
    internal static void DestroyToolboxTool(CmxwToolboxTool* p0) => DestroyPluginObject(p0, "ToolboxTool");
    internal static void DestroyViewerIntegratedStyle(CmxwViewerIntegratedStyle* p0) => DestroyPluginObject(p0, "ViewerIntegratedStyle");
    internal static void DestroyWaveformChartToolItem(WaveformChartToolItem* p0) => DestroyPluginObject(p0, "WaveformChartToolItem");
    internal static void DestroyXYGraphSubclass(CewbXYGraphSubclass* p0) => DestroyPluginObject(p0, "XYGraphSubclass");
    internal static void DestroyXYGraphToolItem(XYGraphToolItem* p0) => DestroyPluginObject(p0, "XYGraphToolItem");

    // ---- interface queries ----

    // Answers IUnknown and the object's own interface with the object itself.
    private static int QueryOwnInterface(void* obj, _GUID* iid, void** ppvObject, _GUID own)
    {
        if (ppvObject == null)
        {
            return E_POINTER;
        }
        _GUID unknown = IID_IUnknown;
        if (IsEqualGUID(iid, &unknown) != 0 || IsEqualGUID(iid, &own) != 0)
        {
            *ppvObject = obj;
            return S_OK;
        }
        *ppvObject = null;
        return E_NOINTERFACE;
    }

    internal static int QueryConfigurationViewStyleInterface(ConfigurationViewStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICmxwToolStyle);
    internal static int QueryDataFilePlugItemInterface(DataFilePlugItem* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICmxwPlugItem);
    internal static int QueryDigitalGraphStyleInterface(DigitalGraphStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICewbGraphStyle);
    internal static int QueryFrequencyGraphStyleInterface(FrequencyGraphStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICewbGraphStyle);
    internal static int QueryHistogramGraphStyleInterface(HistogramGraphStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICewbGraphStyle);
    internal static int QueryLogEventViewerPlugItemInterface(LogEventViewerPlugItem* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICmxwPlugItem);
    internal static int QueryLogTablePlugItemInterface(LogTablePlugItem* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICmxwPlugItem);
    internal static int QueryNyquistGraphStyleInterface(NyquistGraphStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICewbGraphStyle);
    internal static int QueryReplacementContainerStyleInterface(ReplacementContainerStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICmxwToolStyle);
    internal static int QueryScalarChartStyleInterface(ScalarChartStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICewbGraphStyle);
    internal static int QueryScalarGraphStyleInterface(ScalarGraphStyle* p0, _GUID* p1, void** p2) => QueryOwnInterface(p0, p1, p2, IID_ICewbGraphStyle);
    internal static int QueryUserOptionInterface(CmxwUserOption* option, _GUID* iid, void** ppvObject) => QueryOwnInterface(option, iid, ppvObject, IID_ICmxwPlugItem);
    internal static int QueryRdItemInterface(rd* item, _GUID* iid, void** ppvObject) => QueryOwnInterface(item, iid, ppvObject, IID_ICmxwPlugItem);
    internal static int QueryAsyncJobInterface(CmxwAsyncJob* job, _GUID* iid, void** ppvObject) => QueryOwnInterface(job, iid, ppvObject, GUID_NULL);

    // ---- tool init info (316 bytes: the constructor's flag at 0, the tool at +4, the tool's kind
    // as a wide string at +8) ----

    internal static CmxwToolInitInfo* ConstructToolInitInfo(CmxwToolInitInfo* info, int flag)
    {
        *(int*)info = flag;
        WideInit((std.bt*)((byte*)info + 8));
        return info;
    }

    private static void DescribeTool(CmxwToolInitInfo* info, void* tool, string kind)
    {
        *(uint*)((byte*)info + 4) = (uint)tool;
        fixed (char* text = kind)
        {
            WideAssignChars((std.bt*)((byte*)info + 8), text, (uint)kind.Length);
        }
    }

    private static void AttachToolInitInfo(CmxwToolInitInfo* info, void* tool)
    {
        if (ToolInitInfos.TryGetValue((uint)tool, out uint old) && old != (uint)info)
        {
            WideTidy((std.bt*)(old + 8), true, 0);
            delete((void*)old);
        }
        ToolInitInfos[(uint)tool] = (uint)info;
    }

    internal static void DescribeHWTableTool(CmxwToolInitInfo* info, CmxwHWTableTool* tool) => DescribeTool(info, tool, "HWTableTool");
    internal static void AttachHWTableToolInitInfo(CmxwToolInitInfo* info, CmxwHWTableTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeEventViewer(CmxwToolInitInfo* info, CmxwEventViewer* tool) => DescribeTool(info, tool, "EventViewer");
    internal static void AttachEventViewerInitInfo(CmxwToolInitInfo* info, CmxwEventViewer* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeDataViewTool(CmxwToolInitInfo* info, CmxwDataViewTool* tool) => DescribeTool(info, tool, "DataViewTool");
    internal static void AttachDataViewToolInitInfo(CmxwToolInitInfo* info, CmxwDataViewTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeDesignerTool(CmxwToolInitInfo* info, CmxwDesignerTool* tool) => DescribeTool(info, tool, "DesignerTool");
    internal static void AttachDesignerToolInitInfo(CmxwToolInitInfo* info, CmxwDesignerTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribePropertiesTool(CmxwToolInitInfo* info, CmxwPropertiesTool* tool) => DescribeTool(info, tool, "PropertiesTool");
    internal static void AttachPropertiesToolInitInfo(CmxwToolInitInfo* info, CmxwPropertiesTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeToolboxTool(CmxwToolInitInfo* info, CmxwToolboxTool* tool) => DescribeTool(info, tool, "ToolboxTool");
    internal static void AttachToolboxToolInitInfo(CmxwToolInitInfo* info, CmxwToolboxTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeGaugeTool(CmxwToolInitInfo* info, CmxwGaugeTool* tool) => DescribeTool(info, tool, "GaugeTool");
    internal static void AttachGaugeToolInitInfo(CmxwToolInitInfo* info, CmxwGaugeTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeLargeDisplayTool(CmxwToolInitInfo* info, CmxwLargeDisplayTool* tool) => DescribeTool(info, tool, "LargeDisplayTool");
    internal static void AttachLargeDisplayToolInitInfo(CmxwToolInitInfo* info, CmxwLargeDisplayTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeLEDTool(CmxwToolInitInfo* info, CmxwLEDTool* tool) => DescribeTool(info, tool, "LEDTool");
    internal static void AttachLEDToolInitInfo(CmxwToolInitInfo* info, CmxwLEDTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeMeterTool(CmxwToolInitInfo* info, CmxwMeterTool* tool) => DescribeTool(info, tool, "MeterTool");
    internal static void AttachMeterToolInitInfo(CmxwToolInitInfo* info, CmxwMeterTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeSliderTool(CmxwToolInitInfo* info, CmxwSliderTool* tool) => DescribeTool(info, tool, "SliderTool");
    internal static void AttachSliderToolInitInfo(CmxwToolInitInfo* info, CmxwSliderTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeTableDisplayTool(CmxwToolInitInfo* info, CmxwTableDisplayTool* tool) => DescribeTool(info, tool, "TableDisplayTool");
    internal static void AttachTableDisplayToolInitInfo(CmxwToolInitInfo* info, CmxwTableDisplayTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeTankTool(CmxwToolInitInfo* info, CmxwTankTool* tool) => DescribeTool(info, tool, "TankTool");
    internal static void AttachTankToolInitInfo(CmxwToolInitInfo* info, CmxwTankTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeThermometerTool(CmxwToolInitInfo* info, CmxwThermometerTool* tool) => DescribeTool(info, tool, "ThermometerTool");
    internal static void AttachThermometerToolInitInfo(CmxwToolInitInfo* info, CmxwThermometerTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeLogTableTool(CmxwToolInitInfo* info, CmxwLogTableTool* tool) => DescribeTool(info, tool, "LogTableTool");
    internal static void AttachLogTableToolInitInfo(CmxwToolInitInfo* info, CmxwLogTableTool* tool) => AttachToolInitInfo(info, tool);
    internal static void DescribeLogEventViewer(CmxwToolInitInfo* info, CmxwLogEventViewer* tool) => DescribeTool(info, tool, "LogEventViewer");
    internal static void AttachLogEventViewerInitInfo(CmxwToolInitInfo* info, CmxwLogEventViewer* tool) => AttachToolInitInfo(info, tool);

    // ---- message maps: each class's map, with no entries of its own, made once ----

    private static readonly Dictionary<string, uint> messageMaps = new Dictionary<string, uint>();

    private static AFX_MSGMAP* MessageMap(string owner)
    {
        lock (messageMaps)
        {
            if (!messageMaps.TryGetValue(owner, out uint map))
            {
                // The map (base map getter, entries) and one zeroed end entry of 24 bytes.
                map = (uint)@new(8 + 24);
                *(uint*)(map + 4) = map + 8;
                messageMaps[owner] = map;
            }
            return (AFX_MSGMAP*)map;
        }
    }

    internal static AFX_MSGMAP* SharedVariableBlockViewGetThisMessageMap() => MessageMap("SharedVariableBlockView");
    internal static AFX_MSGMAP* BaseViewerViewGetThisMessageMap() => MessageMap("BaseViewerView");
    internal static AFX_MSGMAP* DataViewToolViewGetThisMessageMap() => MessageMap("DataViewToolView");
    internal static AFX_MSGMAP* DesignerToolViewGetThisMessageMap() => MessageMap("DesignerToolView");
    internal static AFX_MSGMAP* PropertiesToolViewGetThisMessageMap() => MessageMap("PropertiesToolView");
    internal static AFX_MSGMAP* ToolboxToolViewGetThisMessageMap() => MessageMap("ToolboxToolView");
    internal static AFX_MSGMAP* EventViewGetThisMessageMap() => MessageMap("EventView");
    internal static AFX_MSGMAP* TableToolViewGetThisMessageMap() => MessageMap("TableToolView");

    // ---- start-up values: window messages registered by name (0xC000 and up) ----

    private static uint RegisterMessage(string name)
    {
        lock (RegisteredMessages)
        {
            if (!RegisteredMessages.TryGetValue(name, out uint id))
            {
                id = 0xC000u + (uint)RegisteredMessages.Count;
                RegisteredMessages[name] = id;
            }
            return id;
        }
    }

    internal static uint RegisterSharedVariableBlockViewMessage() => RegisterMessage("SharedVariableBlockView");
    internal static uint RegisterBaseViewerViewMessage() => RegisterMessage("BaseViewerView");
    internal static uint RegisterDataViewToolViewMessage() => RegisterMessage("DataViewToolView");
    internal static uint RegisterFloatingItemViewMessage() => RegisterMessage("FloatingItemView");
    internal static uint RegisterDesignerToolViewMessage() => RegisterMessage("DesignerToolView");
    internal static uint RegisterEventViewMessage() => RegisterMessage("EventView");
    internal static uint RegisterTableToolViewMessage() => RegisterMessage("TableToolView");

    // ---- view layouts: the hosted control fills the view ----

    internal static Control HostedControl(byte* host)
    {
        uint site = *(uint*)(host + ControlSiteOffset);
        return site == 0 ? null : GetEventsHelperTarget((EventsHelperHandle*)(site + SiteControlOffset))?.m_pControl;
    }

    private static void FillView(void* view, int hostOffset)
    {
        WindowRects.TryGetValue((uint)view, out WindowRect rect);
        SetWindowPos((CWnd*)((byte*)view + hostOffset), null, 0, 0, rect.Width, rect.Height, 0);
        HostedControl((byte*)view + hostOffset)?.SetBounds(0, 0, rect.Width, rect.Height);
    }

    internal static void SharedVariableBlockViewFitControl(CSharedVariableBlockView* view) => FillView(view, 52);
    internal static void EventViewFitControl(CmxwEventView* view) => FillView(view, 188);
    internal static void TableToolViewFitControl(CmxwTableToolView* view) => FillView(view, ChannelViewControlOffset);
    internal static void DesignerToolViewFitControl(CmxwDesignerToolView* view) => FillView(view, 180);
    internal static void PropertiesToolViewFitControl(CmxwPropertiesToolView* view) => FillView(view, 172);
    internal static void ToolboxToolViewFitControl(CmxwToolboxToolView* view) => FillView(view, 180);

    // Redraws the table's channel view after its view type changed.
    internal static void UpdateToolView(CmxwTableToolView* view) => HostedControl((byte*)view + ChannelViewControlOffset)?.Refresh();

    // ---- shared variable block ----

    internal static void SharedVariableBlockNotifyChanged(CSharedVariableBlock* block)
    {
        SharedVariableChanges.TryGetValue((uint)block, out int count);
        SharedVariableChanges[(uint)block] = count + 1;
    }

    internal static string[] SharedVariableBlockGetPathList(int block) => GetVariableList((VariableListHandle*)(block + 80 + 76)).ToArray();

    internal static double SharedVariableBlockGetUpdateRate(int block) => *(double*)(block + 80 + 80);

    // The view's Apply: its path list and rate go back to the block, which then notifies.
    internal static void SharedVariableViewOnApply(CSharedVariableBlockView* view, object sender, EventArgs e)
    {
        int block = *(int*)((byte*)view + 28);
        mxwSharedVariableView control = GetControl((Microsoft.VisualC.MFC.SharedVariableViewControlHost*)((byte*)view + 52));
        if (block == 0 || control == null)
        {
            return;
        }
        List<string> paths = GetVariableList((VariableListHandle*)(block + 80 + 76));
        paths.Clear();
        if (control.NetworkPathList != null)
        {
            paths.AddRange(control.NetworkPathList);
        }
        *(double*)(block + 80 + 80) = control.UpdateRate;
        SharedVariableBlockNotifyChanged((CSharedVariableBlock*)block);
    }

    internal static void SharedVariableViewOnMouseEnter(CSharedVariableBlockView* view, object sender, EventArgs e) =>
        GetControl((Microsoft.VisualC.MFC.SharedVariableViewControlHost*)((byte*)view + 52))?.Focus();

    internal static void ToolboxViewOnActivateMe(CmxwToolboxToolView* view, object sender, EventArgs e) =>
        HostedControl((byte*)view + 180)?.Focus();

    // ---- event viewer ----

    // Raises an update hint for the viewer and redraws its view's control.
    internal static void BaseEventViewerSendUpdateHint(CmxwBaseEventViewer* viewer, uint hint)
    {
        EventViewerHints.Add(((uint)viewer, hint));
        uint view = *(uint*)((byte*)viewer + 52);
        if (view != 0)
        {
            HostedControl((byte*)view + 188)?.Refresh();
        }
    }

    internal static void BaseEventViewerRefresh(CmxwBaseEventViewer* viewer) => BaseEventViewerSendUpdateHint(viewer, 219u);

    internal static void EventViewOnViewCleared(CmxwEventView* view, object sender, EventArgs e)
    {
        EventViewerHints.Add(((uint)view, 219u));
        HostedControl((byte*)view + 188)?.Refresh();
    }

    // A double-clicked item goes to its source, as the Go To command does.
    internal static void EventViewOnItemDoubleClicked(CmxwEventView* view, object sender, EventArgs e) => EventViewGoToSelectedSource(view);

    // ---- other objects ----

    // The data view tool view's deleting destructor.
    internal static void DataViewToolViewDeletingDestroy(CmxwDataViewToolView* view)
    {
        DestroyedObjects.Add(("DataViewToolView", (uint)view));
        delete(view);
    }

    // A tool of class id asked of the data view tool: the request is kept for the host, which
    // makes tools; no tool is handed back here.
    internal static void DataViewToolRequestTool(CmxwDataViewTool* tool, _GUID id, ImxwETool** newTool)
    {
        ToolCreationRequests.Add(((uint)tool, id));
        if (newTool != null)
        {
            *newTool = null;
        }
    }

    // Message info reset before a copy: frees its strings (+8, +16, +24) and zeroes it.
    internal static void MsgInfoReset(CmxwMsgInfo* info)
    {
        for (int offset = 8; offset <= 24; offset += 8)
        {
            SysFreeString((char*)*(uint*)((byte*)info + offset));
        }
        for (int offset = 0; offset < 28; offset += 4)
        {
            *(uint*)((byte*)info + offset) = 0;
        }
    }

    // A 112-byte menu entry's destructor: its text, a wide string at 0, is released.
    internal static void MenuBaseDestroy(MenuBase* entry) => WideTidy((std.bt*)entry, true, 0);

    // Copies the category ids (a vector of 16-byte GUIDs) into a new block for the caller.
    internal static void CopyCategoryIds(std.cv* ids, _GUID** categoryIDs, uint* numCategoryIDs)
    {
        uint first = *(uint*)ids, last = *(uint*)((byte*)ids + 4);
        uint count = (last - first) / 16;
        _GUID* copy = count == 0 ? null : (_GUID*)@new(count * 16);
        if (count > 0)
        {
            memmove(copy, (void*)first, count * 16);
        }
        *categoryIDs = copy;
        *numCategoryIDs = count;
    }
}
