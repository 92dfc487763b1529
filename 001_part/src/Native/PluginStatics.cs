// The plug-in's static data: interface ids, start-up values and the exit handlers registered
// with _atexit_m.

internal unsafe partial class Module1
{
    /// <summary>
    /// These three are the own ids that the style, plug item and tool style queries compare
    /// against. They are read at each query, so each must hold its value before the first query
    /// that uses it.
    /// </summary>
    internal static _GUID IID_ICewbGraphStyle;
    internal static _GUID IID_ICmxwPlugItem;
    internal static _GUID IID_ICmxwToolStyle;
    internal static _GUID ccq;
    internal static _GUID cer;
    internal static _GUID chp;
    internal static _GUID clc;
    internal static _GUID dgx;
    internal static _GUID gwc;
    internal static _GUID hcs;
    internal static _GUID hgn;
    internal static _GUID hkw;
    internal static _GUID hoc;
    internal static _GUID hwd;
    internal static _GUID hyz;
    internal static _GUID iep;
    internal static _GUID iix;
    internal static _GUID ija;
    internal static _GUID inb;
    internal static _GUID itc;
    internal static _GUID ivf;
    internal static _GUID ixm;
    internal static _GUID jdo;
    internal static _GUID jgb;
    internal static _GUID jht;
    internal static _GUID jnt;
    internal static _GUID jqf;
    internal static _GUID jsd;
    internal static _GUID jxu;
    internal static _GUID kad;
    internal static _GUID kaj;
    internal static _GUID kej;
    internal static _GUID kkh;
    internal static _GUID knj;
    internal static _GUID kos;
    internal static _GUID kuo;
    internal static _GUID kut;
    internal static _GUID kyt;
    internal static _GUID lfb;
    internal static _GUID lhx;
    internal static _GUID lje;
    internal static _GUID lqo;
    internal static _GUID lzv;
    internal static _GUID mbt;
    internal static _GUID mdb;
    internal static _GUID mdq;
    internal static _GUID mgg;
    internal static _GUID mla;
    internal static _GUID mpy;
    internal static _GUID muh;
    internal static _GUID mxj;
    internal static _GUID nbr;
    internal static _GUID nfd;
    internal static _GUID njd;
    internal static _GUID nnb;
    internal static _GUID npo;
    internal static _GUID nsj;
    internal static _GUID nvp;
    internal static _GUID nzj;
    internal static _GUID oda;
    internal static _GUID ojb;
    internal static uint hje;
    internal static uint hoa;
    internal static uint iej;
    internal static uint mkk;
    internal static uint nja;
    internal static uint ojw;
    internal static uint lpn;

    /// <summary>
    /// These are the exit handlers registered with _atexit_m. Each must stay a parameterless void
    /// method to be registered that way. Each does nothing, so exit releases none of the
    /// allocations or lists kept in Module1.
    /// </summary>
    internal static void ufi() { }
    internal static void ufk() { }
    internal static void umo() { }
    internal static void umq() { }
    internal static void utl() { }
    internal static void utn() { }
    internal static void uyp() { }
    internal static void uyr() { }
    internal static void vdc() { }
    internal static void vde() { }
    internal static void vft() { }
    internal static void vfv() { }
    internal static void vir() { }
    internal static void vit() { }
    internal static void vlj() { }
    internal static void vll() { }
    internal static void vod() { }
    internal static void vof() { }
    internal static void vqv() { }
    internal static void vqx() { }
    internal static void vtp() { }
    internal static void vtr() { }
    internal static void vwg() { }
    internal static void vwi() { }
    internal static void vzf() { }
    internal static void vzh() { }
    internal static void wbw() { }
    internal static void wby() { }
    internal static void weq() { }
    internal static void wes() { }
    internal static void whi() { }
    internal static void whk() { }
    internal static void wkd() { }
    internal static void wkf() { }
    internal static void wmu() { }
    internal static void wmw() { }
    internal static void wpp() { }
    internal static void wpr() { }
    internal static void wsg() { }
    internal static void wsi() { }
    internal static void wva() { }
    internal static void wvc() { }
    internal static void wve() { }
    internal static void wvg() { }
    internal static void wvm() { }
    internal static void wvo() { }
    internal static void wwq() { }
    internal static void wws() { }
    internal static void xel() { }
    internal static void xen() { }
    internal static void xev() { }
    internal static void xex() { }
    internal static void xgx() { }
    internal static void xjx() { }
    internal static void xjz() { }
    internal static void xpu() { }
    internal static void xsx() { }
    internal static void xsz() { }
    internal static void xwj() { }
    internal static void xze() { }
    internal static void xzg() { }
    internal static void yfs() { }
    internal static void yfu() { }
    internal static void yli() { }
    internal static void ylk() { }
    internal static void ylm() { }
    internal static void ylx() { }
    internal static void ylz() { }
    internal static void ymb() { }
    internal static void yql() { }
    internal static void yqn() { }
    internal static void yqp() { }
    internal static void yqr() { }
    internal static void yqx() { }
    internal static void yqz() { }
    internal static void yts() { }
    internal static void ytu() { }
    internal static void ytw() { }
    internal static void yua() { }
    internal static void yuc() { }
    internal static void yxn() { }
    internal static void yxp() { }
}
