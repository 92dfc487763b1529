// Stand-ins for the host program's plug-in framework: base-class methods the plug-in calls, host
// callbacks and the host's debug message exports.
using System;

internal unsafe partial class Module1
{
    internal static void GoToItem(int p0, int p1) { }
    internal static void NIIMCleanup(__MIDL___MIDL_itf_niim_0000_0000_0001* p0) { }
    internal static void mxwDisplayDebugAssertW(int p0, char* p1, char* p2, int p3, char* p4, char* p5) { }
    internal static void mxwDisplayDebugMsgW(int p0, char* p1, int p2, char* p3, char* p4) { }
    internal static void mxwSetNetUIManager(int p0) { }
    internal static void trz() { }
    internal static int umi(CmxFloatingPopupMenu* p0, _GUID* p1, void** p2) => default;
    internal static void unt(uint p0, ImxwUpdateHint* p1) { }
    internal static void uoa(CmxwBaseViewerView* p0) { }
    internal static void uob(CmxwBaseViewerView* p0) { }
    internal static void uoc(CmxwBaseViewerView* p0, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 p1) { }
    internal static void zvb(CmxwBaseBlockViews* p0) { }
    internal static void zvc(CmxwBaseBlockViews* p0) { }
    internal static int zvf(CmxwBlock* p0) => default;
    internal static int zvg(CmxwBlock* p0, IniStream* p1) => default;
    internal static void zwa(CmxItemUITearoff* p0) { }
    internal static CmxProvider* zwf(int p0) => default;
    internal static void zwm(CmxwTool* p0) { }
    internal static void zwn(CmxwTool* p0) { }
    internal static void zwo(CmxwTool* p0, IniStream* p1) { }
    internal static void zwp(CmxwTool* p0, CmxwInStream* p1) { }
    internal static void zwq(CmxwTool* p0, CmxwOutStream* p1) { }
    internal static void zwz(CewbSharedViewerHelper* p0, ImxwUpdateHint* p1) { }
    internal static int zxa(CewbSharedViewerHelper* p0, int p1, int p2, ImxwEData*** p3, uint* p4) => default;
    internal static int zxb(CewbSharedViewerHelper* p0, ImxwEData** p1, uint p2) => default;
    internal static bool zxb(CewbSharedViewerHelper* p0, std.cr* p1, std.cr* p2, int p3) => default;
    internal static int zxc(CewbSharedViewerHelper* p0, ImxwEData** p1, uint p2) => default;
    internal static int zxd(CewbSharedViewerHelper* p0) => default;
    internal static int zxe(CewbSharedViewerHelper* p0, IUnknown** p1, uint p2, int p3, int p4) => default;
    internal static int zxf(CewbSharedViewerHelper* p0, char** p1) => default;
    internal static bool zxh(CewbSharedViewerHelper* p0) => default;
    internal static bool zxi(CewbSharedViewerHelper* p0, ImxwEData* p1) => default;
    internal static void zxl(CewbSharedViewerHelper* p0) { }
    internal static bool zxm(CewbSharedViewerHelper* p0) => default;
    internal static bool zxn(CewbSharedViewerHelper* p0, std.cr* p1, int p2, int p3) => default;
    internal static void zxq(CewbSharedViewerHelper* p0) { }
    internal static void zxr(CewbSharedViewerHelper* p0) { }
    internal static void zxs(CewbSharedViewerHelper* p0, ImxwEData** p1, uint p2) { }
    internal static int zyg(CmxItemUITearoff* p0, _mxCmdID* p1) => default;
    internal static int zyh(CmxItemUITearoff* p0, _mxCmdID* p1) => default;
    internal static void zyp(CmxwTool* p0, IniStream* p1) { }
    internal static int zyq(CmxwTool* p0, IniStream* p1, __MIDL___MIDL_itf_PluginInterface_0000_0000_0003 p2) => default;
    internal static void zyv(CmxwToolViews* p0, CmxwTool* p1, ImxwToolViewsContainer* p2) { }
    internal static void OnSendToAddBlock(int host, uint id, int item) { }
}
