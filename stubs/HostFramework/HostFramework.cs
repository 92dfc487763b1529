// Stand-ins for the host program's plug-in framework: base-class methods the plug-in calls, host
// callbacks and the host's debug message exports. The host is not rebuilt: each stand-in records
// what it is asked in HostCalls.Log and returns what its callers test for; the shared viewer
// helper keeps its item and bookmark lists per helper address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>The host's side of the calls: what it was asked, and the answers it gives.</summary>
internal static class HostCalls
{
    internal static readonly List<string> Log = new List<string>();
    /// <summary>Answers of the base item UI's command checks (IsCommandEnabled, IsCommandChecked).</summary>
    internal static int CommandEnabled = 1;
    internal static int CommandChecked;
    /// <summary>The data provider the host hands out; the value last given to mxwSetNetUIManager.</summary>
    internal static IntPtr Provider;
    internal static int NetUIManager = -1;

    internal static void Add(string call) => Log.Add(call);

    internal static unsafe string Text(char* s) => s == null ? "" : new string(s);
}

/// <summary>The host's shared viewer helper (items, selection, bookmarks, text) for one address.</summary>
internal sealed class HostViewerHelper
{
    private static readonly Dictionary<long, HostViewerHelper> all = new Dictionary<long, HostViewerHelper>();

    internal readonly List<IntPtr> Items = new List<IntPtr>();
    internal readonly Dictionary<IntPtr, string> Names = new Dictionary<IntPtr, string>();
    internal readonly List<IntPtr> Bookmarks = new List<IntPtr>();
    internal IntPtr Selected;
    internal int BookmarkPosition = -1;
    internal int Updates;
    internal string Copied;

    internal static unsafe HostViewerHelper Of(void* helper)
    {
        if (!all.TryGetValue((long)helper, out HostViewerHelper state))
        {
            all[(long)helper] = state = new HostViewerHelper();
        }
        return state;
    }

    internal string ExportText => string.Join("\r\n", Items.Select(i => Names.TryGetValue(i, out string n) ? n : i.ToString()));

    internal void MoveToBookmark(int position)
    {
        BookmarkPosition = position;
        Selected = Bookmarks[position];
    }
}

internal unsafe partial class Module1
{
    internal static void GoToItem(int p0, int p1) => HostCalls.Add($"GoToItem({p0}, {p1})");

    internal static void NIIMCleanup(__MIDL___MIDL_itf_niim_0000_0000_0001* p0) => HostCalls.Add($"NIIMCleanup({(long)p0:X})");

    internal static void mxwDisplayDebugAssertW(int p0, char* p1, char* p2, int p3, char* p4, char* p5) =>
        HostCalls.Add($"DebugAssert({p0}, {HostCalls.Text(p1)}, {HostCalls.Text(p2)}:{p3}, {HostCalls.Text(p4)}, {HostCalls.Text(p5)})");

    internal static void mxwDisplayDebugMsgW(int p0, char* p1, int p2, char* p3, char* p4) =>
        HostCalls.Add($"DebugMsg({p0}, {HostCalls.Text(p1)}:{p2}, {HostCalls.Text(p3)}, {HostCalls.Text(p4)})");

    internal static void mxwSetNetUIManager(int p0)
    {
        HostCalls.NetUIManager = p0;
        HostCalls.Add($"SetNetUIManager({p0})");
    }

    internal static void HostFinalCleanup() => HostCalls.Add("FinalCleanup");

    /// <summary>The base popup menu's QueryInterface: hands back the menu itself.</summary>
    internal static int FloatingPopupMenuQueryInterface(CmxFloatingPopupMenu* p0, _GUID* p1, void** p2)
    {
        HostCalls.Add("PopupMenu.QueryInterface");
        *p2 = p0;
        return 0;
    }

