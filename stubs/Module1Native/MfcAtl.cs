// Stand-ins for the MFC and ATL functions the part calls (window helpers, data exchange, module
// registration, aggregate creators).
using System;

internal unsafe partial class Module1
{
    internal static void AfxThrowInvalidArgException() { }
    internal static void DDX_Check(CDataExchange* p0, int p1, int* p2) { }
    internal static void ppo(ATL.CAtlModule* p0) { }
    internal static int ppt(ATL.CAtlModule* p0, char* p1, int p2, ATL._ATL_REGMAP_ENTRY* p3) => default;
    internal static int ppu(ATL.CAtlModule* p0, ushort p1, int p2, ATL._ATL_REGMAP_ENTRY* p3) => default;
    internal static ahc* uvk(IUnknown* p0, IUnknown** p1) => default;
    internal static ais* vdk(IUnknown* p0, IUnknown** p1) => default;
    internal static akc* vja(IUnknown* p0, IUnknown** p1) => default;
    internal static all* vom(IUnknown* p0, IUnknown** p1) => default;
    internal static amu* vtx(IUnknown* p0, IUnknown** p1) => default;
    internal static aoe* vzn(IUnknown* p0, IUnknown** p1) => default;
    internal static apn* wez(IUnknown* p0, IUnknown** p1) => default;
    internal static aqw* wkl(IUnknown* p0, IUnknown** p1) => default;
    internal static asg* wpx(IUnknown* p0, IUnknown** p1) => default;
    internal static axn* xhn(IUnknown* p0, IUnknown** p1) => default;
    internal static azm* xqo(IUnknown* p0, IUnknown** p1) => default;
    internal static bba* xwv(IUnknown* p0, IUnknown** p1) => default;
    internal static bco* ydh(IUnknown* p0, IUnknown** p1) => default;
    internal static bgp* yuw(IUnknown* p0, IUnknown** p1) => default;
    internal static void zuj(CWinApp* p0) { }
    internal static void zus(CWnd* p0) { }
    internal static int zut(CWnd* p0) => default;
    internal static void zuu(CWnd* p0) { }
    internal static void SetWindowPos(CWnd* wnd, CWnd* after, int x, int y, int cx, int cy, uint flags) { }
}
