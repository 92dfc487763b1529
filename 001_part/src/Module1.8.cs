using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;
using std;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads word 15 as a signed int and returns it reinterpreted as unsigned, so -1 becomes
    /// 4294967295.
    /// </summary>
    internal static uint xhl(CmxwDesignerTool* d) => (uint)*((int*)d + 15);

    internal static int xhm(CmxwDesignerTool* d) => 1;

    /// <summary>
    /// Clears words 33 and 26. Nothing else in the object is touched.
    /// </summary>
    internal static void xhp(axn* d)
    {
        *((int*)d + 33) = 0;
        *((int*)d + 26) = 0;
    }

    internal static void xjr() => mla = GUID_NULL;

    internal static void xjw() => _atexit_m((delegate*<void>)&xjx);

    internal static void xjy() => _atexit_m((delegate*<void>)&xjz);

    internal static void xka() => mkk = xkg();

    internal static AFX_MSGMAP* xkn(CmxwDesignerToolView* d) => xko();

    internal static void xkr(ayf* d) => zuu((CWnd*)d);

    internal static int xkv(CmxwDesignerToolView* d, CDC* _dc) => 1;

    internal static void xkw(CmxwDesignerToolView* d, uint nType, int cx, int cy) => xla(d);

    /// <summary>
    /// The hosted designer gets keyboard focus first, and DoSelect runs after that.
    /// </summary>
    internal static void xky(CmxwDesignerToolView* d, CWnd* e)
    {
        CmxwDesignerToolView* _local = (CmxwDesignerToolView*)((byte*)d + 180L);
        ((Control)xpd((ayf*)_local)).Focus();
        xpd((ayf*)_local).DoSelect();
    }

    internal static int xlc(CmxwDesignerToolView* d)
    {
        // d is the view's tool-view interface, 116 bytes into the view, so the control at offset
        // 64 here is the one the other handlers read at offset 180 of the view. It always
        // returns 0.
        xpd((ayf*)((byte*)d + 64L)).ValidateState();
        return 0;
    }

    internal static void xld(CmxwDesignerToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason)
    {
    }

    /// <summary>
    /// Cut, Copy, Paste, SelectAll and Delete are all forwarded to the hosted designer's
    /// GlobalInvoke. Each one throws if the designer site exists without a control, and returns
    /// from a null reference if there is no site.
    /// </summary>
    internal static void xlg(CmxwDesignerToolView* d) => xpd((ayf*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Cut);

    internal static void xlh(CmxwDesignerToolView* d) => xpd((ayf*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Copy);

    internal static void xli(CmxwDesignerToolView* d) => xpd((ayf*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Paste);

    internal static void xlj(CmxwDesignerToolView* d) => xpd((ayf*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.SelectAll);

    internal static void xlk(CmxwDesignerToolView* d) => xpd((ayf*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Delete);

    internal static void xlm(CmxwDesignerToolView* d, object sender, EventArgs empty)
    {
    }

    internal static void xln(CmxwDesignerToolView* d, object sender, EventArgs empty)
    {
    }

    internal static DesignerView xlt(CmxwDesignerToolView* d) => xpd((ayf*)((byte*)d + 180L));

    /// <summary>
    /// Two entries are compared by their first word only.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool xmf(ayp* d, ayp* _Right) => *(int*)d != *(int*)_Right;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static axm* xmi(axm* d)
    {
        // Allocates a normal GCHandle with no target and keeps its IntPtr as a 32-bit int in the
        // first word. This only holds where pointers are 4 bytes. xmj must free it later or the
        // handle leaks.
        int num = GCHandle.ToIntPtr(GCHandle.Alloc((object)null)).ToInt32();
        *(int*)d = num;
        return d;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void xmj(axm* d)
    {
        // Frees the handle, then zeroes the slot so the stale value is not reused. Calling this
        // again with the zeroed slot would fail in FromIntPtr.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Free();
        *(int*)d = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static axm* xmk(axm* d, CmxwDesignerToolView.delegate_proxy_type t)
    {
        // Swaps the target in place. The handle itself stays the same, so callers holding the slot
        // see the new delegate proxy.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Target = (object)t;
        return d;
    }

    [SecuritySafeCritical]
    internal static CmxwDesignerToolView.delegate_proxy_type xml(axm* d)
    {
        // Returns null until xmk has stored a target.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwDesignerToolView.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal static CmxwDesignerToolView.delegate_proxy_type xmm(axm* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwDesignerToolView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Releases the buffer only when the first word is nonzero, but always clears all three words.
    /// A second call therefore finds an empty buffer and does nothing.
    /// </summary>
    internal static void xmn(ayh* d)
    {
        if (*(int*)d != 0)
        {
            zse((_Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *((int*)d + 1) = 0;
        *((int*)d + 2) = 0;
    }

    internal static void xmo(ays* d, ayo** _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void xmp(ayv* d) => delete(*((int*)d + 1));

    internal static aye* xmq(ayu._Node* _Pnode) => (aye*)((byte*)_Pnode + 16L);

    internal static void xmr(ayx* d) => delete(*((int*)d + 1));

    internal static ayu._Node** xmv(ayu._Node* _Pnode) => (ayu._Node**)(void*)_Pnode;

    internal static void xmw(azb* d, ayu._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void xna(azc* d, ayy._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static ayu._Node** xnc(ayj* d) => (ayu._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* xnd(ayu._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 72L);

    internal static sbyte* xne(ayu._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 73L);

    internal static ayu._Node** xnf(ayu._Node* _Pnode) => (ayu._Node**)((byte*)_Pnode + 4L);

    internal static ayu._Node** xng(ayu._Node* _Pnode) => (ayu._Node**)((byte*)_Pnode + 8L);

    internal static ayy._Node** xnj(ayl* d) => (ayy._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* xnk(ayy._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 80L);

    internal static sbyte* xnl(ayy._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 81L);

    internal static ayy._Node** xnm(ayy._Node* _Pnode) => (ayy._Node**)(void*)_Pnode;

    internal static ayy._Node** xnn(ayy._Node* _Pnode) => (ayy._Node**)((byte*)_Pnode + 4L);

    internal static ayy._Node** xno(ayy._Node* _Pnode) => (ayy._Node**)((byte*)_Pnode + 8L);

    /// <summary>
    /// Deletes a tree without rebalancing. A byte at offset 81 that is nonzero marks the sentinel,
    /// so an empty tree returns at once. The child at offset 8 is freed recursively, and the loop
    /// walks the pointer at offset 0. Recursion depth follows one side of the tree only.
    /// </summary>
    internal static void xnt(ayl* d, ayy._Node* _Rootnode)
    {
        ayy._Node* nodePtr1 = _Rootnode;
        if (*((byte*)_Rootnode + 81L) != 0)
            return;
        do
        {
            xnt(d, *(ayy._Node**)((byte*)nodePtr1 + 8L));
            // The next node is read before the current one is deleted, because the read would
            // touch freed memory afterwards.
            nodePtr1 = *(ayy._Node**)nodePtr1;
            delete((void*)_Rootnode);
            _Rootnode = nodePtr1;
        }
        while (*((byte*)nodePtr1 + 81L) == 0);
    }

    internal static DesignerView xoa(ayf* d) => xpd(d);

    /// <summary>
    /// Moves pointer elements from _First up to _Last into _Ptr and returns the end of the written
    /// range. The byte count is rounded down to whole 4-byte pointers, so 12 bytes moves 3 elements
    /// and returns _Ptr + 12 bytes. memmove allows overlapping ranges.
    /// </summary>
    internal static ayo** xok(ayh* d, ayo** _First, ayo** _Last, ayo** _Ptr)
    {
        uint count = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (ayo**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + count);
    }

    internal static aye* xom(aye* _Val) => _Val;

    internal static int xox(azl* d, uint e, char** h, uint* i) => 0;

    /// <summary>
    /// Gets the hosted control from the site at word 27 of the window. With no site it returns null
    /// without throwing. With a site but no control it throws through AfxThrowInvalidArgException.
    /// The cast throws InvalidCastException if the site holds some other Control type.
    /// </summary>
    internal static DesignerView xpd(ayf* d)
    {
        Control proxy;
        if (*((int*)d + 27) != 0)
        {
            // The control site sits 240 bytes past the address stored in word 27, not at that
            // address itself.
            CWinFormsControlSite* cwinFormsControlSitePtr = (CWinFormsControlSite*)(*((int*)d + 27) + 240);
            proxy = GetEventsHelperTarget((cp*)cwinFormsControlSitePtr).m_pControl;
            // The site and its control are both checked after the read, so a half-built site fails
            // loudly instead of returning null.
            if (GetEventsHelper((cp*)cwinFormsControlSitePtr) == null || proxy == null)
                AfxThrowInvalidArgException();
        }
        else
            proxy = (Control)null;
        return (DesignerView)proxy;
    }

    internal static void xpk(ayt* _Alval, aye* _Pdest, aye* _Src) => xpm(_Alval, _Pdest, _Src);

    internal static void xpo() => mpy = GUID_NULL;

    internal static void xpt() => _atexit_m((delegate*<void>)&xpu);

    internal static int xpz(CmxwPropertiesTool* d)
    {
        zwn((CmxwTool*)d);
        return 0;
    }

    internal static int xqa(CmxwPropertiesTool* d, IniStream* storage)
    {
        zwo((CmxwTool*)d, storage);
        return 0;
    }

    internal static int xqb(CmxwPropertiesTool* d, IniStream* storage)
    {
        zyp((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// The tool pointer is d moved back 4 bytes. It is recorded in word 32 of the views object
    /// after zyv has set up the views.
    /// </summary>
    internal static int xqc(
        CmxwPropertiesTool* d,
        ImxwToolViewsContainer* container,
        IUnknown* outer,
        IUnknown** toolViews)
    {
        azm* viewsPtr = xqo(outer, toolViews);
        // Goes back 4 bytes from d to reach the CmxwPropertiesTool that zyv and word 32 expect.
        CmxwPropertiesTool* toolPtr = (CmxwPropertiesTool*)((byte*)d - 4L);
        zyv((CmxwToolViews*)viewsPtr, (CmxwTool*)toolPtr, container);
        *((int*)viewsPtr + 32) = (int)toolPtr;
        return 0;
    }

    internal static void xqd(CmxwPropertiesTool* d, CmxwInStream* ar) => zwp((CmxwTool*)d, ar);

    internal static void xqe(CmxwPropertiesTool* d, CmxwOutStream* ar) => zwq((CmxwTool*)d, ar);

    internal static int xqg(CmxwPropertiesTool* d) => 1;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static qu* xqj(qu* d)
    {
        // Same handle lifecycle as xmi: allocate with a null target, set it with xql, and free it
        // once with xqk.
        int num = GCHandle.ToIntPtr(GCHandle.Alloc((object)null)).ToInt32();
        *(int*)d = num;
        return d;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void xqk(qu* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Free();
        *(int*)d = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static qu* xql(qu* d, CmxwPropertiesTool.delegate_proxy_type t)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Target = (object)t;
        return d;
    }

    [SecuritySafeCritical]
    internal static CmxwPropertiesTool.delegate_proxy_type xqm(qu* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwPropertiesTool.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal static CmxwPropertiesTool.delegate_proxy_type xqn(qu* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwPropertiesTool.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Clears the same two words as xhp.
    /// </summary>
    internal static void xqq(azm* d)
    {
        *((int*)d + 33) = 0;
        *((int*)d + 26) = 0;
    }

    internal static void xsr() => muh = GUID_NULL;

    internal static void xsw() => _atexit_m((delegate*<void>)&xsx);

    internal static void xsy() => _atexit_m((delegate*<void>)&xsz);

    /// <summary>
    /// Turns any nonzero result from zyh into exactly 1.
    /// </summary>
    internal static int xtg(CmxwPropertiesToolView* d, _mxCmdID* cmd) => zyh((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    /// <summary>
    /// Turns any nonzero result from zyg into exactly 1.
    /// </summary>
    internal static int xth(CmxwPropertiesToolView* d, _mxCmdID* cmd) => zyg((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    internal static AFX_MSGMAP* xtl(CmxwPropertiesToolView* d) => xtm();

    internal static void xtp(azu* d) => zuu((CWnd*)d);

    internal static int xtt(CmxwPropertiesToolView* d, CDC* _dc) => 1;

    internal static void xtu(CmxwPropertiesToolView* d, uint nType, int cx, int cy) => xty(d);

    internal static void xtw(CmxwPropertiesToolView* d, CWnd* e) => ((Control)xwb((azu*)((byte*)d + 172L))).Focus();

    /// <summary>
    /// Drag-drop is revoked on the window handle in word 8 before zus runs.
    /// </summary>
    internal static void xtx(CmxwPropertiesToolView* d)
    {
        RevokeDragDrop(*((int*)d + 8));
        zus((CWnd*)d);
    }

    internal static void xua(CmxwPropertiesToolView* d)
    {
    }

    internal static void xub(
        CmxwPropertiesToolView* d,
        __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why)
    {
    }

    internal static int xuc(CmxwPropertiesToolView* d) => 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool xuh(baf* d, baf* _Right) => *(int*)d != *(int*)_Right;

    /// <summary>
    /// Same release-and-clear as xmn, so calling it again is harmless.
    /// </summary>
    internal static void xuj(azw* d)
    {
        if (*(int*)d != 0)
        {
            zse((_Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *((int*)d + 1) = 0;
        *((int*)d + 2) = 0;
    }

    internal static void xuk(bah* d, bae** _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void xul(bak* d) => delete(*((int*)d + 1));

    internal static bac* xum(baj._Node* _Pnode) => (bac*)((byte*)_Pnode + 16L);

    internal static void xun(bam* d) => delete(*((int*)d + 1));

    internal static baj._Node** xur(baj._Node* _Pnode) => (baj._Node**)(void*)_Pnode;

    internal static void xus(baq* d, baj._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void xuw(bar* d, ban._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static baj._Node** xuy(azy* d) => (baj._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* xuz(baj._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 72L);

    internal static sbyte* xva(baj._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 73L);

    internal static baj._Node** xvb(baj._Node* _Pnode) => (baj._Node**)((byte*)_Pnode + 4L);

    internal static baj._Node** xvc(baj._Node* _Pnode) => (baj._Node**)((byte*)_Pnode + 8L);

    internal static ban._Node** xvf(baa* d) => (ban._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* xvg(ban._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 80L);

    internal static sbyte* xvh(ban._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 81L);

    internal static ban._Node** xvi(ban._Node* _Pnode) => (ban._Node**)(void*)_Pnode;

    internal static ban._Node** xvj(ban._Node* _Pnode) => (ban._Node**)((byte*)_Pnode + 4L);

    internal static ban._Node** xvk(ban._Node* _Pnode) => (ban._Node**)((byte*)_Pnode + 8L);

    /// <summary>
    /// Same tree teardown as xnt, for ban nodes.
    /// </summary>
    internal static void xvp(baa* d, ban._Node* _Rootnode)
    {
        ban._Node* nodePtr1 = _Rootnode;
        if (*((byte*)_Rootnode + 81L) != 0)
            return;
        do
        {
            xvp(d, *(ban._Node**)((byte*)nodePtr1 + 8L));
            nodePtr1 = *(ban._Node**)nodePtr1;
            delete((void*)_Rootnode);
            _Rootnode = nodePtr1;
        }
        while (*((byte*)nodePtr1 + 81L) == 0);
    }

    /// <summary>
    /// Same pointer range move as xok.
    /// </summary>
    internal static bae** xvw(azw* d, bae** _First, bae** _Last, bae** _Ptr)
    {
        uint count = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (bae**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + count);
    }

    internal static bac* xvy(bac* _Val) => _Val;

    /// <summary>
    /// Same lookup as xpd, typed for PropertyView. A missing site gives null, and a site without a
    /// control throws.
    /// </summary>
    internal static PropertyView xwb(azu* d)
    {
        Control proxy;
        if (*((int*)d + 27) != 0)
        {
            CWinFormsControlSite* cwinFormsControlSitePtr = (CWinFormsControlSite*)(*((int*)d + 27) + 240);
            proxy = GetEventsHelperTarget((cp*)cwinFormsControlSitePtr).m_pControl;
            if (GetEventsHelper((cp*)cwinFormsControlSitePtr) == null || proxy == null)
                AfxThrowInvalidArgException();
        }
        else
            proxy = (Control)null;
        return (PropertyView)proxy;
    }

    internal static void xwd() => mxj = GUID_NULL;

    internal static void xwi() => _atexit_m((delegate*<void>)&xwj);

    internal static int xwn(CmxwToolboxTool* d)
    {
        zwm((CmxwTool*)d);
        return 0;
    }

    internal static int xwo(CmxwToolboxTool* d)
    {
        zwn((CmxwTool*)d);
        return 0;
    }

    internal static int xwp(CmxwToolboxTool* d, IniStream* storage)
    {
        zwo((CmxwTool*)d, storage);
        return 0;
    }

    internal static int xwq(CmxwToolboxTool* d, IniStream* storage)
    {
        zyp((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// Same views creation as xqc. The tool pointer here is also d minus 4 bytes.
    /// </summary>
    internal static int xwr(CmxwToolboxTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        bba* viewsPtr = xwv(outer, toolViews);
        CmxwToolboxTool* toolPtr = (CmxwToolboxTool*)((byte*)d - 4L);
        zyv((CmxwToolViews*)viewsPtr, (CmxwTool*)toolPtr, container);
        *((int*)viewsPtr + 32) = (int)toolPtr;
        return 0;
    }

    internal static void xws(CmxwToolboxTool* d, CmxwInStream* ar) => zwp((CmxwTool*)d, ar);

    internal static void xwt(CmxwToolboxTool* d, CmxwOutStream* ar) => zwq((CmxwTool*)d, ar);

    internal static int xwu(CmxwToolboxTool* d) => 1;

    /// <summary>
    /// Clears the same two words as xhp.
    /// </summary>
    internal static void xwx(bba* d)
    {
        *((int*)d + 33) = 0;
        *((int*)d + 26) = 0;
    }

    internal static void xyy() => nbr = GUID_NULL;

    internal static void xzd() => _atexit_m((delegate*<void>)&xze);

    internal static void xzf() => _atexit_m((delegate*<void>)&xzg);

    internal static int xzn(CmxwToolboxToolView* d, _mxCmdID* cmd) => zyh((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    internal static int xzo(CmxwToolboxToolView* d, _mxCmdID* cmd) => zyg((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    internal static AFX_MSGMAP* xzs(CmxwToolboxToolView* d) => xzt();

    internal static void xzw(bbh* d) => zuu((CWnd*)d);

    internal static int yaa(CmxwToolboxToolView* d, CDC* _dc) => 1;

    internal static void yab(CmxwToolboxToolView* d, uint nType, int cx, int cy) => yaf(d);

    internal static void yad(CmxwToolboxToolView* d, CWnd* e) => ((Control)ycn((bbh*)((byte*)d + 180L))).Focus();

    /// <summary>
    /// Teardown order. Drag-drop is revoked on the handle in word 8 first, then ActivateMe is
    /// unhooked, and only then does zus run.
    /// </summary>
    internal static void yae(CmxwToolboxToolView* d)
    {
        RevokeDragDrop(*((int*)d + 8));
        CmxwToolboxToolView* viewPtr = (CmxwToolboxToolView*)((byte*)d + 180L);
        // The event is unhooked only when the hosted part at offset 180 has a nonzero word 8, so a
        // view whose control never came up skips this.
        if (viewPtr != null && *((int*)viewPtr + 8) != 0)
        {
            msclr.delegate_map.@internal.bay* bayPtr = (msclr.delegate_map.@internal.bay*)((byte*)d + 140L + 4L);
            // The proxy is created lazily. If nothing ever subscribed, a fresh proxy is stored so
            // the removal below has a delegate target to compare against.
            if (yat((baz*)bayPtr) == null)
                yas((baz*)bayPtr, new CmxwToolboxToolView.delegate_proxy_type(d));
            CmxwToolboxToolView.delegate_proxy_type delegateProxyType = yat((baz*)bayPtr);
            // Removal matches by target and method, so the proxy must be the same object that was
            // used when subscribing. A different proxy leaves the handler attached.
            ycn((bbh*)viewPtr).ActivateMe -= new EventHandler(delegateProxyType.OnActivateMe);
        }
        zus((CWnd*)d);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool yan(bbs* d, bbs* _Right) => *(int*)d != *(int*)_Right;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static baz* yaq(baz* d)
    {
        // Same handle lifecycle as xmi. yae relies on yat returning null before the first yas
        // call.
        int num = GCHandle.ToIntPtr(GCHandle.Alloc((object)null)).ToInt32();
        *(int*)d = num;
        return d;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void yar(baz* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Free();
        *(int*)d = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static baz* yas(baz* d, CmxwToolboxToolView.delegate_proxy_type t)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Target = (object)t;
        return d;
    }

    [SecuritySafeCritical]
    internal static CmxwToolboxToolView.delegate_proxy_type yat(baz* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwToolboxToolView.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal static CmxwToolboxToolView.delegate_proxy_type yau(baz* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwToolboxToolView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Same release-and-clear as xmn.
    /// </summary>
    internal static void yav(bbj* d)
    {
        if (*(int*)d != 0)
        {
            zse((_Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *((int*)d + 1) = 0;
        *((int*)d + 2) = 0;
    }

    internal static void yaw(bbt* d, bbr** _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void yax(bbw* d) => delete(*((int*)d + 1));

    internal static bbp* yay(bbv._Node* _Pnode) => (bbp*)((byte*)_Pnode + 16L);

    internal static void yaz(bby* d) => delete(*((int*)d + 1));

    internal static bbv._Node** ybd(bbv._Node* _Pnode) => (bbv._Node**)(void*)_Pnode;

    internal static void ybe(bcc* d, bbv._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void ybi(bcd* d, bbz._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static bbv._Node** ybk(bbl* d) => (bbv._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* ybl(bbv._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 72L);

    internal static sbyte* ybm(bbv._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 73L);

    internal static bbv._Node** ybn(bbv._Node* _Pnode) => (bbv._Node**)((byte*)_Pnode + 4L);

    internal static bbv._Node** ybo(bbv._Node* _Pnode) => (bbv._Node**)((byte*)_Pnode + 8L);

    internal static bbz._Node** ybr(bbn* d) => (bbz._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* ybs(bbz._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 80L);

    internal static sbyte* ybt(bbz._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 81L);

    internal static bbz._Node** ybu(bbz._Node* _Pnode) => (bbz._Node**)(void*)_Pnode;

    internal static bbz._Node** ybv(bbz._Node* _Pnode) => (bbz._Node**)((byte*)_Pnode + 4L);

    internal static bbz._Node** ybw(bbz._Node* _Pnode) => (bbz._Node**)((byte*)_Pnode + 8L);

    /// <summary>
    /// Same tree teardown as xnt, for bbz nodes.
    /// </summary>
    internal static void ycb(bbn* d, bbz._Node* _Rootnode)
    {
        bbz._Node* nodePtr1 = _Rootnode;
        if (*((byte*)_Rootnode + 81L) != 0)
            return;
        do
        {
            ycb(d, *(bbz._Node**)((byte*)nodePtr1 + 8L));
            nodePtr1 = *(bbz._Node**)nodePtr1;
            delete((void*)_Rootnode);
            _Rootnode = nodePtr1;
        }
        while (*((byte*)nodePtr1 + 81L) == 0);
    }

    /// <summary>
    /// Same pointer range move as xok.
    /// </summary>
    internal static bbr** yci(bbj* d, bbr** _First, bbr** _Last, bbr** _Ptr)
    {
        uint count = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (bbr**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + count);
    }

    internal static bbp* yck(bbp* _Val) => _Val;

    /// <summary>
    /// Same lookup as xpd, typed for Toolbox. yae and yad depend on it returning null when no site
    /// is attached.
    /// </summary>
    internal static Toolbox ycn(bbh* d)
    {
        Control proxy;
        if (*((int*)d + 27) != 0)
        {
            CWinFormsControlSite* cwinFormsControlSitePtr = (CWinFormsControlSite*)(*((int*)d + 27) + 240);
            proxy = GetEventsHelperTarget((cp*)cwinFormsControlSitePtr).m_pControl;
            if (GetEventsHelper((cp*)cwinFormsControlSitePtr) == null || proxy == null)
                AfxThrowInvalidArgException();
        }
        else
            proxy = (Control)null;
        return (Toolbox)proxy;
    }

    internal static void ycp() => nfd = GUID_NULL;
}