    internal static void ToolViewUpdate(uint p0, ImxwUpdateHint* p1) => HostCalls.Add($"ToolView.Update({p0:X})");
    internal static void BaseViewerViewOnEventBase(CmxwBaseViewerView* p0) => HostCalls.Add("BaseViewerView.OnEvent");
    internal static void BaseViewerViewOnInitialUpdate(CmxwBaseViewerView* p0) => HostCalls.Add("BaseViewerView.OnInitialUpdate");
    internal static void BaseViewerViewOnUpdate(CmxwBaseViewerView* p0, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 p1) => HostCalls.Add("BaseViewerView.OnUpdate");
    internal static void BaseBlockViewsConstruct(CmxwBaseBlockViews* p0) => HostCalls.Add("BaseBlockViews()");
    internal static void BaseBlockViewsDestroy(CmxwBaseBlockViews* p0) => HostCalls.Add("~BaseBlockViews()");

    internal static int BlockDataSource(CmxwBlock* p0)
    {
        HostCalls.Add("Block.DataSource");
        return 0;
    }

    internal static int BlockReadConfiguration(CmxwBlock* p0, IniStream* p1)
    {
        HostCalls.Add("Block.ReadConfiguration");
        return 0;
    }

    internal static void ItemUITearoffDestroy(CmxItemUITearoff* p0) => HostCalls.Add("~ItemUITearoff()");

    internal static CmxProvider* GetHostProvider(int p0)
    {
        HostCalls.Add($"GetProvider({p0})");
        return (CmxProvider*)HostCalls.Provider;
    }

    internal static void ToolFinalConstruct(CmxwTool* p0) => HostCalls.Add("Tool.FinalConstruct");
    internal static void ToolFinalRelease(CmxwTool* p0) => HostCalls.Add("Tool.FinalRelease");
    internal static void ToolSaveState(CmxwTool* p0, IniStream* p1) => HostCalls.Add($"Tool.SaveState({(long)p1:X})");
    internal static void ToolRead(CmxwTool* p0, CmxwInStream* p1) => HostCalls.Add("Tool.Read");
    internal static void ToolWrite(CmxwTool* p0, CmxwOutStream* p1) => HostCalls.Add("Tool.Write");
    internal static void SharedViewerHelperUpdate(CewbSharedViewerHelper* p0, ImxwUpdateHint* p1) => HostViewerHelper.Of(p0).Updates++;

