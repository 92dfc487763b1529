using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;

internal partial class Module1
{
    internal static unsafe int ycv(CmxwBaseEventViewer* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        CmxwBaseEventViewer* _this;
        bco* agg = ydh(outer, toolViews);
        // The incoming pointer addresses an interface slot 4 bytes into the viewer object, so
        // subtracting 4 recovers the object itself; passing d unadjusted would hand zyv a
        // misaligned pointer.
        _this = (CmxwBaseEventViewer*)((nint)d - 4);
        zyv((CmxwToolViews*)agg, (CmxwTool*)_this, container);
        *(CmxwBaseEventViewer**)((nint)agg + 128) = _this;
        return 0;
    }

    internal static unsafe int ycw(CmxwBaseEventViewer* d, ImxwUpdateHint* hint)
    {
        return 0;
    }

    internal static unsafe void ycx(CmxwBaseEventViewer* d, CmxwEventView* view)
    {
        *(CmxwEventView**)((nint)d + 52) = view;
    }

    internal static unsafe void ycy(CmxwBaseEventViewer* d)
    {
        CmxwEventView* eView = *(CmxwEventView**)((nint)d + 52);
        if (eView != null)
        {
            ygx(eView);
        }
        // After clearing, the same hint 219 that ycz sends on becoming visible is raised, so the
        // view refreshes either way.
        ydd(d, 219u);
    }

    internal static unsafe void ycz(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        // A hidden viewer is not refreshed; the refresh waits until it becomes visible.
        if (visible)
        {
            ydd(d, 219u);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool yda(CmxwBaseEventViewer* d)
    {
        CmxwEventView* eView = *(CmxwEventView**)((nint)d + 52);
        if (eView != null)
        {
            return yhc(eView);
        }
        return false;
    }

    internal static unsafe void ydc(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool getAll)
    {
    }

    internal static unsafe int yde(CmxwBaseEventViewer* d)
    {
        return 1;
    }

    internal static unsafe void ydg(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        CmxwEventView* eView = *(CmxwEventView**)((nint)d + 52);
        if (eView != null)
        {
            yia(eView, show);
        }
    }

    internal static unsafe void ydj(bco* d)
    {
        *(int*)((nint)d + 132) = 0;
        *(int*)((nint)d + 104) = 0;
    }

    internal static void yfm()
    {
        njd = GUID_NULL;
    }

    internal static unsafe void yfr()
    {
        _atexit_m(&yfs);
    }

    internal static unsafe void yft()
    {
        _atexit_m(&yfu);
    }

    internal static void yfv()
    {
        nja = ygb();
    }

    internal static unsafe int ygd(CmxwEventView* d, _mxCmdID* cmd)
    {
        int result;
        if (zyh((CmxItemUITearoff*)d, cmd) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe int yge(CmxwEventView* d, _mxCmdID* cmd)
    {
        int result;
        if (zyg((CmxItemUITearoff*)d, cmd) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static unsafe AFX_MSGMAP* ygi(CmxwEventView* d)
    {
        AFX_MSGMAP* retVal;
        retVal = ygj();
        return retVal;
    }

    internal static unsafe void ygm(Microsoft.VisualC.MFC.bdd* d)
    {
        zuu((CWnd*)d);
    }

    internal static unsafe int ygq(CmxwEventView* d, CDC* _dc)
    {
        return 1;
    }

    internal static unsafe void ygr(CmxwEventView* d, uint nType, int cx, int cy)
    {
        ygw(d);
    }

    internal static unsafe void ygt(CmxwEventView* d, CWnd* e)
    {
        ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188)).Focus();
    }

    internal static unsafe void ygu(CmxwEventView* d)
    {
        bcn* proxyRoot = (bcn*)((nint)d + 144);
        Microsoft.VisualC.MFC.bdd* viewerControl = (Microsoft.VisualC.MFC.bdd*)((nint)d + 188);

        // Each unsubscribe first makes sure the handle slot holds a proxy; removing a delegate
        // built from a null target would throw before the window is torn down.
        if (yin(proxyRoot) == null)
        {
            yim(proxyRoot, new CmxwEventView.delegate_proxy_type(d));
        }
        CmxwEventView.delegate_proxy_type goToProxy = yin(proxyRoot);
        // Removal only matches if the proxy is the same kind of delegate target used at
        // subscription; otherwise the control keeps a reference to a destroyed view.
        ykg(viewerControl).GoToItemSource -= new EventItem.GoToEventSourceHandler(goToProxy.OnGoToItem);

        if (yin(proxyRoot) == null)
        {
            yim(proxyRoot, new CmxwEventView.delegate_proxy_type(d));
        }
        CmxwEventView.delegate_proxy_type clearedProxy = yin(proxyRoot);
        ykg(viewerControl).ViewCleared -= new EventHandler(clearedProxy.OnViewCleared);

        if (yin(proxyRoot) == null)
        {
            yim(proxyRoot, new CmxwEventView.delegate_proxy_type(d));
        }
        CmxwEventView.delegate_proxy_type doubleClickProxy = yin(proxyRoot);
        ykg(viewerControl).ItemDoubleClicked -= new EventHandler(doubleClickProxy.OnItemDoubleClicked);

        // The window is destroyed only after all three handlers are detached, so no event can
        // reach a view whose window is already gone.
        zus((CWnd*)d);
    }

    internal static unsafe void ygx(CmxwEventView* d)
    {
        // The control is cleared only when the flag at offset 304 is set; yhc reports the same
        // flag, so both stay consistent.
        if (*(byte*)((nint)d + 304) != 0)
        {
            ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188)).Clear();
        }
    }

    internal static unsafe void ygy(CmxwEventView* d, uint logSize)
    {
        Microsoft.VisualC.MFC.bdd* viewerControl = (Microsoft.VisualC.MFC.bdd*)((nint)d + 188);
        // The unsigned size is cast to int; values above int.MaxValue would become negative.
        ykg(viewerControl).LogSize = (int)logSize;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool yhc(CmxwEventView* d)
    {
        return *(byte*)((nint)d + 304) != 0;
    }

    internal static unsafe void yhd(CmxwEventView* d, object sender, long id)
    {
        // The id is narrowed from long to int, so ids outside the int range wrap before reaching
        // GoToItem.
        GoToItem(*(int*)((nint)d + 152), (int)id);
    }

    internal static unsafe void yhh(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            // XOR toggles only the Debug bit, leaving every other event type filter as it was;
            // calling it twice restores the original filter.
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Debug;
        }
    }

    internal static unsafe void yhi(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Warning;
        }
    }

    internal static unsafe void yhj(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Information;
        }
    }

