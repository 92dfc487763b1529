// Stand-ins for the C++ standard library internals the part calls, working on the 32-bit layouts
// the part reads (trees, vectors, wide strings, string streams).
using System;

internal unsafe partial class Module1
{
    internal static void TidyString(std.StringValue* p0) { }
    internal static void aaic(std.aay* p0, std.aay* p1) { }
    internal static std.bt* oxm(std.bt* p0, char* p1, uint p2) => default;
    internal static void oys(dw* p0) { }
    internal static bool oyy(std.bt* p0, uint p1, bool p2) => default;
    internal static int pfv(std.bt* p0, uint p1, uint p2, char* p3, uint p4) => default;
    internal static void pgb(std.eu* p0) { }
    internal static void pgr(std.ei* p0, std.bw* p1, std.bw* p2) { }
    internal static void phh(std.mm* p0) { }
    internal static void phi(std.mn* p0) { }
    internal static void phj(std.mo* p0) { }
    internal static void plg(std.nz* p0) { }
    internal static void plz(std.oi* p0) { }
    internal static std.bt* png(std.bt* p0, std.bt* p1, uint p2, uint p3) => default;
    internal static std.bt* png(std.bt* p0, char* p1, uint p2) => default;
    internal static void pnp(std.os* p0) { }
    internal static bool pnq(std.os* p0, uint p1) => default;
    internal static void pnt(std.ox* p0, uint p1) { }
    internal static void pnv(std.ov* p0) { }
    internal static oy* pph(oy* p0, oy* p1, oy* p2, std.pb* p3, int p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static void tvn(std.oe* p0, std.nq* p1, std.nq* p2) { }
    internal static void tvo(std.of* p0, std.nr* p1, std.nr* p2) { }
    internal static void tvp(std.oi* p0, std.bt* p1, CmxwOptionsDlg.StrVal* p2) { }
    internal static void tws(std.aaz* p0) { }
    internal static void txw(std.abc* p0) { }
    internal static void tyg(std.abh* p0) { }
    internal static void tyi(std.abb* p0) { }
    internal static void tze(std.abn* p0) { }
    internal static void ubz(std.abn* p0) { }
    internal static void ucl(std.aay* p0, std.aay* p1) { }
    internal static void ucm(std.aay* p0, std.abg* p1) { }
    internal static void ugw(std.cr* p0) { }
    internal static void ugz(std.acw* p0, uint p1) { }
    internal static void uka(std.adl* p0, std.acq* p1, std.acq* p2) { }
    internal static cg* usn(cg* p0, cg* p1, cg* p2, std.dy* p3, int p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static void uso(std.afm* p0, std.aex* p1, std.aex* p2) { }
    internal static void vcw(std.aic* p0, std.ahq* p1, std.ahq* p2) { }
    internal static void wxq(std.aty* p0) { }
    internal static void xcr(std.avg* p0, std.aub* p1, std.aub* p2) { }
    internal static void xpm(ayt* p0, aye* p1, aye* p2) { }
    internal static void yle(std.bdu* p0, std.bdc* p1, std.bdc* p2) { }
    internal static void ymm(std.bel* p0) { }
    internal static bec* ync(bec* p0, bec* p1, bec* p2, std.bdr* p3, int p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static void ynr(std.beq* p0) { }
    internal static cb* yqe(std.bep p0, std.bep p1, cb* p2, std.bev* p3, std._Nonscalar_ptr_iterator_tag p4) => default;
    internal static cb* yqf(cb* p0, cb* p1, cb* p2, std.bev* p3, int p4, std._Nonscalar_ptr_iterator_tag p5) => default;
    internal static void yze(std.bhw* p0) { }
    internal static void zbq(std.biw* p0) { }
    internal static void zse(std._Container_base0* p0) { }
    internal static void zzd(std.cm* p0) { }
    internal static void* zzk(std.cl* p0) => default;
    internal static void zzo(std.cl* p0) { }
    internal static void zzp(std.cl* p0, int p1, int p2, int p3) { }
    internal static void zzq(std.cl* p0) { }
    internal static void zzr(std.cl* p0, int p1, int p2) { }
    internal static void* tve(std.my* tree, std.ns* val) => null;
    internal static void tuq(std.mo* tree, std.aaq* result, void* where, bool addLeft) { }
    internal static void* zzn(std.cl* p) => null;
}