    /// <summary>The item list, in an array the host allocates (CoTaskMem).</summary>
    internal static int SharedViewerHelperGetItemList(CewbSharedViewerHelper* p0, int p1, int p2, ImxwEData*** p3, uint* p4)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        HostCalls.Add($"GetItemList(recursive {p1}, groups {p2})");
        IntPtr* list = (IntPtr*)Marshal.AllocCoTaskMem(Math.Max(1, helper.Items.Count) * IntPtr.Size);
        for (int i = 0; i < helper.Items.Count; i++)
        {
            list[i] = helper.Items[i];
        }
        *p3 = (ImxwEData**)list;
        *p4 = (uint)helper.Items.Count;
        return 0;
    }

    /// <summary>Fills the caller's array with up to p2 bookmarks; S_FALSE (1) when more exist.</summary>
    internal static int zxb(CewbSharedViewerHelper* p0, ImxwEData** p1, uint p2)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        for (int i = 0; i < helper.Bookmarks.Count && i < p2; i++)
        {
            p1[i] = (ImxwEData*)helper.Bookmarks[i];
        }
        return helper.Bookmarks.Count > p2 ? 1 : 0;
    }

    internal static bool zxb(CewbSharedViewerHelper* p0, std.cr* p1, std.cr* p2, int p3) => HostViewerHelper.Of(p0).Items.Count > 0;

    internal static int SharedViewerHelperSetBookmarkList(CewbSharedViewerHelper* p0, ImxwEData** p1, uint p2)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        helper.Bookmarks.Clear();
        for (int i = 0; i < p2; i++)
        {
            helper.Bookmarks.Add((IntPtr)p1[i]);
        }
        helper.BookmarkPosition = -1;
        return 0;
    }

    /// <summary>Bookmarks the selected item, or removes its bookmark; E_FAIL with no selection.</summary>
    internal static int SharedViewerHelperToggleBookmark(CewbSharedViewerHelper* p0)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        if (helper.Selected == IntPtr.Zero)
        {
            return unchecked((int)0x80004005);
        }
        if (!helper.Bookmarks.Remove(helper.Selected))
        {
            helper.Bookmarks.Add(helper.Selected);
        }
        return 0;
    }

    internal static int SharedViewerHelperGetTransferItems(CewbSharedViewerHelper* p0, IUnknown** p1, uint p2, int p3, int p4)
    {
        HostCalls.Add($"GetTransferItems({p2} at {p3},{p4})");
        return 0;
    }

    /// <summary>The items' text, one a line, in a string the host allocates (CoTaskMem).</summary>
    internal static int SharedViewerHelperGetExportText(CewbSharedViewerHelper* p0, char** p1)
    {
        *p1 = (char*)Marshal.StringToCoTaskMemUni(HostViewerHelper.Of(p0).ExportText);
        return 0;
    }

    internal static bool SharedViewerHelperCanToggleBookmark(CewbSharedViewerHelper* p0) => HostViewerHelper.Of(p0).Selected != IntPtr.Zero;
    internal static bool SharedViewerHelperCanDragItem(CewbSharedViewerHelper* p0, ImxwEData* p1) => HostViewerHelper.Of(p0).Items.Contains((IntPtr)p1);

    internal static void SharedViewerHelperCopyText(CewbSharedViewerHelper* p0)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        helper.Copied = helper.ExportText;
    }

    /// <summary>True when no bookmark follows the current one.</summary>
    internal static bool SharedViewerHelperIsLastBookmark(CewbSharedViewerHelper* p0)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        return helper.BookmarkPosition + 1 >= helper.Bookmarks.Count;
    }

    internal static bool SharedViewerHelperGetTransferData(CewbSharedViewerHelper* p0, std.cr* p1, int p2, int p3) => HostViewerHelper.Of(p0).Items.Count > 0;

    internal static void SharedViewerHelperMoveFirstBookmark(CewbSharedViewerHelper* p0)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        if (helper.Bookmarks.Count > 0)
        {
            helper.MoveToBookmark(0);
        }
    }

    internal static void SharedViewerHelperMoveLastBookmark(CewbSharedViewerHelper* p0)
    {
        HostViewerHelper helper = HostViewerHelper.Of(p0);
        if (helper.Bookmarks.Count > 0)
        {
            helper.MoveToBookmark(helper.Bookmarks.Count - 1);
        }
    }

    internal static void SharedViewerHelperModifyInPlace(CewbSharedViewerHelper* p0, ImxwEData** p1, uint p2) => HostCalls.Add($"ModifyInPlace({p2})");

    internal static int ItemUITearoffIsCommandChecked(CmxItemUITearoff* p0, _mxCmdID* p1) => HostCalls.CommandChecked;
    internal static int ItemUITearoffIsCommandEnabled(CmxItemUITearoff* p0, _mxCmdID* p1) => HostCalls.CommandEnabled;
    internal static void ToolSaveAllState(CmxwTool* p0, IniStream* p1) => HostCalls.Add($"Tool.SaveAllState({(long)p1:X})");

    internal static int ToolSaveSomeState(CmxwTool* p0, IniStream* p1, __MIDL___MIDL_itf_PluginInterface_0000_0000_0003 p2)
    {
        HostCalls.Add($"Tool.SaveSomeState({(long)p1:X})");
        return 0;
    }

    internal static void ToolViewsInit(CmxwToolViews* p0, CmxwTool* p1, ImxwToolViewsContainer* p2) => HostCalls.Add($"ToolViews({(long)p1:X})");

    internal static void OnSendToAddBlock(int host, uint id, int item) => HostCalls.Add($"OnSendToAddBlock({host}, {id}, {item})");
}