    internal static unsafe void yhk(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            // Both step bits flip together; if only one of them was set beforehand, they stay out
            // of step after the toggle.
            eVwr.ViewOnly = eVwr.ViewOnly ^ (EventType.StepStarted | EventType.StepFinished);
        }
    }

    internal static unsafe void yhl(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Error;
        }
    }

    internal static unsafe void yhm(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.User;
        }
    }

    internal static unsafe void yho(CmxwEventView* d)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewProperties();
        }
    }

    internal static unsafe void yhp(CmxwEventView* d)
    {
        EventItem eItem;
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eItem = eVwr.SelectedItem;
            if (eItem != null)
            {
                // Only the selected item is used; with no selection nothing happens.
                long itemId = eItem.SourceItem.Unknown;
                GoToItem(*(int*)((nint)d + 152), (int)itemId);
            }
        }
    }

    internal static unsafe void yhq(CmxwEventView* d)
    {
        Microsoft.VisualC.MFC.bdd* viewerControl = (Microsoft.VisualC.MFC.bdd*)((nint)d + 188);
        // Reads the current state and writes its inverse, so each call flips the summary panel.
        bool showSummaryFlag = !ykg(viewerControl).ShowSummary;
        ykg(viewerControl).ShowSummary = showSummaryFlag;
    }

    internal static unsafe void yia(CmxwEventView* d, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        EventViewer eVwr = ykg((Microsoft.VisualC.MFC.bdd*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ShowSummary = show;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool yih(std.bdo* d, std.bdo* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe bcn* yik(bcn* d)
    {
        *(int*)d = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        return d;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void yil(bcn* d)
    {
        // The stored integer must come from yik and must not have been freed; freeing twice or
        // reading a zeroed slot fails in FromIntPtr.
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        handle.Free();
        *(int*)d = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe bcn* yim(bcn* d, CmxwEventView.delegate_proxy_type t)
    {
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        // Replaces the target of the existing handle instead of allocating a new one, so only one
        // handle per slot ever exists.
        handle.Target = t;
        return d;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe CmxwEventView.delegate_proxy_type yin(bcn* d)
    {
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (CmxwEventView.delegate_proxy_type)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe CmxwEventView.delegate_proxy_type yio(bcn* d)
    {
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (CmxwEventView.delegate_proxy_type)handle.Target;
    }

    internal static unsafe void yis(std.bdg* d)
    {
        // Storage is released only if a buffer exists; the three words (first, last, end) are
        // zeroed in every case so the container reads as empty afterwards.
        if (*(int*)d != 0)
        {
            zse((std._Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    internal static unsafe void yit(std.bdt* d, bdn** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void yiu(std.bdw* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    internal static unsafe std.bdc* yiv(std.bdv._Node* _Pnode)
    {
        return (std.bdc*)((nint)_Pnode + 16);
    }

    internal static unsafe void yiw(std.bdy* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    internal static unsafe void yix(std.bdr* d, bec* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.bdv._Node** yjc(std.bdv._Node* _Pnode)
    {
        return (std.bdv._Node**)_Pnode;
    }

    internal static unsafe void yjd(std.bed* d, std.bdv._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void yjh(std.bee* d, std.bdz._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.bdv._Node** yjj(std.bdi* d)
    {
        return (std.bdv._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    internal static unsafe sbyte* yjk(std.bdv._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 72);
    }

    internal static unsafe sbyte* yjl(std.bdv._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 73);
    }

    internal static unsafe std.bdv._Node** yjm(std.bdv._Node* _Pnode)
    {
        return (std.bdv._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bdv._Node** yjn(std.bdv._Node* _Pnode)
    {
        return (std.bdv._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.bdz._Node** yjq(std.bdk* d)
    {
        return (std.bdz._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    internal static unsafe sbyte* yjr(std.bdz._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 80);
    }

    internal static unsafe sbyte* yjs(std.bdz._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 81);
    }

    internal static unsafe std.bdz._Node** yjt(std.bdz._Node* _Pnode)
    {
        return (std.bdz._Node**)_Pnode;
    }

    internal static unsafe std.bdz._Node** yju(std.bdz._Node* _Pnode)
    {
        return (std.bdz._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bdz._Node** yjv(std.bdz._Node* _Pnode)
    {
        return (std.bdz._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe void yka(std.bdk* d, std.bdz._Node* _Rootnode)
    {
        std.bdz._Node* _Pnode = _Rootnode;
        // The byte at offset 81 marks the sentinel node; recursion goes right, then the loop walks
        // left, deleting each node, and stops on reaching a sentinel, so an empty tree deletes
        // nothing.
        if (*(sbyte*)((nint)_Rootnode + 81) == 0)
        {
            do
            {
                yka(d, *(std.bdz._Node**)((nint)_Pnode + 8));
                _Pnode = *(std.bdz._Node**)_Pnode;
                delete(_Rootnode);
                _Rootnode = _Pnode;
            }
            while (*(sbyte*)((nint)_Pnode + 81) == 0);
        }
    }

    internal static unsafe EventViewer ykg(Microsoft.VisualC.MFC.bdd* d)
    {
        Control wVwrCtl;
        Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite;
        EventViewer eVwr;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)d + ControlSiteOffset);
        eVwr = null;
        if (site != null)
        {
            // The WinForms control lives in a site embedded 240 bytes into the native site object.
            controlSite = (Microsoft.VisualC.MFC.CWinFormsControlSite*)((nint)site + SiteControlOffset);
            wVwrCtl = GetEventsHelperTarget((cp*)controlSite).m_pControl;
            // A site with no control is treated as an invalid argument and throws; a missing site
            // instead returns null, which callers check.
            if (GetEventsHelper((cp*)controlSite) == null || wVwrCtl == null)
            {
                AfxThrowInvalidArgException();
            }
            eVwr = (EventViewer)wVwrCtl;
        }
        return eVwr;
    }

    internal static unsafe bdn** ykl(std.bdg* d, bdn** _First, bdn** _Last, bdn** _Ptr)
    {
        // Shifting right by 2 and multiplying by 4 rounds the distance down to whole 4-byte
        // pointers; memmove allows source and destination to overlap.
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        // Returns one past the last copied element in the destination.
        return (bdn**)((nint)memmove(_Ptr, _First, byteCount) + (int)byteCount);
    }

    internal static unsafe std.bdc* yko(std.bdc* _Val)
    {
        return _Val;
    }

    internal static unsafe void ylb(std.bdu* _Alval, std.bdc* _Pdest, std.bdc* _Src)
    {
        yle(_Alval, _Pdest, _Src);
    }

    internal static void ylg()
    {
        nnb = GUID_NULL;
    }

    internal static unsafe void ylh()
    {
        _atexit_m(&yli);
    }

    internal static unsafe void ylj()
    {
        _atexit_m(&ylk);
    }

    internal static unsafe void yll()
    {
        _atexit_m(&ylm);
    }

    internal static unsafe int ylq(CmxwEventViewer* d)
    {
        yct((CmxwBaseEventViewer*)d);
        return 0;
    }

    internal static void ylv()
    {
        npo = GUID_NULL;
    }

    internal static unsafe void ylw()
    {
        _atexit_m(&ylx);
    }

    internal static unsafe void yly()
    {
        _atexit_m(&ylz);
    }

    internal static unsafe void yma()
    {
        _atexit_m(&ymb);
    }

    internal static unsafe void ymj(std.bel* d)
    {
        ymm(d);
    }

    internal static unsafe bec* ymv(std.bel* d, bec* _First, bec* _Last, bec* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return ync(_First, _Last, _Ptr, (std.bdr*)((nint)d + 12), 0, tag);
    }

    internal static void yng()
    {
        nsj = GUID_NULL;
    }

    internal static void yni()
    {
        nvp = GUID_NULL;
    }

    internal static unsafe void mxwImpSplitMeNewViewer(IUnknown* _This, LStr*** _guid, int lvVersion, LV_Error_struct* error)
    {
    }

    internal static unsafe std.beq* ynj(std.beq* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }

    internal static unsafe void ynl(std.beq* d)
    {
        ynr(d);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ynm(std.bep* d, std.bep* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    internal static unsafe void ynn(std.bes* d)
    {
        yns(d);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool yno(std.beu* d, std.beu* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    internal static unsafe void yns(std.bes* d)
    {
        if (*(int*)d != 0)
        {
            zse((std._Container_base0*)d);
            MenuBase* first;
            MenuBase* last = *(MenuBase**)((nint)d + 4);
            first = *(MenuBase**)d;
            // Each 112-byte element is destroyed in order before the block is freed; an empty
            // range skips the loop.
            if (first != last)
            {
                do
                {
                    yqi(first);
                    first = (MenuBase*)((nint)first + 112);
                }
                while (first != last);
            }
            delete(*(void**)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    internal static unsafe void ynv(std.bev* d, cb* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe cb* yoq(std.beq* d, std.bep _First, std.bep _Last, cb* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return yqe(_First, _Last, _Ptr, (std.bev*)((nint)d + 12), tag);
    }

    internal static unsafe cb* yos(std.beq* d, cb* _First, cb* _Last, cb* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return yqf(_First, _Last, _Ptr, (std.bev*)((nint)d + 12), 0, tag);
    }

    internal static unsafe int yoy(bfe* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static unsafe int ypc(bff* d, _GUID* iid, void** ppvObject)
    {
        return ynh((CmxwAsyncJob*)d, iid, ppvObject);
    }

    internal static unsafe int ypd(bff* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static unsafe int ypi(bfg* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static unsafe int ypn(bfh* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static void yqj()
    {
        nzj = GUID_NULL;
    }

    internal static unsafe void yqk()
    {
        _atexit_m(&yql);
    }

    internal static unsafe void yqm()
    {
        _atexit_m(&yqn);
    }

    internal static unsafe void yqo()
    {
        _atexit_m(&yqp);
    }

    internal static unsafe void yqq()
    {
        _atexit_m(&yqr);
    }

    internal static unsafe void yqw()
    {
        _atexit_m(&yqx);
    }

    internal static unsafe void yqy()
    {
        _atexit_m(&yqz);
    }

    internal static unsafe int yrn(CmxwChannelViewStyle* d, ImxwUpdateHint* hint)
    {
        return 0;
    }

    internal static unsafe int yrp(CmxwChannelViewStyle* d, _GUID* packageID, _GUID* codeGeneratorType, char** alternateMenuString)
    {
        return 1;
    }

    internal static unsafe std.bfx* yrv(std.bft* d)
    {
        return (std.bfx*)(*(byte**)d + 16);
    }

    internal static unsafe void yrx(std.bfo* d)
    {
        if (*(int*)d != 0)
        {
            zse((std._Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    internal static unsafe void yry(std.bfy* d, bfw** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void yrz(std.bgb* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    internal static unsafe std.bfu* ysa(std.bga._Node* _Pnode)
    {
        return (std.bfu*)((nint)_Pnode + 16);
    }

    internal static unsafe void ysb(std.bgd* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    internal static unsafe std.bga._Node** ysf(std.bga._Node* _Pnode)
    {
        return (std.bga._Node**)_Pnode;
    }

    internal static unsafe void ysg(std.bgh* d, std.bga._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void ysk(std.bgi* d, std.bge._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe std.bga._Node** ysm(std.bfq* d)
    {
        return (std.bga._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    internal static unsafe sbyte* ysn(std.bga._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 88);
    }

    internal static unsafe sbyte* yso(std.bga._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 89);
    }

    internal static unsafe std.bga._Node** ysp(std.bga._Node* _Pnode)
    {
        return (std.bga._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bga._Node** ysq(std.bga._Node* _Pnode)
    {
        return (std.bga._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.bge._Node** yst(std.bfs* d)
    {
        return (std.bge._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    internal static unsafe sbyte* ysu(std.bge._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 112);
    }

    internal static unsafe sbyte* ysv(std.bge._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 113);
    }

    internal static unsafe std.bge._Node** ysw(std.bge._Node* _Pnode)
    {
        return (std.bge._Node**)_Pnode;
    }

    internal static unsafe std.bge._Node** ysx(std.bge._Node* _Pnode)
    {
        return (std.bge._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bge._Node** ysy(std.bge._Node* _Pnode)
    {
        return (std.bge._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe void ytd(std.bfs* d, std.bge._Node* _Rootnode)
    {
        std.bge._Node* _Pnode = _Rootnode;
        // Same post-order erase as yka but for nodes whose sentinel flag sits at offset 113.
        if (*(sbyte*)((nint)_Rootnode + 113) == 0)
        {
            do
            {
                ytd(d, *(std.bge._Node**)((nint)_Pnode + 8));
                _Pnode = *(std.bge._Node**)_Pnode;
                delete(_Rootnode);
                _Rootnode = _Pnode;
            }
            while (*(sbyte*)((nint)_Pnode + 113) == 0);
        }
    }

    internal static unsafe bfw** ytj(std.bfo* d, bfw** _First, bfw** _Last, bfw** _Ptr)
    {
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (bfw**)((nint)memmove(_Ptr, _First, byteCount) + (int)byteCount);
    }

    internal static unsafe std.bfu* ytl(std.bfu* _Val)
    {
        return _Val;
    }

    internal static void ytq()
    {
        oda = GUID_NULL;
    }

    internal static unsafe void ytr()
    {
        _atexit_m(&yts);
    }

    internal static unsafe void ytt()
    {
        _atexit_m(&ytu);
    }

    internal static unsafe void ytv()
    {
        _atexit_m(&ytw);
    }

    internal static unsafe void ytz()
    {
        _atexit_m(&yua);
    }

    internal static unsafe void yub()
    {
        _atexit_m(&yuc);
    }

    internal static unsafe int yus(CmxwTableTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        // Same layout rule as the event viewer: the interface slot sits 4 bytes past the start of
        // the object, so 4 is subtracted to reach the tool itself.
        CmxwTableTool* _this;
        bgp* agg = yuw(outer, toolViews);
        _this = (CmxwTableTool*)((nint)d - 4);
        zyv((CmxwToolViews*)agg, (CmxwTool*)_this, container);
        *(CmxwTableTool**)((nint)agg + 128) = _this;
        return 0;
    }

    internal static unsafe void yuu(CmxwTableTool* d, CmxwTableToolView* view)
    {
        *(CmxwTableToolView**)((nint)d + 52) = view;
    }

    internal static unsafe int yuv(CmxwTableTool* d)
    {
        return 1;
    }

    internal static unsafe void yuy(bgp* d)
    {
        *(int*)((nint)d + 132) = 0;
        *(int*)((nint)d + 104) = 0;
    }

    internal static void yxc()
    {
        ojb = GUID_NULL;
    }

    internal static unsafe void yxm()
    {
        _atexit_m(&yxn);
    }

    internal static unsafe void yxo()
    {
        _atexit_m(&yxp);
    }

    internal static void yxq()
    {
        ojw = yxw();
    }

    internal static unsafe AFX_MSGMAP* yyd(CmxwTableToolView* d)
    {
        AFX_MSGMAP* retVal;
        retVal = yye();
        return retVal;
    }

    internal static unsafe void yyh(Microsoft.VisualC.MFC.bhr* d)
    {
        zuu((CWnd*)d);
    }

    internal static unsafe int yyo(CmxwTableToolView* d, CDC* _dc)
    {
        return 1;
    }

    internal static unsafe void yyp(CmxwTableToolView* d, uint nType, int cx, int cy)
    {
        yyv(d);
    }

    internal static unsafe void yys(CmxwTableToolView* d, CWnd* e)
    {
        // Focus is passed to the control only when the flag at offset 436 is clear.
        if (*(byte*)((nint)d + 436) == 0)
        {
            GetChannelView((byte*)((nint)d + ChannelViewControlOffset)).Focus();
        }
    }

    internal static unsafe void yzd(std.bhv* d)
    {
        yze((std.bhw*)d);
    }

    internal static unsafe void yzi(std.bhx* d)
    {
        zbq((std.biw*)d);
    }

    internal static unsafe void yzj(std.bhy* d)
    {
        std.os* container = (std.os*)((nint)d + 4);
        if (*(int*)container != 0)
        {
            zse((std._Container_base0*)container);
            delete(*(void**)container);
        }
        *(int*)container = 0;
        *(int*)((nint)container + 4) = 0;
        *(int*)((nint)container + 8) = 0;
    }

    internal static unsafe void yzo(CmxwTableToolView* d)
    {
        GetChannelView((byte*)((nint)d + 64)).ValidateState();
    }

    internal static unsafe void yzp(CmxwTableToolView* d)
    {
    }

    internal static unsafe int yzq(CmxwTableToolView* d)
    {
        GetChannelView((byte*)((nint)d + 64)).ValidateState();
        return 0;
    }

    internal static unsafe void yzv(CmxwTableToolView* d)
    {
        AddMachine addMachine = new AddMachine();
        // The machine is added only when the dialog returns OK; cancelling leaves the table
        // unchanged.
        if (addMachine.ShowDialog() == DialogResult.OK)
        {
            GetChannelView((byte*)((nint)d + ChannelViewControlOffset)).SharedVarTable.AddMachine(addMachine.MachineName);
        }
    }

    internal static unsafe void yzw(CmxwTableToolView* d)
    {
        AddMachine addMachine = new AddMachine();
        // The same dialog class is reused in delete mode, so the name it returns is removed rather
        // than added.
        addMachine.DeleteDialog = true;
        if (addMachine.ShowDialog() == DialogResult.OK)
        {
            GetChannelView((byte*)((nint)d + ChannelViewControlOffset)).SharedVarTable.RemoveMachine(addMachine.MachineName);
        }
    }
}
